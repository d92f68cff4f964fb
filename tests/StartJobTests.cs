/*
 * Checks that a fresh start shows the login screen, with its sign-in and about buttons and the
 * app's version text, using the shared device fixture.
 */
using System.Collections.Generic;
using Xunit;

namespace CyveNix.Tests
{
    [Collection("Device")]
    public class StartJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public StartJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        [Fact]
        public void TheAppStartsOnTheLoginScreenWithItsVersion()
        {
            var screen = _backOffice.StartPhone();

            Assert.Contains("LoginButton: Se connecter", screen);
            Assert.Contains("AboutButton: À propos", screen);
            Assert.Contains("Version: 1.0", screen);
        }
    }
}
