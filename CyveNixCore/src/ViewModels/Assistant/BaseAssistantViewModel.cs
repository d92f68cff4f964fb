/*
 * Base class for the assistant view models. It owns the favorites collection, loads it from
 * IFavoriteDataAssistantService, toggles favorites and navigates to the detail screen. The service
 * is resolved through Mvx in the constructor, so it must be registered before any subclass is
 * built. ToggleFavorite writes the store according to the current flag, flips that flag, and lets
 * any IFavorite subclass refresh its lists.
 */
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Helpers;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using MvvmCross.Platform;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace CyveNix.Core.ViewModels.Assistant
{
    public class BaseAssistantViewModel :
        BaseViewModel,
        IDataCount
    {
        #region private & constructor

        protected readonly IFavoriteDataAssistantService FavoriteDataAssistantService;
        private ObservableCollection<AssistantEvents> _favouritesAssistants;

        private MvxCommand _reloadFavoriteCommand;

        public BaseAssistantViewModel()
        {
            FavoriteDataAssistantService = Mvx.Resolve<IFavoriteDataAssistantService>();
            _favouritesAssistants = new ObservableCollection<AssistantEvents>();
        }

        public ObservableCollection<AssistantEvents> FavouritesAssistants
        {
            get
            {
                return _favouritesAssistants;
            }

            set
            {
                _favouritesAssistants = value;
                RaisePropertyChanged(() => FavouritesAssistants);
            }
        }

        #endregion

        #region Commands
        /// <summary>
        /// Builds a new command on every read; rows call Execute on it directly.
        /// </summary>
        public MvxCommand<CyveNix.Core.Models.Persons.Assistant> SelectedCommand
        {
            get
            {
                return new MvxCommand<CyveNix.Core.Models.Persons.Assistant>(DoAssistantSelect);
            }
        }

        private void DoAssistantSelect(CyveNix.Core.Models.Persons.Assistant assistant)
        {
            // The assistant is the navigation parameter that the detail view model receives in
            // Init.
            ShowViewModel<AssistantDetailViewModel>(assistant);
        }

        public MvxCommand<AssistantEvents> SelectedEventCommand
        {
            get
            {
                return new MvxCommand<AssistantEvents>(DoAssistantEventSelect);
            }
        }

        private void DoAssistantEventSelect(AssistantEvents assistantEvent)
        {
            ShowViewModel<AssistantDetailViewModel>(assistantEvent.Assistant);
        }
        #endregion

        #region Base Commands Favorite
        /// <summary>
        /// Rebuilds the favorites list from the store, blocking on the result. The busy flag is
        /// cleared in finally even when loading fails.
        /// </summary>
        public void GetAssistants()
        {
            SetThisBusy(TaskType.TaskTypeFavorite, true);
            try
            {
                // Clearing and refilling happen under one lock on the collection, so concurrent
                // callers cannot interleave rows.
                lock (FavouritesAssistants)
                {
                    FavouritesAssistants.Clear();
                    foreach (var assistant in FavoriteDataAssistantService.GetAssistants().Result)
                    {
						if (assistant != null) {
							// Everything in the store counts as a favorite, so the flag is forced
							// true.
							assistant.IsFavorite = true;
							FavouritesAssistants.Add(new AssistantEvents(
                            assistant,
                            new MvxCommand(()=>ToggleFavorite(assistant)),
                            new MvxCommand(() =>SelectedCommand.Execute(assistant))
                            ));
						}
                    }
                }
                // The end flag is always true because favorites load in a single pass, not in
                // pages.
                ExecuteDataCountChanged(FavouritesAssistants, CountEventArgs.Create(FavouritesAssistants.Count, true));

                RaisePropertyChanged(() => FavouritesAssistants);
            }
            catch (Exception ex)
            {
                Throw(ex, "GetAssistants");
            }
            finally
            {
                SetThisBusy(TaskType.TaskTypeFavorite, false);
            }
        }
		
		 /// <summary>
		 /// The store action follows the flag before it flips: a favorite is deleted, and a
		 /// non-favorite is inserted and then marked true.
		 /// </summary>
		 public virtual void ToggleFavorite(Models.Persons.Assistant assistant)
        {
            if (assistant.IsFavorite)
            {
                DoDelete(assistant);
            }
            else
            {
                DoInsert(assistant);
            }

            assistant.IsFavorite = !assistant.IsFavorite;

            // Only subclasses that implement IFavorite, such as the list view model, refresh here.
            if (this is IFavorite)
            {
                (this as IFavorite).RefreshFavorite.Execute();
            }
        }

        public CyveNix.Core.Models.Persons.Assistant GetFavoriteAssistants(string assistantCode)
        {
            // Returns the stored entry for the code, or null when none is stored.
            return FavoriteDataAssistantService.GetFavourites(assistantCode);
        }

        public bool GetFavorite(string assistantCode)
        {
            return FavoriteDataAssistantService.GetFavourites(assistantCode) != null;
        }
        #endregion

        #region Private

        protected void DoDelete(CyveNix.Core.Models.Persons.Assistant assistant)
        {
            FavoriteDataAssistantService.Delete(assistant);
        }

        protected void DoInsert(CyveNix.Core.Models.Persons.Assistant assistant)
        {
            FavoriteDataAssistantService.Insert(assistant);
        }
        #endregion

        #region Commande IDataCount
        public MvxCommand ReloadFavoriteCommand
        {
            get
            {
                // Cached once and reused; each run reloads the favorites through GetAssistants.
                return _reloadFavoriteCommand ?? (_reloadFavoriteCommand = new MvxCommand(GetAssistants));
            }
        }
       #endregion
    }
}
