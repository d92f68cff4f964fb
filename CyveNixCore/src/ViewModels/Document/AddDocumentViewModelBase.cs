using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using MvvmCross.Platform;
using CyveNix.Core.Models.Persons;

namespace CyveNix.Core.ViewModels.Document
{
    /// <summary>
    /// AddDocumentViewModelBase.
    /// </summary>
    public class AddDocumentViewModelBase : BaseDocumentIdViewModel, IClosable
    {
        /// <summary>
        /// The _url document.
        /// </summary>
        private string _urlDocument;

        /// <summary>
        /// The file name not selected.
        /// </summary>
        private const string FileNameNotSelected = "Veuillez prendre ou choisir une photo";

        #region attributes

        /// <summary>
        /// The _file name.
        /// </summary>
        private string _fileName;
        
        /// <summary>
        /// The _description.
        /// </summary>
        private string _description;
        
        /// <summary>
        /// The _file path.
        /// </summary>
        private string _filePath;
        
        /// <summary>
        /// The _content.
        /// </summary>
        private byte[] _content;

        /// <summary>
        /// The read of the chosen file's content, which an upload waits for.
        /// </summary>
        private Task _contentRead;
        
        /// <summary>
        /// The _current text hint.
        /// </summary>
        private string _currentTextHint;
        
        /// <summary>
        /// The _is image.
        /// </summary>
        private bool _isImage;

        /// <summary>
        /// The _take picture.
        /// </summary>
        private MvxCommand _takePicture;

        /// <summary>
        /// The _choose picture.
        /// </summary>
        private MvxCommand _choosePicture;

        /// <summary>
        /// The _choose picture object.
        /// </summary>
        private MvxCommand<object> _choosePictureObject;

        /// <summary>
        /// The _add document.
        /// </summary>
        private MvxCommand _addDocument;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the url document.
        /// </summary>
        /// <value>The url document.</value>
        public string urlDocument
        {
            get
            {
                return this._urlDocument;
            }

            set
            {
                // Null or empty values are ignored, so an earlier document cannot be cleared by
                // setting an empty string.
                if(string.IsNullOrEmpty(value))
                {
                    return;
                }

                // This throws UriFormatException for a value that is not an absolute URI, such as
                // a bare relative path.
                var uri = new Uri(value);

                // Only file URIs are accepted; any other scheme leaves the previous document and
                // FileName unchanged.
                if (uri.IsFile)
                {
                    this._urlDocument = uri.LocalPath;

                    // Setting FileName here replaces the "please take or choose a photo"
                    // placeholder.
                    this.FileName = System.IO.Path.GetFileName(this.urlDocument);

                    // A description the user has already typed is kept; otherwise the file name
                    // without its extension is used, e.g. "C:/x/bill.pdf" gives "bill".
                    if(string.IsNullOrEmpty(this.Description))
                    {
                        this.Description = System.IO.Path.GetFileNameWithoutExtension(this.urlDocument);
                    }

                    // The content loads in the background and an upload waits for it. The
                    // continuation may run off the UI thread; a read of a file chosen before this
                    // one changes nothing when it ends.
                    var path = this.urlDocument;
                    this._contentRead = Mvx.Resolve<IAddDocument>().GetFileContent(path).ContinueWith(task =>
                    {
                        if (path != this.urlDocument)
                        {
                            return;
                        }

                        if (task.Status == TaskStatus.RanToCompletion)
                        {
                            this.Content = task.Result;
                        }
                        else
                        {
                            // A failed or cancelled read leaves Content as null, so no upload
                            // sends it, and the error is shown.
                            this.Content = null;
                            this.Throw(task.Exception != null ? task.Exception.GetBaseException() : new TaskCanceledException(task), "urlDocument");
                        }
                    });

                    // The change is raised only for file URIs, and only after the read has
                    // started, not after it has finished.
                    this.RaisePropertyChanged(() => this.urlDocument);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is UR urlloaded.
        /// </summary>
        /// <value><c>true</c> if this instance is UR urlloaded; otherwise, <c>false</c>.</value>
        public bool IsURLLoaded
        {
            get
            {
                return !string.IsNullOrEmpty(this.urlDocument);
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AddDocumentViewModelBase"/> class.
        /// </summary>
        public AddDocumentViewModelBase()
        {
            // FileName starts as the placeholder text, so it is never empty before a file is
            // chosen.
            this.FileName = FileNameNotSelected;
        }
        #endregion

        #region methods

        /// <summary>
        /// Init the specified Url, NoDossier and Code.
        /// </summary>
        /// <param name="Url">URL.</param>
        /// <param name="NoDossier">No dossier.</param>
        /// <param name="Code">Code.</param>
        public void Init(string Url, string NoDossier, string Code)
        {
            if (!string.IsNullOrEmpty(Url))
            {
                // The URL is applied first, and Init(url) selects DossierType[1]; a later
                // ParseCode may then change the category selection.
                this.Init(Url);
            }

            if (!string.IsNullOrEmpty(NoDossier))
            {
                this.InitWithCustomer = true;

                this.GetDossierFromCustomer(NoDossier);
            }

            if (!string.IsNullOrEmpty(Code))
            {
                this.ParseCode(Code);
            }
        }

        /// <summary>
        /// Requests the close action.
        /// </summary>
        /// <returns>The close action.</returns>
        /// <param name="forDestroy">If set to <c>true</c> for destroy.</param>
        public async Task RequestCloseAction (bool forDestroy = false)
        {
            // Only files that IFileSaver marks as temporary are deleted, so user-picked originals
            // are kept.
            if (!string.IsNullOrEmpty (urlDocument) && Mvx.Resolve<IFileSaver> ().IsTempFile (urlDocument)) {
                await Mvx.Resolve<IFileSaver> ().RemoveFile (urlDocument);
            }
        }

        /// <summary>
        /// Requests the close.
        /// </summary>
        /// <param name="forDestroy">If set to <c>true</c> for destroy.</param>
        protected override async void RequestClose(bool? forDestroy)
        {
            // The base close runs before the temp file is removed. This method is async void, so
            // the removal can still be running after the view has gone.
            base.RequestClose(forDestroy);
            await RequestCloseAction(false);
        }

        /// <summary>
        /// Init the specified url.
        /// </summary>
        /// <param name="url">URL.</param>
        public void Init(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                this.urlDocument = url;

                // This assumes DossierType holds at least two entries; otherwise it throws
                // ArgumentOutOfRangeException.
                this.DossierTypeSelected = this.DossierType[1];
            }
        }

        /// <summary>
        /// Init the specified doc.
        /// </summary>
        /// <param name="doc">Document.</param>
        public void Init(CyveNix.Core.Models.Documents.Document doc)
        {
            // A document with no Id is ignored entirely, so neither the dossier nor the code is
            // set up from it.
            if (doc != null && doc.Id != null)
            {
                this.InitWithCustomer = true;

                this.GetDossierFromCustomer(doc.NumDossier);

                this.ParseCode(doc.Code);
            }
        }

        /// <summary>
        /// Gets or sets the current customer.
        /// </summary>
        /// <value>The current customer.</value>
        public Customer CurrentCustomer { get; set; }

        /// <summary>
        /// Init the specified customer.
        /// </summary>
        /// <param name="customer">Customer.</param>
        public void Init(Customer customer)
        {
            if (customer != null && customer.DossierCode != null)
            {
                this.InitWithCustomer = true;

                this.CurrentCustomer = customer;

                this.GetDossierFromCustomer(customer.DossierCode);

                // Index 1 is used here as well, so a customer start and a URL start select the
                // same default dossier type.
                this.DossierTypeSelected = this.DossierType[1];
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is init with customer.
        /// </summary>
        /// <value><c>true</c> if this instance is init with customer; otherwise, <c>false</c>.</value>
        public bool InitWithCustomer { get; private set; }
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName 
        {
            get
            {
                return this._fileName;
            }

            set
            {
                this._fileName = value;
                this.RaisePropertyChanged("FileName");
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description 
        {
            get
            {
                return this._description;
            }

            set
            {
                this._description = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets the filepath.
        /// </summary>
        /// <value>The filepath.</value>
        public string Filepath 
        {
            get
            {
                return this._filePath;
            }

            set
            {
                this._filePath = value;
                this.RaisePropertyChanged("Filepath");
            }
        }
        
        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>The content.</value>
        public byte[] Content 
        {
            get
            {
                return this._content;
            }

            set
            {
                this._content = value;
                this.RaisePropertyChanged("Content");
            }
        }

        /// <summary>
        /// Gets or sets the current text hint.
        /// </summary>
        /// <value>The current text hint.</value>
        public string CurrentTextHint
        {
            get
            {
                return this._currentTextHint;
            }

            set
            {
                // This setter raises no change notification, so bound views do not refresh when
                // the hint changes.
                this._currentTextHint = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is image.
        /// </summary>
        /// <value><c>true</c> if this is image; otherwise, <c>false</c>.</value>
        public bool IsImage
        {
            get
            {
                return this._isImage;
            }

            set
            {
                this._isImage = value;
                this.RaisePropertyChanged("IsImage");
            }
        }
        #endregion

        #region commands

        /// <summary>
        /// Gets the take picture.
        /// </summary>
        /// <value>The take picture.</value>
        public MvxCommand TakePicture 
        {
            get
            {
                return this._takePicture ?? (this._takePicture = new MvxCommand(this.TakePictureCommand));
            }
        }
        #endregion

        #region actions

        /// <summary>
        /// Takes the picture command.
        /// </summary>
        private async void TakePictureCommand()
        {
            // A cancelled or empty pick returns null or empty, which the urlDocument setter
            // ignores, so the previous file stays.
            this.urlDocument = await Mvx.Resolve<IAddDocument>().TakeAPicture();
            this.RaisePropertyChanged("urlDocument");
        }
        #endregion

        #region commands

        /// <summary>
        /// Gets the choose picture.
        /// </summary>
        /// <value>The choose picture.</value>
        public MvxCommand ChoosePicture 
        {
            get
            {
                return this._choosePicture ?? (this._choosePicture = new MvxCommand(this.ChoosePictureCommand));
            }
        }
        #endregion

        #region actions

        /// <summary>
        /// Chooses the picture command.
        /// </summary>
        private async void ChoosePictureCommand()
        {
            this.urlDocument = await Mvx.Resolve<IAddDocument>().Browse();
            this.RaisePropertyChanged("urlDocument");

        }
        #endregion

        #region commands

        /// <summary>
        /// Gets the choose picture object.
        /// </summary>
        /// <value>The choose picture object.</value>
        public MvxCommand<object> ChoosePictureObject
        {
            get
            {
                return this._choosePictureObject ?? (this._choosePictureObject = new MvxCommand<object>(o => this.ChoosePictureCommandObject(o)));
            }
        }
        #endregion

        #region actions

        /// <summary>
        /// Chooses the picture command object to display the action sheet.
        /// </summary>
        private async void ChoosePictureCommandObject(object sender)
        {
            this.urlDocument = await Mvx.Resolve<IAddDocument>().Browse(sender);
            this.RaisePropertyChanged("urlDocument");

        }
        #endregion

        #region commands

        /// <summary>
        /// Gets the add document.
        /// </summary>
        /// <value>The add document.</value>
        public MvxCommand AddDocument 
        {
            get
            {
                return this._addDocument ?? (this._addDocument = new MvxCommand(this.AddDocumentCommand));
            }
        }
        #endregion

        #region actions

        /// <summary>
        /// Adds the document command.
        /// </summary>
        public async void AddDocumentCommand()
        {
            // A fresh token source is created and never cancelled, so this path always runs to the
            // end.
            await this.AddDocumentCommandAsync (new System.Threading.CancellationTokenSource());
        }
        #endregion

        #region actions

        /// <summary>
        /// Adds the document command async.
        /// </summary>
        /// <returns>The document command async.</returns>
        /// <param name="cts">Cts.</param>
        public async Task<bool> AddDocumentCommandAsync(System.Threading.CancellationTokenSource cts)
        {
            // The per-task busy flag stops a double tap from uploading the same document twice.
            if (IsThisBusy (TaskType.TaskTypeDocument))
                return false;

            SetThisBusy (TaskType.TaskTypeDocument, true);

            bool okUpload = false;
            try {
                // When validation fails, the method returns false with no upload and no toast
                // here.
                if (Mvx.Resolve<IValidateObject> ().IsDocumentValidate ()) {

                    // The chosen file's content may still be loading; a file that could not be
                    // read is not sent.
                    if (this._contentRead != null) {
                        await this._contentRead;
                    }
                    if (this.Content == null) {
                        return false;
                    }

                    string workbook;

                    // The most specific category wins: insert, then workbook, then cupboard, then
                    // the dossier type. For example, an empty insert code with workbook "W1" files
                    // the document under "W1".
                    if (string.IsNullOrWhiteSpace (SelectedInsert.Code)) {
                        if (string.IsNullOrWhiteSpace (SelectedWorkBook.Code)) {
                            if (string.IsNullOrWhiteSpace (SelectedCupboard.Code)) {
                                workbook = DossierTypeSelected.Code;
                            } else {
                                workbook = SelectedCupboard.Code;
                            }
                        } else {
                            workbook = SelectedWorkBook.Code;
                        }
                    } else {
                        workbook = SelectedInsert.Code;
                    }

                    var docdto = new DocumentDTO {
                        FileName = FileName,
                        Description = Description,
                        Code = workbook,
                        Tree = DossierTypeSelected.Code,
                        Month = DateTime.Now.Month.ToString (),
                        Year = DateTime.Now.Year.ToString (),
                        NumDossier = this.GetCurrentDossier (),
                        FileCreationDate = DateTime.Now,
                        FileModificationDate = DateTime.Now,
                        ValidBeginingDate = new DateTime (1900, 1, 1),
                        ValideEndDate = new DateTime (2099, 12, 31),
                        Content = Content
                    };

                    // Cancellation is checked only once, before the upload; after this point it
                    // relies on the token passed to the service.
                    if (cts.IsCancellationRequested) {
                        return false;
                    }

                    try {
                        DateTime start = DateTime.Now;

                        okUpload = await CyveNixService.AddNewDocument (docdto, cts.Token);

                        var duration = DateTime.Now - start;

                        MvxTrace.Trace ("time elapsed : " + duration.TotalMilliseconds.ToString () + " ms");

                        if (okUpload) {
                            // The view closes only on success; after a failure it stays open so
                            // the user can try again.
                            Mvx.Resolve<IMessageDialog> ().SendToast ("Ajout effectué");
                            
                            //quiter la vue
                            await Mvx.Resolve<IViewModelCloser> ().RequestClose (this);

                        } else {
                            Mvx.Resolve<IMessageDialog> ().SendToast ("Echec d'ajout du document.");
                        }
                    } catch (Exception ex) {
                        // Exceptions from the upload are reported through Throw and leave okUpload
                        // false.
                        this.Throw (ex, "AddDocumentCommandAsync");
                    } 
                }
            }
            finally {
                // The busy flag is cleared in finally, so a failure or an early return cannot
                // leave uploads blocked.
                SetThisBusy (TaskType.TaskTypeDocument, false);
            }
            return okUpload;
        }
        #endregion
    }
}
