/*
 * Drives a document classification picker and keeps a list of favourite document ids. Choosing a
 * dossier type loads its cupboards through ICyveNixService, choosing a cupboard loads its
 * workbooks, and choosing a workbook loads its inserts; each choice resets the levels below it.
 * Each of the three async loads keeps a busy flag, the key it last requested and its own
 * CancellationTokenSource, so a call for another key cancels the running one and a result that
 * arrives after cancellation is dropped. ParseCode stores code prefixes that these loads use to
 * preselect matching entries, and GetLastCode reads back the deepest chosen code. Favourites are
 * read, inserted and deleted through IFavoriteDataDocumentService and wrapped in DocumentIdEvents
 * that share one toggle command and one select command.
 */
namespace CyveNix.Core.ViewModels.Document
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using MvvmCross.Platform;
    using MvvmCross.Platform.Platform;
    using MvvmCross.Core.ViewModels;
    using Interfaces;
    using Models.Documents;
    using Models.Dossier;
    using CyveNix.Core.Services.Responses;
    using Customers;

    /// <summary>
    /// RealInit is empty here, so the DocumentId passed at navigation is not used by this class
    /// itself.
    /// </summary>
    public class BaseDocumentIdViewModel : BaseSerializeViewModel<DocumentId>, IDataCount
    {
        /// <summary>
        /// True on Android or Windows Phone; there every list starts with a label row whose name
        /// carries a count, and getLibelle returns text; elsewhere the label row is still inserted
        /// but with an empty name.
        /// </summary>
        private bool _addLibelleToFirst;
        protected readonly IFavoriteDataDocumentService FavoriteDataDocumentService;
        public readonly ICyveNixService CyveNixService;

        /// <summary>
        /// Rebuilt under a lock in GetDocumentIds; its items are wrappers made by CreateEvent.
        /// </summary>
        private DocumentIdEventsCollection _favouritesDocumentIds;
        private MvxCommand<DocumentIdEvents> _mainToggleFavoriteCommand;
        private MvxCommand<DocumentIdEvents> _selectMainCommand;
        /// <summary>
        /// Key under which ShowViewModel passes the JSON text of its parameter.
        /// </summary>
        private const string ParameterName = "parameter";
        private MvxCommand _reloadFavoriteCommand;
        private MvxCommand _searchCommand;
        private DossierType _dossierTypeSelected;
        private ObservableCollection<DocumentTree> _cupboards;
        private ObservableCollection<DocumentTree> _workBooks;
        private ObservableCollection<DocumentTree> _inserts;
        private List<Dossier> _autoCompleteSuggestions;
        private Dossier _currentDossier;
        private string _enteredText;
        /// <summary>
        /// Each load pairs the source of its latest call with the key it last requested (lastLevel,
        /// lastCupboard, lastWorkBook): a call for the same key while busy is skipped, a call for
        /// another key cancels the running request.
        /// </summary>
        private CancellationTokenSource _cancellationSourceCupboards;
        private int lastLevel;
        private CancellationTokenSource _cancellationSourceWorkBooks;
        private string lastCupboard;
        private CancellationTokenSource _cancellationSourceWorkInserts;
        private string lastWorkBook;


        protected override void RealInit(DocumentId parameter, bool forShow = false)
        {
        }

        /// <summary>
        /// Code prefixes stored by ParseCode; the matching load preselects an entry whose code
        /// starts with the prefix and then clears it, so each prefix is applied once.
        /// </summary>
        private string SelectThisCupBoard = string.Empty;
        private string SelectThisWorkBook = string.Empty;
        private string SelectThisInsert = string.Empty;

        /// <summary>
        /// Index is sent as the level to GetAllCupboardsByLevel; Code is compared with the first
        /// character of a code in ParseCode.
        /// </summary>
        private List<DossierType> _dossierType = new List<DossierType>()
        {
            new DossierType("Dossier permanent") { Index = 0, Code = "D" },
            new DossierType("Dossier annuel")    { Index = 1, Code = "A" }
        };

        /// <summary>
        /// Selections start, and are reset, as empty DocumentTree objects rather than null.
        /// </summary>
        private DocumentTree _selectedCupboard = new DocumentTree();
        private DocumentTree _selectedWorkBook= new DocumentTree();
        private DocumentTree _selectedInsert= new DocumentTree();

        public BaseDocumentIdViewModel()
        {
            // Decides once, at construction, whether the lists get label rows.
            _addLibelleToFirst = MvvmCross.Platform.Mvx.Resolve<IDevice>().isAndroid || MvvmCross.Platform.Mvx.Resolve<IDevice>().isWindowsPhone;

            CyveNixService = MvvmCross.Platform.Mvx.Resolve<ICyveNixService>();
            FavoriteDataDocumentService = MvvmCross.Platform.Mvx.Resolve<IFavoriteDataDocumentService>();

            _favouritesDocumentIds = new DocumentIdEventsCollection();

            _cupboards = new ObservableCollection<DocumentTree>();
            _workBooks = new ObservableCollection<DocumentTree>();
            _inserts = new ObservableCollection<DocumentTree>();
            SetSuggestionsEmpty();
            // The field is still null, so this runs the full setter and starts loading the
            // cupboards for level 1 as soon as the view model is built.
            DossierTypeSelected = DossierType[1];
        }

        //*************************
        //* Bindable
        //*************************
        public DocumentIdEventsCollection FavouritesDocumentIds
        {
            get { return _favouritesDocumentIds;}
            set
            {
                _favouritesDocumentIds = value;
                RaisePropertyChanged(() => FavouritesDocumentIds);
            }
        }

        //*********************
        //* Public functions
        //*********************
        public string GetLastCode()
        {
            if (SelectedInsert != null && !string.IsNullOrEmpty(SelectedInsert.Code))
                return SelectedInsert.Code;
            if (SelectedWorkBook != null && !string.IsNullOrEmpty(SelectedWorkBook.Code))
                return SelectedWorkBook.Code;
            if (SelectedCupboard != null && !string.IsNullOrEmpty(SelectedCupboard.Code))
                return SelectedCupboard.Code;
            if (DossierTypeSelected != null && !string.IsNullOrEmpty(DossierTypeSelected.Code))
                return DossierTypeSelected.Code + " ";
            return "A ";
        }

        public string GetCurrentDossier()
        {
            return CurrentDossier != null ? CurrentDossier.FileNumber : string.Empty;
        }

        /// <summary>
        /// Waits on the service task through Result, so the rebuild runs to completion before the
        /// method returns.
        /// </summary>
        public void GetDocumentIds()
        {
            SetThisBusy(TaskType.TaskTypeFavorite,true);
            try
            {
                // The lock covers only the clear and refill; the count event and change
                // notification follow outside it.
                lock (FavouritesDocumentIds)
                {
                    FavouritesDocumentIds.Clear();
                    // Each stored id is marked as favourite, gets an empty byte array in place of
                    // a null thumbnail, and is wrapped with the shared commands.
                    foreach (var doc in FavoriteDataDocumentService.GetDocumentsId().Result)
                    {
                        doc.isFavorite = true;
                        if (doc.Thumbnail == null)
                            doc.Thumbnail = new byte[0];
                        FavouritesDocumentIds.Add(CreateEvent(doc));
                    }
                }
                ExecuteDataCountChanged(FavouritesDocumentIds, CountEventArgs.Create(FavouritesDocumentIds.Count));
                RaisePropertyChanged(() => FavouritesDocumentIds);
            }
            catch (Exception ex)
            {
                Throw(ex, "GetDocumentIds");
            }
            finally
            {
                // The busy flag is cleared whether the load succeeded or went to Throw.
                SetThisBusy(TaskType.TaskTypeFavorite,false);
            }
        }
        /// <summary>
        /// Builds a new command on every call, bound to this one document.
        /// </summary>
        public MvxCommand ToggleFavoriteCommand(DocumentId document)
        {
            return new MvxCommand(()=>ToggleFavorite(document));
        }


        public MvxCommand<DocumentIdEvents> MainToggleFavoriteCommand
        {
            get
            {
                // Created once and shared by every wrapper from CreateEvent, so all rows run the
                // same toggle.
                return _mainToggleFavoriteCommand ??
                       (_mainToggleFavoriteCommand = new MvxCommand<DocumentIdEvents>((doc => ToggleFavorite(doc))));
            }
        }

        public MvxCommand<DocumentIdEvents> SelectMainCommand
        {
            get
            {
                // Passes the wrapped DocumentId on to the same path as DocumentSelectedCommand.
                return _selectMainCommand ??
                       (_selectMainCommand = new MvxCommand<DocumentIdEvents>(doc => DoDocumentSelect(doc.Document)));
            }
        }

        /// <summary>
        /// After the toggle, the wrapper's IsFavorite is set again from the stored state rather
        /// than from the document's flag.
        /// </summary>
        public virtual void ToggleFavorite(DocumentIdEvents document)
        {
            ToggleFavorite(document.Document);
            document.IsFavorite = GetFavorite(document.Document.Guid); // Force an update
        }
        /// <summary>
        /// The stored state decides, not the incoming flag: a lookup by Guid overwrites isFavorite,
        /// the id is deleted if present or inserted if not, and the flag is then flipped to match
        /// the new state.
        /// </summary>
        public virtual void ToggleFavorite(DocumentId document)
        {
            document.isFavorite = GetFavorite(document.Guid);
            if (document.isFavorite)
            {
                DoDelete(document);
            }
            else
            {
                DoInsert(document);
            }
            document.isFavorite = !document.isFavorite;
            // A subclass that implements IFavorite gets its RefreshFavorite command run after each
            // toggle.
            if (this is IFavorite)
                (this as IFavorite).RefreshFavorite.Execute(null);
        }

        /// <summary>
        /// Id is looked up as the stored guid; a null result means the document is not a favourite,
        /// which is how GetFavorite decides.
        /// </summary>
        public DocumentId GetFavoriteDocumentId(string Id)
        {
            return FavoriteDataDocumentService.GetFavourites(Id);
        }
        //************************
        //* Commandes
        //************************

        public System.Windows.Input.ICommand DocumentSelectedCommand
        {
            get
            {
                // A new command is returned on each get.
                return new MvxCommand<DocumentId>(DoDocumentSelect);
            }
        }
        public System.Windows.Input.ICommand DocumentSelected
        {
            get
            {
                return new MvxCommand<DocumentIdEvents>(DoDocumentEventSelect);
            }
        }
        /// <summary>
        /// Serialization runs before the try, so only navigation errors are routed to Throw.
        /// </summary>
        protected void ShowViewModel<TViewModel>(object parameter) where TViewModel : IMvxViewModel
        {
            var text = Mvx.Resolve<IMvxJsonConverter>().SerializeObject(parameter);
            try
            {
                base.ShowViewModel<TViewModel>(new Dictionary<string, string>{{ParameterName, text}});
            }
            catch(Exception ex)
            {
                Throw(ex,"ShowViewModel");
            }
        }

        /// <summary>
        /// Both select paths end in GoShowDocument with a DocumentId.
        /// </summary>
        private void DoDocumentSelect(DocumentId documentId)
        {
            GoShowDocument(documentId);
        }
        private void DoDocumentEventSelect(DocumentIdEvents documentIdEvents)
        {
            GoShowDocument(documentIdEvents.Document);
        }


        /// <summary>
        /// Unlike the DocumentId overload, this one trusts the document's own isFavorite flag; a
        /// null document is ignored.
        /// </summary>
        public virtual void ToggleFavorite(Document document)
        {
            if(document == null)
                return;
            if (document.isFavorite)
            {
                // The stored DocumentId is fetched by Id so the service deletes its own record.
                var doc = GetFavoriteDocumentId(document.Id);
                DoDelete(doc);
            }
            else
            {
                // A new DocumentId copies the document's fields, with Guid taken from Id so later
                // lookups by Id find it.
                var docu = new DocumentId()
                {
                    Code = document.Code,
                    FileName = document.FileName,
                    NumDossier = document.NumDossier,
                    Tree = document.Tree,
                    Guid = document.Id,
                    Thumbnail = document.Thumbnail
                };
                DoInsert(docu);
            }
            document.isFavorite = !document.isFavorite;
            if (this is IFavorite)
                (this as IFavorite).RefreshFavorite.Execute(null);
        }
        public bool GetFavorite(string docGuid)
        {
            return FavoriteDataDocumentService.GetFavourites(docGuid) != null;
        }
        protected void DoDelete(DocumentId document)
        {
            FavoriteDataDocumentService.Delete(document);
        }
        protected void DoInsert(DocumentId document)
        {
            FavoriteDataDocumentService.Insert(document);
        }


        public MvxCommand ReloadFavoriteCommand
        {
            get
            {
                // Reloading runs GetDocumentIds synchronously on the command call.
                return _reloadFavoriteCommand ?? (_reloadFavoriteCommand = new MvxCommand(GetDocumentIds));
            }
        }

        public MvxCommand SearchCommand
        {
            get { return _searchCommand ?? (_searchCommand = new MvxCommand(ExecuteSearchCommand));}
        }

        private void ExecuteSearchCommand()
        {
            // Uses the base navigation without a parameter, so nothing goes through the JSON path.
            ShowViewModel<DocumentSearchViewModel>();
        }

        /// <summary>
        /// Every wrapper shares the two lazily created commands.
        /// </summary>
        public DocumentIdEvents CreateEvent(DocumentId documentId)
        {
            return new DocumentIdEvents(documentId, MainToggleFavoriteCommand, SelectMainCommand);
        }

        /// <summary>
        /// Stores prefixes of 2, 4 and 6 characters and picks the dossier type from the first
        /// character. Code "A10203" gives cupboard "A1", workbook "A102", insert "A10203" and the
        /// type with Code "A". Shorter codes leave the longer prefixes from earlier calls in place;
        /// a one-character code changes nothing.
        /// </summary>
        public void ParseCode(string Code)
        {
            if (string.IsNullOrEmpty(Code))
                return;
            if (Code.Length >= 2)
                SelectThisCupBoard = Code.Substring(0,2);
            if (Code.Length >= 4)
                SelectThisWorkBook = Code.Substring(0,4);
            if (Code.Length >= 6)
                SelectThisInsert = Code.Substring(0,6);
            // The prefixes are stored first, so a cupboard load started by the type change can
            // already use them.
            if (Code.Length > 1)
            {
                var ds = _dossierType.Where(c => c.Code == Code.Substring(0, 1)).FirstOrDefault();
                if (ds!=null)
                    DossierTypeSelected = ds;
                return;
            }
            
        }

        //*****************
        //* Dossier
        //*****************
        public string[] DossierTypeLibelles
        {
            get { return _dossierType.Select(c => c.Caption).ToArray(); }
        }

        /// <summary>
        /// Replacing the list does not change DossierTypeSelected or reload anything.
        /// </summary>
        public List<DossierType> DossierType
        {
            get { return _dossierType; }
            set
            {
                _dossierType = value;
                RaisePropertyChanged("DossierType");
            }
        }

        public DossierType DossierTypeSelected
        {
            get
            {
                return _dossierTypeSelected;
            }
            set
            {
                // Compared by reference, so choosing the current type again does not reload.
                if (_dossierTypeSelected == value)
                    return;

                // value must be non-null: its Caption is traced and its Index drives the load.
                MvxTrace.Trace("DossierTypeSelected : " + value.Caption);
                _dossierTypeSelected = value;
                // A new level starts with nothing chosen below it.
                _selectedCupboard = new DocumentTree();
                _selectedWorkBook = new DocumentTree();
                _selectedInsert = new DocumentTree();
                
                RaisePropertyChanged("DossierTypeSelected");
                // The load is async void, so the setter returns once the request is sent.
                ExecuteRefreshCupboards(_dossierTypeSelected.Index);
            }
        }

        public DocumentTree SelectedCupboard
        {
            get
            {
                return _selectedCupboard;
            }
            set
            {
                // Reference check: the same instance again does not reload workbooks.
                if (_selectedCupboard == value)
                    return;
                // The lower selections are replaced in their fields directly, so no change is
                // raised for SelectedWorkBook or SelectedInsert here.
                _selectedCupboard = value;
                // A new cupboard starts with no workbook nor insert chosen.
                _selectedWorkBook = new DocumentTree();
                _selectedInsert = new DocumentTree();
                // Starts the workbook load before SelectedCupboard is announced.
                ExecuteRefreshWorkBooks(_selectedCupboard);
                RaisePropertyChanged("SelectedCupboard");
            }
        }

        public ObservableCollection<DocumentTree> Cupboards
        {
            get
            {
                return _cupboards;
            }
            set
            {
                _cupboards = value;
                RaisePropertyChanged("Cupboards");
            }
        }

        public DocumentTree SelectedWorkBook
        {
            get
            {
                return _selectedWorkBook;
            }
            set
            {
                if (_selectedWorkBook == value)
                    return;
                _selectedWorkBook = value;
                // A new workbook drops the chosen insert and loads that workbook's inserts.
                _selectedInsert = new DocumentTree();
                ExecuteRefreshInserts(_selectedWorkBook);
                RaisePropertyChanged("SelectedWorkBook");
            }
        }

        public ObservableCollection<DocumentTree> WorkBooks
        {
            get
            {
                return _workBooks;
            }
            set
            {
                _workBooks = value;
                RaisePropertyChanged("WorkBooks");
            }
        }

        public DocumentTree SelectedInsert
        {
            get
            {
                return _selectedInsert;
            }
            set
            {
                // Inserts are the last level, so choosing one starts no load.
                if (_selectedInsert == value)
                    return;
                _selectedInsert = value;
                RaisePropertyChanged("SelectedInsert");
            }
        }

        public ObservableCollection<DocumentTree> Inserts
        {
            get
            {
                return _inserts;
            }
            set
            {
                _inserts = value;
                RaisePropertyChanged("Inserts");
            }
        }

        /// <summary>
        /// Joins the non-empty names of dossier file, cupboard, workbook and insert with "/"; with
        /// dossier "X", cupboard "C" and no workbook name, the result is "X/C".
        /// </summary>
        public string Folder 
        {
            get
            {
                string[] parts = new string[] { _currentDossier != null ? _currentDossier.FileName : null, _selectedCupboard != null ? _selectedCupboard.Name : null, _selectedWorkBook.Name!=null ? _selectedWorkBook.Name : null, _selectedInsert.Name != null ? _selectedInsert.Name : null };
                return string.Join("/", parts.Where(str => !string.IsNullOrEmpty(str)));
            }
        }

        public List<Dossier> AutoCompleteSuggestions
        {
            get
            {
                return _autoCompleteSuggestions;
            }
            set
            {
                _autoCompleteSuggestions = value;
                RaisePropertyChanged("AutoCompleteSuggestions");
            }
        }

        public Dossier CurrentDossier
        {
            get
            {
                return _currentDossier;
            }
            set
            {
                if (_currentDossier == value)
                    return;

                _currentDossier = value;
                RaisePropertyChanged("CurrentDossier");
            }
        }

        private void SetSuggestionsEmpty()
        {
            AutoCompleteSuggestions = new List<Dossier>();
        }


        /// <summary>
        /// Blank or whitespace text empties the suggestions and returns before any change is
        /// raised.
        /// </summary>
        public string EnteredText 
        {
            get 
            {
                return _enteredText;
            }
            set
            {
                _enteredText = value;
                if (_enteredText == null || _enteredText.Trim().Length <1)
                {
                    SetSuggestionsEmpty();
                    return;
                }

                // The search is started without waiting for it; a reply for text changed since is
                // dropped.
                ExecuteLoadDossierCommand();
                RaisePropertyChanged("EnteredText");
            }
        }

        /// <summary>
        /// Searches by exact dossier code; the first result becomes current and its text is written
        /// to EnteredText, which also starts a suggestion search.
        /// </summary>
        public async void GetDossierFromCustomer(string noDossier)
        {
            try
            {
                var value = await CyveNixService.GetDossiers(noDossier); // Recherche sur un code exact
                if (value.Dossiers != null && value.Dossiers.Count > 0) // C'est ok on l'a trouvé mets le en cours
                {
                    CurrentDossier = value.Dossiers.First();
                    if (CurrentDossier != null)
                        EnteredText = CurrentDossier.ToString();
                }
                else
                {
                    // With no dossier found the user is told and the view model asks to be closed;
                    // async void, so errors go to Throw and not to the caller.
                    MvvmCross.Platform.Mvx.Resolve<IMessageDialog>().SendMessage("Impossible d'ajouter un document pour ce client.");
                    await MvvmCross.Platform.Mvx.Resolve<IViewModelCloser>().RequestClose(this, false);
                }
            }
            catch (Exception e)
            {
                Throw(e, "GetDossierFromCustomer");
            }
        }

        private async void ExecuteLoadDossierCommand()
        {
            try
            {
                // The text is captured before the await so the reply can be compared with what the
                // user has typed since.
                var text = _enteredText;
                var dossiers = await CyveNixService.GetDossiers(text);
                if (text != _enteredText)
                    return;
                // A new list is built so the setter raises a change with a new reference.
                var collection = new List<Dossier>();
                foreach (var doss in dossiers.Dossiers)
                    collection.Add(doss);
                AutoCompleteSuggestions = collection;
            }
            catch (Exception e)
            {
                Throw(e, "ExecuteLoadDossierCommand");
            }
        }
        
        /// <summary>
        /// Empties all three lists but keeps the selections; on label platforms workbooks and
        /// inserts get a label row with count 0, while cupboards get theirs from the cupboard load.
        /// </summary>
        public void Clear()
        {
            _cupboards.Clear();
            _workBooks.Clear();
            if (_addLibelleToFirst)
            {
                WorkBooks.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Workbook, Name = getLibelle("Classeurs",0) });
                RaisePropertyChanged("WorkBooks");
            }
            _inserts.Clear();
            if (_addLibelleToFirst)
            {
                Inserts.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Workbook, Name = getLibelle("Intercalaires",0) });
                RaisePropertyChanged("Inserts");
            }
        }

        /// <summary>
        /// With labels, "Classeurs" and 0 give "Classeurs (0)"; otherwise an empty string.
        /// </summary>
        private string getLibelle(string first, int count)
        {
            if (_addLibelleToFirst)
                return first +" ("+count.ToString()+")";
            return string.Empty;
        }

        /// <summary>
        /// Loads the cupboards of a level. While a load is running, the same level is skipped and
        /// another level cancels the running request before this one starts.
        /// </summary>
        private async void ExecuteRefreshCupboards(int level)
        {
            if (IsThisBusy(TaskType.TaskTypeCupBoard))
            {
                if (lastLevel != level)
                {
                    Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "ExecuteRefreshCupboards", " !!!! Was already busy !");

                    lock (_cancellationSourceCupboards)
                    {
                        if (_cancellationSourceCupboards != null)
                            _cancellationSourceCupboards.Cancel();
                    }
                }
                else
                    return; // Already doing it !
            }

            // Busy flag and level are set before the await, so a second call during the request
            // sees them.
            SetThisBusy(TaskType.TaskTypeCupBoard);
            lastLevel = level;
            var _isCancellationRequested = false;
            CancellationTokenSource cancellationSource = null;
            // All lists are emptied before the request, so stale workbooks and inserts do not stay
            // visible.
            Clear();
            try
            {
                _cancellationSourceCupboards = cancellationSource = new CancellationTokenSource();
                // Each load gets a fresh source, so a cancel only hits the request that was still
                // running; the older response is then dropped by the IsCancellationRequested check
                // below, made on the load's own source.
                var value = await CyveNixService.GetAllCupboardsByLevel(level, _cancellationSourceCupboards.Token);
                // Checked on this call's own source, which a later call may have cancelled.
                _isCancellationRequested = cancellationSource.IsCancellationRequested;
                if (!_isCancellationRequested)
                {
                    if (value != null && value.DocumentTrees != null)
                    {
                        _cupboards.Clear();
                        DocumentTree select = null;
                        // Index 0 is always a row with an empty code; its name gets the real count
                        // after the loop.
                        _cupboards.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Cupboard, Name = getLibelle("Armoire",_cupboards.Count) });//SPECIAL HACK NON DISPLAYER
                        foreach (var doc in value.DocumentTrees) // Etape 1 Armoires
                        {
                            // The last matching entry wins, since each match overwrites the one
                            // before.
                            if (!string.IsNullOrEmpty(SelectThisCupBoard) && doc.Code.StartsWith(SelectThisCupBoard))
                                select = doc;
                            _cupboards.Add(doc);
                        }
                        // A prefix with no match is kept for a later load.
                        if (!string.IsNullOrEmpty(SelectThisCupBoard) && select!= null)
                            SelectThisCupBoard = string.Empty;
                            
                        // Count above 1 means at least one real cupboard. Cupboards.First() is the
                        // empty-code label row, so without a match that row is chosen and the
                        // workbook load stops at its empty-code check.
                        if (_cupboards.Count >1 && !_isCancellationRequested)
                            SelectedCupboard = select ?? Cupboards.First();//On va selectionner le premier ! Donc le reste devrait suivre automatiquement
                        // The label row is excluded from the count: three cupboards give "Armoire
                        // (3)".
                        _cupboards[0].Name = getLibelle("Armoire", _cupboards.Count - 1);
                        RaisePropertyChanged("Cupboards");

                    }
                    else
                    {
                        Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "TreeDocumentsViewModel", "Pas d'armoires");
                    }
                }
            }
            catch (Exception e)
            {
                // A cancelled request is not reported; any other error goes to Throw.
                if (!(e is TaskCanceledException))
                    Throw(e, "ExecuteRefreshCupboards");
                else
                    _isCancellationRequested=true;
            }
            finally
            {
                // A superseded load leaves the busy flag set, because the call that cancelled it
                // has already set it again and still owns it; clearing it here would let a third
                // call start alongside that one. A load still current clears it, even on a timeout.
                if (cancellationSource == _cancellationSourceCupboards)
                    SetThisBusy(TaskType.TaskTypeCupBoard, false);
            }
        }


        /// <summary>
        /// Loads the workbooks of a cupboard, with the same busy and cancel rules as the cupboard
        /// load; cupboard.Code must be non-null since Trim is called on it.
        /// </summary>
        private async void ExecuteRefreshWorkBooks(DocumentTree cupboard)
        {
            _workBooks.Clear();
            // An empty code, such as the label row, leaves only label rows and returns without a
            // request or a busy flag.
            if (string.IsNullOrWhiteSpace(cupboard.Code.Trim()))
            {
                if (_addLibelleToFirst)
                {
                    WorkBooks.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Workbook, Name = "Classeurs (0)" });
                    RaisePropertyChanged("WorkBooks");
                    _inserts.Clear();
                    // Ajout de la ligne pour la mettre en impaire 
                    Inserts.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Workbook, Name = "Intercalaires (0)" });
                    RaisePropertyChanged("Inserts");
                }

                return;
            }

            if (IsThisBusy(TaskType.TaskTypeWorkBooks))
            {
                if (cupboard.Code.Trim() != lastCupboard)
                {
                    Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "ExecuteRefreshWorkBooks", " !!!! Was already busy !");

                    lock (_cancellationSourceWorkBooks)
                    {
                        if (_cancellationSourceWorkBooks != null)
                            _cancellationSourceWorkBooks.Cancel();
                    }
                }
                else
                    return; // Already doing it !
            }
            // The inserts of the previous cupboard go: only the label row shows until a workbook is chosen.
            _inserts.Clear();
            if (_addLibelleToFirst)
            {
                Inserts.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Workbook, Name = "Intercalaires (0)" });
                RaisePropertyChanged("Inserts");
            }
            // The key is the trimmed code, the same form used in the comparison above.
            SetThisBusy(TaskType.TaskTypeWorkBooks);
            lastCupboard = cupboard.Code.Trim();
            var _isCancellationRequested=false;
            CancellationTokenSource cancellationSource = null;
            // Without labels both lists stay empty while the request runs.
            if (!_addLibelleToFirst)
            {
                _workBooks.Clear();
                _inserts.Clear();
            }
            try
            {
                _cancellationSourceWorkBooks = cancellationSource = new CancellationTokenSource();
                var value = await CyveNixService.GetAllWorkbookFromCupboard(cupboard.Code.Trim(), _cancellationSourceWorkBooks.Token);
                _isCancellationRequested = cancellationSource.IsCancellationRequested;
                if (!_isCancellationRequested)
                {
                    if (value != null && value.DocumentTrees != null)
                    {
                        _workBooks.Clear();

                        //Des classeur!
                        _workBooks.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Workbook, Name = getLibelle("Classeur",_workBooks.Count) });//SPECIAL HACK NON DISPLAYER
                        DocumentTree select = null;
                        // Matching follows the cupboard rule: StartsWith on the stored prefix,
                        // last match wins.
                        foreach (var doc in value.DocumentTrees)
                        {
                            if (!string.IsNullOrEmpty(SelectThisWorkBook) && doc.Code.StartsWith(SelectThisWorkBook))
                                select = doc;
                            _workBooks.Add(doc);
                        }
                        if (!string.IsNullOrEmpty(SelectThisWorkBook) && select!= null)
                            SelectThisWorkBook = string.Empty;

                        // No default is chosen here: a workbook is set only on a prefix match, and
                        // that choice starts the insert load.
                        if (select != null)
                            SelectedWorkBook = select;
                        // The label row's name counts only real workbooks.
                        _workBooks[0].Name = getLibelle("Classeur", _workBooks.Count - 1);
                        RaisePropertyChanged("WorkBooks");


                    }
                    else
                    {
                        Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "TreeDocumentsViewModel", "Pas de classeur");
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is TaskCanceledException))
                    Throw(e, "ExecuteRefreshWorkBooks");
                else
                    _isCancellationRequested=true;
            }
            finally
            {
                // The same rule as for cupboards applies: a superseded load leaves the busy flag to
                // the call that replaced it.
                if (cancellationSource == _cancellationSourceWorkBooks)
                    SetThisBusy(TaskType.TaskTypeWorkBooks, false);
            }
        }

        /// <summary>
        /// Loads the inserts of a workbook under the same busy and cancel rules; workBook.Code must
        /// be non-null.
        /// </summary>
        private async void ExecuteRefreshInserts(DocumentTree workBook)
        {
            _inserts.Clear();
            // An empty workbook code shows only the label row on label platforms and sends no
            // request.
            if (string.IsNullOrWhiteSpace(workBook.Code.Trim()))
            {
                if (_addLibelleToFirst)
                {
                    Inserts.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Workbook, Name = "Intercalaires (0)" });
                    RaisePropertyChanged("Inserts");
                }
                return;
            }

            // Only a different workbook code cancels a running insert request.
            if (IsThisBusy(TaskType.TaskTypeInserts))
            {
                if (workBook.Code.Trim() != lastWorkBook)
                {
                    Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "ExecuteRefreshInserts", " !!!! Was already busy !");

                    lock (_cancellationSourceWorkInserts)
                    {
                        if (_cancellationSourceWorkInserts != null)
                            _cancellationSourceWorkInserts.Cancel();
                    }
                }
                else
                    return; // Already doing it !
            }
            SetThisBusy(TaskType.TaskTypeInserts);
            lastWorkBook = workBook.Code.Trim();
            var _isCancellationRequested = false;
            CancellationTokenSource cancellationSource = null;

            try
            {
                _cancellationSourceWorkInserts = cancellationSource = new CancellationTokenSource();
                var value = await CyveNixService.GetAllInsetFromWorkbook(workBook.Code.Trim(), _cancellationSourceWorkInserts.Token);
                _isCancellationRequested = cancellationSource.IsCancellationRequested;
                if (!_isCancellationRequested)
                {
                    if (value != null && value.DocumentTrees != null)
                    {
                        _inserts.Clear();
                        // Ajout de la ligne pour la mettre en impaire 
                        _inserts.Insert(0, new DocumentTree() { Code = "", LinkType = LinkType.Inset, Name = getLibelle("Intercalaire", _inserts.Count) });//SPECIAL HACK NON DISPLAYER
                        // An insert is selected only on a prefix match; the label row keeps index
                        // 0.
                        DocumentTree select = null;
                        foreach (var doc in value.DocumentTrees)
                        {
                            if (!string.IsNullOrEmpty(SelectThisInsert) && doc.Code.StartsWith(SelectThisInsert))
                                select = doc;

                            _inserts.Add(doc);
                        }

                        if (!string.IsNullOrEmpty(SelectThisInsert) && select != null)
                            SelectThisInsert = string.Empty;
                        // The label is renamed before the selection is set, so both are current
                        // when SelectedInsert is raised.
                        _inserts[0].Name = getLibelle("Intercalaire", _inserts.Count - 1);
                        if (select != null)
                            SelectedInsert = select;
                        RaisePropertyChanged("Inserts");
                    }
                    else
                    {
                        Mvx.Resolve<IMvxTrace>().Trace(MvxTraceLevel.Diagnostic, "TreeDocumentsViewModel", "Pas d'intercalaire");
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is TaskCanceledException))
                    Throw(e, "ExecuteRefreshInserts");
                else
                    _isCancellationRequested=true;
            }
            finally
            {
                // The busy flag is kept by a superseded load, so the newer insert load still owns it.
                if (cancellationSource == _cancellationSourceWorkInserts)
                    SetThisBusy(TaskType.TaskTypeInserts, false);
            }
        }
    }
}
