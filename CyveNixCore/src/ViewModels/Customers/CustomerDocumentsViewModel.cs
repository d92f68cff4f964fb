/*
 * Keeps a page-by-page list of document events for one dossier code and reloads it when the
 * dossier type or the cupboard, workbook or insert selection changes. Each change, refresh or
 * load-more goes through ExecuteLoadCommand with the code from GetLastCode, which marks the
 * document task busy, requests the next page from CyveNixService and appends the results.
 * Overlapping loads share the list, the last requested code and the current cancellation source. A
 * load for a new code cancels the one in flight, and only the newest load clears the busy flag.
 */
namespace CyveNix.Core.ViewModels.Customers
{
    using System;
    using System.ComponentModel;
    using System.Threading;

    using MvvmCross.Core.ViewModels;

    using CyveNix.Core.Models.Documents;
    using CyveNix.Core.ViewModels.Document;

    public class CustomerDocumentsViewModel : BaseDocumentIdViewModel, IDocumentViewModel, INotifyPropertyChanged, ILoadData, ILoadMoreData
    {
        /// <summary>
        /// Set once at construction; when null or empty, ExecuteLoadCommand returns before any
        /// request.
        /// </summary>
        private readonly string _dossierCode;

        private DocumentIdEventsCollection _customerDocuments;

        private MvxCommand _refreshCommand;

        private MvxCommand _loadMoreCommand;

        private CancellationTokenSource _cancellationSource;
        /// <summary>
        /// Code of the most recent load started; a selection change reloads only when GetLastCode
        /// differs from it, and a busy load for the same code makes a new request return.
        /// </summary>
        private string lastCodeGed;

        /// <summary>
        /// Dossier
        /// </summary>
        public string Dossier
        {
            get
            {
                return _dossierCode;
            }
        }

        public new DocumentIdEventsCollection CustomerDocuments
        {
            get
            {
                return this._customerDocuments;
            }

            set
            {
                this._customerDocuments = value; 
                this.RaisePropertyChanged(() => this.CustomerDocuments);
            }
        }

        public new DossierType DossierTypeSelected
        {
            get { return base.DossierTypeSelected; }
            set
            {
                base.DossierTypeSelected = value;
                // Clearing first makes the load below request page 0 rather than the next page.
                _customerDocuments.Clear();
                this.RaisePropertyChanged(() => this.CustomerDocuments);
                ExecuteLoadCommand(GetLastCode());
            }
        }

        public new DocumentTree SelectedCupboard
        {
            get { return base.SelectedCupboard; }
            set
            {
                base.SelectedCupboard = value;
                RefreshDocumentsIfNeeded();
            }
        }

        public new DocumentTree SelectedWorkBook
        {
            get { return base.SelectedWorkBook; }
            set
            {
                base.SelectedWorkBook = value;
                RefreshDocumentsIfNeeded();
            }
        }

        public new DocumentTree SelectedInsert
        {
            get { return base.SelectedInsert; }
            set
            {
                base.SelectedInsert = value;
                RefreshDocumentsIfNeeded();
            }
        }

        /// <summary>
        /// Re-selecting a node that yields the already loaded code keeps the current pages.
        /// </summary>
        private void RefreshDocumentsIfNeeded()
        {
            if (this.lastCodeGed != this.GetLastCode())
            {
                _customerDocuments.Clear();
                this.RaisePropertyChanged(() => this.CustomerDocuments);
                ExecuteLoadCommand(GetLastCode());
            }
        }

        public void RefreshFavorites()
        {
            foreach (var cdoc in this.CustomerDocuments)
            {
                cdoc.IsFavorite = this.GetFavorite(cdoc.Document.Guid);
            }
        }

        public CustomerDocumentsViewModel(string dossierCode)
        {
            this._dossierCode = dossierCode;

            // Created before DossierTypeSelected is set below, because that setter clears the
            // collection.
            this._customerDocuments = new DocumentIdEventsCollection();

            // This setter already clears and starts a load, so the refresh that follows returns
            // early if that load is still running for the same code.
            this.DossierTypeSelected = DossierType[1];

            ExecuteRefreshCommand();
        }

        public MvxCommand RefreshCommand
        {
            get
            {
                return _refreshCommand ?? (_refreshCommand = new MvxCommand(() => ExecuteRefreshCommand()));
            }
        }

        public MvxCommand LoadMoreCommand
        {
            get
            {
                return _loadMoreCommand ?? (_loadMoreCommand = new MvxCommand(() => ExecuteLoadMoreCommand()));
            }
        }

        public override void ToggleFavorite(DocumentIdEvents document)
        {
            base.ToggleFavorite(document);
            this.RefreshFavorites();
            this.RaisePropertyChanged(() => this.CustomerDocuments);
        }

        /// <summary>
        /// True only for this exact collection instance, compared by reference.
        /// </summary>
        public bool IsGoodView(object View)
        {
            return View == this._customerDocuments;
        }

        private void ExecuteRefreshCommand()
        {
            this._customerDocuments.Clear();
            this.RaisePropertyChanged(() => this.CustomerDocuments);
            ExecuteLoadCommand(GetLastCode());
        }

        private void ExecuteLoadMoreCommand()
        {
            // Any running document load blocks a load-more, even one for another code.
            if (this.IsThisBusy(TaskType.TaskTypeDocument))
            {
                return;
            }

            ExecuteLoadCommand(GetLastCode());
        }

        /// <summary>
        /// Being async void, callers cannot await it, so errors are routed through Throw rather
        /// than propagated.
        /// </summary>
        private async void ExecuteLoadCommand(string codeGed)
        {
            if (string.IsNullOrEmpty(_dossierCode))
            {
                return;
            }

            if (this.IsThisBusy(TaskType.TaskTypeDocument))
            {
                // A different code supersedes the running load and cancels its source; the same
                // code means that request is already in flight.
                if (this.lastCodeGed != codeGed)
                {
                    lock (this._cancellationSource)
                    {
                        if (this._cancellationSource != null)
                        {
                            this._cancellationSource.Cancel();
                        }
                    }
                }
                else
                {
                    return;
                }
            }

            this.SetThisBusy(TaskType.TaskTypeDocument, true);
            this.lastCodeGed = codeGed;

            bool isCanceled = false;
            CancellationTokenSource cancellationSource = null;
            try
            {
                // The callers that start a new list have emptied it already; a load-more keeps the
                // pages held, so the page request below follows them.
                this.ExecuteDataCountChanged(this.CustomerDocuments, CountEventArgs.Create(this.CustomerDocuments.Count, true));

                // The local copy lets the finally block tell whether a newer load has since
                // replaced this source.
                this._cancellationSource = cancellationSource = new CancellationTokenSource();
                // Page index is ContentCount integer-divided by LOAD_COUNT_SIZE; with a page size
                // of 20, holding 40 or 45 items both request page 2.
                var documentsResult = this.CustomerDocuments.ContentCount > 0 ?
                    await this.CyveNixService.GetAllDocumentsByTreeByDossierByPage(this._dossierCode, codeGed, this.CustomerDocuments.ContentCount / Constants.LOAD_COUNT_SIZE, Constants.LOAD_COUNT_SIZE, _cancellationSource.Token) :
                    await this.CyveNixService.GetAllDocumentsByTreeByDossierByPage(this._dossierCode, codeGed, 0, Constants.LOAD_COUNT_SIZE, _cancellationSource.Token);

                // Checked after the await so a result arriving for a superseded load is dropped
                // instead of appended.
                isCanceled = cancellationSource.IsCancellationRequested;
                if (!isCanceled)
                {
                    if (documentsResult != null && documentsResult.DocumentIds != null)
                    {
                        // A result larger than one page replaces the held items instead of being
                        // added to them, and also ends loading below.
                        if (documentsResult.DocumentIds.Count > Constants.LOAD_COUNT_SIZE)
                        {
                            _customerDocuments.Clear();
                        }

                        foreach (var documentId in documentsResult.DocumentIds)
                        {
                            documentId.isFavorite = this.GetFavorite(documentId.Guid);
                            this.CustomerDocuments.Add(this.CreateEvent(documentId));
                        }

                        // Only a result of exactly LOAD_COUNT_SIZE items (say 20 of 20) leaves
                        // loading open; 19 or 21 end it.
                        this._loadEnded = documentsResult.DocumentIds.Count < Constants.LOAD_COUNT_SIZE || documentsResult.DocumentIds.Count > Constants.LOAD_COUNT_SIZE;
                    }
                    else
                    {
                        this._loadEnded = true;
                    }

                    this.ExecuteDataCountChanged(this.CustomerDocuments, CountEventArgs.Create(this.CustomerDocuments.Count, this._loadEnded));
                    this.RaisePropertyChanged(() => this.CustomerDocuments);
                }
            }
            catch (Exception ex)
            {
                // Cancellation arrives as TaskCanceledException and is not reported; any other
                // error goes to Throw.
                if (!(ex is System.Threading.Tasks.TaskCanceledException))
                {
                    this.Throw(ex, "ExecuteLoadCommand");
                }
                else
                {
                    isCanceled = true;
                }
            }
            finally
            {
                // A superseded load leaves the busy flag set because the newer load that cancelled
                // it now owns it and clears it.
                if (cancellationSource == this._cancellationSource)
                {
                    this.SetThisBusy(TaskType.TaskTypeDocument, false);
                }
            }
        }

        private bool _loadEnded;

        /// <summary>
        /// Becomes true on an empty, short, oversized or null result, and false again only after an
        /// exactly full page.
        /// </summary>
        public bool LoadEnded { get { return this._loadEnded; } }
    }
}
