/*
 * Wraps one assistant record as a bindable item with commands for selecting, toggling favorite and
 * opening a popup. Device services are resolved through Mvx on every use rather than stored.
 * Toggling runs the injected command, then raises IsFavorite so bindings re-read the model.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using CyveNix.Core.Helpers;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using System.ComponentModel;

namespace CyveNix.Core.ViewModels.Assistant
{
    public class AssistantEvents : INotifyPropertyChanged
    {
        public Models.Persons.Assistant Assistant { get; private set; }

        private MvxCommand _ToggleFavoriteCommand;
        public AssistantEvents(Models.Persons.Assistant assistant, MvxCommand toggleFavoriteCommand, MvxCommand selectCommand)
        {
            _ToggleFavoriteCommand = toggleFavoriteCommand;
            SelectCommand = selectCommand;
            this.Assistant = assistant;

            // The lambda captures the constructor argument, so the popup always receives this
            // assistant plus the command parameter.
            GoPopupCommand = new MvxCommand<object>((obj) =>
            {
                Mvx.Resolve<IPopup>().GoPopup(assistant, obj);
            });
        }

        public bool HasPopup
        {
            get
            {
                // True when the device can phone and either number validates, or it can send mail
                // and the email validates.
                return (Mvx.Resolve<IDevice>().CanPhone && (Validator.IsPhoneNumber(this.Assistant.Phone) || Validator.IsPhoneNumber(this.Assistant.Phone2))) || (Mvx.Resolve<IDevice>().CanSendMail && Validator.IsValidEmail(this.Assistant.Email));
            }
        }

        public MvxCommand SelectCommand { get; private set; }
        public MvxCommand<object> GoPopupCommand { get; set; }
        public MvxCommand ToggleFavoriteCommand
        {
            get
            {
                // Each read of this getter builds a fresh command instance.
                return new MvxCommand(() =>
                                      {
                                          // A null injected command is skipped, but the IsFavorite
                                          // notification still fires.
                                          if (_ToggleFavoriteCommand != null)
                                              _ToggleFavoriteCommand.Execute();

                                          NotifyPropertyChanged("IsFavorite");
                                      });
            }
        }

        public bool IsFavorite
        {
            get { return this.Assistant.IsFavorite; }
            set
            {
                // Writes straight to the model and notifies even when the value is unchanged.
                this.Assistant.IsFavorite = value;
                NotifyPropertyChanged("IsFavorite");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
