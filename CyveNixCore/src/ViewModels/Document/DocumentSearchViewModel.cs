/*
 * Runs a paged document search. Each call to GetResultCommand appends the next ten results for the
 * same query, or restarts the list when the query changes. DocumentIdsSearch is rebuilt from that
 * list on every read, converting each item and wrapping it in an event object. After each load the
 * count and its formatted text are updated and reported through ExecuteDataCountChanged. Selecting
 * an item converts it and navigates to its document.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Services.Responses;

namespace CyveNix.Core.ViewModels.Document
{
	public class DocumentSearchViewModel : BaseDocumentIdViewModel, IDataCount
	{
		private readonly ICyveNixService _cyveNixService;
		private ObservableCollection<DocumentItemSearch> _documentsSearch;
		private int _elementCount;
		private string _lastQuery;


		public DocumentSearchViewModel(ICyveNixService cyveNixService)
		{
			_cyveNixService = cyveNixService;
			DocumentsSearch = new ObservableCollection<DocumentItemSearch>();
		}

		public ObservableCollection<DocumentItemSearch> DocumentsSearch
		{
			get { return _documentsSearch; }
			set
			{
				_documentsSearch = value;
				RaisePropertyChanged(() => DocumentsSearch);
				RaisePropertyChanged(() => DocumentIdsSearch);
			}
		}

		public ObservableCollection<DocumentIdEvents> DocumentIdsSearch
		{
			get
			{
				// A new collection is built on each read, so favourite state is taken from
				// FavoriteDataDocumentService at that moment, and raising this property hands
				// bindings a fresh list.
				var documentEvents = new ObservableCollection<DocumentIdEvents>();

				foreach (var itemSearch in DocumentsSearch)
				{
					var doc = itemSearch.ToDocumentId(FavoriteDataDocumentService);
					documentEvents.Add(CreateEvent(doc));
				}

				return documentEvents;
			}
		}

		public int ElementCount
		{
			get
			{
				return _elementCount;
			}
			set
			{
				_elementCount = value;
				RaisePropertyChanged(() => ElementCount);
			}
		}

		public string ElementCountFormatted
		{
			get
			{
				// The text is singular for 0 and 1 and plural otherwise: 1 gives (1 résultat) and
				// 12 gives (12 résultats). ElementCount's setter does not announce this, so the
				// load raises it.
				return ElementCount == 0 || ElementCount == 1 ?
							string.Format("({0} résultat)", ElementCount) :
							string.Format("({0} résultats)", ElementCount);
			}
		}
        private void DoSelect(DocumentItemSearch itemSearch)
        {
            if (itemSearch != null)
            {
                var doc = itemSearch.ToDocumentId(FavoriteDataDocumentService);
                GoShowDocument(doc);
            }
        }

        /// <summary>
        /// A new command is created on every read.
        /// </summary>
        public MvxCommand<DocumentItemSearch> SelectedCommand =>
            new MvxCommand<DocumentItemSearch>(DoSelect);

        public async void GetResultCommand(string query)
        {
            await ExecuteLoadCommand(query);
        }

        public override void ToggleFavorite(DocumentIdEvents document)
        {
			base.ToggleFavorite(document);
		}

        async Task ExecuteLoadCommand(string query)
        {
            // While a load runs, a further call is ignored along with its query.
            if (IsThisBusy(TaskType.TaskTypeDocument))
                return;

            SetThisBusy(TaskType.TaskTypeDocument, true);
            try
            {
                DocumentItemSearchRootObject documentSearch;
				// A new query starts a new list; the same query asks for the page after the items
				// already loaded, with the page size of 10: 20 items ask for page 2, and 25 items,
				// whose last page was short, ask for page 3.
				if (query != _lastQuery)
				{
					DocumentsSearch.Clear();
					_lastQuery = query;
				}
				if (DocumentsSearch.Count > 0)
				{
					documentSearch = await _cyveNixService.GetAllDocumentsSearch(query, (DocumentsSearch.Count + 9) / 10, 10);
				}
                else
                {
                    // With an empty list the first page, index 0, is requested.
                    documentSearch = await _cyveNixService.GetAllDocumentsSearch(query, 0, 10);
                }

                // When the reply or its list is null, no items are added and no counts are
                // updated.
                if (documentSearch != null)
                {
                    if (documentSearch.DocumentItemSearches != null)
                    {
                        foreach (var doc in documentSearch.DocumentItemSearches)
						{
							DocumentsSearch.Add(doc);
						}
                        RaisePropertyChanged(() => DocumentsSearch);
                        RaisePropertyChanged(() => DocumentIdsSearch);

                        // Holds the number of items listed: after two full pages it is 20.
                        ElementCount = DocumentsSearch.Count;
                        RaisePropertyChanged(() => ElementCountFormatted);

                        ExecuteDataCountChanged(DocumentsSearch, CountEventArgs.Create(ElementCount, true));
                    }
                }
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

		public string GetUrl(string code)
		{
			// new Guid throws a FormatException when code is not a GUID string.
			return _cyveNixService.GetFileURL(new Guid(code));
		}

	}
}
