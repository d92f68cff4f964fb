// Stand-in for the called part of Xamarin.Auth: an authenticator whose sign-in form is an
// activity of the library. The form shows one text field per FormAuthenticatorField (named by
// its key, so the device's "type KEY TEXT" fills it) and a "signin" button; signing in runs the
// app's SignInAsync, an error shows in a dialog on the form, Back cancels. The field types are
// the app's own Xamarin.Auth.FormAuthenticatorFieldType, passed here as an Enum. The account
// store keeps the saved accounts in a file of the app's files folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Xamarin.Auth
{
    public class Account
    {
        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = new Dictionary<string, string>(properties ?? new Dictionary<string, string>());
        }

        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; }
    }

    /// <summary>The accounts saved per service: service id -> user name -> properties.</summary>
    public class AccountStore
    {
        static string FilePath { get { return Path.Combine(Android.Host.Handset.DataDirectory, "files", "Xamarin.Auth.Accounts.json"); } }
        /// <summary>The store is used from any thread, one access at a time.</summary>
        static readonly object Gate = new object();

        /// <summary>
        /// The context is ignored and the accounts sit as plain JSON text in the files folder,
        /// whereas Xamarin.Auth's Android store keeps them in a password-protected Java key store
        /// file.
        /// </summary>
        public static AccountStore Create(Context context) { return new AccountStore(); }

        static Dictionary<string, Dictionary<string, Dictionary<string, string>>> Read()
        {
            lock (Gate) return File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, Dictionary<string, string>>>>(File.ReadAllText(FilePath)) : new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
        }

        static void Change(string serviceId, Action<Dictionary<string, Dictionary<string, string>>> change)
        {
            lock (Gate)
            {
                var services = Read();
                if (!services.ContainsKey(serviceId)) services[serviceId] = new Dictionary<string, Dictionary<string, string>>();
                change(services[serviceId]);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(services));
            }
        }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            Dictionary<string, Dictionary<string, string>> accounts;
            return Read().TryGetValue(serviceId, out accounts) ? accounts.Select(a => new Account(a.Key, a.Value)).ToList() : new List<Account>();
        }

        public void Save(Account account, string serviceId) { Change(serviceId, accounts => accounts[account.Username] = account.Properties); }

        public void Delete(Account account, string serviceId) { Change(serviceId, accounts => accounts.Remove(account.Username)); }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) { Account = account; }
        public bool IsAuthenticated { get { return Account != null; } }
        public Account Account { get; }
    }

    public class FormAuthenticatorField
    {
        public FormAuthenticatorField(string key, string title, Enum fieldType, string placeholder = "", string defaultValue = "")
        {
            Key = key;
            Title = title;
            FieldType = fieldType;
            Placeholder = placeholder;
            Value = defaultValue;
        }

        public string Key { get; }
        public string Title { get; }
        public Enum FieldType { get; }
        public string Placeholder { get; }
        public string Value { get; set; }
    }

    public abstract class FormAuthenticator
    {
        protected FormAuthenticator(Uri createAccountLink = null) { CreateAccountLink = createAccountLink; }

        public Uri CreateAccountLink { get; }
        public string Title { get; set; }
        public IList<FormAuthenticatorField> Fields { get; } = new List<FormAuthenticatorField>();

        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public abstract Task<Account> SignInAsync(CancellationToken cancellationToken);

        /// <summary>
        /// Raises Completed on every call, where Xamarin.Auth's Authenticator marks itself
        /// completed on the first success or cancel and ignores later calls.
        /// </summary>
        public void OnSucceeded(Account account) { Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account)); }
        public void OnCancelled() { Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null)); }

        /// <summary>The intent that shows the form.</summary>
        public Intent GetUI(Context context)
        {
            return new Intent(context, typeof(FormAuthenticatorActivity)).PutExtra(FormAuthenticatorActivity.Key, (object)this);
        }
    }

    public class FormAuthenticatorActivity : Activity
    {
        internal const string Key = "Xamarin.Auth.Authenticator";
        FormAuthenticator _authenticator;
        readonly List<EditText> _fields = new List<EditText>();
        bool _done;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _authenticator = (FormAuthenticator)Intent.GetExtra(Key);
            Title = _authenticator.Title;
            var form = new LinearLayout(this);
            foreach (var field in _authenticator.Fields)
            {
                var text = new EditText(this) { Hint = field.Placeholder, Text = field.Value, Masked = field.FieldType.ToString() == "Password" };
                text.ScreenName = field.Key;
                _fields.Add(text);
                form.AddView(text);
            }
            var signIn = new Button(this) { Text = "Sign In" };
            signIn.ScreenName = "signin";
            signIn.Click += async (s, e) => await SignIn();
            form.AddView(signIn);
            SetContentView(form);
        }

        async Task SignIn()
        {
            for (var i = 0; i < _fields.Count; i++) _authenticator.Fields[i].Value = _fields[i].Text;
            try
            {
                var account = await _authenticator.SignInAsync(CancellationToken.None);
                _done = true;
                Finish();
                _authenticator.OnSucceeded(account);
            }
            catch (Exception ex)
            {
                new AlertDialog.Builder(this).SetTitle("Error Signing In").SetMessage(ex.Message).SetPositiveButton("OK", delegate { }).Show();
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            if (_done) return;
            _done = true;
            _authenticator.OnCancelled();
        }
    }
}
