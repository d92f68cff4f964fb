using System.ComponentModel;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Helpers;
using CyveNix.Core.Models.Persons;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;

namespace CyveNix.Core.ViewModels.Customers
{
	public class CustomerIdEvents : INotifyPropertyChanged
	{
		MvxCommand _ToggleFavoriteCommand;

		public CustomerId Customer
		{
			get;
			private set;
		}

		public CustomerIdEvents(CustomerId customer, MvxCommand toggleFavoriteCommand, MvxCommand selectCommand)
		{
			this._ToggleFavoriteCommand = toggleFavoriteCommand;
			this.SelectCommand = selectCommand;
			this.Customer = customer;
			GoPopupCommand = new MvxCommand<object>((obj) =>
            {
                // The command parameter is passed through to the popup unchanged.
                Mvx.Resolve<IPopup>().GoPopup(customer, obj);
            });
		}

        public object HasPopup
        {
            get 
            {
                // True if the device can phone and either number is valid, or can send mail and
                // the e-mail is valid.
                return (Mvx.Resolve<IDevice>().CanPhone && (Validator.IsPhoneNumber(Customer.CellPhone) || Validator.IsPhoneNumber(Customer.Phone)))
                    ||
                   (Mvx.Resolve<IDevice>().CanSendMail && Validator.IsValidEmail(Customer.Email));
            }
        }
       
        public MvxCommand<object> GoPopupCommand { get; set; }
        public MvxCommand SelectCommand {get; private set; }

		// Activated when pressing the star button. It runs the toggle command and updates the star icon.
		public MvxCommand ToggleFavoriteCommand
		{
			get
			{
				// Each read builds a new command; the toggle itself lives in
				// _ToggleFavoriteCommand.
				return new MvxCommand(() => {
					if (_ToggleFavoriteCommand != null) {
						_ToggleFavoriteCommand.Execute();
					}
					// Raised after the command runs, and even when no command was given, so the
					// bound star re-reads IsFavorite.
					NotifyPropertyChanged("IsFavorite");
				});
			}
		}

		// Indicates if the customer is a favorite (property used to indicate if the star icon is black or white).
		public bool IsFavorite
		{
			get
			{
				return Customer.isFavorite;
			}
			set
			{
				Customer.isFavorite = value;
				NotifyPropertyChanged("IsFavorite");
			}
		}

		// Indicates if the star must be visible.
		public bool isVisible
		{
			get
			{
				// A null dossier code hides the star, like an empty one.
				return (!string.IsNullOrEmpty(Customer.DossierCode));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		void NotifyPropertyChanged(string propertyName = "")
		{
			if (PropertyChanged != null) {
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
