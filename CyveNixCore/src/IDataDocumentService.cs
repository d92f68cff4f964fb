/*
 * Reads and writes offline document data: id lists filtered by dossier and codeGed or by codeGed
 * alone, the cupboard, workbook and inset tree levels, and single documents found by guid. All
 * calls are asynchronous, and the store is disposable.
 */
using CyveNix.Core.Models.Documents;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace CyveNix.Core {
    public interface IDataDocumentService:IDisposable {
        Task<List<DocumentId>> GetOfflineCustomerDocuments(string dossier, string codeGed);
        Task<List<DocumentId>> GetOfflineDocuments(string codeGed);
        Task SetOfflineDocuments(List<DocumentId> docs);
        Task<List<DocumentTree>> GetOfflineCupboardsByLevel(TreeType type);
        Task<List<DocumentTree>> GetOfflineWorkbookFromCupboard(string code);
        Task<List<DocumentTree>> GetOfflineInsetFromWorkbook(string code);
        Task SetOffline(List<DocumentTree> trees);
        Task SetOfflineDocument(Document doc);
        Task<Document> GetOfflineDocument(string guid);
    }
}
