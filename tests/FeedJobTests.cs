/*
 * Drives the home feed list and the feed settings on a running phone through BackOfficeFixture, in
 * the "Device" collection. StartAndSignIn starts the phone on a data directory (null for the
 * fixture's default) and returns the screen after sign-in. J7 passes its own folder and later
 * restarts the phone on the same folder. This is how it checks that an added feed persists and a
 * deleted one is gone.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace CyveNix.Tests
{
    [Collection("Device")]
    public class FeedJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public FeedJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        string StartAndSignIn(string dataDirectory)
        {
            _backOffice.StartPhone(dataDirectory);
            return BackOfficeFixture.SignIn();
        }

        [Fact]
        public void J6_HomeListsTheFeedPostsAndATapOpensOne()
        {
            var home = StartAndSignIn(null);
            Assert.Contains("[0] Flux Twitter Ixriren | La version mobile permet maintenant de déposer des documents depuis l'appareil photo.", home);
            // A tap on a post must fire a VIEW intent for that post's link.
            Assert.Contains("intent: android.intent.action.VIEW https://news.example/ixrirengroup/2", BackOfficeFixture.Do("item MainMenu_RssItems 1"));
        }

        [Fact]
        public void J7_AFeedAddedInSettingsSurvivesARestartAndADeletedOneIsGone()
        {
            // A random folder so each run starts with no saved feeds.
            var data = Path.Combine(Path.GetTempPath(), "cyvenix-feeds-" + Path.GetRandomFileName());
            StartAndSignIn(data);
            BackOfficeFixture.Do("drawer 9");
            BackOfficeFixture.Do("item grid_params 0");
            BackOfficeFixture.Do("tap AddButton");
            BackOfficeFixture.Do("type editTextName ExpertComptable");
            BackOfficeFixture.Do("tap btn_save");
            BackOfficeFixture.Do("item grid_twitter 1");
            BackOfficeFixture.Do("type editTextDescription Actu expert");
            var feeds = BackOfficeFixture.Do("tap btn_save");
            Assert.Contains("[1] ExpertComptable | Actu expert", feeds);
            // No [2] row means the save added exactly one feed.
            Assert.DoesNotContain("[2]", feeds);

            // The restart reuses the data folder, so the added feed's post appears on home under
            // its description.
            Assert.Contains("Actu expert | Le calendrier des déclarations de revenus est publié.", _backOffice.StartPhone(data));
            BackOfficeFixture.Do("menu action_params");
            BackOfficeFixture.Do("item grid_params 0");
            BackOfficeFixture.Do("item grid_twitter 1");
            Assert.DoesNotContain("ExpertComptable", BackOfficeFixture.Do("tap Suppr"));
            BackOfficeFixture.Do("back");
            // Two backs return to home, which must no longer show the deleted feed.
            Assert.DoesNotContain("Actu expert", BackOfficeFixture.Do("back"));
        }
    }
}
