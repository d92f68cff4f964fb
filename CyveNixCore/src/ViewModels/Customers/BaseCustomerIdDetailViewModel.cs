/*
 * Exposes one customer's favorite flag for binding and keeps that flag on the Customer object
 * itself, alongside the inherited GetFavorite lookup and ToggleFavorite overload. Assigning
 * Customer reads the favorite state in. Toggling writes it back through the base and raises the
 * change notifications again.
 */
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;

namespace CyveNix.Core.ViewModels.Customers
{
    public class BaseCustomerIdDetailViewModel : BaseCustomerIdViewModel, IFavoriteDetail
    {
        private Customer _customer;

        public BaseCustomerIdDetailViewModel()
        {
        }

        public Customer Customer
        {
            get
            {
                return _customer;
            }

            set
            {
                _customer = value;

                if (_customer != null)
                {
					// The favorite state is read fresh on every assignment, so a reused Customer
					// object has its stored flag overwritten.
					_customer.isFavorite = GetFavorite(_customer.CustomerCode);
					IsFavorite = _customer.isFavorite;
				}

				RaisePropertyChanged(() => Customer);
            }
        }

        public MvxCommand ToggleFavoriteCommand
        {
            get
            {
                // A new command is built on each read instead of being cached.
                return new MvxCommand(ToggleFavorite);
            }
        }

        public void ToggleFavorite()
        {
            if (Customer == null)
            {
                return;
            }
            ToggleFavorite(Customer);

            // Assigning the value the toggle already set only serves to raise the IsFavorite
            // change.
            IsFavorite = Customer.isFavorite;

            RaisePropertyChanged(() => Customer);
        }

        public bool IsFavorite
        {
            get
            {
                if (Customer == null)
                {
                    return false;
                }

                return Customer.isFavorite;
            }

            set
            {
                // With no customer the flag has nowhere to live, so the write is ignored and the
                // getter reports false.
                if (Customer == null)
                {
                    return;
                }

                Customer.isFavorite = value;
                RaisePropertyChanged(() => IsFavorite);
            }
        }
    }
}
