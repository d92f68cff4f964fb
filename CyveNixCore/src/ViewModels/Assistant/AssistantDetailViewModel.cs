/*
 * Drives the detail screen for a single assistant. Init must run first, because every command
 * reads the Assistant it stores. Init fills blank wording, phone and email fields with placeholder
 * text, which changes the passed object itself. It also flags whether the second and third address
 * lines hold text, and sets IsFavorite from a favorites-store lookup. The call and SMS commands
 * take a string that picks Phone or Phone2: validated variants go through Validator with a
 * follow-up action, and direct variants go straight to ICommunicationLauncher. Toggling a favorite
 * delegates to the base class and then re-raises the bindings.
 */
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Helpers;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using MvvmCross.Platform;
using System;

namespace CyveNix.Core.ViewModels.Assistant
{
    public class AssistantDetailViewModel : BaseAssistantViewModel, IFavoriteDetail
    {
        #region private & constructor

        /// <summary>
        /// True when the matching address line holds non-blank text; set only in Init.
        /// </summary>
        public bool IsAdress2 { get; set; }
        public bool IsAdress3 { get; set; }

        public Models.Persons.Assistant Assistant { get; set; }

        private MvxCommand<string> _makeCallCommand;
        private MvxCommand<string> _makeDirectCallCommand;
        private MvxCommand<string> _makeSMSCommand;
        private MvxCommand<string> _makeDirectSMSCommand;
        private MvxCommand _makeEmailCommand;
        private MvxCommand _makeMapCommand;
        private MvxCommand _toggleFavoriteCommand;

        public void Init(CyveNix.Core.Models.Persons.Assistant assistant)
        {
            Assistant = assistant;

            IsFavorite = assistant.IsFavorite;
			IsAdress2 = !string.IsNullOrWhiteSpace (Assistant.Adress2);
			IsAdress3 = !string.IsNullOrWhiteSpace (Assistant.Adress3);
			if (string.IsNullOrWhiteSpace(this.Assistant.FunctionWording)) {

				// Function and team get the feminine placeholder, and the remaining fields get the
				// masculine one.
				this.Assistant.FunctionWording = "Non renseignée";
			}

			if (string.IsNullOrWhiteSpace(this.Assistant.TeamtWording)) {

				this.Assistant.TeamtWording = "Non renseignée";
			}

			if (string.IsNullOrWhiteSpace(this.Assistant.DepartmentWording)) {

				this.Assistant.DepartmentWording = "Non renseigné";
			}

			if (string.IsNullOrWhiteSpace(this.Assistant.EstablishmentWording)) {

				this.Assistant.EstablishmentWording = "Non renseigné";
			}
		
			// After this, Phone and Phone2 may hold the placeholder text, which the direct call and
			// SMS commands below skip as a value with no digit.
			if (string.IsNullOrWhiteSpace(this.Assistant.Phone)) {

				this.Assistant.Phone = "Non renseigné";
			}

			if (string.IsNullOrWhiteSpace(this.Assistant.Phone2)) {

				this.Assistant.Phone2 = "Non renseigné";
			}

			if (string.IsNullOrWhiteSpace(this.Assistant.Email)) {

				this.Assistant.Email = "Non renseigné";
			}

            // The store decides the favorite state: any non-null entry for Resource counts as a
            // favorite, whatever flag the passed object carried.
            IsFavorite = (Mvx.Resolve<IFavoriteDataAssistantService>().GetFavourites(Assistant.Resource) != null);
            // Re-raises Assistant so bound views pick up the placeholder values written above.
            RaisePropertyChanged(() => Assistant);
        }

        #endregion

        #region Commands

        public MvxCommand<string> MakeCallCommand
        {
            get
            {
                return _makeCallCommand ?? (_makeCallCommand = new MvxCommand<string>(DoMakeCallCommand));
            }
        }

        /// <summary>
        /// The argument "Phone" selects Phone; any other value, null included, selects Phone2. The
        /// validator receives the number, the name and the follow-up action to take.
        /// </summary>
        private async void DoMakeCallCommand(string who)
        {
            await Validator.ValidatePhoneNumber(who == "Phone" ? Assistant.Phone : Assistant.Phone2, Assistant.FullName, eNextAction.eNextCall);
        }


        public MvxCommand<string> MakeDirectCallCommand
        {
            get
            {
                return _makeDirectCallCommand ?? (_makeDirectCallCommand = new MvxCommand<string>(DoMakeDirectCallCommand));
            }
        }

        /// <summary>
        /// Skips validation and launches the call with the raw value, unless it holds no digit,
        /// as the placeholder text does.
        /// </summary>
        private void DoMakeDirectCallCommand(string who)
        {
            string phone = (who == "Phone" ? Assistant.Phone : Assistant.Phone2);
            if (Validator.CleanPhoneNumber(phone).Length == 0)
                return;
            // The raw stored value is launched, not the cleaned digits.
            Mvx.Resolve<ICommunicationLauncher>().LaunchCall(phone, Assistant.FullName);
        }

        public MvxCommand<string> MakeSMSCommand
        {
            get
            {
                return _makeSMSCommand ?? (_makeSMSCommand = new MvxCommand<string>(DoMakeSMSCommand));
            }
        }

        private async void DoMakeSMSCommand(string who)
        {
            await Validator.ValidatePhoneNumber(who == "Phone" ? Assistant.Phone : Assistant.Phone2, Assistant.FullName, eNextAction.eNextSMS);
        }


        public MvxCommand<string> MakeDirectSMSCommand
        {
            get
            {
                return _makeDirectSMSCommand ?? (_makeDirectSMSCommand = new MvxCommand<string>(DoMakeDirectSMSCommand));
            }
        }

        private void DoMakeDirectSMSCommand(string who)
        {
            string phone = (who == "Phone" ? Assistant.Phone : Assistant.Phone2);
            if (Validator.CleanPhoneNumber(phone).Length == 0)
                return;
            // Only the number is passed; unlike the call launcher, no name goes with it.
            Mvx.Resolve<ICommunicationLauncher>().LaunchSMS(phone);
        }

        public MvxCommand MakeEmailCommand
        {
            get
            {
                return _makeEmailCommand ?? (_makeEmailCommand = new MvxCommand(DoMakeEmailCommand));
            }
        }

        private async void DoMakeEmailCommand()
        {
            // The address may be the placeholder text set in Init; it is passed to the validator
            // unchanged.
            await Validator.ValidateMail(Assistant.Email);
        }
      
	    public MvxCommand MakeMapCommand
        {
            get
            {
                return _makeMapCommand ?? (_makeMapCommand = new MvxCommand(DoMakeMapCommand));
            }
        }

        /// <summary>
        /// A plain auto-property raises no change event, so code that changes it must raise
        /// IsFavorite itself.
        /// </summary>
        public bool IsFavorite { get; set; }
        
		private async void DoMakeMapCommand()
        {
            // Phone may hold the placeholder text here as well.
            await Validator.ValidateGpsAdress(Assistant.FullName, Assistant.Phone, Assistant.GpsAdress);
        }

        
        public MvxCommand ToggleFavoriteCommand
        {
            get
            {
                return _toggleFavoriteCommand ?? (_toggleFavoriteCommand = new MvxCommand(ToggleFavorite));
            }
        }
       
        /// <summary>
        /// The base override writes the store and flips Assistant.IsFavorite; the flag is then
        /// copied and both bindings raised, since IsFavorite does not notify on its own.
        /// </summary>
        public void ToggleFavorite()
        {
            ToggleFavorite(Assistant);
            IsFavorite = Assistant.IsFavorite;
            RaisePropertyChanged(() => Assistant);
            RaisePropertyChanged(() => IsFavorite);
        }
        #endregion
    }
}
