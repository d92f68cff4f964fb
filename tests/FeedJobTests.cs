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
            Assert.Contains("intent: android.intent.action.VIEW https://news.example/ixrirengroup/2", Device.Phone.Do("item MainMenu_RssItems 1"));
        }

        [Fact]
        public void J7_AFeedAddedInSettingsSurvivesARestartAndADeletedOneIsGone()
        {
            var data = Path.Combine(Path.GetTempPath(), "cyvenix-feeds-" + Path.GetRandomFileName());
            StartAndSignIn(data);
            Device.Phone.Do("drawer 9");
            Device.Phone.Do("item grid_params 0");
            Device.Phone.Do("tap AddButton");
            Device.Phone.Do("type editTextName ExpertComptable");
            Device.Phone.Do("tap btn_save");
            Device.Phone.Do("item grid_twitter 1");
            Device.Phone.Do("type editTextDescription Actu expert");
            var feeds = Device.Phone.Do("tap btn_save");
            Assert.Contains("[1] ExpertComptable | Actu expert", feeds);
            Assert.DoesNotContain("[2]", feeds);

            Assert.Contains("Actu expert | Le calendrier des déclarations de revenus est publié.", StartAndSignIn(data));
            Device.Phone.Do("menu action_params");
            Device.Phone.Do("item grid_params 0");
            Device.Phone.Do("item grid_twitter 1");
            Assert.DoesNotContain("ExpertComptable", Device.Phone.Do("tap Suppr"));
            Device.Phone.Do("back");
            Assert.DoesNotContain("Actu expert", Device.Phone.Do("back"));
        }
    }
}
