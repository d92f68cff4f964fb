using CyveNix.Core.Models.Documents;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    // Interface contenant les fonctions CRUD et surtout le Get
    public interface IFavoriteDataDocumentService:IDisposable {
        /// <summary>
        /// Favourite documents, stored as light identifier records.
        /// </summary>
        Task<List<DocumentId>> GetDocumentsId();
        void Insert(DocumentId documentId);
        void Delete(DocumentId documentId);
        DocumentId GetFavourites(string documentCode);
    }
}
