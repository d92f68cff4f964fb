using System;
using System.IO;
using System.Linq;
using CyveNix.Core;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Models.Twitter;
using CyveNix.Core.Services.Customers;
using CyveNix.Core.Services.Tasks;
using CyveNix.Core.Services.Twitter;
using MvvmCross.Platform;
using SQLite.Net.Interop;
using Xunit;
using NoteTask = CyveNix.Core.Models.Tasks.Task;

namespace CyveNix.Tests
{
    /// <summary>The Mvx container is shared, so the tests that fill it run alone.</summary>
    [CollectionDefinition("Mvx", DisableParallelization = true)]
    public class MvxCollection { }

    /// <summary>The three local stores of Core.App against real SQLite files in a temp folder.</summary>
    [Collection("Mvx")]
    public class DataServicesTests
    {
        static ISQLitePlatform NewStore()
        {
            var folder = Path.Combine(Path.GetTempPath(), "cyvenix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Mvx.RegisterSingleton<IDevice>(new FolderDevice { DocumentDiretory = folder });
            return new Platform();
        }

        [Fact]
        public async System.Threading.Tasks.Task Favourite_customers_are_keyed_by_customer_code()
        {
            using (var favourites = new FavoriteDataCustomerService(NewStore()))
            {
                favourites.Insert(new CustomerId { CustomerCode = "C1", Name = "Martin" });
                favourites.Insert(new CustomerId { CustomerCode = "C2", Name = "Durand" });
                favourites.Insert(new CustomerId { CustomerCode = "C1", Name = "Martin SA" });

                Assert.Equal(new[] { "Durand", "Martin SA" }, (await favourites.GetCustomersId()).Select(c => c.Name));
                favourites.Delete(new CustomerId { CustomerCode = "C1" });
                Assert.Null(favourites.GetFavourites("C1"));
                Assert.Equal("Durand", favourites.GetFavourites("C2").Name);
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task Notes_get_their_id_from_the_store_and_are_updated_and_deleted_by_it()
        {
            using (var notes = new DataTaskService(NewStore()))
            {
                var first = new NoteTask { Notes = "Appeler", Audio = new byte[] { 1, 2 } };
                var second = new NoteTask { Notes = "Relancer", Audio = new byte[0] };
                notes.Insert(first);
                notes.Insert(second);
                Assert.True(first.ID > 0 && second.ID > first.ID);

                first.Done = true;
                notes.Update(first);
                var read = notes.GetTask(first.ID);
                Assert.True(read.Done && read.HaveAudio && read.Notes == "Appeler");
                Assert.False(notes.GetTask(second.ID).HaveAudio);

                notes.Delete(first);
                Assert.Null(notes.GetTask(first.ID));
                Assert.Equal(new[] { second.ID }, (await notes.GetTasks()).Select(t => t.ID));
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task Feeds_give_their_names_and_captions_until_deleted()
        {
            using (var feeds = new DataTwitterService(NewStore()))
            {
                Assert.True(feeds.Empty());
                feeds.Insert(new[] { new Feed { Name = "IxrirenGroup", Description = "Flux Twitter Ixriren" } });
                var added = new Feed { Name = "Fiscal", Description = "Actu fiscale" };
                feeds.Insert(added);

                Assert.Equal(new[] { "IxrirenGroup", "Fiscal" }, await feeds.GetFeedsName());
                Assert.Equal("Actu fiscale", feeds.GetFeedCaption("Fiscal"));
                Assert.Equal("Inconnu", feeds.GetFeedCaption("Inconnu"));

                feeds.Delete(added);
                Assert.Equal(new[] { "IxrirenGroup" }, await feeds.GetFeedsName());
                feeds.DeleteAll();
                Assert.True(feeds.Empty());
            }
        }

        class Platform : ISQLitePlatform { }

        class FolderDevice : IDevice
        {
            public bool isAndroid => true;
            public bool isIOs => false;
            public bool isWindowsPhone => false;
            public bool isConnected => true;
            public bool isConnectedOverWifi => true;
            public bool isLargeScreen => false;
            public string ApplicationVersion => "1.0";
            public bool CanSendText => false;
            public bool CanSendMail => false;
            public bool CanPhone => false;
            public string DocumentDiretory { get; set; }
        }
    }
}
