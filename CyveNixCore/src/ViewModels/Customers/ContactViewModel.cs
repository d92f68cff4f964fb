/*
 * Shows one contact and offers call, SMS, mail and add-to-phone actions on it. The contact arrives
 * either as a JSON-serialized Contact through the base Init, which lands in RealInit, or as a
 * code, number and type through the three-argument Init, which fetches it from the service in
 * ExecuteLoadCommand. Call and SMS actions either go through Validator first or pass the number
 * straight to ICommunicationLauncher, and the argument "Phone" picks the phone number over the
 * cell phone. The action bar title is set only on Android and Windows Phone.
 */
using System;
using CyveNix.Core.Services.Responses;
using CyveNix.Core.Models.Persons;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Services;
using System.Threading.Tasks;
using CyveNix.Core.Helpers;
using MvvmCross.Platform;

namespace CyveNix.Core.ViewModels.Customers
{
	public class ContactViewModel : BaseSerializeViewModel<Contact>
    {
		private readonly ICyveNixService _cyveNixService;

		public string _contactCode;
		private int _number;
		private string _type;

		public ContactViewModel(ICyveNixService cyveNixService)
		{
			_cyveNixService = cyveNixService;
		}
		protected override void RealInit(Contact parameter, bool forShow = false)
		{
			this.Contact = parameter;
			// Title is built from the identification's first name and name, and only on Android or
			// Windows Phone.
			if(Mvx.Resolve<IDevice>().isAndroid || Mvx.Resolve<IDevice>().isWindowsPhone)
			Mvx.Resolve<ITitleSetter>().SetActionBarTitle("Contact : "+Contact.Identification.FirstName+" "+Contact.Identification.Name);
			RaisePropertyChanged(() => Contact);
		}

		public void Init(string contactCode, string number, string type)
		{
			// A blank or whitespace code leaves the fields unset and loads nothing.
			if (!string.IsNullOrWhiteSpace(contactCode))
			{
				this._contactCode = contactCode;
				// Convert.ToInt16 turns "12" into 12 and null into 0; text that is not a number
				// throws FormatException and numbers outside the short range throw
				// OverflowException.
				this._number = Convert.ToInt16(number);
				this._type = type;
				// ExecuteRefreshCommand is async void, so Init returns before the contact has
				// loaded.
				ExecuteRefreshCommand();
			}
		}



		public Contact Contact { get; set; }
		#region Commands

		#region AddContactToPhone
		private MvxCommand _addContactToPhoneCommand;
		public MvxCommand AddContactToPhoneCommand { get { return _addContactToPhoneCommand ?? (_addContactToPhoneCommand = new MvxCommand(DoAddContactToPhoneCommandCommand)); } }
		private void DoAddContactToPhoneCommandCommand()
		{
			Mvx.Resolve<IAddContactToPhone>().AddContactToPhone(Contact);
		}
		#endregion

		#region Refresh

		private MvxCommand _refreshCommand;
		public MvxCommand RefreshCommand { get { return _refreshCommand ?? (_refreshCommand = new MvxCommand(ExecuteRefreshCommand)); } }


		private async void ExecuteRefreshCommand()
		{
			await this.ExecuteLoadCommand();
		}

		private async Task ExecuteLoadCommand()
		{
			// A load already in progress makes this call return at once, before the try, so IsBusy
			// stays as the running load set it.
			if (IsBusy)
				return;
			IsBusy = true;
			
			try
			{
				// "C" loads a customer contact and "Y" a year-book contact; any other type leaves
				// Contact unchanged but still sets the title and raises the change.
				switch (this._type)
				{
					case "C":
						CustomerContactRootObject customerContactRootObject = await this._cyveNixService.FindOneCustomerContact(this._contactCode, _number);
						this.Contact = Contact.ContactFormatted(customerContactRootObject.Contact);
						break;
					case "Y":
						YearBookContactRootObject yearBookContactRootObject = await this._cyveNixService.FindOneYearBookContact(this._contactCode, _number);
						this.Contact = Contact.ContactFormatted(yearBookContactRootObject.Contact);
						break;
				}
				if (Mvx.Resolve<IDevice>().isAndroid || Mvx.Resolve<IDevice>().isWindowsPhone)
					Mvx.Resolve<ITitleSetter>().SetActionBarTitle("Contact n° : " + Contact.Number);
				RaisePropertyChanged(() => Contact);
			}
			catch (Exception exp)
			{
				this.Throw(exp, "ExecuteLoadCommand");
			}
			finally
			{
				// IsBusy is cleared whether the load succeeds or fails, so later refreshes are not
				// blocked.
				IsBusy = false;
			}
		}

		#endregion

		#region MakeCall


		private MvxCommand<String> _makeCallCommand;
		public MvxCommand<String> MakeCallCommand { get { return _makeCallCommand ?? (_makeCallCommand = new MvxCommand<String>(DoMakeCallCommand)); } }

		private async void DoMakeCallCommand(string who)
		{
				// Any argument other than "Phone", null included, uses the cell phone; the
				// validator receives the next action to take, here a call.
				await Validator.ValidatePhoneNumber((who=="Phone")?Contact.ContactCommunication.Phone:Contact.ContactCommunication.CellPhone, Contact.Identification.FullName, eNextAction.eNextCall);
		}
		#endregion

		#region MakeDirectCall

		private MvxCommand<String> _makeDirectCallCommand;
		public MvxCommand<String> MakeDirectCallCommand { get { return _makeDirectCallCommand ?? (_makeDirectCallCommand = new MvxCommand<String>(DoMakeDirectCallCommand)); } }

		private void DoMakeDirectCallCommand(string who)
		{
			// Same choice of number as the validated commands, but the call is launched without
			// validation.
			string number = (who == "Phone") ? Contact.ContactCommunication.Phone : Contact.ContactCommunication.CellPhone;
			Mvx.Resolve<ICommunicationLauncher>().LaunchCall(number, Contact.Identification.FullName);
		}
		#endregion


		#region MakeSMS

		private MvxCommand<String> _makeSMSCommand;
		public MvxCommand<String> MakeSMSCommand { get { return _makeSMSCommand ?? (_makeSMSCommand = new MvxCommand<String>(DoMakeSMSCommand)); } }

		private async void DoMakeSMSCommand(string who)
		{
			await Validator.ValidatePhoneNumber((who == "Phone") ? Contact.ContactCommunication.Phone : Contact.ContactCommunication.CellPhone, Contact.Identification.FullName, eNextAction.eNextSMS);
		}
		#endregion

		#region MakeDirectSMS

		private MvxCommand<String> _makeDirectSMSCommand;
		public MvxCommand<String> MakeDirectSMSCommand { get { return _makeDirectSMSCommand ?? (_makeDirectSMSCommand = new MvxCommand<String>(DoMakeDirectSMSCommand)); } }

		private void DoMakeDirectSMSCommand(string who)
		{
			string number = (who == "Phone") ? Contact.ContactCommunication.Phone : Contact.ContactCommunication.CellPhone;
			// Only the number is passed; the SMS launch takes no name.
			Mvx.Resolve<ICommunicationLauncher>().LaunchSMS(number);
		}
		#endregion

		#region MakeMail
		private MvxCommand _makeEmailCommand;
		public MvxCommand MakeEmailCommand { get { return _makeEmailCommand ?? (_makeEmailCommand = new MvxCommand(DoMakeEmailCommand)); } }

		private async void DoMakeEmailCommand()
		{
				// Only the contact's email goes to the validator; no name or next action is passed
				// as with phone numbers.
				await Validator.ValidateMail(Contact.ContactCommunication.Email);
			
		}
		#endregion
		#endregion
	}
}
