/*
 * Shows one document fetched by its id. RealInit stores the id and starts a load that fills
 * Document, its favourite flag and its thumbnail, then re-announces the Has* properties that are
 * computed from Document. Loading and downloading share the TaskTypeDocument busy flag, so while
 * one runs the other returns at once. The download saves the file through the resolved IFileSaver,
 * keeps its local name, raises DownloadEnded and opens a preview. Favourite toggling goes through
 * the base class and copies the result into IsFavorite.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;

namespace CyveNix.Core.ViewModels.Document
{
	public class DocumentDetailViewModel : BaseDocumentIdViewModel, IFavoriteDetail
    {
        private readonly ICyveNixService _cyveNixService;
		private DocumentId _documentId;
		private Models.Documents.Document _document;
        private MvxCommand _doDownload;
        private MvxCommand<Models.Documents.Document> _doAddDocumentFromCamera;
        private MvxCommand<Models.Documents.Document> _doAddDocumentFromFileSystem;
		private MvxCommand _doToggleFavorite;

		public Models.Documents.Document Document
		{
			get
			{
				return _document;
			}
			set
			{
				_document = value;
				RaisePropertyChanged(() => Document);
			}
		}

		public DocumentId DocumentId => _documentId;

		public bool HasThumbnail => Document != null && Document.Thumbnail != null && Document.Thumbnail.Length > 0;

		/// <summary>
		/// Unlike HasThumbnail, this is true while nothing is loaded: a null Document gives true,
		/// while a loaded document with an empty thumbnail gives false.
		/// </summary>
		public bool HasThumbnailPositive => Document == null || (Document.Thumbnail != null && Document.Thumbnail.Length > 0);

		public bool HasCupboard => Document != null && !string.IsNullOrEmpty(Document.Cupboard);

		public bool HasWorkbook => Document != null && !string.IsNullOrEmpty(Document.Workbook);

		public bool HasInsert => Document != null && !string.IsNullOrEmpty(Document.Insert);

		public DocumentDetailViewModel(ICyveNixService cyveNixService)
		{
			_cyveNixService = cyveNixService;
		}

        public bool IsFavourited { get; set; }

        /// <summary>
        /// The load is started without being awaited, so this returns before Document is set;
        /// _documentId must be assigned first because the load reads its Guid.
        /// </summary>
        protected override void RealInit(DocumentId parameter, bool ForShow = false)
		{
			_documentId = parameter;
			ExecuteRefreshCommand();
			// IsFavourited raises no change notification, unlike IsFavorite, which the load sets.
			IsFavourited = FavoriteDataDocumentService.GetFavourites(_documentId.Guid) != null;
            this.forShow = ForShow;
		}

		public bool forShow { get; private set; }

		/// <summary>
		/// new Guid throws a FormatException when code is not a GUID string.
		/// </summary>
		public string GetUrl(string code)
		{
			return _cyveNixService.GetFileURL(new Guid(code));
		}

        async void ExecuteRefreshCommand()
        {
            if (IsThisBusy(TaskType.TaskTypeDocument))
                return;

            RaisePropertyChanged(() => Document);
            await ExecuteLoadCommand();
        }

        async Task ExecuteLoadCommand()
        {

            if (IsThisBusy(TaskType.TaskTypeDocument))
                return;

            SetThisBusy(TaskType.TaskTypeDocument, true);
            try
            {
                var documentRootObject = await _cyveNixService.GetDocument(new Guid(_documentId.Guid));
                Document = documentRootObject.Document;
				if (Document != null)
				{
					Document.isFavorite = GetFavorite(Document.Id);
					IsFavorite = Document.isFavorite;
					// The thumbnail carried in the id replaces whatever the service reply held.
					Document.Thumbnail = _documentId.Thumbnail;
				}

				// The Has* properties are computed from Document, so they are announced again here
				// after it changes.
				RaisePropertyChanged(() => Document);
                RaisePropertyChanged(() => HasThumbnail);
                RaisePropertyChanged(() => HasThumbnailPositive);
                RaisePropertyChanged(() => HasCupboard);
                RaisePropertyChanged(() => HasWorkbook);
                RaisePropertyChanged(() => HasInsert);
            }
            catch (Exception exception)
            {
                Throw(exception, "ExecuteLoadCommand");
            }
            finally
            {
                SetThisBusy(TaskType.TaskTypeDocument, false);
            }
        }

        public MvxCommand DoDownload
        {
            get
            {
                // Each command is created on first read and reused afterwards.
                return _doDownload ?? (_doDownload = new MvxCommand(ExecuteDownloadCommand));
            }
        }

        void ExecuteDoAddDocumentCommandFromCamera(Models.Documents.Document doc)
        {
            GoAdddocumentFromCamera(doc); 
        }

        public MvxCommand<Models.Documents.Document> DoAddDocumentFromCamera =>
            _doAddDocumentFromCamera ??
            (_doAddDocumentFromCamera = new MvxCommand<Models.Documents.Document>(ExecuteDoAddDocumentCommandFromCamera));

        void ExecuteDoAddDocumentFromFileSystemCommand(Models.Documents.Document doc)
        {
			GoAdddocumentFromFileSystem(doc); 
        }

        public MvxCommand<Models.Documents.Document> DoAddDocumentFileSystem =>
           _doAddDocumentFromFileSystem ?? (_doAddDocumentFromFileSystem = new MvxCommand<Models.Documents.Document>(ExecuteDoAddDocumentFromFileSystemCommand));

        public string LocalFileName { get; private set; }

        /// <summary>
        /// Document.Id and Document.FileName are read below, so this relies on the load having set
        /// Document; any exception goes to Throw.
        /// </summary>
        private async void ExecuteDownloadCommand()
        {
            if (IsThisBusy(TaskType.TaskTypeDocument))
                return;

            SetThisBusy(TaskType.TaskTypeDocument, true);
            try
            {
                var stream = await _cyveNixService.GetFile(new Guid(_documentId.Guid));

                if (stream != null && stream.Length > 0)
                {
                    var fileSaver = Mvx.Resolve<IFileSaver>();


                    // The local name is computed first and then the stream is saved. Because the
                    // continuation is awaited too, the busy flag is cleared only after the event
                    // and the preview.
                    await
                    fileSaver
						.SaveStreamToFile(stream, await Mvx.Resolve<IFileSaver>().LocalFileName(Document.Id, Document.FileName))
						.ContinueWith((result) =>
						{
							// If the save faulted, Result rethrows its error wrapped in an
							// AggregateException, which faults this continuation and reaches the
							// catch below through the await.
							var fileName = result.Result;
							// An empty name means nothing is stored, raised or launched.
							if (!string.IsNullOrEmpty(fileName))
							{
								LocalFileName = fileName;

								DownloadEnded?.Invoke(Document, LocalFileName);

								var communicationLauncher = Mvx.Resolve<ICommunicationLauncher>();
								communicationLauncher.LaunchPreview(fileName);
							}
						});
                }
            }
            catch (Exception exception)
            {
                Throw(exception, "ExecuteDownloadCommand");
            }
            finally
            {
                SetThisBusy(TaskType.TaskTypeDocument, false);
            }
        }

        public delegate void DownloadEventHandler(Models.Documents.Document doc, string fileName);
        public event DownloadEventHandler DownloadEnded;
		
		public void ExecuteToggleFavorite()
		{
			// The base call changes Document.isFavorite, which is then copied into IsFavorite for
			// binding.
			ToggleFavorite(Document);
			IsFavorite = Document.isFavorite;
			RaisePropertyChanged(() => Document);
		}

        public MvxCommand ToggleFavoriteCommand => _doToggleFavorite ?? (_doToggleFavorite = new MvxCommand(ExecuteToggleFavorite));

        bool isFavorite;

        public bool IsFavorite
		{
			get { return isFavorite; }
			set
			{
				isFavorite = value;
				RaisePropertyChanged(() => IsFavorite);
			}
		}
    }
}
