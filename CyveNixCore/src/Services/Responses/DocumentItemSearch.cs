using System;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;

namespace CyveNix.Core.Services.Responses
{
    /// <summary>
    /// Document found by the document search.
    /// </summary>
    public class DocumentItemSearch
    {
        public string Guid { get; set; }
        public string Code { get; set; }
        public string FileName { get; set; }
        public string NumDossier { get; set; }
        public string Tree { get; set; }
        public byte[] Thumbnail { get; set; }
        public DateTime FileModificationDate { get; set; }

        /// <summary>
        /// The same document as a list item, marked favourite when the favourites store holds it.
        /// </summary>
        public DocumentId ToDocumentId(IFavoriteDataDocumentService favourites)
        {
            return new DocumentId
            {
                Guid = Guid,
                Code = Code,
                FileName = FileName,
                NumDossier = NumDossier,
                Tree = Tree,
                Thumbnail = Thumbnail,
                FileModificationDate = FileModificationDate,
                isFavorite = favourites.GetFavourites(Guid) != null
            };
        }
    }
}
