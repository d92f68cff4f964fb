namespace CyveNix.Core.Models.About
{
    /// <summary>
    /// One legal notice of a LegalGroup.
    /// </summary>
    public class About
    {
    }
}
