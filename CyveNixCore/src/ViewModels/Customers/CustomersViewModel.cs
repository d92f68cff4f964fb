/*
 * Loads customers page by page from a service into a view-bound collection and keeps each item's
 * favorite flag in step. The refresh and load-more commands both go through ExecuteLoadCommand,
 * which marks the customer task busy and numbers each load so that replies from overtaken loads
 * are dropped. Favorite flags are set per customer code as items arrive, and are re-read across
 * the whole list after a toggle or the RefreshFavorite command. Init starts the first page load.
 */
using System;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Services.Responses;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Threading.Tasks;

namespace CyveNix.Core.ViewModels.Customers
{
    public class CustomersViewModel:
        BaseCustomerIdViewModel,
        ILoadMoreData,
        ILoadData,
        IFavorite
    {
        readonly ICyveNixService _cyveNixService;

        CustomerIdEventCollection _recentsCustomers;
        MvxCommand _refreshCommand;
        MvxCommand _loadMoreCommand;

        bool _loadEnded = false;
        /// <summary>
        /// Incremented by each load. A load whose captured number no longer matches this value has
        /// been overtaken, and its reply is ignored.
        /// </summary>
        int _loadVersion;

        public CustomersViewModel(ICyveNixService cyveNixService)
        {
            _cyveNixService = cyveNixService;
			_recentsCustomers = new CustomerIdEventCollection();
        }

        public override void ToggleFavorite(CustomerId customer)
        {
            base.ToggleFavorite(customer);
            // Re-reads the favorite flag of every displayed item, not only the toggled one, then
            // raises a change notification for the list.
            RefreshList();
        }

        public void Init()
        {
            ExecuteRefreshCommand();
        }

        public CustomerIdEventCollection RecentsCustomers
        {
            get { return _recentsCustomers; }
            set
            {
                _recentsCustomers = value;
                RaisePropertyChanged(() => RecentsCustomers);
            }
        }

        public MvxCommand RefreshCommand
        {
            get
            {
                return _refreshCommand ??
                  (_refreshCommand = new MvxCommand(ExecuteRefreshCommand));
            }
        }

        public MvxCommand LoadMoreCommand
        {
            get
            {
                return _loadMoreCommand ??
                  (_loadMoreCommand = new MvxCommand(ExecuteLoadMoreCommand));
            }
        }


        /// <summary>
        /// Compares by reference, so it is true only for the current collection instance and false
        /// after RecentsCustomers is replaced.
        /// </summary>
        public bool IsGoodView(Object View)
        {
            return View == _recentsCustomers;
        }


        async void ExecuteRefreshCommand()
        {
            await ExecuteLoadCommand(true);
        }

        async void ExecuteLoadMoreCommand()
        {
            await ExecuteLoadCommand(false);
        }

		async Task ExecuteLoadCommand(bool clearBefore)
		{
			// A load-more while a customer load is running is dropped, but a refresh always
			// proceeds so it can clear and restart the list; a load overtaken by a later one drops
			// its reply and leaves the busy flag to it.
			if (!clearBefore && IsThisBusy(TaskType.TaskTypeCustomer))
				return;

			SetThisBusy(TaskType.TaskTypeCustomer, true);
			// Taken after the busy flag is set, so the checks after the await and in finally
			// compare against this load's number.
			var version = ++_loadVersion;

			try
			{
				if (clearBefore)
				{
					RecentsCustomers.Clear();
					_loadEnded = false;
				}

				CustomersRootObject result;

				if (RecentsCustomers.Count > 0)
				{
					// The page index is the loaded count divided by the page size, rounded down.
					// For example, with a size of 20 and 40 items loaded, page 2 of 20 is
					// requested.
					Mvx.Trace("Load Customers : {0}/{1}={2}", RecentsCustomers.ContentCount,
							   Constants.LOAD_COUNT_SIZE, RecentsCustomers.ContentCount / Constants.LOAD_COUNT_SIZE);

                    result = await _cyveNixService
						.FindDossiers(RecentsCustomers.ContentCount / Constants.LOAD_COUNT_SIZE, Constants.LOAD_COUNT_SIZE);
				}
				else
				{
					result = await _cyveNixService.FindDossiers(0, Constants.LOAD_COUNT_SIZE);
				}
				if (version != _loadVersion)
					return;

				if (result != null && result.CustomerIds != null)
				{
					// A reply larger than one page is treated as the complete list, so it replaces
					// the current items instead of being appended.
					if (result.CustomerIds.Count > Constants.LOAD_COUNT_SIZE)
						_recentsCustomers.Clear();
					
					foreach (CyveNix.Core.Models.Persons.CustomerId customer in result.CustomerIds)
					{
						customer.isFavorite = GetFavorite(customer.CustomerCode);
						_recentsCustomers.Add(CreateEvent(customer));
					}


					// Loading ends on a short page, which is the last one, or on an oversized
					// reply, which is the full list. A reply of exactly one page (20 of 20) leaves
					// more loading possible, while 7 ends it.
					_loadEnded = result.CustomerIds.Count < CyveNix.Core.Constants.LOAD_COUNT_SIZE 
						|| result.CustomerIds.Count > CyveNix.Core.Constants.LOAD_COUNT_SIZE;

					ExecuteDataCountChanged(_recentsCustomers,
							CountEventArgs.Create(_recentsCustomers.Count, _loadEnded, null));
					
					RaisePropertyChanged(() => RecentsCustomers);

					// Shows the toast only when nothing is displayed after a successful reply.
					if (RecentsCustomers.Count == 0)
						Mvx.Resolve<IMessageDialog>().SendToast("Aucun client trouvé.");
				}
			}
			catch (Exception ex)
			{
				Throw(ex, "ExecuteLoadCommand");
			}
			finally
			{
				// Only the newest load clears the busy flag, so an overtaken load cannot mark the
				// task idle while a later one is still running.
				if (version == _loadVersion)
					SetThisBusy(TaskType.TaskTypeCustomer, false);
			}
		}

        public bool LoadEnded { get { return _loadEnded; } }

        void RefreshList()
        {
            try
            {
                if (RecentsCustomers == null)
                    return;

                GetCustomerIds();

                // Holds the collection's lock while every item's flag is updated.
                lock (RecentsCustomers)
                {
                    foreach (CustomerIdEvents events in RecentsCustomers)
                    {
                        events.IsFavorite = GetFavorite(events.Customer.CustomerCode);
                    }
                }
                RaisePropertyChanged(() => RecentsCustomers);
            }
            catch (Exception ex)
            {
                Throw(ex, "RefreshList");
            }
        }

        public MvxCommand RefreshFavorite
        {
            // Each read of this property returns a new command instance.
            get { return new MvxCommand(RefreshList); }
        }

        public int FavoriteCount
        {
            get 
            { 
                // Calls GetCustomerIds before every read, so the count reflects the result of that
                // call.
                GetCustomerIds();
                return FavouritesCustomerIds.Count; 
            }
        }
    }
}
