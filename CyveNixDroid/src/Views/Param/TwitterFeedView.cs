/*
 * Shows the TwitterFeedViewModel screen with the param_twitter_detail layout; the action bar's up
 * arrow, turned on when the view model is set, finishes the activity, and every other menu item
 * goes to the base class.
 */
using Android.App;
using CyveNix.Core.ViewModels.Parameters.Twitter;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Param
{
    /// <summary>
    /// Screen of TwitterFeedViewModel; its layout binds the view model's fields.
    /// </summary>
    [Activity(Label = "Fil d'actualité", Icon = "@drawable/accueil", Theme = "@style/ThemeCustomer")]
    public class TwitterFeedView : MvxActionBarActivity
    {
        public new TwitterFeedViewModel ViewModel
        {
            get { return (TwitterFeedViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.param_twitter_detail);
            // Without this call the up arrow is not shown, so the Home branch below is never
            // reached.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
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
