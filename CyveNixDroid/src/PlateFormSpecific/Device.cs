/*
 * Reports the Android device's platform, network state, phone and text abilities, app version and
 * document folder to shared code. The platform flags and the large-screen and mail flags are
 * constants. The network and telephony values are read from system services on every property
 * access, so they reflect the state at that moment.
 */
namespace CyveNix.Droid.PlateFormSpecific
{
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Net;
    using Android.Telephony;
    using MvvmCross.Platform;
    using CyveNix.Core;
    using System;

    public class Device : IDevice
    {
        #region IDevice Members

        public bool isAndroid
        {
            get { return true; }
        }

        public bool isIOs
        {
            get { return false; }
        }

        public bool isWindowsPhone
        {
            get { return false; }
        }

        public bool isConnected
        {
            get
            {
                // ActiveNetworkInfo is null when no network is active, and the null check turns
                // that into false.
                var activeConnection = ((ConnectivityManager)Mvx.Resolve<MvvmCross.Platform.Droid.IMvxAndroidGlobals>()
     .ApplicationContext.GetSystemService("connectivity")).ActiveNetworkInfo;
                return ((activeConnection != null) && activeConnection.IsConnected);
            }
        }

        public bool isConnectedOverWifi
        {
            get
            {
                var activeConnection = ((ConnectivityManager)Mvx.Resolve<MvvmCross.Platform.Droid.IMvxAndroidGlobals>()
   .ApplicationContext.GetSystemService("connectivity")).ActiveNetworkInfo;
                // True only for an active connection of type Wifi; mobile data yields false even
                // when connected.
                return ((activeConnection != null) && activeConnection.IsConnected && (activeConnection.Type == ConnectivityType.Wifi));
            }
        }

        public bool isLargeScreen
        {
            get { return true; }
        }


        #endregion
        #region IConfig Members

        public string ApplicationVersion
        {
            get
            {
                Context context = Android.App.Application.Context;
                // VersionName is the version name declared in the manifest, read here for the
                // running package.
                return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
            }
            
        }

        public bool CanSendMail { get { return true; } }

        public bool CanPhone
        {
            // IsVoiceCapable is false on devices without voice calling, so the call action can be
            // offered only where it works.
            get { return ((TelephonyManager)Mvx.Resolve<MvvmCross.Platform.Droid.IMvxAndroidGlobals>()
    .ApplicationContext.GetSystemService("phone")).IsVoiceCapable; }
        }

        public bool CanSendText { get { return ((TelephonyManager)Mvx.Resolve<MvvmCross.Platform.Droid.IMvxAndroidGlobals>()
    .ApplicationContext.GetSystemService("phone")).IsSmsCapable; } }

        public string DocumentDiretory
        {
            get { return System.Environment.GetFolderPath(Environment.SpecialFolder.Personal); }

        }

        #endregion

    }
}
