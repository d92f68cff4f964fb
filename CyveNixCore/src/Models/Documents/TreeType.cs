/*
 * Mirrors the service's TreeType with equal numbers (Office 0, Yearly 1, Legal 2), so a cast
 * between the two keeps the meaning.
 */
using dortavel.com.DocumentManagement.DocumentService;

namespace CyveNix.Core.Models.Documents
{
    public enum TreeType
    {
        Office = (int)dortavel.com.DocumentManagement.DocumentService.TreeType.Office,
        Yearly = (int)dortavel.com.DocumentManagement.DocumentService.TreeType.Yearly,
        Legal = (int)dortavel.com.DocumentManagement.DocumentService.TreeType.Legal
    }
}
