using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>The device runs one app at a time: every job test that starts it is in this collection.</summary>
    [CollectionDefinition("Device")]
    public class DeviceCollection { }

    [Collection("Device")]
    public class HomeJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public HomeJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        string Start(string data = null)
        {
            return _backOffice.StartPhone(data);
        }

        [Fact]
        public void J1_SignInShowsHomeAndAWrongPasswordStaysOnLogin()
        {
            Start();
            var refused = BackOfficeFixture.SignIn("mdupont", "Faux");
            Assert.Contains("Identifiant, mot de passe ou dossier incorrect.", refused);
            Device.Phone.Do("press 1");
            Assert.Contains("LoginButton: Se connecter", Device.Phone.Do("back"));

            var home = BackOfficeFixture.SignIn();
            Assert.Contains("== Ixriren Expert ==", home);
            Assert.Contains("[0] Mes clients", home);
            Assert.Contains("[7] Me déconnecter", Device.Phone.Do("drawer"));
        }

        [Fact]
        public void J2_ARestartStaysSignedInUntilSignOut()
        {
            var data = Path.Combine(Path.GetTempPath(), "cyvenix-home-" + Guid.NewGuid().ToString("N"));
            Start(data);
            BackOfficeFixture.SignIn();
            var restarted = Start(data);
            Assert.Contains("MainMenu_gridView", restarted);
            Assert.DoesNotContain("LoginButton", restarted);

            Device.Phone.Do("drawer 7");
            Device.Phone.Do("press 1");
            Assert.Contains("LoginButton: Se connecter", Start(data));
        }

        [Fact]
        public void J3_SignOutFromTheDrawerReturnsToLogin()
        {
            Start();
            BackOfficeFixture.SignIn();
            Assert.Contains("[6] MARIE DUPONT", Device.Phone.Do("drawer"));
            Assert.Contains("Souhaitez-vous vous déconnecter ?", Device.Phone.Do("drawer 7"));
            Assert.Contains("MainMenu_gridView", Device.Phone.Do("press 2"));
            Device.Phone.Do("drawer 7");
            var login = Device.Phone.Do("press 1");
            Assert.Contains("LoginButton: Se connecter", login);
            Assert.DoesNotContain("MainMenu_gridView", login);

            // The drawer names the user signed in now.
            BackOfficeFixture.SignIn("jmartin", "Revision7");
            Assert.Contains("[6] JEAN MARTIN", Device.Phone.Do("drawer"));
        }

        [Fact]
        public void J5_DrawerRowsAndTilesOpenTheirSections()
        {
            Start();
            BackOfficeFixture.SignIn();
            Assert.Contains("== Mon bloc-notes ==", Device.Phone.Do("item MainMenu_gridView 3"));
            Assert.Contains("== Ixriren Expert ==", Device.Phone.Do("back"));
            Assert.Contains("== Mes clients ==", Device.Phone.Do("drawer 2"));
            Assert.Contains("Souhaitez-vous quitter l'application ?", Device.Phone.Do("back") + Device.Phone.Do("back"));
            Device.Phone.Do("press 2");
            Assert.DoesNotContain("== Ixriren Expert ==", Device.Phone.Do("drawer 8"));
        }
    }
}
