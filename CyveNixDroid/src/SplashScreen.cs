/*
 * Declares the launcher activity, which shows the SplashScreen layout in portrait while MvvmCross
 * starts, and a LoginView activity showing a background-image layout with the soft keyboard
 * hidden.
 */
using Android.App;
using Android.OS;
using Android.Content;
using MvvmCross.Droid.Views;
using Android.Preferences;
using CyveNix.Core;
using MvvmCross.Platform;
using Android.Views;
using Android.Views.InputMethods;
using Android.Content.PM;

namespace CyveNix.Droid
{
    /// <summary>
    /// NoHistory keeps the splash out of the back stack, so pressing back later does not return to
    /// it.
    /// </summary>
    [Activity(Label = "Ixriren Expert"
                           , MainLauncher = true
                           , Theme = "@style/Theme.Splash"
                           , NoHistory = true
                           ,ScreenOrientation = ScreenOrientation.Portrait
    )]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen()
            : base(Resource.Layout.SplashScreen)
        {
        }
    }

   [Activity(Theme = "@android:style/Theme.NoTitleBar")]
   public class LoginView : MvxActivity
    {
       protected override void OnCreate(Bundle bundle)
       {
           base.OnCreate(bundle);
           SetContentView(Resource.Layout.BackgroundImage);
           // StateAlwaysHidden keeps the keyboard hidden whenever this window gains focus.
           Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
       }
    }
}
