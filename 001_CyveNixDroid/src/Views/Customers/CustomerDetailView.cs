using Android.App;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Customers
{
    /// <summary>
    /// Screen of CustomerDetailViewModel; its layout binds the view model's fields.
    /// </summary>
    [Activity(Label = "Client", Icon = "@drawable/client_icon", Theme = "@style/ThemeCustomer")]
    public class CustomerDetailView : MvxActionBarActivity
    {
        public new CustomerDetailViewModel ViewModel
        {
            get { return (CustomerDetailViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.customer_page);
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
