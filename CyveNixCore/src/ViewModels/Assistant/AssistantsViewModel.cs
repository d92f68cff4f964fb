/*
 * Presents a paged list of assistants fetched from ICyveNixService, alongside the favorites list
 * inherited from the base class. Init and RefreshCommand run a load that clears the list, while
 * LoadMoreCommand appends the next page. Each load derives its page index from the current row
 * count and wraps every assistant in an AssistantEvents row carrying its own toggle and select
 * commands. It then sets LoadEnded and reports the new count. A version counter lets a newer load
 * supersede an older one still awaiting its reply. Refreshing favorites reloads the favorites list
 * and re-reads the flag on every row.
 */
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Helpers;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Services.Responses;
using MvvmCross.Platform;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace CyveNix.Core.ViewModels.Assistant
{
    public class AssistantsViewModel : BaseAssistantViewModel,
                                       ILoadMoreData,
                                       ILoadData, IFavorite
    {
        #region Private

        private readonly ICyveNixService _cyveNixService;
        private ObservableCollection<AssistantEvents> _recentsAssistants;
        private MvxCommand _refreshCommand;
        private MvxCommand _loadMoreCommand;
        private bool _loadEnded;
        /// <summary>
        /// Incremented when each load starts; a load compares its captured value after the await
        /// and again in finally.
        /// </summary>
        private int _loadVersion;

        public AssistantsViewModel(ICyveNixService cyveNixService)
        {
            _cyveNixService = cyveNixService;
            _recentsAssistants = new ObservableCollection<AssistantEvents>();
        }

        public void Init()
        {
            ExecuteRefreshCommand();
        }

        public ObservableCollection<AssistantEvents> RecentsAssistants
        {
            get
            {
                return _recentsAssistants;
            }

            set
            {
                _recentsAssistants = value;
                RaisePropertyChanged(() => RecentsAssistants);
            }
        }
       
        /// <summary>
        /// Adds a RecentsAssistants notification so list rows re-render their favorite state.
        /// </summary>
        public override void ToggleFavorite(CyveNix.Core.Models.Persons.Assistant assistant)
        {
            base.ToggleFavorite(assistant);
            RaisePropertyChanged(() => RecentsAssistants);

        }
        #endregion

        #region Command
        public MvxCommand RefreshCommand
        {
            get
            {
                return _refreshCommand ?? (_refreshCommand = new MvxCommand(ExecuteRefreshCommand));
            }
        }

        public void ReinitCommand()
        {
            ExecuteRefreshCommand();
        }

         public MvxCommand LoadMoreCommand
        {
            get
            {
                return _loadMoreCommand ?? (_loadMoreCommand = new MvxCommand(ExecuteLoadMoreCommand));
            }
        }

        private async void ExecuteRefreshCommand()
        {
            await  ExecuteLoadCommand(true);
        }
		
		 /// <summary>
		 /// Reference comparison, so this is true only for this instance's current list object.
		 /// </summary>
		 public bool IsGoodView(object View)
        {
            return View == _recentsAssistants;
        }

        private async void ExecuteLoadMoreCommand()
        {
            await ExecuteLoadCommand(false);
        }

        /// <summary>
        /// The page index is the row count divided by LOAD_COUNT_SIZE using integer division. With
        /// a size of 20 and 40 rows, page 2 is requested; with 45 rows it is still page 2.
        /// </summary>
        private async Task ExecuteLoadCommand(bool clearBefore)
        {
            // Load-more is dropped while a load runs, but refresh always proceeds and resets the
            // list; a load overtaken by a later one drops its reply and leaves the busy flag to it.
            if (!clearBefore && IsThisBusy(TaskType.TaskTypeAssistant))
                return;
            SetThisBusy(TaskType.TaskTypeAssistant, true);
            var version = ++_loadVersion;
            try
            {
                if (clearBefore)
                {
                    // Cleared before the await, so a refresh empties the list immediately.
                    _recentsAssistants.Clear();
                    _loadEnded = false;
                }

                AssistantsRootObject assistantsRootObject;
                if (RecentsAssistants.Count > 0)
                {
                    assistantsRootObject = await _cyveNixService.GetAllAssistants(
                        RecentsAssistants.Count / Constants.LOAD_COUNT_SIZE,
                        Constants.LOAD_COUNT_SIZE);
                }
                else
                {
                    assistantsRootObject = await _cyveNixService.GetAllAssistants(
                        0,
                        Constants.LOAD_COUNT_SIZE);
                }
                // A load started during the await owns the list now, so this reply is dropped.
                if (version != _loadVersion)
                    return;

                if (assistantsRootObject != null
                    && assistantsRootObject.Assisants != null)
                {
                    // A reply longer than one page replaces the list instead of appending to it.
                    if (assistantsRootObject.Assisants.Count > Constants.LOAD_COUNT_SIZE)
                        _recentsAssistants.Clear();


                    foreach (var assistant in assistantsRootObject.Assisants)
                    {
                        if(assistant!=null)
                        {
                            // A null item is skipped: no row is added for it.
                            assistant.IsFavorite = GetFavorite(assistant.Resource);

                            // Each row's commands capture that row's assistant, so toggle and
                            // select act on the right item.
                            RecentsAssistants.Add(new AssistantEvents(
                                assistant,
									new MvxCommand(()=>ToggleFavorite(assistant)),
                                new MvxCommand(() =>SelectedCommand.Execute(assistant))
                                ));
                        }
                    }
                    // Paging continues only when the reply is exactly one page. With a size of 20:
                    // a reply of 20 keeps going, 15 ends it, and 25 replaces the list and ends it.
                    _loadEnded = assistantsRootObject.Assisants.Count < Constants.LOAD_COUNT_SIZE || assistantsRootObject.Assisants.Count > Constants.LOAD_COUNT_SIZE;
                    ExecuteDataCountChanged(RecentsAssistants, CountEventArgs.Create(RecentsAssistants.Count, _loadEnded));
                    RaisePropertyChanged(() => RecentsAssistants);

                    // The toast shows only after a non-null reply leaves no rows.
                    if (RecentsAssistants.Count == 0)
                        Mvx.Resolve<IMessageDialog>().SendToast("Aucun collaborateur trouvé.");
                }
                else
                    _loadEnded = true;
            }
            catch (Exception ex)
            {
                Throw(ex, "ExecuteLoadCommand");
            }
            finally
            {
                // Only the newest load clears the busy flag, so an overtaken load cannot mark a
                // running one as idle.
                if (version == _loadVersion)
                    SetThisBusy(TaskType.TaskTypeAssistant, false);
            }
        }

         public bool LoadEnded
        {
            get{
                return _loadEnded;
            }
        }

        #endregion

        #region Commande IFavorite

        /// <summary>
        /// Reloads the favorites from the store, then makes one store lookup per list row to
        /// refresh its flag.
        /// </summary>
        private void RefreshFavourites()
        {
            GetAssistants();

            foreach (var assistant in RecentsAssistants)
            {
                assistant.IsFavorite = GetFavorite(assistant.Assistant.Resource);
            }
            RaisePropertyChanged(() => RecentsAssistants);
        }
        /// <summary>
        /// Returns a new command on each read; the base ToggleFavorite runs it through IFavorite.
        /// </summary>
        public MvxCommand RefreshFavorite
        {
            get
            {
                return new MvxCommand(RefreshFavourites);
            }
        }

        /// <summary>
        /// Every read reloads the whole favorites list from the store and raises its change events.
        /// </summary>
        public int FavoriteCount
        {
            get {
                GetAssistants();
                return FavouritesAssistants.Count; }
        }
        #endregion
    }
}
