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
      private readonly string GetLoginUrl =
         Helpers.Settings.LoginBaseUrl + "LoginModuleService/LoginModuleService.svc/json/GetIxrirenId?login={0}&password={1}&foldernameAndDatabaseId={2}";

      public LoginService()
      {
         MvxTrace.Trace("LoginService creation ...");
      }

      // The last sign-in's credentials, which RenewAccessToken sends again, kept in the settings
      // store so that they outlive the process.
      private static ISettings AppSettings { get { return Mvx.Resolve<ISettings>(); } }

      public async Task<IxrirenExpertLogin> GetLogin(string login, string password, string folder)
      {
         AppSettings.AddOrUpdateValue("Login", login);
         AppSettings.AddOrUpdateValue("Password", password);
         AppSettings.AddOrUpdateValue("Folder", folder);
         var httpClient = CreateClient();

         if (httpClient.DefaultRequestHeaders.CacheControl == null) { httpClient.DefaultRequestHeaders.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue(); }
         httpClient.DefaultRequestHeaders.CacheControl.NoCache = true;
         httpClient.DefaultRequestHeaders.IfModifiedSince = DateTime.Now;
         httpClient.DefaultRequestHeaders.CacheControl.NoStore = true;
         httpClient.Timeout = new TimeSpan(0,0,30);

         var getLoginUrl = string.Format(GetLoginUrl,
            Uri.EscapeDataString(login ?? string.Empty),
            Uri.EscapeDataString(password ?? string.Empty),
            Uri.EscapeDataString(folder ?? string.Empty));
         var httpResult = await httpClient.GetStringAsync(getLoginUrl);

         var result = await this.DeserializeObjectAsync<IxrirenExpertLogin>(httpResult);
         return result;
      }

      /// <summary>
      /// Signs in again with the last credentials; false with none, or when the back office refuses
      /// them or cannot be reached.
      /// </summary>
      public async Task<bool> RenewAccessToken()
      {
         var login = AppSettings.GetValue<string>("Login", null);
         if (login == null) return false;
         try
         {
            var result = await GetLogin(login, AppSettings.GetValue<string>("Password", null), AppSettings.GetValue<string>("Folder", null));
            return result != null && !string.IsNullOrEmpty(result.AccessToken);
         }
         catch (Exception)
         {
            return false;
         }
      }
   }
}
