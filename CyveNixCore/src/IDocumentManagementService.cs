using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using dortavel.com.DocumentManagement.DocumentService;

[GeneratedCode("System.ServiceModel", "4.0.0.0")]
[ServiceContract(Namespace = "http://DortaVel.com/DocumentManagement/DocumentService/", ConfigurationName = "IDocumentManagementService")]
public interface IDocumentManagementService
{
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocuments", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllDocuments(string cryptedIxrirenId, AsyncCallback callback, object asyncState);

    DocumentIdDTO[] EndGetAllDocuments(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByPageApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByPage", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByPageResponse")]
    IAsyncResult BeginGetAllDocumentsByPage(string cryptedIxrirenId, int pageIndex, int pageCount, AsyncCallback callback, object asyncState);

    DocumentIdDTO[] EndGetAllDocumentsByPage(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossier", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllDocumentsByDossier(string cryptedIxrirenId, string dossier, AsyncCallback callback, object asyncState);

    DocumentIdDTO[] EndGetAllDocumentsByDossier(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierByPage", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierByPageResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierByPageApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllDocumentsByDossierByPage(string cryptedIxrirenId, string dossier, int pageIndex, int pageCount, AsyncCallback callback, object asyncState);

    DocumentIdDTO[] EndGetAllDocumentsByDossierByPage(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByTreeApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByTree", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByTreeResponse")]
    IAsyncResult BeginGetAllDocumentsByTree(string cryptedIxrirenId, string code, AsyncCallback callback, object asyncState);

    DocumentIdDTO[] EndGetAllDocumentsByTree(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByTreeByPageApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByTreeByPage", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByTreeByPageResponse")]
    IAsyncResult BeginGetAllDocumentsByTreeByPage(string cryptedIxrirenId, string code, int pageIndex, int pageCount, AsyncCallback callback, object asyncState);

    DocumentIdDTO[] EndGetAllDocumentsByTreeByPage(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierAndTreeApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierAndTree", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentsByDossierAndTreeResponse")]
    IAsyncResult BeginGetAllDocumentsByDossierAndTree(string cryptedIxrirenId, string dossier, string code, AsyncCallback callback, object asyncState);

    DocumentIdDTO[] EndGetAllDocumentsByDossierAndTree(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFile", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileResponse")]
    IAsyncResult BeginGetFile(string cryptedIxrirenId, string id, AsyncCallback callback, object asyncState);

    byte[] EndGetFile(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileWithFileName", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileWithFileNameResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileWithFileNameApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetFileWithFileName(string cryptedIxrirenId, string id, string fileName, AsyncCallback callback, object asyncState);

    byte[] EndGetFileWithFileName(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileByName", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileByNameResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileByNameApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetFileByName(string cryptedIxrirenId, string name, AsyncCallback callback, object asyncState);

    byte[] EndGetFileByName(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileInLineApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileInLine", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileInLineResponse")]
    IAsyncResult BeginGetFileInLine(string cryptedIxrirenId, string id, AsyncCallback callback, object asyncState);

    byte[] EndGetFileInLine(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileByNameInLineApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileByNameInLine", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetFileByNameInLineResponse")]
    IAsyncResult BeginGetFileByNameInLine(string cryptedIxrirenId, string name, AsyncCallback callback, object asyncState);

    byte[] EndGetFileByNameInLine(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocument", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentResponse")]
    IAsyncResult BeginGetDocument(string cryptedIxrirenId, Guid id, AsyncCallback callback, object asyncState);

    DocumentDTO EndGetDocument(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentForRead", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentForReadResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentForReadApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetDocumentForRead(string cryptedIxrirenId, Guid id, AsyncCallback callback, object asyncState);

    DocumentForReadDTO EndGetDocumentForRead(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentByNameApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentByName", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentByNameResponse")]
    IAsyncResult BeginGetDocumentByName(string cryptedIxrirenId, string name, AsyncCallback callback, object asyncState);

    DocumentDTO EndGetDocumentByName(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/AddNewDocumentApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/AddNewDocument", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/AddNewDocumentResponse")]
    IAsyncResult BeginAddNewDocument(string cryptedIxrirenId, DocumentDTO documentDTO, AsyncCallback callback, object asyncState);

    DocumentDTO EndAddNewDocument(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/AddNewDocumentForMobileApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/AddNewDocumentForMobile", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/AddNewDocumentForMobileResponse")]
    IAsyncResult BeginAddNewDocumentForMobile(string cryptedIxrirenId, DocumentDTO documentDTO, AsyncCallback callback, object asyncState);

    void EndAddNewDocumentForMobile(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentTrees", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentTreesResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentTreesApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllDocumentTrees(string cryptedIxrirenId, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllDocumentTrees(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentTreesByLevel", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentTreesByLevelResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentTreesByLevelApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllDocumentTreesByLevel(string cryptedIxrirenId, TreeType treeType, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllDocumentTreesByLevel(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentPredefined", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentPredefinedResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllDocumentPredefinedApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllDocumentPredefined(string cryptedIxrirenId, Predefined predefined, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllDocumentPredefined(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentTreeByNameApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentTreeByName", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetDocumentTreeByNameResponse")]
    IAsyncResult BeginGetDocumentTreeByName(string cryptedIxrirenId, string name, AsyncCallback callback, object asyncState);

    DocumentTreeDTO EndGetDocumentTreeByName(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllCupboardsApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllCupboards", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllCupboardsResponse")]
    IAsyncResult BeginGetAllCupboards(string cryptedIxrirenId, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllCupboards(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllCupboardsByLevel", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllCupboardsByLevelResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllCupboardsByLevelApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllCupboardsByLevel(string cryptedIxrirenId, TreeType treeType, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllCupboardsByLevel(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetCupboardByNameApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetCupboardByName", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetCupboardByNameResponse")]
    IAsyncResult BeginGetCupboardByName(string cryptedIxrirenId, string cupboardName, AsyncCallback callback, object asyncState);

    DocumentTreeDTO EndGetCupboardByName(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllWorkbookFromCupboardApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllWorkbookFromCupboard", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllWorkbookFromCupboardResponse")]
    IAsyncResult BeginGetAllWorkbookFromCupboard(string cryptedIxrirenId, string cupboardCode, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllWorkbookFromCupboard(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllWorkbookApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllWorkbook", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllWorkbookResponse")]
    IAsyncResult BeginGetAllWorkbook(string cryptedIxrirenId, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllWorkbook(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetWorkbookByNameApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetWorkbookByName", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetWorkbookByNameResponse")]
    IAsyncResult BeginGetWorkbookByName(string cryptedIxrirenId, string workbookName, AsyncCallback callback, object asyncState);

    DocumentTreeDTO EndGetWorkbookByName(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllInsetFromWorkbook", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllInsetFromWorkbookResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllInsetFromWorkbookApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllInsetFromWorkbook(string cryptedIxrirenId, string workbookCode, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllInsetFromWorkbook(IAsyncResult result);

    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllInset", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllInsetResponse")]
    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetAllInsetApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    IAsyncResult BeginGetAllInset(string cryptedIxrirenId, AsyncCallback callback, object asyncState);

    DocumentTreeDTO[] EndGetAllInset(IAsyncResult result);

    [FaultContract(typeof(DistributedServices.Basework.ErrorHandlers.ServiceError), Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetInsetByNameApplicationServiceErrorFault", Name = "ServiceError", Namespace = "DistributedServices.Basework.ErrorHandlers")]
    [OperationContract(AsyncPattern = true, Action = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetInsetByName", ReplyAction = "http://DortaVel.com/DocumentManagement/DocumentService/IDocumentManagementService/GetInsetByNameResponse")]
    IAsyncResult BeginGetInsetByName(string cryptedIxrirenId, string insetName, AsyncCallback callback, object asyncState);

    DocumentTreeDTO EndGetInsetByName(IAsyncResult result);
}
