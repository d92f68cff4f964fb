using SQLite.Net.Attributes;

namespace CyveNix.Core.Models.Documents
{
    /// <summary>
    /// Details of one document as read for display, cached by Id (the document's guid).
    /// </summary>
    public class Document
    {
        [PrimaryKey]
        public string Id { get; set; }
        public string Code { get; set; }
        public string FileName { get; set; }
        public string NumDossier { get; set; }
        public string Tree { get; set; }
        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// Names of the cupboard, workbook and insert the document is filed under.
        /// </summary>
        public string Cupboard { get; set; }
        public string Workbook { get; set; }
        public string Insert { get; set; }

        /// <summary>
        /// Local state only, set from the favourites store.
        /// </summary>
        public bool isFavorite { get; set; }
    }
}
