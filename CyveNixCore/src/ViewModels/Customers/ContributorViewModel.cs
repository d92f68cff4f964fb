/*
 * Presents one contributor's details and turns the view's contact buttons into phone, SMS, map,
 * email and website actions. RealInit stores the contributor, sets the action bar title on Android
 * and Windows Phone, and computes the two visibility flags before notifying the view. Each command
 * is created lazily and then reused, and its handler reads the Contributor property when invoked.
 * Most handlers pass the chosen value to Validator first, while the two direct commands call
 * ICommunicationLauncher straight away.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Helpers;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Interfaces;

namespace CyveNix.Core.ViewModels.Customers
{
	public class ContributorViewModel : BaseSerializeViewModel<Contributor>
	{

		/// <summary>
		/// The flags are computed after Contributor is assigned because both read from it; the
		/// final notification lets bound views redraw with the new contributor.
		/// </summary>
		protected override void RealInit(Contributor parameter, bool forShow= false)
		{
			Contributor = parameter;

			if (Mvx.Resolve<IDevice>().isAndroid|| Mvx.Resolve<IDevice>().isWindowsPhone)
			{
				Mvx.Resolve<ITitleSetter>().SetActionBarTitle("Intervenant : "+Contributor.FirstName+" "+Contributor.Name);
			}

			// The legal family section shows if either its name or its type has non-blank text.
			LegalFamilyVisible = !string.IsNullOrWhiteSpace(Contributor.LegalFamilyName) || !string.IsNullOrWhiteSpace(Contributor.LegalFamilyType);
			// The postal address shows only when the professional GPS address is non-blank and
			// differs from the legal one: legal "A" with pro "A" gives false, and legal "A" with
			// pro "B" gives true.
			PostalAdressVisible =  Contributor.LegalAdress.GpsAdress != Contributor.ProfessionalAdress.GpsAdress && !string.IsNullOrWhiteSpace (Contributor.ProfessionalAdress.GpsAdress);


			RaisePropertyChanged(()=> Contributor);
		}



		/// <summary>
		/// Sets the title from the search item's names, then raises the Contributor notification
		/// without assigning Contributor.
		/// </summary>
		public void Init (ItemSearch item) 
		{
			if (Mvx.Resolve<IDevice>().isAndroid|| Mvx.Resolve<IDevice>().isWindowsPhone)
			{
				Mvx.Resolve<ITitleSetter>().SetActionBarTitle("Intervenant : "+item.FirstName+" "+item.Name);
			}
			RaisePropertyChanged(()=> Contributor);
		}

		private bool _postalAdressVisible;
		public bool PostalAdressVisible {
			get { return _postalAdressVisible; }
			// Raises the change notification on every assignment, even when the value is
			// unchanged.
			set { _postalAdressVisible = value;  RaisePropertyChanged(() => PostalAdressVisible); }
		}

		private bool _legalFamilyVisible;
		public bool LegalFamilyVisible {
			get { return _legalFamilyVisible; }
			set { _legalFamilyVisible = value; RaisePropertyChanged(() => LegalFamilyVisible); }
		}

		private MvxCommand<string> _makeCallCommand;
		public MvxCommand<string> MakeCallCommand
		{
			get
			{
				return _makeCallCommand ??
					(_makeCallCommand = new MvxCommand<string>(DoMakeCallCommand));
			}
		}
		private async void DoMakeCallCommand(string who)
		{
			// The argument "Phone" selects the landline, and any other string selects the cell
			// phone.
			await  Validator.ValidatePhoneNumber(who == "Phone" ? Contributor.Communication.Phone : Contributor.Communication.CellPhone, Contributor.FullName, eNextAction.eNextCall);
		}


		private MvxCommand<string> _makeSMSCommand;
		public MvxCommand<string> MakeSMSCommand
		{
			get
			{
				return _makeSMSCommand ??
					(_makeSMSCommand = new MvxCommand<string>(DoMakeSMSCommand));
			}
		}
		private async void DoMakeSMSCommand(string who)
		{
			await Validator.ValidatePhoneNumber(who == "Phone" ? Contributor.Communication.Phone : Contributor.Communication.CellPhone, Contributor.FullName, eNextAction.eNextSMS);
		}




		private MvxCommand<string> _makeMapCommand;
		public MvxCommand<string> MakeMapCommand
		{
			get
			{
				return _makeMapCommand ??
					(_makeMapCommand = new MvxCommand<string>(DoMakeMapCommand));
			}
		}
		private async void DoMakeMapCommand(string who)
		{
			if (Contributor==null)
				return;


			string adress =string.Empty;
			// Only "Pro" and "Legal" pick an address, so any other value passes an empty address
			// to the validator.
			switch (who)
			{
			    case "Pro":
				 adress =  Contributor.ProfessionalAdress.GpsAdress;
				break;

			    case "Legal":
				  adress =  Contributor.LegalAdress.GpsAdress;
				break;

			}

			// The cell phone goes along with the address whichever address was chosen.
			await Validator.ValidateGpsAdress(Contributor.FullName, Contributor.Communication.CellPhone,adress);
		}

		private MvxCommand _makeEmailCommand;
		public MvxCommand MakeEmailCommand
		{
			get
			{
				return _makeEmailCommand ??
					(_makeEmailCommand = new MvxCommand(DoMakeEmailCommand));
			}
		}
		private async void DoMakeEmailCommand()
		{
			if (Contributor==null)
				return;

			await Validator.ValidateMail(Contributor.Communication.Email);
		}


		private MvxCommand _makeWebSiteCommand;
		public MvxCommand MakeWebSiteCommand
		{
			get
			{
				return _makeWebSiteCommand ??
					(_makeWebSiteCommand = new MvxCommand(DoMakeWebSiteCommandCommand));
			}
		}
		private async void DoMakeWebSiteCommandCommand()
		{
			if (Contributor==null)
				return;

			await Validator.ValidateUrl(Contributor.Communication.WebSite);
		}

		public Contributor Contributor{ get; set; }

		private MvxCommand<string> _makeDirectCallCommand;
		public MvxCommand<string> MakeDirectCallCommand
		{
			get
			{
				return _makeDirectCallCommand ??
					(_makeDirectCallCommand = new MvxCommand<string>(DoMakeDirectCallCommand));
			}
		}
		/// <summary>
		/// Skips Validator and hands the number straight to the launcher, unlike MakeCallCommand.
		/// </summary>
		private void DoMakeDirectCallCommand(string who)
		{
			var phone = who == "Phone" ? Contributor.Communication.Phone : Contributor.Communication.CellPhone;
			Mvx.Resolve<ICommunicationLauncher>().LaunchCall(phone, Contributor.FullName);
		}

		private MvxCommand<string> _makeDirectSMSCommand;
		public MvxCommand<string> MakeDirectSMSCommand
		{
			get
			{
				return _makeDirectSMSCommand ??
					(_makeDirectSMSCommand = new MvxCommand<string>(DoMakeDirectSMSCommand));
			}
		}
		private void DoMakeDirectSMSCommand(string who)
		{
			var phone = who == "Phone" ? Contributor.Communication.Phone : Contributor.Communication.CellPhone;
			Mvx.Resolve<ICommunicationLauncher>().LaunchSMS(phone);
		}
	}
}
