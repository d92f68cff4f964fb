/*
 * Opens the customer search screen with a query, passing it as the "query" extra of an explicit
 * ActionSearch intent.
 */
using CyveNix.Core.Interfaces;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform;
using Android.Content;
using CyveNix.Droid.Views;
using CyveNix.Droid.Views.Customers;

namespace CyveNix.Droid.PlateFormSpecific
{
    public class SearchInView: ISearchInView
    {
        #region ISearchInView Members

        public void LaunchPersonSearch(string query)
        {
          
            // The top activity is cast to HomeMenu, so this throws InvalidCastException when
            // another activity is on top.
            Intent intent = new Intent((HomeMenu)Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity, typeof(CustomerSearchView));
            intent.SetAction(Intent.ActionSearch);
            intent.PutExtra("query", query);
            Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
           
        }

        #endregion
    }
}
