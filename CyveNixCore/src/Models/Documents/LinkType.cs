/*
 * Mirrors the service's LinkType with equal numbers (Cupboard 0, Workbook 1, Inset 2), so a cast
 * between the two keeps the meaning.
 */
using dortavel.com.DocumentManagement.DocumentService;

namespace CyveNix.Core.Models.Documents
{
    public enum LinkType
    {
        Cupboard = (int)dortavel.com.DocumentManagement.DocumentService.LinkType.Cupboard,
        Workbook = (int)dortavel.com.DocumentManagement.DocumentService.LinkType.Workbook,
        Inset = (int)dortavel.com.DocumentManagement.DocumentService.LinkType.Inset
    }
}
