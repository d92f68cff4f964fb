/*
 * Defines the argument types handed back by the asynchronous operations of the document service
 * proxy, one class per operation and named after it. A single generic base, CompletedEventArgs<T>,
 * keeps the raw results array next to the error, cancellation flag and user state of
 * AsyncCompletedEventArgs, and casts the first result to T when Result is read. Every other class
 * only fixes T for its operation. Document lists use DocumentIdDTO arrays, files use byte arrays,
 * single documents use DocumentDTO or DocumentForReadDTO, and tree entries use DocumentTreeDTO or
 * arrays of it. ServiceError names the service's fault contract.
 */
namespace dortavel.com.DocumentManagement.DocumentService {
    using System;
    using System.ComponentModel;
    
    /// <summary>
    /// Outcome of an asynchronous call of the proxy: Result is its single return value.
    /// </summary>
    public class CompletedEventArgs<T> : AsyncCompletedEventArgs {
        
        /// <summary>
        /// The results array as the proxy collected it. Only index 0 is ever read, so an empty
        /// array makes Result throw IndexOutOfRangeException, and a null array makes it throw
        /// NullReferenceException.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Error, cancellation and user state go to AsyncCompletedEventArgs. The results array is
        /// stored by reference, not copied.
        /// </summary>
        public CompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Result is the only way to get the value, and every read checks the outcome before
        /// casting.
        /// </summary>
        public T Result {
            get {
                // Throws TargetInvocationException wrapping Error when the call failed, or
                // InvalidOperationException when it was cancelled, so handlers must test Error and
                // Cancelled before reading Result.
                base.RaiseExceptionIfNecessary();
                // A result of another type throws InvalidCastException here. A null result comes
                // back as null, since every T used in this file is a reference type.
                return ((T)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// This class and the next six fix T to DocumentIdDTO[] for the document list operations: all
    /// documents, by dossier, by tree, and by dossier and tree, with paged forms of the first
    /// three.
    /// </summary>
    public class GetAllDocumentsCompletedEventArgs : CompletedEventArgs<DocumentIdDTO[]> { public GetAllDocumentsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentsByPageCompletedEventArgs : CompletedEventArgs<DocumentIdDTO[]> { public GetAllDocumentsByPageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentsByDossierCompletedEventArgs : CompletedEventArgs<DocumentIdDTO[]> { public GetAllDocumentsByDossierCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentsByDossierByPageCompletedEventArgs : CompletedEventArgs<DocumentIdDTO[]> { public GetAllDocumentsByDossierByPageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentsByTreeCompletedEventArgs : CompletedEventArgs<DocumentIdDTO[]> { public GetAllDocumentsByTreeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentsByTreeByPageCompletedEventArgs : CompletedEventArgs<DocumentIdDTO[]> { public GetAllDocumentsByTreeByPageCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentsByDossierAndTreeCompletedEventArgs : CompletedEventArgs<DocumentIdDTO[]> { public GetAllDocumentsByDossierAndTreeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// This class and the next four return a file's content as byte[]. They differ only in the
    /// operation they belong to.
    /// </summary>
    public class GetFileCompletedEventArgs : CompletedEventArgs<byte[]> { public GetFileCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetFileWithFileNameCompletedEventArgs : CompletedEventArgs<byte[]> { public GetFileWithFileNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetFileByNameCompletedEventArgs : CompletedEventArgs<byte[]> { public GetFileByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetFileInLineCompletedEventArgs : CompletedEventArgs<byte[]> { public GetFileInLineCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetFileByNameInLineCompletedEventArgs : CompletedEventArgs<byte[]> { public GetFileByNameInLineCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// GetDocument, GetDocumentByName and AddNewDocument all yield a DocumentDTO;
    /// GetDocumentForRead alone yields DocumentForReadDTO.
    /// </summary>
    public class GetDocumentCompletedEventArgs : CompletedEventArgs<DocumentDTO> { public GetDocumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetDocumentForReadCompletedEventArgs : CompletedEventArgs<DocumentForReadDTO> { public GetDocumentForReadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetDocumentByNameCompletedEventArgs : CompletedEventArgs<DocumentDTO> { public GetDocumentByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class AddNewDocumentCompletedEventArgs : CompletedEventArgs<DocumentDTO> { public AddNewDocumentCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// From here on every result is tree data. The ByName operations give a single DocumentTreeDTO,
    /// and all the others give DocumentTreeDTO arrays.
    /// </summary>
    public class GetAllDocumentTreesCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllDocumentTreesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentTreesByLevelCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllDocumentTreesByLevelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllDocumentPredefinedCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllDocumentPredefinedCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetDocumentTreeByNameCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO> { public GetDocumentTreeByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// Cupboards, workbooks and insets each have an all-items operation and a by-name operation.
    /// Cupboards also have a by-level form, workbooks a from-cupboard form and insets a
    /// from-workbook form.
    /// </summary>
    public class GetAllCupboardsCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllCupboardsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllCupboardsByLevelCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllCupboardsByLevelCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetCupboardByNameCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO> { public GetCupboardByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllWorkbookFromCupboardCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllWorkbookFromCupboardCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllWorkbookCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllWorkbookCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetWorkbookByNameCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO> { public GetWorkbookByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllInsetFromWorkbookCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllInsetFromWorkbookCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    public class GetAllInsetCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO[]> { public GetAllInsetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
    /// <summary>
    /// A new proxy operation needs its own class like these, with the same four-argument
    /// constructor passed through to the base.
    /// </summary>
    public class GetInsetByNameCompletedEventArgs : CompletedEventArgs<DocumentTreeDTO> { public GetInsetByNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { } }
}

namespace DistributedServices.Basework.ErrorHandlers {
    
    /// <summary>
    /// Fault detail of the document service.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceError", Namespace="DistributedServices.Basework.ErrorHandlers")]
    public class ServiceError {
    }
}
