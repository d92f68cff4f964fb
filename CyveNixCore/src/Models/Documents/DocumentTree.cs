using SQLite.Net.Attributes;

namespace CyveNix.Core.Models.Documents
{
    /// <summary>
    /// Cupboard, workbook or insert of the document tree. The code of a child starts with the code
    /// of its parent.
    /// </summary>
    public class DocumentTree
    {
        [PrimaryKey]
        public string Code { get; set; }
        public string Name { get; set; }
        public LinkType LinkType { get; set; }
        public TreeType TreeType { get; set; }
    }
}
