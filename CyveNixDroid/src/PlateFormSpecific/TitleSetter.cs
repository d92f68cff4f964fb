/*
 * Sets the action-bar title of the current top activity.
 */
using CyveNix.Core.Interfaces;
using MvvmCross.Platform.Droid.Platform;
using CyveNix.Droid.Controls;
using MvvmCross.Platform;


namespace CyveNix.Droid.PlateFormSpecific
{
    public class TitleSetter : ITitleSetter
    {
        #region ITitleSetter Members

        public void SetActionBarTitle(string title)
        {
            
            // Only MvxActionBarActivity screens get the title; for any other activity the call has
            // no effect.
            if (Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity is MvxActionBarActivity)
            { 
                ((MvxActionBarActivity)(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity)).SupportActionBar.Title = title;
            }


        }

        public string GetLastTitle
        {
            get;
            private set;

        }

        #endregion
    }
}
