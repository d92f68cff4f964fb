using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;

namespace CyveNix.Tests
{
    /// <summary>
    /// The back office replacement (stubs/BackOffice) started in-process on a free loopback port.
    /// </summary>
    public sealed class BackOfficeFixture : IDisposable
    {
        readonly WebApplication _app;

        /// <summary>Address of the service, ending with "/".</summary>
        public string BaseUrl { get; }

        public BackOfficeFixture()
        {
            _app = BackOfficeApp.Create(new[] { "--urls", "http://127.0.0.1:0" });
            _app.StartAsync().GetAwaiter().GetResult();
            BaseUrl = _app.Urls.First() + "/";
        }

        /// <summary>Starts the phone with its settings pointed at this back office, plus any other prefs.</summary>
        public string StartPhone(string dataDirectory = null, string pickFile = null, IDictionary<string, string> morePrefs = null)
        {
            var prefs = new Dictionary<string, string> { { "ServiceBaseUrl", BaseUrl }, { "LoginBaseUrl", BaseUrl }, { "RssBaseUrl", BaseUrl + "rss/" } };
            foreach (var pref in morePrefs ?? prefs.Take(0)) prefs[pref.Key] = pref.Value;
            return Device.Phone.Start(prefs, dataDirectory, pickFile);
        }

        /// <summary>One action on the phone; the test fails when the phone prints an error for it.</summary>
        public static string Do(string action)
        {
            var screen = Device.Phone.Do(action);
            Xunit.Assert.DoesNotContain("error:", screen);
            return screen;
        }

        /// <summary>From the login screen, fills the sign-in form and signs in.</summary>
        public static string SignIn(string login = "mdupont", string password = "Compta2024")
        {
            Do("tap LoginButton");
            Do("type login " + login);
            Do("type password " + password);
            Do("type folder CABINET");
            return Do("tap signin");
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)_app).Dispose();
        }
    }
}
