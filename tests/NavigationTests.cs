/*
 * Checks, without a device, that navigating between core view models hands the right values to the
 * screen opened. A recording dispatcher captures every show request, and the MvvmCross loader then
 * builds the target view model from the newest request, calling its Init with the sent values. The
 * offline caches are filled first, so screens that load data find it without the network. Titles
 * and sound playback are checked against the text entries collected in Fake.Calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Core.ViewModels.Tasks;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using MvvmCross.Plugins.Json;
using Xunit;
using NoteTask = CyveNix.Core.Models.Tasks.Task;

namespace CyveNix.Tests
{
    /// <summary>
    /// The values a screen sends when it opens another reach that one's Init, through the loader,
    /// offline over the caches the online calls fill.
    /// </summary>
    [Collection("Mvx")]
    public class NavigationTests
    {
        /// <summary>
        /// Collects show requests instead of showing views. The constructor registers it as the
        /// app's view dispatcher.
        /// </summary>
        readonly Dispatcher _dispatcher = new Dispatcher();

        public NavigationTests()
        {
            // xUnit builds a new instance for each test, so this setup runs before every test. The
            // registrations after Fake.Core install the recording dispatcher and the JSON
            // converter the loader uses to read complex parameters back into Init arguments.
            Fake.Core(false);
            Fake.Register<IAudio>();
            Fake.Register<IViewModelCloser>();
            Mvx.RegisterSingleton<IMvxViewDispatcher>(_dispatcher);
            Mvx.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
        }

        /// <summary>
        /// Runs the navigation, then has the loader construct the view model named by the newest
        /// captured request and call its Init with that request's values. The asserts that follow
        /// therefore check what Init received. The cast throws if the request was for another type.
        /// </summary>
        T Opened<T>(Action navigate)
        {
            navigate();
            return (T)new MvxViewModelLoader().LoadViewModel(_dispatcher.Requests.Last(), null);
        }

        [Fact]
        public async Task Each_screen_opened_receives_the_values_sent_to_it()
        {
            var customers = Mvx.Resolve<IDataCustomerService>();
            await customers.SetOfflineCustomer(new Customer { CustomerCode = "C1", DossierCode = "01001", Name = "Martin SA" });
            await customers.SetOfflineCustomerContact(new Contact { ContactId = "K1", Number = 2, Identification = new ContactIdentification { Name = "Durand" }, ContactCommunication = new ContactCommunication() }, "K1");
            // The note's audio bytes are what the play command later hands to the sound player.
            var note = new NoteTask { Notes = "Écouter", Audio = new byte[] { 1, 2, 3 } };
            Mvx.Resolve<IDataTaskService>().Insert(note);
            var service = Mvx.Resolve<ICyveNixService>();
            var search = new CustomerSearchViewModel(service);

            var detail = Opened<CustomerDetailViewModel>(() => new CustomersViewModel(service).CustomerSelectedCommand.Execute(new CustomerId { CustomerCode = "C1", DossierCode = "01001" }));
            Assert.Equal("01001", detail.CustomerTaskViewModel.DossierCode);
            // The title is not asserted right away but awaited in Fake.Calls, because it may be
            // set after the loader returns.
            await Fake.Until(() => Fake.Calls.Contains("SetActionBarTitle Client n° 01001"));

            // A contact-type search item opens the contact screen, which finds the cached contact
            // by code K1 and number 2.
            var contact = Opened<ContactViewModel>(() => search.SelectedCommand.Execute(new ItemSearch { Type = ElementType.ContactYearBook, Code = "K1", NumContact = 2 }));
            await Fake.Until(() => contact.Contact?.Identification.Name == "Durand");
            // A yearbook-type item sends a first name and a name, which the collaborator screen
            // joins into its title.
            Opened<ContributorViewModel>(() => search.SelectedCommand.Execute(new ItemSearch { Type = ElementType.YearBook, Code = "G1", FirstName = "Paul", Name = "Durand" }));
            Assert.Contains("SetActionBarTitle Intervenant : Paul Durand", Fake.Calls);

            var notes = new TaskMainViewModel("01001", "Martin SA");
            // The second argument of GoShowDocument arrives as the document screen's forShow flag.
            var document = Opened<DocumentDetailViewModel>(() => notes.GoShowDocument(new DocumentId { Guid = Guid.NewGuid().ToString(), FileName = "releve.pdf" }, true));
            Assert.Equal("releve.pdf", document.DocumentId.FileName);
            Assert.True(document.forShow);

            var added = Opened<TaskDetailViewModel>(() => notes.AddCommand.Execute());
            // A note added from a dossier's notepad takes that notepad's dossier number and name.
            Assert.Equal(new[] { "01001", "Martin SA" }, new[] { added.Task.FileNumber, added.Task.FileName });
            Opened<TaskDetailViewModel>(() => notes.TaskSelectedCommandForPlay.Execute(note));
            // A byte array's ToString gives its type name. This entry therefore only shows that
            // the stored audio reached the player, not its contents.
            Assert.Contains("StartPlaySound System.Byte[]", Fake.Calls);
        }

        /// <summary>
        /// Records each request and reports it as shown. Main-thread actions run at once on the
        /// calling thread, so work posted from view models completes before the loader reads the
        /// requests.
        /// </summary>
        class Dispatcher : IMvxViewDispatcher
        {
            public readonly List<MvxViewModelRequest> Requests = new List<MvxViewModelRequest>();
            public bool ShowViewModel(MvxViewModelRequest request) { Requests.Add(request); return true; }
            public bool RequestMainThreadAction(Action action, bool maskExceptions = true) { action(); return true; }
        }
    }
}
