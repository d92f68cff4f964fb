/*
 * Shows a contributor: the layout, set once the view model is attached, binds its fields, and the
 * action bar's up arrow closes the screen.
 */
using Android.App;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Contacts
{
    /// <summary>
    /// Screen of ContributorViewModel; its layout binds the view model's fields.
    /// </summary>
    [Activity(Label = "Intervenant externe", Icon = "@drawable/client_icon", Theme = "@style/ThemeCustomer")]
    public class ContributorView : MvxActionBarActivity
    {
        public new ContributorViewModel ViewModel
        {
            // Throws if a view model of another type was attached.
            get { return (ContributorViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.contributor_detail);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Finish returns to whichever screen is below in the back stack, not to a fixed
                // parent.
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
