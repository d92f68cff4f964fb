/*
 * Asynchronous client for the remote service, where each call returns a response root object. It
 * covers customers and their contacts and contributors, documents and their file content, the
 * cupboard, workbook and inset document tree, dossiers, person and document search, and
 * assistants. Paged calls take pageIndex and pageCount. Document tree calls also take a
 * CancellationToken so that a caller can abandon a slow request.
 */
using CyveNix.Core.Helpers;
using CyveNix.Core.Models;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Services.Responses;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces
{
    public interface ICyveNixService {
        String GetServeurUrl { get; }

        Task<CustomerRootObject> FindOneCustomer(string customerId);
        Task<CustomerContactsRootObject> FindCustomerContacts(string customerId);
        Task<CustomerContributorsRootObject> FindCustomerContributors(string customerId);
        Task<CustomersRootObject> FindDossiers(int index, int count);

        Task<DocumentRootObject> GetDocument(Guid id);
        Task<MemoryStream> GetFile(Guid id);
        /// <summary>
        /// Unlike GetFile, returns a URL string synchronously instead of fetching the content as a
        /// stream.
        /// </summary>
        String GetFileURL(Guid id);

        
        Task<DocumentByTreeRootObject> GetAllDocumentsByTree(String code, int pageIndex, int pageCount, CancellationToken cts);
        Task<DocumentByTreeByDossierRootObject> GetAllDocumentsByTreeByDossier(String dossier, string codeGed, CancellationToken cts);
        /// <summary>
        /// Same query as GetAllDocumentsByTreeByDossier, but limited to one page through pageIndex
        /// and pageCount.
        /// </summary>
        Task<DocumentByTreeByDossierRootObject> GetAllDocumentsByTreeByDossierByPage(String dossier, string codeGed,int pageIndex, int pageCount, CancellationToken cts);
        /// <summary>
        /// treeType is a plain int, so a TreeType value must be cast; for example,
        /// (int)TreeType.Legal gives 2.
        /// </summary>
        Task<CupboardsByLevelRootObject> GetAllCupboardsByLevel(int treeType, CancellationToken cts);
        Task<WorkbookFromCupboardRootObject> GetAllWorkbookFromCupboard(String cupboardCode, CancellationToken cts);
        Task<InsetFromWorkbookRootObject> GetAllInsetFromWorkbook(string workbookCode, CancellationToken cts);
        /// <summary>
        /// The Boolean result reports whether the add succeeded; the upload variant takes the same
        /// DocumentDTO.
        /// </summary>
        Task<Boolean> AddNewDocument(DocumentDTO document, CancellationToken cts);
        Task<Boolean> AddNewDocumentWithUpload(DocumentDTO document, CancellationToken cts);


        Task<DossierRootObject> GetDossiers(String text);
        String GetDossiersUrl();
        Task<ItemSearchRootObject> GetPersonElements(String text);
        Task<DocumentItemSearchRootObject> GetAllDocumentsSearch(string query, int pageIndex, int pageCount);

        Task<CustomerContactRootObject> FindOneCustomerContact(string contactId, int number);
        Task<YearBookContactRootObject> FindOneYearBookContact(string contactId, int number);

        Task<AssistantsRootObject> GetAllAssistants(int pageIndex, int pageCount);
    }
}
