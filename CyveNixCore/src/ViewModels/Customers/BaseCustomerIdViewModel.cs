/*
 * Keeps a bindable list of favourite customer ids in step with the favourite-customer service
 * resolved from the MvvmCross container. GetCustomerIds rebuilds the list from the service, marks
 * each entry as a favourite and wraps it through CreateEvent with a toggle command and a select
 * command. Both ToggleFavorite overloads insert or delete through DoInsert/DoDelete according to
 * the current flag, then flip the flag and ask an IFavorite subclass to refresh. Selection
 * navigates to CustomerDetailViewModel with the customer and dossier codes.
 */
using System;
using System.Linq;
using CyveNix.Core.Interfaces;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Models.Persons;
using MvvmCross.Platform;

namespace CyveNix.Core.ViewModels.Customers
{
	public class BaseCustomerIdViewModel : BaseViewModel, IDataCount
	{
		
		protected readonly IFavoriteDataCustomerService FavoriteDataCustomerService;
		/// <summary>
		/// Created in the constructor so GetCustomerIds can lock and clear it before any load; the
		/// setter replaces the instance that later locks use.
		/// </summary>
		private CustomerIdEventCollection _favouritesCustomerIds;
		public BaseCustomerIdViewModel()
		{
			FavoriteDataCustomerService = Mvx.Resolve<IFavoriteDataCustomerService>();
			_favouritesCustomerIds = new CustomerIdEventCollection();
		}
				
		public CustomerIdEventCollection FavouritesCustomerIds
		{
			get
			{
				return _favouritesCustomerIds;
			}
			set
			{
				_favouritesCustomerIds = value;
				RaisePropertyChanged(() => FavouritesCustomerIds);
			}
		}
		public void GetCustomerIds()
		{
			SetThisBusy(TaskType.TaskTypeFavorite, true);
			try
			{
				lock (_favouritesCustomerIds)
				{
					_favouritesCustomerIds.Clear();
					// Blocks on the service task's Result until the ids arrive; null entries are
					// skipped, so 3 returned ids with one null leave 2 items in the list.
					foreach (var customerId in FavoriteDataCustomerService.GetCustomersId().Result)
					{
						if (customerId != null)
						{
							customerId.isFavorite = true;
							_favouritesCustomerIds.Add(CreateEvent(customerId));
						}
					}
				}
				// Listeners get the count after the list is filled, so the count from the example
				// above would be 2.
				ExecuteDataCountChanged(this.FavouritesCustomerIds, new CountEventArgs(this.FavouritesCustomerIds.Count, true, null));
				RaisePropertyChanged(() => FavouritesCustomerIds);
			}
			catch (Exception exp)
			{
				this.Throw(exp, "GetCustomerIds");
			}
			SetThisBusy(TaskType.TaskTypeFavorite, false);
		}

		public virtual void ToggleFavorite( CustomerId customer)
		{
			// The flag read here picks the service call, and it is flipped only after that call
			// returns, so it stays in step with what was sent.
			if (customer.isFavorite)
			{
				this.DoDelete(customer);
			}
			else
			{
				this.DoInsert(customer);
			}
			customer.isFavorite = !customer.isFavorite;
			// Only subclasses that implement IFavorite get a refresh after a toggle.
			if (this is IFavorite)
				(this as IFavorite).RefreshFavorite.Execute();
		}
		public CustomerId GetFavoriteCustomerId(string customerCode)
		{
			return FavoriteDataCustomerService.GetFavourites(customerCode);
		}
		public virtual void ToggleFavorite(Customer customer)
		{
			if (customer == null) return;
			if (customer.isFavorite)
			{
				// A customer already marked favourite is looked up by code to get the stored
				// CustomerId to delete.
				CustomerId objCustomerId = this.GetFavoriteCustomerId(customer.CustomerCode);
				this.DoDelete(objCustomerId);
			}
			else
			{
				// A new favourite is built from the customer's fields, including modification date
				// and user from SystemInfo.
				CustomerId objCustomerId = new CustomerId { CustomerCode = customer.CustomerCode, Name = customer.Name, FirstNameOrComplementName = customer.FirstNameOrComplementName, ModificationDate = customer.SystemInfo.ModificationDate, User = customer.SystemInfo.User, DossierCode = customer.DossierCode };
				this.DoInsert(objCustomerId);
			}
			customer.isFavorite = !customer.isFavorite;
			if (this is IFavorite)
				(this as IFavorite).RefreshFavorite.Execute();

		}

		public bool GetFavorite(string customerCode)
		{
			// A customer code counts as favourite when the service returns a non-null entry for
			// it.
			return FavoriteDataCustomerService.GetFavourites(customerCode) != null;
		}
		#region DataMethods
		protected void DoDelete( CustomerId customer)
		{
			this.FavoriteDataCustomerService.Delete(customer);
		}
		protected void DoInsert( CustomerId customer)
		{
			this.FavoriteDataCustomerService.Insert(customer);
		}
		#endregion
		#region Commands

		private MvxCommand _reloadFavoriteCommand;
		/// <summary>
		/// Created once on first read and reused; the selection commands below build a new command
		/// on every read.
		/// </summary>
		public MvxCommand ReloadFavoriteCommand { get { return _reloadFavoriteCommand ?? (_reloadFavoriteCommand = new MvxCommand(GetCustomerIds)); } }
		#region CustomerSelected
		public MvxCommand<CustomerId> CustomerSelectedCommand { get { return new MvxCommand<CustomerId>(DoCustomerSelect); } }

		public MvxCommand<CustomerIdEvents> CustomerSelected { get { return new MvxCommand<CustomerIdEvents>(DoCustomerEventSelect); } }
		private void DoCustomerEventSelect(CustomerIdEvents obj)
		{
			this.ShowViewModel<CustomerDetailViewModel>(new { customerCode = obj.Customer.CustomerCode, fileNumber = obj.Customer.DossierCode });
		}
		private void DoCustomerSelect(CustomerId customerId)
		{
			ShowViewModel<CustomerDetailViewModel>(new { customerCode = customerId.CustomerCode, fileNumber = customerId.DossierCode });
		}

		public CustomerIdEvents CreateEvent(CustomerId customerId)
		{
			// Each event's commands capture this customerId, so toggling from a list row calls the
			// CustomerId overload of ToggleFavorite with that same object.
			return new CustomerIdEvents(customerId, new MvxCommand(() => 
			{
				this.ToggleFavorite(customerId);
				
			}
			), new MvxCommand(() => this.DoCustomerSelect(customerId)));
		}
		#endregion
		#endregion
	}
}
