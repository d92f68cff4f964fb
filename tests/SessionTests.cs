using System.Collections.Generic;
using CyveNix.Core.Interfaces;
using MvvmCross.Platform;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>The session's renewal before each back-office call, on the device.</summary>
    [Collection("Device")]
    public class SessionTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public SessionTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        void StartAndSignIn()
        {
            _backOffice.StartPhone();
            BackOfficeFixture.SignIn("jmartin", "Revision7");
        }

        [Fact]
        public void AnEndedSessionMakesTheNextCallToastAndAskToSignOut()
        {
            StartAndSignIn();
            Mvx.Resolve<ISession>().Logout();

            var screen = Device.Phone.Do("drawer 2");

            Assert.Contains("toast: Votre session a expiré, reconnectez-vous.", screen);
            Assert.Contains("Souhaitez-vous vous déconnecter ?", screen);
        }

        [Fact]
        public void OfflineTheSessionIsKeptWithoutTheBackOffice()
        {
            StartAndSignIn();
            Device.Phone.Do("network off");

            Assert.True(Mvx.Resolve<ISession>().Renew().Result);
            Assert.True(Mvx.Resolve<ISession>().isLoggedIn());
        }
    }
}
