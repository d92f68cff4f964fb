using CyveNix.Core.Interfaces;
using MvvmCross.Platform.Droid.Platform;
using CyveNix.Droid.Controls;
using MvvmCross.Platform;
using Android.Content;

using CyveNix.Droid.Views;

namespace CyveNix.Droid.PlateFormSpecific
{
    /// <summary>
    /// Android implementation of IShowWaitingView. The waiting screen is LoadingActivity, started
    /// on top of the current activity.
    /// </summary>
    public class ShowWaiting : IShowWaitingView
    {
        #region IShowWaitingView Members

        public void Show()
        {
           
            Intent intent = new Intent(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity, typeof(LoadingActivity));
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
        }

        public void Hide()
        {
            // Finishes whichever activity is on top. Hide must follow Show while LoadingActivity
            // is still on top, or a different screen is closed.
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.Finish();
        }

        #endregion
    }
}
