/*
 * Checks screen rules in core view models directly, over a fake core set up before each test. Data
 * comes either from seeded offline caches or from a faked service that answers from Fake.Answers
 * by method name. Loading runs in the background, so each test polls with Fake.Until until the
 * relevant busy flag clears or data appears, and asserts only after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Services.Responses;
using CyveNix.Core.ViewModels;
using CyveNix.Core.ViewModels.Assistant;
using CyveNix.Core.ViewModels.Customers;
using MvvmCross.Platform;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>
    /// Rules of the customer record (J10), its links (J11-J13), the collaborators' list (J25) and
    /// the home feeds (J6) that the back office's data does not reach, through the core over the
    /// offline caches or a fake service.
    /// </summary>
    [Collection("Mvx")]
    public class ScreenRulesTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so Fake.Core runs again before every test.
        /// </summary>
        public ScreenRulesTests() { Fake.Core(false); }

        [Fact]
        public async Task A_record_without_mail_or_site_shows_them_as_not_given()
        {
            await Mvx.Resolve<IDataCustomerService>().SetOfflineCustomer(new Customer
            {
                CustomerCode = "C1", DossierCode = "01001", Name = "Martin SA", Communication = new Communication { Phone = "04 70 10 20 30" },
                LegalAdress = new LegalAdress(), ProfessionalAdress = new ProfessionalAdress(), SocialAndTaxInfos = new SocialAndTaxInfos()
            });
            // Init takes the customer and dossier codes of the cached record, which loads without
            // any service call being set up.
            var detail = new CustomerDetailViewModel();
            detail.Init("C1", "01001");
            await Fake.Until(() => detail.Customer != null);
            // The cached record gave only a phone, so both the missing mail and the missing site
            // must come back as the not-given text.
            Assert.Equal(new[] { "Non renseigné", "Non renseigné" }, new[] { detail.Customer.Communication.Email, detail.Customer.Communication.WebSite });
        }

        [Fact]
        public async Task Refreshing_the_links_shows_each_section_once()
        {
            var contacts = Mvx.Resolve<IDataCustomerService>();
            await contacts.SetOfflineCustomerContacts(new List<Contact> { new Contact { ContactId = "K1", Number = 1, Identification = new ContactIdentification { Name = "Durand" }, ContactCommunication = new ContactCommunication() } }, "C1");
            await contacts.SetOfflineCustomerContributors(new List<Contributor> { new Contributor { Name = "Crédit Régional", Communication = new Communication() } }, "C1");
            var links = new CustomerLinksViewModel(Mvx.Resolve<ICyveNixService>(), "C1");
            // Waits for the first load to end before refreshing, so the sections checked after the
            // refresh cannot be left over from a load still running.
            await Fake.Until(() => !links.IsThisBusy(BaseViewModel.TaskType.TaskTypeCustomer));

            links.RefreshCommand.Execute();
            await Fake.Until(() => !links.IsThisBusy(BaseViewModel.TaskType.TaskTypeCustomer));
            Assert.Equal(new[] { "Contacts", "Intervenants externes" }, links.CustomerLinks.Select(s => s.Id));
            // One cached contact plus one external contributor gives a total of 2.
            Assert.Equal(2, links.TotalCount);
        }

        [Fact]
        public async Task An_empty_entry_in_the_collaborators_reply_gives_no_row()
        {
            Fake.Register<ICyveNixService>();
            // The faked reply holds one collaborator and a null entry, and only the named one may
            // become a row.
            Fake.Answers["GetAllAssistants"] = Task.FromResult(new AssistantsRootObject { Assisants = new List<Assistant> { new Assistant { Resource = "R001", Name = "Durand" }, null } });
            var collaborators = new AssistantsViewModel(Mvx.Resolve<ICyveNixService>());
            collaborators.Init();
            await Fake.Until(() => !collaborators.IsThisBusy(BaseViewModel.TaskType.TaskTypeAssistant));

            Assert.Equal(new[] { "Durand" }, collaborators.RecentsAssistants.Select(r => r.Assistant?.Name));
            // The favourite refresh runs over the list without the null entry; nothing further is
            // asserted about its result.
            collaborators.RefreshFavorite.Execute();
        }

        [Fact]
        public async Task A_feed_refresh_after_the_feeds_could_not_be_read_is_not_blocked()
        {
            Fake.Register<IDataTwitterService>();
            // Reading the feed names fails, yet the refresh must still clear its busy flag and
            // report the error.
            Fake.Answers["GetFeedsName"] = Task.FromException<string[]>(new InvalidOperationException("database is locked"));
            var home = new MainMenuViewModel();
            // The empty continuation absorbs any fault of the refresh task, so the test goes on to
            // check the busy flag and the error report.
            await home.DoRssSearch().ContinueWith(t => { });

            Assert.False(home.IsThisBusy(BaseViewModel.TaskType.TaskTypeRss));
            Assert.Contains(Fake.Calls, c => c.StartsWith("SendError"));
        }
    }
}
