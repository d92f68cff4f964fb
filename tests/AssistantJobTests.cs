/*
 * Runs the collaborators' jobs on the phone against the in-process back office. Each test starts
 * the phone, signs in and opens the collaborators screen from the drawer, then drives it with text
 * actions and checks the screen text each action returns. The Device collection puts these tests
 * with the other device tests, so xUnit runs them one after another rather than in parallel. Each
 * test class gets one back office, shared by its tests.
 */
using System.Collections.Generic;
using Xunit;

namespace CyveNix.Tests
{
    [Collection("Device")]
    public class AssistantJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public AssistantJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        /// <summary>Signs in as mdupont and opens "Mes collaborateurs" from the drawer.</summary>
        string OpenCollaborators()
        {
            _backOffice.StartPhone();
            BackOfficeFixture.SignIn();
            return BackOfficeFixture.Do("drawer 4");
        }

        [Fact]
        public void J25_TheListPagesThroughTheCollaboratorsAndATapOpensTheRecord()
        {
            // 25 collaborators: the first page of 20, then the load-more brings the last 5.
            var list = OpenCollaborators();
            // The asterisk marks the selected tab, here the second.
            Assert.Contains("assistants_tabs: Mes favoris | Mes collaborateurs*", list);
            Assert.Contains("[24] NonFavoris | Rousseau | Laura | Manager | R025", list);
            // Tapping the pull-to-refresh view must add no row past index 24, so no collaborator
            // is listed twice.
            Assert.DoesNotContain("[25]", BackOfficeFixture.Do("tap assistantsrecents_pulltorefresh"));

            // Back to the list from the other tab: the list's busy handler is there once, not once per visit.
            BackOfficeFixture.Do("tab 0");
            Assert.Contains("[24] NonFavoris | Rousseau", BackOfficeFixture.Do("tab 1"));
            // Assert.Single also fails on zero subscribers, so the handler must still be attached
            // after the tab switch.
            Assert.Single(((CyveNix.Droid.Views.HomeMenu)Android.Host.Handset.Top).ViewModel.AssistantViewModel.IsBusyChanged.GetInvocationList());

            // Row 1 opens its record screen, and the checks below read its labelled fields.
            var record = BackOfficeFixture.Do("item assistantsrecents_recentAssistants 1");
            Assert.Contains("== Collaborateur ==", record);
            Assert.Contains("assistant_detail_lastname_text: Leroy", record);
            Assert.Contains("assistant_detail_function_text: Chef de mission", record);
            Assert.Contains("assistant_detail_service_text: Grenoble", record);
            Assert.Contains("assistant_detail_mobile_phone_text: 06 12 31 41 52", record);
            Assert.Contains("assistant_detail_mail_text: nicolas.leroy@cabinet.example", record);
        }

        [Fact]
        public void J24_TheStarMovesACollaboratorIntoTheFavouritesTabAndBack()
        {
            OpenCollaborators();
            // The star flips row 2 to Favoris in place, and the favourites tab then shows it
            // first.
            Assert.Contains("[2] Favoris | Moreau | Isabelle", BackOfficeFixture.Do("tap ImageFavorite 2"));
            Assert.Contains("[0] Favoris | Moreau | Isabelle", BackOfficeFixture.Do("tab 0"));

            // Opening the favourite shows the fav_on menu item; choosing it unstars, so the
            // favourites list is empty on return and the row is NonFavoris again at index 2.
            Assert.Contains("menu: fav_on", BackOfficeFixture.Do("item assistants_favAssistants 0"));
            BackOfficeFixture.Do("menu fav_on");
            Assert.Contains("assistants_favAssistants (empty)", BackOfficeFixture.Do("back"));
            Assert.Contains("[2] NonFavoris | Moreau | Isabelle", BackOfficeFixture.Do("tab 1"));
        }
    }
}
