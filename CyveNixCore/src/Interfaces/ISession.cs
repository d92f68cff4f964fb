/*
 * Session handling: asynchronous login and renewal, logout, a login check, the id and user id,
 * authorization header text, and opening and closing databases.
 */
using System.Net.Http;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces
{
    public interface ISession
    {
        Task<bool> Login();
        bool isLoggedIn();
        Task<bool> Renew();
        void Logout();
        string GetId();
        string GetUserId();
        string GetAuthorizationHeader();
        void CloseDatabases();
        void OpenDatabases();
    }
}
