/*
 * Tests Validator's phone, mail, map and website checks against a faked core. Before each
 * validation they script the answers to the confirm and choice prompts, then compare the recorded
 * prompts and launches with the expected ones. The constructor calls Fake.Core(true) before each
 * test, and the shared "Mvx" collection keeps these tests from running in parallel.
 */
using System.Linq;
using System.Threading.Tasks;
using CyveNix.Core.Helpers;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>Validator's checks before a call, SMS, mail, map or website (J14-J18).</summary>
    [Collection("Mvx")]
    public class ValidatorTests
    {
        public ValidatorTests() { Fake.Core(true); }

        /// <summary>
        /// Replaces both canned prompt answers. With "Appeler,Message,Annuler", choice 1 picks
        /// Message, so the mobile test launches an SMS.
        /// </summary>
        static void Answer(bool confirm, int choice = 2)
        {
            Fake.Answers["ShowConfirm"] = Task.FromResult(confirm);
            Fake.Answers["ShowChoice"] = Task.FromResult(choice);
        }

        [Fact]
        public async Task Short_numbers_do_nothing_a_landline_is_confirmed_and_a_mobile_offers_call_or_sms()
        {
            Answer(true, 1);
            // Eight digits are too short, so this returns false and records no prompt.
            Assert.False(await Validator.ValidatePhoneNumber("01 23 45 67", "Martin", eNextAction.eNextCall));
            Assert.False(await Validator.ValidatePhoneNumber("Non renseigné", "Martin", eNextAction.eNextCall));
            Assert.True(await Validator.ValidatePhoneNumber("01.23.45.67.89", "Martin", eNextAction.eNextCall));
            Assert.True(await Validator.ValidatePhoneNumber("+33 6 12 34 56 78", "Martin", eNextAction.eNextCall));
            // The dotted landline is shown and dialled as spaced pairs, while the +33 6 mobile
            // gets the call-or-SMS choice.
            Assert.Equal(new[]
            {
                "ShowConfirm Souhaitez-vous appeler ?|01 23 45 67 89|Oui|Non", "LaunchCall 01 23 45 67 89|Martin",
                "ShowChoice Souhaitez-vous appeler ou faire un SMS ?|+33 6 12 34 56 78|Appeler,Message,Annuler", "LaunchSMS +33 6 12 34 56 78"
            }, Fake.Calls);
        }

        [Fact]
        public async Task A_mail_is_sent_only_to_a_valid_address_once_confirmed()
        {
            Answer(false);
            Assert.False(await Validator.ValidateMail("Non renseigné"));
            Assert.False(await Validator.ValidateMail("martin@cabinet"));
            Assert.False(await Validator.ValidateMail("martin@cabinet.fr"));
            Answer(true);
            Assert.True(await Validator.ValidateMail("Martin.Dupont@Cabinet-Martin.fr"));
            Assert.Equal(new[] { "LaunchMail Martin.Dupont@Cabinet-Martin.fr" }, Fake.Calls.Where(c => c.StartsWith("Launch")));
            Assert.Equal(2, Fake.Calls.Count(c => c.StartsWith("ShowConfirm Souhaitez-vous envoyer un mail ?")));
        }

        [Fact]
        public async Task A_short_address_opens_no_map_and_a_full_one_does_once_confirmed()
        {
            Answer(true);
            Assert.False(await Validator.ValidateGpsAdress("Martin", "01 23 45 67 89", "  Paris 2e   "));
            Assert.True(await Validator.ValidateGpsAdress("Martin", "01 23 45 67 89", "12 rue de la Paix 75002 Paris"));
            // The map launch carries the phone number with its spaces removed, and the trimmed
            // short address produced no prompt.
            Assert.Equal(new[] { "ShowConfirm Lancer la géolocalisation ?|Navigation|Oui|Non", "LaunchMap Martin|0123456789|12 rue de la Paix 75002 Paris" }, Fake.Calls);
        }

        [Fact]
        public async Task A_website_gets_its_scheme_and_opens_once_confirmed()
        {
            Answer(true);
            Assert.True(await Validator.ValidateUrl("www.cabinet-martin.fr"));
            Assert.False(await Validator.ValidateUrl("Non renseigné"));
            Answer(false);
            Assert.False(await Validator.ValidateUrl("https://cabinet-martin.fr/contact"));
            Assert.Equal(new[] { "LaunchWebSite http://www.cabinet-martin.fr" }, Fake.Calls.Where(c => c.StartsWith("Launch")));
            Assert.False(Validator.IsValidUrl(""));
            Assert.True(Validator.IsValidUrl("cabinet-martin.fr/contact"));
        }
    }
}
