namespace CyveNix.Core.Models.Documents
{
    /// <summary>
    /// Level of the document tree to browse: Index is the tree type sent to the service, Code the
    /// first letter of the tree codes of that level.
    /// </summary>
    public class DossierType
    {
        public DossierType(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; private set; }
        public int Index { get; set; }
        public string Code { get; set; }
    }
}
