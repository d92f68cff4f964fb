/*
 * Checks two rules of the local stores against real SQLite files, one new temp folder per service.
 * Each test builds its service on NewStore, which must run first because it registers the device
 * whose document directory the store uses. The favourites test inserts a duplicate code and reads
 * the list back. The feed test asks for a caption that was never stored. Each service is disposed
 * by its using block when the test ends.
 */
using System;
using System.IO;
using System.Linq;
using CyveNix.Core;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Services.Customers;
using CyveNix.Core.Services.Twitter;
using MvvmCross.Platform;
using SQLite.Net.Interop;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>The Mvx container is shared, so the tests that fill it run alone.</summary>
    [CollectionDefinition("Mvx", DisableParallelization = true)]
    public class MvxCollection { }

    /// <summary>Rules of Core.App's local stores that no job reaches, against real SQLite files in a temp folder.</summary>
    [Collection("Mvx")]
    public class DataServicesTests
    {
        /// <summary>
        /// Gives each call its own folder, named from a GUID in "N" form (32 hex digits, no
        /// dashes), so tests never share database files, then makes the shared Mvx container answer
        /// IDevice with a device pointing at that folder.
        /// </summary>
        static ISQLitePlatform NewStore()
        {
            var folder = Path.Combine(Path.GetTempPath(), "cyvenix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Mvx.RegisterSingleton<IDevice>(new FolderDevice { DocumentDiretory = folder });
            return new Platform();
        }

        [Fact]
        public async System.Threading.Tasks.Task A_favourite_customer_is_kept_once_by_its_code()
        {
            using (var favourites = new FavoriteDataCustomerService(NewStore()))
            {
                favourites.Insert(new CustomerId { CustomerCode = "C1", Name = "Martin" });
                favourites.Insert(new CustomerId { CustomerCode = "C2", Name = "Durand" });
                // A second insert with code C1 must replace the first entry, not add a third.
                favourites.Insert(new CustomerId { CustomerCode = "C1", Name = "Martin SA" });

                // Sequences are compared in order: exactly two names, Durand then Martin SA, the
                // C1 entry carrying its later name.
                Assert.Equal(new[] { "Durand", "Martin SA" }, (await favourites.GetCustomersId()).Select(c => c.Name));
            }
        }

        [Fact]
        public void An_unknown_feed_is_captioned_by_its_name()
        {
            using (var feeds = new DataTwitterService(NewStore()))
            {
                // No caption was stored for this feed, so the caption asked for must equal the
                // feed name itself.
                Assert.Equal("Inconnu", feeds.GetFeedCaption("Inconnu"));
            }
        }

        class Platform : ISQLitePlatform { }

        /// <summary>
        /// Only DocumentDiretory varies between stores; every other member is fixed to a connected
        /// Android phone on Wi-Fi with a small screen.
        /// </summary>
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
