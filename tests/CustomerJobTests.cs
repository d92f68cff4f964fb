/*
 * Drives the customers' screens on the phone against the in-process back office. Each test starts
 * the phone, signs in, then sends text actions through BackOfficeFixture.Do, which fails the test
 * when the screen shows an error, and checks the returned screen text. The tests cover paging the
 * list, opening a record with its links, documents and notes, calling from a record that could not
 * load offline, searching, and moving a customer into and out of the favourites, both from the
 * list's star and from the record's menu. Sharing the Device collection keeps them from running in
 * parallel with the other device tests.
 */
using System.Collections.Generic;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>The customers' jobs on the device, against the back office's 22 customers.</summary>
    [Collection("Device")]
    public class CustomerJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public CustomerJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        /// <summary>Starts the phone and signs in as mdupont: the home screen.</summary>
        string SignIn()
        {
            _backOffice.StartPhone();
            return BackOfficeFixture.SignIn();
        }

        [Fact]
        public void J9_TheListPagesThroughTheCustomers()
        {
            SignIn();
            // A page holds 20: the last two customers come with the load-more.
            var list = BackOfficeFixture.Do("drawer 2");
            Assert.Contains("CustomersViewTabs: Mes favoris | Liste des clients*", list);
            // Index 21 is the 22nd and last customer, so the list as first shown already holds it.
            Assert.Contains("[21] NonFavoris | Transports Rousseau | SA | 01004", list);
            // A refresh must not duplicate rows: the last customer stays at index 21 and no index
            // 22 appears.
            var refreshed = BackOfficeFixture.Do("tap pullToRefresh");
            Assert.Contains("[21] NonFavoris | Transports Rousseau | SA | 01004", refreshed);
            Assert.DoesNotContain("[22]", refreshed);
        }

        [Fact]
        public void J10_ATapOpensTheRecordWithItsLinksDocumentsAndNotes()
        {
            SignIn();
            BackOfficeFixture.Do("drawer 2");
            // Row 3 of the list is the customer numbered 01001, as the title below shows.
            var record = BackOfficeFixture.Do("item Grid_customers 3");
            Assert.Contains("== Client n° 01001 ==", record);
            Assert.Contains("siren: 400 100 200 00010", record);
            Assert.Contains("prolibellecompl: 74000 Annecy", record);
            Assert.Contains("tablelibre2: Clôture : 31/12", record);
            // The flag of its risk level, 1.
            Assert.Equal(1, ((Android.Graphics.Bitmap)Android.Host.Handset.Top.FindViewById<Android.Widget.ImageView>(CyveNix.Droid.Resource.Id.indic).Image).Width);
            Assert.Contains("[3] Intervenants externes | 1", record);
            // Tab 1 lists the record's documents; tab 2 holds its notes, with the add button
            // labelled for a new note.
            Assert.Contains("releve_janvier_2024.txt", BackOfficeFixture.Do("tab 1"));
            Assert.Contains("AddButton: Nouvelle note", BackOfficeFixture.Do("tab 2"));
        }

        [Fact]
        public void J10_ACallFromARecordThatCouldNotLoadDoesNothing()
        {
            SignIn();
            BackOfficeFixture.Do("drawer 2");
            // The network goes off only after the list has loaded, so a row can still be tapped
            // while its record cannot be fetched.
            BackOfficeFixture.Do("network off");
            // The finally restores the network even when an assertion throws, so the phone is not
            // left offline.
            try
            {
                // Never opened online, so nothing of it is cached.
                BackOfficeFixture.Do("item Grid_customers 5");
                // No intent line on the screen means tapping the phone field started no call.
                Assert.DoesNotContain("intent:", BackOfficeFixture.Do("tap coordtel"));
            }
            finally { BackOfficeFixture.Do("network on"); }
        }

        [Fact]
        public void J11_J12_J13_TheCustomersContactsAndContributorsOpen()
        {
            SignIn();
            BackOfficeFixture.Do("drawer 2");
            // Opening row 3 shows its links list, whose row 1 is a contact that opens the contact
            // screen.
            Assert.Contains("[1] Durand Sophie | Gérant", BackOfficeFixture.Do("item Grid_customers 3"));
            var contact = BackOfficeFixture.Do("item ExpandableCustomerLinksList 1");
            Assert.Contains("== Contact : Sophie Durand ==", contact);
            Assert.Contains("CellPhone: 06 50 60 70 80", contact);
            BackOfficeFixture.Do("back");
            // Row 4 of the same links list is a contributor, whose screen must open without a
            // toast.
            var contributor = BackOfficeFixture.Do("item ExpandableCustomerLinksList 4");
            Assert.Contains("Crédit Régional ==", contributor);
            Assert.DoesNotContain("toast:", contributor);
            Assert.Contains("adress2: 38000 Grenoble", contributor);
        }

        [Fact]
        public void J8_SearchFindsCustomersAndContactsAndOpensThem()
        {
            SignIn();
            // Typing only fills the main menu's search box; the enter action runs the search.
            BackOfficeFixture.Do("type MainMenu_Search Moreau");
            var found = BackOfficeFixture.Do("enter MainMenu_Search");
            Assert.Contains("== Résultat (2 résultats) ==", found);
            Assert.Contains("[1] 01001 | Boulangerie Moreau SARL | SARL | Boulangerie Moreau", found);
            Assert.Contains("Name: Moreau", BackOfficeFixture.Do("item customer_lv 3"));
            // Two backs leave the record and then the results screen.
            BackOfficeFixture.Do("back");
            BackOfficeFixture.Do("back");

            // The phone's search key (the system search intent), then the customers' action bar.
            var none = BackOfficeFixture.Do("search zzzz");
            // A search with no match both shows a toast and opens the results screen, with the
            // singular count label.
            Assert.Contains("toast: Aucun résultat.", none);
            Assert.Contains("== Résultat (0 résultat) ==", none);
            BackOfficeFixture.Do("back");
            BackOfficeFixture.Do("drawer 2");
            // From the customers list the search goes through the list's action bar; row 1 of its
            // results opens a customer record.
            BackOfficeFixture.Do("search Garage");
            Assert.Contains("== Client n° 01002 ==", BackOfficeFixture.Do("item customer_lv 1"));
        }

        [Fact]
        public void J24_TheStarMovesACustomerIntoTheFavouritesAndBack()
        {
            SignIn();
            BackOfficeFixture.Do("drawer 2");
            // The star turns row 3 into Favoris in place; on tab 0 it is the only row, at index 0.
            Assert.Contains("[3] Favoris | Boulangerie Moreau", BackOfficeFixture.Do("tap ImageFavorite 3"));
            var favourites = BackOfficeFixture.Do("tab 0");
            Assert.Contains("[0] Favoris | Boulangerie Moreau | SARL | 01001", favourites);
            Assert.DoesNotContain("[1]", favourites);
            // Unstarring from the favourites tab empties it at once, and the customer is
            // NonFavoris again at index 3 on the full list.
            Assert.Contains("Grid_customers (empty)", BackOfficeFixture.Do("tap ImageFavorite 0"));
            Assert.Contains("[3] NonFavoris | Boulangerie Moreau", BackOfficeFixture.Do("tab 1"));
        }

        [Fact]
        public void J24_TheRecordsStarMovesACustomerIntoTheFavouritesAndBack()
        {
            SignIn();
            BackOfficeFixture.Do("drawer 2");
            // The record's menu shows fav_off while the customer is no favourite; choosing it
            // turns the item to fav_on, and the list row shows as a favourite on return.
            Assert.Contains("menu: fav_off, addContacts", BackOfficeFixture.Do("item Grid_customers 3"));
            Assert.Contains("menu: fav_on, addContacts", BackOfficeFixture.Do("menu fav_off"));
            Assert.Contains("[3] Favoris | Boulangerie Moreau", BackOfficeFixture.Do("back"));
            Assert.Contains("[0] Favoris | Boulangerie Moreau | SARL | 01001", BackOfficeFixture.Do("tab 0"));
            // Unstarring through the record opened from tab 0 leaves the favourites list empty on
            // return.
            Assert.Contains("menu: fav_on, addContacts", BackOfficeFixture.Do("item Grid_customers 0"));
            BackOfficeFixture.Do("menu fav_on");
            Assert.Contains("Grid_customers (empty)", BackOfficeFixture.Do("back"));
            Assert.Contains("[3] NonFavoris | Boulangerie Moreau", BackOfficeFixture.Do("tab 1"));
        }
    }
}
