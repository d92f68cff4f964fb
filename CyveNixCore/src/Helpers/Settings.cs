using Cheesebaron.MvxPlugins.Settings.Interfaces;
using MvvmCross.Platform;

namespace CyveNix.Core.Helpers
{
    /// <summary>
    /// Application settings, read from the platform's settings store on each access. The keys are
    /// the property names.
    /// </summary>
    public static class Settings
    {
        private static ISettings AppSettings
        {
            get { return Mvx.Resolve<ISettings>(); }
        }

        /// <summary>
        /// Name of the signed-in user, stored by the login; empty before the first sign-in.
        /// </summary>
        public static string UserName
        {
            get { return AppSettings.GetValue<string>("UserName", string.Empty); }
            set { AppSettings.AddOrUpdateValue("UserName", value); }
        }

        /// <summary>
        /// Shows the news feeds on the home screen.
        /// </summary>
        public static bool EnableTwitter
        {
            get { return AppSettings.GetValue("EnableTwitter", true); }
        }

        /// <summary>
        /// Base address of the back-office JSON services.
        /// </summary>
        public static string ServiceBaseUrl
        {
            get { return AppSettings.GetValue("ServiceBaseUrl", "https://api.docservice.example/"); }
        }

        /// <summary>
        /// Base address of the login service.
        /// </summary>
        public static string LoginBaseUrl
        {
            get { return AppSettings.GetValue("LoginBaseUrl", "https://ceapi.example/"); }
        }

        /// <summary>
        /// Base address of the news feeds; the feed name is added to it.
        /// </summary>
        public static string RssBaseUrl
        {
            get { return AppSettings.GetValue("RssBaseUrl", "https://api.docservice.example/rss/"); }
        }
    }
}
