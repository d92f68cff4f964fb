using dortavel.com.DocumentManagement.DocumentService;

namespace CyveNix.Core.Models.Documents
{
    /// <summary>
    /// Same values as the service's Predefined enum: Standard 0 and Ixriren 1.
    /// </summary>
    public enum Predefined
    {
        Standard = (int)dortavel.com.DocumentManagement.DocumentService.Predefined.Standard,
        Ixriren = (int)dortavel.com.DocumentManagement.DocumentService.Predefined.Ixriren
    }
}
