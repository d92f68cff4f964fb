using System.Threading.Tasks;
using CyveNix.Core.Interfaces;

namespace CyveNix.Droid.Views.Login
{
    /// <summary>
    /// The session of the signed-in user. Until the sign-in form is written, nobody is ever signed
    /// in: Login and Renew fail and the session holds no id or token.
    /// </summary>
    public class OAuthSessionActivity : ISession
    {
        public Task<bool> Login()
        {
            return Task.FromResult(false);
        }

        public bool isLoggedIn()
        {
            return false;
        }

        public Task<bool> Renew()
        {
            return Task.FromResult(false);
        }

        public void Logout()
        {
        }

        public string GetId()
        {
            return null;
        }

        public string GetUserId()
        {
            return null;
        }

        public string GetAuthorizationHeader()
        {
            return null;
        }

        public void CloseDatabases()
        {
        }

        public void OpenDatabases()
        {
        }
    }
}
