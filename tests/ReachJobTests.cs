/*
 * Exercises a record's reach buttons on the device. Each tap shows a confirmation dialog, pressing
 * 1 confirms, and the test reads back the intent the handset recorded as sent to another app. The
 * save-to-contacts tests clear the fake contacts provider and seed it through a batch insert. They
 * then compare every data row in order and count the raw contacts, so a save must add its own rows
 * and leave the seeded ones unchanged. The provider's and handset's shared static lists are read
 * under their own locks.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>Jobs J14-J18 and J27: a record's call, SMS, mail, map, website and save-to-contacts buttons, a row's long press, through the device.</summary>
    [Collection("Device")]
    public class ReachJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public ReachJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        /// <summary>Signs in, opens drawer row <paramref name="drawerRow"/> and the row of the list; returns the record's screen.</summary>
        string Open(int drawerRow, string list, int position)
        {
            _backOffice.StartPhone();
            BackOfficeFixture.SignIn();
            BackOfficeFixture.Do("drawer " + drawerRow);
            return BackOfficeFixture.Do("item " + list + " " + position);
        }

        /// <summary>A contact in the phone's provider: its raw contact and its name row.</summary>
        static void AddPhoneContact(string firstName, string name)
        {
            // Two operations in one batch. The second fills raw_contact_id from the first
            // operation's result through back reference 0, so the name row belongs to the new raw
            // contact. In the structured-name row, data2 holds the given name and data3 the family
            // name.
            Android.App.Application.Context.ContentResolver.ApplyBatch("com.android.contacts", new List<ContentProviderOperation>
            {
                ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.RawContacts.ContentUri).Build(),
                ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri).WithValueBackReference("raw_contact_id", 0)
                    .WithValue("mimetype", "vnd.android.cursor.item/name").WithValue("data3", name).WithValue("data2", firstName).Build(),
            });
        }

        /// <summary>
        /// Maps each data-table row to data1 when it is present, otherwise to the given and family
        /// names joined by a space. A null given name therefore yields a leading space, for example
        /// " Martin" for a family name Martin. The list is copied under the rows lock so it stays
        /// fixed while the assertions run.
        /// </summary>
        static List<string> DataRows()
        {
            lock (ContentResolver.Rows)
                return ContentResolver.Rows.Where(r => Equals(r["table"], "data")).Select(r => r.GetValueOrDefault("data1") ?? r["data2"] + " " + r["data3"]).Select(v => v.ToString()).ToList();
        }

        /// <summary>The last intent the device sent to another app.</summary>
        static string LastIntent()
        {
            // Null when no intent has been sent yet. The list is read under its own lock.
            lock (Handset.Intents) return Handset.Intents.LastOrDefault();
        }

        [Fact]
        public void J14_CallOrTextAfterTheConfirmAndNothingForAMissingNumber()
        {
            Open(2, "Grid_customers", 3);
            // The landline only offers a call. The mobile offers a call or an SMS, and option 3
            // sends an SMS with an empty body.
            Assert.Contains("Souhaitez-vous appeler ?", BackOfficeFixture.Do("tap coordtel"));
            BackOfficeFixture.Do("press 1");
            Assert.Equal("intent: android.intent.action.VIEW tel:04 70 10 20 30", LastIntent());
            Assert.Contains("Souhaitez-vous appeler ou faire un SMS ?", BackOfficeFixture.Do("tap coordmobile"));
            BackOfficeFixture.Do("press 3");
            Assert.Equal("intent: android.intent.action.SENDTO smsto:06 11 22 33 44 sms_body=", LastIntent());

            // Link row 4 has no mobile. Tapping its not-given field must show no dialog and send
            // nothing, which the unchanged intent count confirms.
            Assert.Contains("coordmobile: Non renseigné", BackOfficeFixture.Do("item ExpandableCustomerLinksList 4"));
            var sent = Handset.Intents.Count;
            Assert.DoesNotContain("dialog:", BackOfficeFixture.Do("tap coordmobile"));
            Assert.Equal(sent, Handset.Intents.Count);
        }

        [Fact]
        public void J15_MailAContactAfterTheConfirm()
        {
            Open(2, "Grid_customers", 3);
            // Link row 1 is a contact whose mail address is then used by the mail button.
            Assert.Contains("Email: sophie.durand@boulangeriemoreau.example", BackOfficeFixture.Do("item ExpandableCustomerLinksList 1"));
            Assert.Contains("Souhaitez-vous envoyer un mail ?", BackOfficeFixture.Do("tap Email"));
            BackOfficeFixture.Do("press 1");
            Assert.Contains("[android.intent.action.SEND type=message/rfc822 android.intent.extra.EMAIL=[sophie.durand@boulangeriemoreau.example]]", LastIntent());
        }

        [Fact]
        public void J16_ShowACollaboratorsAddressOnTheMap()
        {
            Open(4, "assistantsrecents_recentAssistants", 0);
            Assert.Contains("Lancer la géolocalisation ?", BackOfficeFixture.Do("tap assistant_detail_geoloc_button"));
            BackOfficeFixture.Do("press 1");
            // The address is percent-encoded into the geo URI's query, with 0,0 as coordinates, so
            // the map app searches by the text.
            Assert.Equal("intent: android.intent.action.VIEW geo:0,0?q=5%20rue%20de%20la%20R%C3%A9publique%2CLyon", LastIntent());
        }

        [Fact]
        public void J18_OpenACustomersWebsiteAfterTheConfirm()
        {
            Open(2, "Grid_customers", 3);
            Assert.Contains("Souhaitez-vous voir le site ?", BackOfficeFixture.Do("tap coordweb"));
            BackOfficeFixture.Do("press 1");
            Assert.Contains("[android.intent.action.VIEW https://www.boulangeriemoreau.example/]", LastIntent());
        }

        [Fact]
        public void J27_ALongPressOnACustomerOrACollaboratorCallsOrMails()
        {
            _backOffice.StartPhone();
            BackOfficeFixture.SignIn();
            // Each row holds a drawer row, a list and position to long-press, the expected phone
            // and the expected mail. Menu entry 1 calls and entry 3 mails, for a customer and a
            // collaborator alike.
            foreach (var row in new[] {
                new[] { "2", "Grid_customers 3", "04 70 10 20 30", "contact@boulangeriemoreau.example" },
                new[] { "4", "assistantsrecents_recentAssistants 0", "04 72 30 40 50", "sophie.durand@cabinet.example" } })
            {
                BackOfficeFixture.Do("drawer " + row[0]);
                Assert.Contains("[1] Appeler : " + row[2], BackOfficeFixture.Do("hold " + row[1]));
                BackOfficeFixture.Do("menu 1");
                Assert.Equal("intent: android.intent.action.VIEW tel:" + row[2], LastIntent());
                Assert.Contains("[3] Email : " + row[3], BackOfficeFixture.Do("hold " + row[1]));
                BackOfficeFixture.Do("menu 3");
                Assert.Equal("intent: android.intent.action.SEND type=message/rfc822 android.intent.extra.EMAIL=[" + row[3] + "]", LastIntent());
            }
        }

        [Fact]
        public void J17_SavingACollaboratorAddsItAndLeavesTheOtherContactsAlone()
        {
            // The provider is emptied first, so the expected rows start from exactly the seeded
            // contacts.
            lock (ContentResolver.Rows) ContentResolver.Rows.Clear();
            AddPhoneContact("Paul", "Martin");
            // A null given name seeds a contact that has only a family name.
            AddPhoneContact(null, "Durand");

            Open(4, "assistantsrecents_recentAssistants", 0);
            Assert.Contains("Souhaitez-vous ajouter aux contacts du téléphone ?", BackOfficeFixture.Do("menu addContacts"));
            Assert.Contains("Sauvegardé dans les contacts du téléphone.", BackOfficeFixture.Do("press 1"));

            // The seeded names come first, then the saved collaborator's name, two numbers, mail
            // and one more row. Three raw contacts means the two seeded plus one added, so no
            // seeded contact was reused.
            Assert.Equal(new[] { "Paul Martin", " Durand", "Sophie Durand", "04 72 30 40 50", "06 12 30 41 51", "sophie.durand@cabinet.example", "Ixriren Expert" }, DataRows());
            Assert.Equal(3, ContentResolver.Rows.Count(r => Equals(r["table"], "raw_contacts")));
        }

        [Fact]
        public void J17_SavingACustomerFromItsRecordAddsItAndLeavesItsNamesakeAlone()
        {
            lock (ContentResolver.Rows) ContentResolver.Rows.Clear();
            AddPhoneContact(null, "Boulangerie Moreau");

            Open(2, "Grid_customers", 3);
            // The seeded contact shares the customer's name. Two raw contacts afterwards shows the
            // save added a new one instead of writing into the namesake.
            Assert.Contains("Souhaitez-vous ajouter SARL Boulangerie Moreau aux contacts du téléphone ?", BackOfficeFixture.Do("menu addContacts"));
            Assert.Contains("toast: Sauvegardé dans les contacts du téléphone.", BackOfficeFixture.Do("press 1"));

            Assert.Equal(new[] { " Boulangerie Moreau", "SARL Boulangerie Moreau", "04 70 10 20 30", "06 11 22 33 44", "contact@boulangeriemoreau.example", "Ixriren Expert" }, DataRows());
            Assert.Equal(2, ContentResolver.Rows.Count(r => Equals(r["table"], "raw_contacts")));
        }
    }
}
