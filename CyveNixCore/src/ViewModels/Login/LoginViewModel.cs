using System;
using System.Threading.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;

namespace CyveNix.Core.ViewModels.Login
{
    /// <summary>
    /// Login viewmodel.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        #region attributes

        /// <summary>
        /// The _login command.
        /// </summary>
        private MvxCommand _loginCommand;

        /// <summary>
        /// The _check login command.
        /// </summary>
        private MvxCommand _checkLoginCommand;

        #endregion
        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginViewModel"/> class.
        /// </summary>
        public LoginViewModel()
        {
        }
        #endregion
        #region commands

        /// <summary>
        /// Gets the login command.
        /// </summary>
        /// <value>The login command.</value>
        public IMvxCommand LoginCommand
        {
            get
            {
                // The command is built once and then cached, so every binding shares the same
                // instance.
                return this._loginCommand
                       ?? (this._loginCommand = new MvxCommand(ExecuteLogin));
            }
        }

        /// <summary>
        /// Gets the about command.
        /// </summary>
        /// <value>The about command.</value>
        public IMvxCommand AboutCommand
        {
            get
            {
                return new MvxCommand(() => this.ShowViewModel<AboutViewModel>());
            }
        }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get
            {
                var prop = Mvx.Resolve<IDevice>();
                // The version is resolved from IDevice on every read and is not cached.
                return prop.ApplicationVersion;
            }
        }

        /// <summary>
        /// Gets the verify login command.
        /// </summary>
        /// <value>The verify login command.</value>
        public IMvxCommand CheckLoginCommand
        {
            get
            {
                return this._checkLoginCommand
                       ?? (this._checkLoginCommand = new MvxCommand(ExecuteCheckLogin));
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Executes the login.
        /// </summary>
        private async void ExecuteLogin()
        {
            // The IsBusy check stops a second tap from starting another login while one is still
            // running.
            if(this.IsBusy)
            {
                return;
            }

            await this.ExecuteLoginCommand();
        }

        /// <summary>
        /// Executes the login command.
        /// </summary>
        /// <returns>The login command.</returns>
        private async Task ExecuteLoginCommand()
        {
            this.IsBusy = true;

            try
            {
                // When no ISession is registered, nothing happens and no message is shown.
                if (Mvx.CanResolve<ISession>())
                {
                    var result = await Mvx.Resolve<ISession>().Login();

                    if (result)
                    {
                        // HomeViewModel opens only when Login returns true; a false result leaves
                        // the user on this screen without feedback.
                        this.ShowViewModel<HomeViewModel>();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Throw(ex, "ExecuteLoginCommand");
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Executes the verify login.
        /// </summary>
        private void ExecuteCheckLogin()
        {
            // This check runs synchronously, so IsBusy is true only for the length of this call.
            this.IsBusy = true;

            try
            {
                if (Mvx.CanResolve<ISession>())
                {
                    var ses = Mvx.Resolve<ISession>();
                    if (ses == null)
                    {
                        return;
                    }
                    else if (ses.isLoggedIn())
                    {
                        this.ShowViewModel<HomeViewModel>();
                    }
                }
            }
            catch (Exception ex)
            {
                this.Throw(ex, "ExecuteCheckLogin");
            }
            finally
            {
                this.IsBusy = false;
            }
        }
        #endregion
    }
}
