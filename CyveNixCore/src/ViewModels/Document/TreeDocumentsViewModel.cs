using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Dossier;
using CyveNix.Core.Services.Responses;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;

namespace CyveNix.Core.ViewModels.Document
{
    /// <summary>
    /// Données du groupe
    /// </summary>
    public class TreeDocumentsViewModel : BaseDocumentIdViewModel, IDocumentViewModel,
        INotifyPropertyChanged, ILoadData, ILoadMoreData, IDataCount, IFavorite
    {
        #region Attributs

        /// <summary>
        /// Pour bloquer le rafraichissement pendant l'init
        /// </summary>
        private bool inInit;

        /// <summary>
        /// Liste des documents du groupe
        /// </summary>
        private DocumentIdEventsCollection _documents;

        /// <summary>
        /// Commande de rafraichissement du document
        /// </summary>
        private MvxCommand<DocumentTree> _refreshDocument;

        /// <summary>
        /// Catch la tache asynchrone pour l'abandonné si elle avais trop de temps
        /// </summary>
        private CancellationTokenSource _cancellationSource;

        /// <summary>
        /// Tree code of the request that last took the document busy slot; a second call with the
        /// same code and dossier while busy is dropped rather than restarted.
        /// </summary>
        private string lastCodeGed;

        /// <summary>
        /// Dossier of that request; the tree-only path stores "" here so a switch between the two
        /// paths counts as a new request.
        /// </summary>
        private string lastDossier;

        /// <summary>
        /// true signifie que il n y a plus de document a charger
        /// </summary>
        private bool _loadEnded;
        #endregion

        /// <summary>
        /// Met a zero le caddy pendant le chagement de base
        /// </summary>
        public void Reinit()
        {
            Clear();
            EnteredText = "";
            CurrentDossier = null;
            DossierTypeSelected = DossierType[1];
        }

        #region Constructor
        /// <summary>
        /// Constructeur
        /// Instancie la lise des documents
        /// </summary>
        public TreeDocumentsViewModel()
        {
            // Blocks the DossierTypeSelected setter from clearing and reloading while the
            // collection and defaults are still being set up.
            inInit = true;
            InitWithCustomer = false;
            _documents = new DocumentIdEventsCollection();
            DossierTypeSelected = DossierType[1];
            inInit = false;
        }

        /// <summary>
        /// Test si le viewmodel est créer a partir d'un client
        /// </summary>
        public bool InitWithCustomer { get; private set; }

        /// <summary>
        /// Constructuer mais avec le code dossier associé
        /// Instancie la lise des documents
        /// </summary>
        public TreeDocumentsViewModel(string fileNumber) : this()
        {
            // Set before the first load so ExecuteRefreshDocuments and the paged call return early
            // when no dossier code is known.
            InitWithCustomer = true;
            GetDossierFromCustomer(fileNumber);
            ExecuteRefreshDocumentsByDossierByPage(fileNumber, GetLastCode());
        }
        #endregion

        #region Properties
        /// <summary>
        /// Property lie au type du dossier pour la avoir seulement ses infos dans le caddy
        /// </summary>
        public new DossierType DossierTypeSelected
        {
            get { return base.DossierTypeSelected; }
            set
            {
                base.DossierTypeSelected = value;
                // During construction only the base value is stored; no clear and no request.
                if (inInit) return;
                Documents.Clear();
                RaisePropertyChanged(() => Documents);
                _loadEnded = false;
                ExecuteRefreshDocuments();
            }
        }

        /// <summary>
        /// Property qui avertie le changement de dossier
        /// </summary>
        public new Dossier CurrentDossier
        {
            get { return base.CurrentDossier; }
            set
            {
                base.CurrentDossier = value;
                _loadEnded = false;
                Documents.Clear();
                RaisePropertyChanged(() => Documents);
                ExecuteRefreshDocuments();
            }
        }

        /// <summary>
        /// Property pour la classe parent pour selecionné le parent
        /// Permet de distinguer classe parent "armoire"
        /// </summary>
        public new DocumentTree SelectedCupboard
        {
            get { return base.SelectedCupboard; }
            set
            {
                // Reassigning the same cupboard does not clear the list or start a new request.
                if (base.SelectedCupboard == value) return;
                base.SelectedCupboard = value;
                _loadEnded = false;
                Documents.Clear();
                RaisePropertyChanged(() => Documents);
                ExecuteRefreshDocuments();
            }
        }

        /// <summary>
        /// Property de la classe parent pour changer la selection normal
        /// Permet de distinguer la classe parent "classeur"
        /// </summary>
        public new DocumentTree SelectedWorkBook
        {
            get { return base.SelectedWorkBook; }
            set
            {
                base.SelectedWorkBook = value;
                _loadEnded = false;
                Documents.Clear();
                RaisePropertyChanged(() => Documents);
                 ExecuteRefreshDocuments();
            }
        }

        /// <summary>
        /// Property de la classe parent pour changer la selection normal
        /// Permet de distinguer la classe parent "classeur"
        /// </summary>
        public new DocumentTree SelectedInsert
        {
            get { return base.SelectedInsert; }
            set
            {
                base.SelectedInsert = value;
                // An insert with a blank code is stored but triggers no reload, so the current
                // list stays. SelectedInsert must not be null here or this line throws.
                if (string.IsNullOrWhiteSpace(SelectedInsert.Code)) return;
                _loadEnded = false;
                Documents.Clear();
                RaisePropertyChanged(() => Documents);
                ExecuteRefreshDocuments();
            }
        }
        /// <summary>
        /// Property pour la liste des documents
        /// </summary>
        public DocumentIdEventsCollection Documents
        {
            get { return _documents; }
            set { _documents = value; RaisePropertyChanged(() => Documents); }
        }

        /// <summary>
        /// Met a jour le status des favoris
        /// </summary>
        /// <param name="document"></param>
        public override void ToggleFavorite(DocumentIdEvents document)
        {
            base.ToggleFavorite(document);
            RefreshFavorites();
            RaisePropertyChanged(() => Documents);
        }

        /// <summary>
        /// Met a jour le status des favoris
        /// </summary>
        public void RefreshFavorites()
        {
            foreach (var document in Documents)
            {
                document.IsFavorite = GetFavorite(document.Document.Guid);
            }
        }
        #endregion

        #region MvxCommandes

        /// <summary>
        /// Methode qui défini la surcharge de la methode refresh insert
        /// Qui permet le refresh du contenu du document souhaité par la conservation en memoire de la classe avant la modification
        /// </summary>
        public MvxCommand<DocumentTree> RefreshDocument
        {
            // Built once and cached, unlike RefreshCommand and LoadMoreCommand, which return a new
            // command on each read.
            get { return _refreshDocument ?? (_refreshDocument = new MvxCommand<DocumentTree>(ExecuteRefreshInsertsFromView)); }
        }

        /// <summary>
        /// Permet de rafraichir a la demande le contenu depuis la vue
        /// </summary>
        /// <param name="insert"></param>
        private void ExecuteRefreshInsertsFromView(DocumentTree insert)
        {
            SelectedInsert = insert;
            RaisePropertyChanged(() => Folder);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Fonction pour faire la requete de récupération des documents
        /// </summary>
        private void ExecuteRefreshDocuments()
        {
            // A view model opened from a client never falls back to the tree-only listing; with no
            // dossier it loads nothing.
            if (InitWithCustomer && string.IsNullOrEmpty(GetCurrentDossier())) return;
            if (string.IsNullOrWhiteSpace(GetCurrentDossier()))
            {
                ExecuteRefreshDocuments(GetLastCode());
            }
            else
            {
                ExecuteRefreshDocumentsByDossierByPage(GetCurrentDossier(), GetLastCode());
            }
        }

        /// <summary>
        /// Appel du webservice pour la récupération des documents
        /// </summary>
        /// <param name="codeGed"></param>
        private async void ExecuteRefreshDocuments(string codeGed)
        {
            try
            {
                if (IsThisBusy(TaskType.TaskTypeDocument))
                {
                    // A busy call for the same tree code with no dossier is a duplicate and is
                    // dropped; any other request cancels the running one and takes over.
                    if (lastCodeGed != codeGed || lastDossier != "")
                    {
                        // _cancellationSource is null until the first request has set it, and lock
                        // throws on null, so the null test inside the lock does not cover that
                        // case.
                        lock (_cancellationSource) { if (_cancellationSource != null)_cancellationSource.Cancel(); }
                    }
                    else return;
                }

                // The new source is created after this point, so the superseded request sees its
                // own token cancelled once it resumes.
                SetThisBusy(TaskType.TaskTypeDocument);
                lastCodeGed = codeGed;
                lastDossier = "";
                bool isCancel = false;
                CancellationTokenSource cancellationSource = null;
                try
                {
                    _cancellationSource = cancellationSource = new CancellationTokenSource();
                    DocumentByTreeRootObject res;
                    // Page index is the number of items loaded divided by the page size. With
                    // LOAD_COUNT_SIZE 20 and 40 items, page 2 is asked for. An empty list always
                    // restarts at page 0.
                    if (Documents.Count > 0)
                        res = await CyveNixService.GetAllDocumentsByTree(codeGed, Documents.ContentCount / Constants.LOAD_COUNT_SIZE, Constants.LOAD_COUNT_SIZE, _cancellationSource.Token);
                    else
                        res = await CyveNixService.GetAllDocumentsByTree(codeGed, 0, Constants.LOAD_COUNT_SIZE, _cancellationSource.Token);
                    // Checked after the await because cancellation may not surface as an
                    // exception; the check reads this request's own source, since the field may
                    // already hold a newer request's.
                    isCancel = cancellationSource.IsCancellationRequested;
                    if (isCancel) return;
                    if (res != null && res.DocumentIds != null)
                    {
                        // More items than a page means the server sent the full list rather than
                        // one page, so the list is rebuilt instead of appended.
                        if (res.DocumentIds.Count > Constants.LOAD_COUNT_SIZE) _documents.Clear();
                        foreach (var documentId in res.DocumentIds)
                        {
                            // One bad item is traced and skipped so the rest of the page still
                            // loads.
                            try
                            {
                                documentId.isFavorite = GetFavorite(documentId.Guid);
                                if (documentId.Thumbnail == null) documentId.Thumbnail = new byte[0];
                                Documents.Add(CreateEvent(documentId));
                            }
                            catch (Exception e)
                            {
                                Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "ExecuteRefreshDocuments", e.Message);
                            }
                        }
                        // Loading ends on a short page or on a full-list reply; only an exact full
                        // page lets LoadMoreCommand ask for more.
                        _loadEnded = (res.DocumentIds.Count < Constants.LOAD_COUNT_SIZE || res.DocumentIds.Count > Constants.LOAD_COUNT_SIZE);
                    }
                    else
                    {
                        Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "ExecuteRefreshDocuments-2", "Pas de documents");
                        _loadEnded = true;
                    }

                    RaisePropertyChanged(() => Documents);
                    ExecuteDataCountChanged(Documents, CountEventArgs.Create(Documents.Count, _loadEnded, null));
                }
                catch (Exception e)
                {
                    if (e is TaskCanceledException) isCancel = true; else Throw(e, "ExecuteRefreshDocuments-3");
                }
                finally
                {
                    // Only the latest request clears the busy flag: a superseded one leaves it to the
                    // newer request, while a timed-out one still releases it.
                    if (cancellationSource == _cancellationSource) SetThisBusy(TaskType.TaskTypeDocument, false);
                }
            }
            catch (Exception e)
            {
                Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "ExecuteRefreshDocuments-4", e.Message);
                // Rethrown from an async void method, so the exception reaches the synchronization
                // context instead of a caller.
                throw;
            }
        }

        /// <summary>
        /// Appel du webservices pour avoir les documents par code ged et code dossier
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="codeGed"></param>
        private async void ExecuteRefreshDocumentsByDossierByPage(string dossier, string codeGed)
        {
            // Same guard as ExecuteRefreshDocuments, repeated because the constructor calls this
            // method directly.
            if (InitWithCustomer && string.IsNullOrEmpty(dossier)) return;
            if (IsThisBusy(TaskType.TaskTypeDocument))
            {
                // A busy call is a duplicate only when both tree code and dossier match.
                if (lastCodeGed != codeGed || lastDossier != dossier)
                {
                    lock (_cancellationSource) { if (_cancellationSource != null)_cancellationSource.Cancel(); }
                }
                else return;
            }
            SetThisBusy(TaskType.TaskTypeDocument);
            lastCodeGed = codeGed;
            lastDossier = dossier;
            bool isCancel = false;
            CancellationTokenSource cancellationSource = null;
            try
            {
                _cancellationSource = cancellationSource = new CancellationTokenSource();
                DocumentByTreeByDossierRootObject res;
                if (Documents.Count > 0)
                    res = await CyveNixService.GetAllDocumentsByTreeByDossierByPage(dossier, codeGed, Documents.ContentCount / Constants.LOAD_COUNT_SIZE, Constants.LOAD_COUNT_SIZE, _cancellationSource.Token);
                else
                    res = await CyveNixService.GetAllDocumentsByTreeByDossierByPage(dossier, codeGed, 0, Constants.LOAD_COUNT_SIZE, _cancellationSource.Token);
                // Same page, cancellation and end-of-list rules as the tree-only path, but without
                // the per-item catch: one failing item aborts the whole page through Throw.
                isCancel = cancellationSource.IsCancellationRequested;
                if (isCancel) return;
                if (res != null && res.DocumentIds != null)
                {
                    if (res.DocumentIds.Count > Constants.LOAD_COUNT_SIZE) _documents.Clear();
                    foreach (var documentId in res.DocumentIds)
                    {
                        documentId.isFavorite = GetFavorite(documentId.Guid);
                        if (documentId.Thumbnail == null) documentId.Thumbnail = new byte[0];
                        Documents.Add(CreateEvent(documentId));
                    }
                    _loadEnded = (res.DocumentIds.Count < Constants.LOAD_COUNT_SIZE || res.DocumentIds.Count > Constants.LOAD_COUNT_SIZE);
                }
                else
                {
                    Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "TreeDocumentsViewModel", "Pas de documents");
                    _loadEnded = true;
                }

                RaisePropertyChanged(() => Documents);
                ExecuteDataCountChanged(Documents, CountEventArgs.Create(Documents.Count, _loadEnded, null));
            }
            catch (Exception e)
            {
                if (e is TaskCanceledException) isCancel = true; else Throw(e, "ExecuteRefreshDocuments");
            }
            finally
            {
                if (cancellationSource == _cancellationSource) SetThisBusy(TaskType.TaskTypeDocument, false);
            }
        }

        /// <summary>
        /// Créée toute l'url du document a visualiser
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public string GetUrl(string guid)
        {
            // Throws FormatException if guid is not a valid GUID string.
            return CyveNixService.GetFileURL(new Guid(guid));
        }

        #endregion

        public MvxCommand RefreshCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Documents.Clear();
                    RaisePropertyChanged(() => Documents);
                    ExecuteRefreshDocuments();
                });
            }
        }

        public bool IsGoodView(object View)
        {
            // Reference comparison: true only when the view was bound to this exact collection
            // instance.
            return Documents == View;
        }

        /// <summary>
        /// Hides the base LoadEnded so callers see the flag kept by the paged loads.
        /// </summary>
        public new bool LoadEnded
        {
            get { return _loadEnded; }
        }

        public MvxCommand LoadMoreCommand
        {
            // Reuses the normal refresh; since the list is not cleared, the next page index
            // follows from the items already loaded.
            get { return new MvxCommand(() => { ExecuteRefreshDocuments(); }); }
        }

        private void RefreshList()
        {
            try
            {
                // Reloads the favourite ids before each item's flag is recomputed from them.
                GetDocumentIds();
                if (Documents == null) return;
                foreach (var document in Documents)
                {
                    document.IsFavorite = GetFavorite(document.Document.Guid);
                }
                RaisePropertyChanged(() => Documents);
            }
            catch (Exception e)
            {
                Throw(e, "RefreshList");
            }
        }

        public MvxCommand RefreshFavorite
        {
            get
            {
                return new MvxCommand(RefreshList);
            }
        }

        public int FavoriteCount
        {
            get
            {
                // Reloads favourites on every read, so each binding read costs a lookup.
                GetDocumentIds();
                return FavouritesDocumentIds.Count;
            }
        }

        /// <summary>
        /// Explicit implementation forwards to the inherited PropertyChanged event so
        /// INotifyPropertyChanged listeners and base notifications share one handler list.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }
    }
}
