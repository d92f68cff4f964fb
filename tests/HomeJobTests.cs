/*
 * Drives the signed-in home through the shared device fixture. Each test starts the phone, signs
 * in and sends text commands through the fixture's static Do and SignIn, then checks the returned
 * screen dump with string asserts. The device collection keeps these tests from running alongside
 * the other device job classes, since they all drive one running app. Tests that restart on the
 * same temp data folder check what the app keeps across a restart.
 */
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

        /// <summary>
        /// Passing null leaves the choice of data folder to the fixture. Passing the same folder
        /// again restarts on the data the earlier run kept, which J2 relies on.
        /// </summary>
        string Start(string data = null)
        {
            return _backOffice.StartPhone(data);
        }

        [Fact]
        public void J1_SignInShowsHomeAndAWrongPasswordStaysOnLogin()
        {
            Start();
            // A wrong password brings up the refusal dialog. Pressing 1 dismisses it, and back
            // then shows that the login form is still in place.
            var refused = BackOfficeFixture.SignIn("mdupont", "Faux");
            Assert.Contains("Identifiant, mot de passe ou dossier incorrect.", refused);
            BackOfficeFixture.Do("press 1");
            Assert.Contains("LoginButton: Se connecter", BackOfficeFixture.Do("back"));

            var home = BackOfficeFixture.SignIn();
            Assert.Contains("== Ixriren Expert ==", home);
            Assert.Contains("[0] Mes clients", home);
            Assert.Contains("[7] Me déconnecter", BackOfficeFixture.Do("drawer"));
        }

        [Fact]
        public void J2_ARestartStaysSignedInUntilSignOut()
        {
            // The folder is new for each run, named from a GUID in N format (32 hex digits, no
            // hyphens), so no earlier run's kept sign-in can be found there.
            var data = Path.Combine(Path.GetTempPath(), "cyvenix-home-" + Guid.NewGuid().ToString("N"));
            Start(data);
            BackOfficeFixture.SignIn();
            // The restart reuses the same folder, so the kept sign-in must land on home rather
            // than login.
            var restarted = Start(data);
            Assert.Contains("MainMenu_gridView", restarted);
            Assert.DoesNotContain("LoginButton", restarted);

            // Drawer row 7 asks to sign out and press 1 confirms. Only after that does a restart
            // on the same folder show login again.
            BackOfficeFixture.Do("drawer 7");
            BackOfficeFixture.Do("press 1");
            Assert.Contains("LoginButton: Se connecter", Start(data));
        }

        [Fact]
        public void J3_SignOutFromTheDrawerReturnsToLogin()
        {
            Start();
            BackOfficeFixture.SignIn();
            // Drawer row 6 shows the name of the user signed in now, in upper case.
            Assert.Contains("[6] MARIE DUPONT", BackOfficeFixture.Do("drawer"));
            Assert.Contains("Souhaitez-vous vous déconnecter ?", BackOfficeFixture.Do("drawer 7"));
            // Press 2 cancels the sign-out and stays on home. On the repeated request, press 1
            // confirms and login replaces home.
            Assert.Contains("MainMenu_gridView", BackOfficeFixture.Do("press 2"));
            BackOfficeFixture.Do("drawer 7");
            var login = BackOfficeFixture.Do("press 1");
            Assert.Contains("LoginButton: Se connecter", login);
            Assert.DoesNotContain("MainMenu_gridView", login);

            // The drawer names the user signed in now.
            BackOfficeFixture.SignIn("jmartin", "Revision7");
            Assert.Contains("[6] JEAN MARTIN", BackOfficeFixture.Do("drawer"));
        }

        [Fact]
        public void J4_BackOnHomeAsksBeforeQuitting()
        {
            Start();
            BackOfficeFixture.SignIn();
            // Back on home asks before quitting. Press 2 keeps the app on home. A second back
            // followed by press 1 closes it, so no activity is left.
            Assert.Contains("Souhaitez-vous quitter l'application ?", BackOfficeFixture.Do("back"));
            Assert.Contains("MainMenu_gridView", BackOfficeFixture.Do("press 2"));
            BackOfficeFixture.Do("back");
            Assert.Contains("(no activity: the app is closed)", BackOfficeFixture.Do("press 1"));
        }

        [Fact]
        public void J5_DrawerRowsAndTilesOpenTheirSections()
        {
            Start();
            BackOfficeFixture.SignIn();
            // Tile 3 of the home grid opens the notepad, and back returns to home.
            Assert.Contains("== Mon bloc-notes ==", BackOfficeFixture.Do("item MainMenu_gridView 3"));
            Assert.Contains("== Ixriren Expert ==", BackOfficeFixture.Do("back"));
            Assert.Contains("== Mes clients ==", BackOfficeFixture.Do("drawer 2"));
            // Drawer row 8 opens a screen other than home; only the absence of the home title is
            // checked.
            Assert.DoesNotContain("== Ixriren Expert ==", BackOfficeFixture.Do("drawer 8"));
        }
    }
}
