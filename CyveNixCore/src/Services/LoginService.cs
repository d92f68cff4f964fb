/*
 * Logs in by sending the credentials and folder as escaped query parameters in a GET request with
 * caching turned off and a 30-second timeout, then turns the JSON reply into an
 * IxrirenExpertLogin. Token renewal goes to the ISession resolved from the MvvmCross container.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross.Platform;

using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.IxrirenExpertLogin;

using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Platform.Platform;

namespace CyveNix.Core.Services
{
   public class LoginService : ServiceBase , ILoginService
   {
      /// <summary>
      /// The placeholders are filled in this order: login, password, folder.
      /// </summary>
      private readonly string GetLoginUrl =
         Helpers.Settings.LoginBaseUrl + "LoginModuleService/LoginModuleService.svc/json/GetIxrirenId?login={0}&password={1}&foldernameAndDatabaseId={2}";

      public LoginService()
      {
         MvxTrace.Trace("LoginService creation ...");
      }

      public async Task<IxrirenExpertLogin> GetLogin(string login, string password, string folder)
      {
         var httpClient = CreateClient();

         // The cache-control header must exist before NoCache and NoStore can be set on it.
         if (httpClient.DefaultRequestHeaders.CacheControl == null) { httpClient.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue(); }
         httpClient.DefaultRequestHeaders.CacheControl.NoCache = true;
         httpClient.DefaultRequestHeaders.IfModifiedSince = DateTime.Now;
         httpClient.DefaultRequestHeaders.CacheControl.NoStore = true;
         httpClient.Timeout = new TimeSpan(0,0,30);

         // A null argument is sent as an empty value. Escaping keeps characters such as & inside a
         // value, so a password "a&b" is sent as "a%26b".
         var getLoginUrl = string.Format(GetLoginUrl,
            Uri.EscapeDataString(login ?? string.Empty),
            Uri.EscapeDataString(password ?? string.Empty),
            Uri.EscapeDataString(folder ?? string.Empty));
         // Non-success status codes and timeouts surface as exceptions to the caller.
         var httpResult = await httpClient.GetStringAsync(getLoginUrl);

         return await this.DeserializeObjectAsync<IxrirenExpertLogin>(httpResult);
      }

      /// <summary>
      /// The session signs in again with the credentials kept in its account and keeps the new id
      /// and token; false when it has ended.
      /// </summary>
      public async Task<bool> RenewAccessToken()
      {
         var session = Mvx.Resolve<ISession>();
         // isLoggedIn is only checked when Renew returned true.
         return await session.Renew() && session.isLoggedIn();
      }
   }
}
