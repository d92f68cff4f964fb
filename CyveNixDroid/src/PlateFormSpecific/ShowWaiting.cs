/*
 * Shows a LoadingActivity over the current screen and closes it later; Show must run before Hide,
 * because Hide uses the activity stored by Show.
 */
using CyveNix.Core.Interfaces;
using MvvmCross.Platform.Droid.Platform;
using CyveNix.Droid.Controls;
using MvvmCross.Platform;
using Android.Content;

using CyveNix.Droid.Views;

namespace CyveNix.Droid.PlateFormSpecific
{
    public class ShowWaiting : IShowWaitingView
    {
        /// <summary>
        /// Request code shared by StartActivityForResult and FinishActivity, which is how Hide
        /// finds the activity that Show started.
        /// </summary>
        const int LoadingRequestCode = 1;
        Android.App.Activity _caller;

        #region IShowWaitingView Members

        public void Show()
        {
           
            Intent intent = new Intent(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity, typeof(LoadingActivity));
            _caller = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            _caller.StartActivityForResult(intent, LoadingRequestCode);
        }

        public void Hide()
        {
            // Finishes the LoadingActivity that Show started, also when it is not on top yet.
            _caller.FinishActivity(LoadingRequestCode);
        }

        #endregion
    }
}
