/*
 * Checks on the device how the session behaves around back-office calls. An ended session makes
 * the next call show an expiry toast and a sign-out prompt. A restart against a new back-office
 * fixture serves the kept session, with the account store holding the session's current header and
 * id. Credentials are kept in the data folder only while signed in. With the network off, renewal
 * succeeds without the back office.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyveNix.Core.Interfaces;
using MvvmCross.Platform;
using Xamarin.Auth;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>The session's renewal before each back-office call, on the device.</summary>
    [Collection("Device")]
    public class SessionTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public SessionTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        void StartAndSignIn()
        {
            _backOffice.StartPhone();
            BackOfficeFixture.SignIn("jmartin", "Revision7");
        }

        [Fact]
        public void AnEndedSessionMakesTheNextCallToastAndAskToSignOut()
        {
            StartAndSignIn();
            // The session ends while the screen still shows home, so the next back-office call,
            // from drawer row 2, finds no session.
            Mvx.Resolve<ISession>().Logout();

            var screen = BackOfficeFixture.Do("drawer 2");

            Assert.Contains("toast: Votre session a expiré, reconnectez-vous.", screen);
            Assert.Contains("Souhaitez-vous vous déconnecter ?", screen);
        }

        [Fact]
        public void ARenewalKeepsTheNewIdAndTokenSoANewBackOfficeServesTheKeptSession()
        {
            // A random folder name keeps this test's kept session apart from the other tests'.
            var data = Path.Combine(Path.GetTempPath(), "cyvenix-session-" + Path.GetRandomFileName());
            _backOffice.StartPhone(data);
            BackOfficeFixture.SignIn("jmartin", "Revision7");
            // A second fixture, disposed at the end of the block, serves as the new back office.
            // The restart on the same folder must reach it with no expiry toast.
            using (var restarted = new BackOfficeFixture())
            {
                restarted.StartPhone(data);

                var screen = BackOfficeFixture.Do("drawer 4");

                Assert.DoesNotContain("toast:", screen);
                Assert.Contains("Durand | Sophie", screen);
                // Single throws unless exactly one account is stored for the service. Its
                // properties must equal the header and id the session uses now, so renewed values
                // were written back.
                var account = AccountStore.Create(null).FindAccountsForService("CyveNix").Single();
                Assert.Equal(Mvx.Resolve<ISession>().GetAuthorizationHeader(), account.Properties["AccessToken"]);
                Assert.Equal(Mvx.Resolve<ISession>().GetId(), account.Properties["CryptedIxrirenId"]);
            }
        }

        [Fact]
        public void TheCredentialsAreKeptOnlyFromAnAcceptedSignInToTheSignOut()
        {
            var data = Path.Combine(Path.GetTempPath(), "cyvenix-session-" + Path.GetRandomFileName());
            // Searches the text of every file under the data folder, so a value counts as kept if
            // it appears anywhere in plain text.
            Func<string, bool> kept = text => Directory.EnumerateFiles(data, "*", SearchOption.AllDirectories).Any(f => File.ReadAllText(f).Contains(text));
            _backOffice.StartPhone(data);
            // A refused password must not be written anywhere.
            Assert.Contains("Identifiant, mot de passe ou dossier incorrect.", BackOfficeFixture.SignIn("jmartin", "Refused99"));
            Assert.False(kept("Refused99"));

            // Dismiss the refusal, retype only the password and sign in again; the drawer layout
            // shows that home opened.
            BackOfficeFixture.Do("press 1");
            BackOfficeFixture.Do("type password Revision7");
            Assert.Contains("drawer_layout", BackOfficeFixture.Do("tap signin"));
            Assert.True(kept("Revision7"));
            BackOfficeFixture.Do("drawer 7");
            BackOfficeFixture.Do("press 1");

            // After sign-out, the accepted password must be gone from every file.
            Assert.False(kept("Revision7"));
        }

        [Fact]
        public void OfflineTheSessionIsKeptWithoutTheBackOffice()
        {
            StartAndSignIn();
            BackOfficeFixture.Do("network off");

            // Result blocks until the renewal ends. Offline, it must report success and leave the
            // user signed in.
            Assert.True(Mvx.Resolve<ISession>().Renew().Result);
            Assert.True(Mvx.Resolve<ISession>().isLoggedIn());
        }
    }
}
