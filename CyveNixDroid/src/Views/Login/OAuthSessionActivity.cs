using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.IxrirenExpertLogin;
using CyveNix.Core.Services.Customers;
using CyveNix.Core.Services.Assistants;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using Xamarin.Auth;

namespace CyveNix.Droid.Views.Login
{
    /// <summary>
    /// The session of the signed-in user. Login shows the sign-in form (login, password and
    /// folder) and keeps what the login service returns; the crypted id and the token go with
    /// every back-office call. The account is kept in Xamarin.Auth's account store until the
    /// user signs out, so the user stays signed in across restarts.
    /// </summary>
    public class OAuthSessionActivity : ISession
    {
        private const string ServiceId = "CyveNix";
        private readonly ILoginService _loginService;
        private IxrirenExpertLogin _login;

        public OAuthSessionActivity(ILoginService loginService)
        {
            _loginService = loginService;
            var account = AccountStore.Create(Android.App.Application.Context).FindAccountsForService(ServiceId).FirstOrDefault();
            if (account == null)
                return;
            _login = new IxrirenExpertLogin { CryptedIxrirenId = account.Properties["CryptedIxrirenId"], AccessToken = account.Properties["AccessToken"], UserName = account.Username };
            OpenDatabases();
        }

        /// <summary>
        /// Shows the form; true once the back office has accepted the credentials, false when the
        /// user leaves the form.
        /// </summary>
        public Task<bool> Login()
        {
            var done = new TaskCompletionSource<bool>();
            var authenticator = new IxrirenFormAuthenticator(this);
            authenticator.Completed += (sender, e) =>
            {
                if (e.IsAuthenticated)
                {
                    AccountStore.Create(Android.App.Application.Context).Save(e.Account, ServiceId);
                    OpenDatabases();
                }
                done.TrySetResult(e.IsAuthenticated);
            };
            var activity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            activity.StartActivity(authenticator.GetUI(activity));
            return done.Task;
        }

        public bool isLoggedIn()
        {
            return _login != null;
        }

        /// <summary>
        /// Offline, an existing session is kept as it is, so the cached data stays readable; online
        /// the user is signed in again with the credentials kept in the account, whose crypted id
        /// and token then replace the old ones, and a refused renewal ends the session.
        /// </summary>
        public async Task<bool> Renew()
        {
            if (_login == null)
                return false;
            if (!Mvx.Resolve<IDevice>().isConnected)
                return true;
            var store = AccountStore.Create(Android.App.Application.Context);
            var account = store.FindAccountsForService(ServiceId).FirstOrDefault();
            IxrirenExpertLogin login = null;
            try
            {
                login = await _loginService.GetLogin(account.Properties["Login"], account.Properties["Password"], account.Properties["Folder"]);
            }
            catch (Exception)
            {
            }
            if (login == null || string.IsNullOrEmpty(login.AccessToken))
            {
                _login = null;
                return false;
            }
            _login = login;
            account.Properties["CryptedIxrirenId"] = login.CryptedIxrirenId;
            account.Properties["AccessToken"] = login.AccessToken;
            store.Save(account, ServiceId);
            return true;
        }

        public void Logout()
        {
            _login = null;
            var store = AccountStore.Create(Android.App.Application.Context);
            foreach (var account in store.FindAccountsForService(ServiceId))
                store.Delete(account, ServiceId);
            CloseDatabases();
        }

        public string GetId()
        {
            return _login?.CryptedIxrirenId;
        }

        public string GetUserId()
        {
            return _login?.UserName;
        }

        public string GetAuthorizationHeader()
        {
            return _login?.AccessToken;
        }

        /// <summary>
        /// Closes the connections of the local data services; the next OpenDatabases opens new
        /// ones.
        /// </summary>
        public void CloseDatabases()
        {
            Mvx.Resolve<IDataCustomerService>().Dispose();
            Mvx.Resolve<IDataDocumentService>().Dispose();
            Mvx.Resolve<IDataAssistantService>().Dispose();
        }

        public void OpenDatabases()
        {
            Mvx.LazyConstructAndRegisterSingleton<IDataCustomerService, DataCustomerService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataDocumentService, DataDocumentService>();
            Mvx.LazyConstructAndRegisterSingleton<IDataAssistantService, DataAssistantService>();
        }

        /// <summary>
        /// The sign-in form: the back office checks login, password and folder together.
        /// </summary>
        private class IxrirenFormAuthenticator : FormAuthenticator
        {
            private readonly OAuthSessionActivity _session;

            public IxrirenFormAuthenticator(OAuthSessionActivity session)
            {
                _session = session;
                Title = "Connexion";
                Fields.Add(new FormAuthenticatorField("login", "Identifiant", FormAuthenticatorFieldType.PlainText, "Identifiant"));
                Fields.Add(new FormAuthenticatorField("password", "Mot de passe", FormAuthenticatorFieldType.Password, "Mot de passe"));
                Fields.Add(new FormAuthenticatorField("folder", "Dossier", FormAuthenticatorFieldType.PlainText, "Dossier"));
            }

            public override async Task<Account> SignInAsync(CancellationToken cancellationToken)
            {
                IxrirenExpertLogin login;
                try
                {
                    login = await _session._loginService.GetLogin(Fields[0].Value, Fields[1].Value, Fields[2].Value);
                }
                catch (System.Net.Http.HttpRequestException)
                {
                    throw new Exception("Identifiant, mot de passe ou dossier incorrect.");
                }
                if (login == null || string.IsNullOrEmpty(login.AccessToken))
                    throw new Exception("Identifiant, mot de passe ou dossier incorrect.");

                _session._login = login;
                Core.Helpers.Settings.UserName = login.UserName;
                // The credentials are kept with the account, once accepted, for the renewals.
                return new Account(login.UserName, new Dictionary<string, string> { { "CryptedIxrirenId", login.CryptedIxrirenId }, { "AccessToken", login.AccessToken }, { "Login", Fields[0].Value }, { "Password", Fields[1].Value }, { "Folder", Fields[2].Value } });
            }
        }
    }
}
