/*
 * Shows the TwitterViewModel list of feeds with the param_twitter layout, asks the view model to
 * search its feeds again each time the activity restarts, and finishes on the action bar's up
 * arrow.
 */
using Android.App;
using CyveNix.Core.ViewModels.Parameters.Twitter;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Param
{
    /// <summary>
    /// Screen of TwitterViewModel; its layout binds the view model's fields.
    /// </summary>
    [Activity(Label = "Fils d'actualité", Icon = "@drawable/accueil", Theme = "@style/ThemeCustomer")]
    public class TwitterView : MvxActionBarActivity
    {
        public new TwitterViewModel ViewModel
        {
            get { return (TwitterViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.param_twitter);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        /// <summary>
        /// OnRestart runs when this stopped activity comes back to the front, not when it is first
        /// created, so the first list does not come from here.
        /// </summary>
        protected override void OnRestart()
        {
            base.OnRestart();
            // Back from the feed editor: the feeds are read again.
            ViewModel.DoSearch();
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
