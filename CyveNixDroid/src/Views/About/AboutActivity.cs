/*
 * Shows the legal-information page under the WallpaperSettings theme: the activity only inflates
 * its layout, with no bindings or logic of its own.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Droid.Views;

namespace CyveNix.Droid.Views.About
{
    [Activity(
        Label = "Informations légales",
         Theme = "@android:style/Theme.WallpaperSettings")]
    public class AboutActivity : MvxActivity
    {
        public AboutActivity()
        {

        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.page_about);
        }

    }
}
