/*
 * Runs the same browsing path twice on one data folder. The first run is online and signed in; the
 * second restarts and then switches the device's network off. Every listed value must appear in
 * both dumps, so the offline run has to be served from what the online run cached. A search that
 * was never run online then shows an error toast. Dispose turns the network back on after each
 * test, since the switch outlives the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace CyveNix.Tests
{
    [Collection("Device")]
    public class OfflineJobTests : IClassFixture<BackOfficeFixture>, IDisposable
    {
        readonly BackOfficeFixture _backOffice;

        public OfflineJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        /// <summary>The device's network switch holds for the whole test process.</summary>
        public void Dispose() { BackOfficeFixture.Do("network on"); }

        string Start(string data = null)
        {
            return _backOffice.StartPhone(data);
        }

        [Fact]
        public void J29_BothAboutScreensOpen()
        {
            Start();
            // The about screen opens from login without a sign-in, and once signed in, drawer row
            // 8 shows the licences.
            var fromLogin = BackOfficeFixture.Do("tap AboutButton");
            Assert.Contains("== Informations légales ==", fromLogin);
            Assert.Contains("Mentions légales", fromLogin);
            BackOfficeFixture.Do("back");
            BackOfficeFixture.SignIn();
            Assert.Contains("Licences", BackOfficeFixture.Do("drawer 8"));
        }

        /// <summary>
        /// Customers, a record, collaborators and documents, as a user browses them; the offline run
        /// restarts on the online run's data, still signed in.
        /// </summary>
        string Browse(string data, bool offline)
        {
            // The offline run does not sign in; it relies on the sign-in kept by the online run in
            // the same folder.
            Start(data);
            if (offline) BackOfficeFixture.Do("network off");
            else BackOfficeFixture.SignIn();
            // Every step's dump is appended to one string, which holds all that the run saw. Back
            // returns from the opened customer before the drawer moves on.
            var seen = BackOfficeFixture.Do("drawer 2") + BackOfficeFixture.Do("item Grid_customers 3");
            BackOfficeFixture.Do("back");
            seen += BackOfficeFixture.Do("drawer 4") + BackOfficeFixture.Do("drawer 3") + BackOfficeFixture.Do("tap radioPermanent");
            return seen + BackOfficeFixture.Do("item cabSearch 1") + BackOfficeFixture.Do("item grid 2");
        }

        [Fact]
        public void J30_WhatWasSeenOnlineIsShownFromTheCacheWithTheNetworkOff()
        {
            // A GUID-named folder, so both runs share this data and no other test's.
            var data = Path.Combine(Path.GetTempPath(), "cyvenix-offline-" + Guid.NewGuid().ToString("N"));
            var online = Browse(data, false);
            var offline = Browse(data, true);
            foreach (var seen in new[] { "Boulangerie Moreau | SARL | 01001", "siren: 400 100 200 00010", "Durand Sophie | Gérant",
                "Leroy | Nicolas | Chef de mission", "[1]* Juridique", "pv_ag_2023.txt | 01001", "Workbook: Statuts" })
            {
                Assert.Contains(seen, online);
                Assert.Contains(seen, offline);
            }

            // Still offline, the text typed on home goes to a search that was never cached. The
            // toast then names the search view model and its load command.
            BackOfficeFixture.Do("back");
            BackOfficeFixture.Do("drawer 0");
            BackOfficeFixture.Do("type MainMenu_Search Dur");
            Assert.Contains("toast: CyveNix.Core.ViewModels.Customers.CustomerSearchViewModel ExecuteLoadCommand", BackOfficeFixture.Do("enter MainMenu_Search"));
        }
    }
}
