/*
 * Logs in with a login, password and folder, and renews the access token.
 */
using CyveNix.Core.Models.IxrirenExpertLogin;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces
{
    public interface ILoginService
    {
        Task<IxrirenExpertLogin> GetLogin(string login, string password, string folder);
        Task<bool> RenewAccessToken();
    }
}
