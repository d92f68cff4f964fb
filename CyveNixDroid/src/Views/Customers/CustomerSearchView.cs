/*
 * Shows customer search results in an activity. On creation it takes the query from a search
 * intent into the view model and binds an expandable list and a progress bar to it. It then starts
 * the result fetch without waiting for it. The list and the progress bar swap visibility as IsBusy
 * changes. The action bar's home button closes the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using MvvmCross.Droid.Views;

using SQLite.Net.Interop;
using SQLite.Net;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Binding.BindingContext;
using CyveNix.Droid.Controls;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Droid.Adapters;
using Android.Support.V7.Widget;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Graphics;

namespace CyveNix.Droid.Views.Customers
{
	[Activity (Label = "Résultat", Icon = "@drawable/client_icon", Theme="@style/ThemeCustomer")]		
    public class CustomerSearchView : MvxActionBarActivity
    {
        /// <summary>
        /// Hides the base property with a typed view of it; the cast throws if the base view model
        /// is of another type.
        /// </summary>
        new public CustomerSearchViewModel ViewModel
        {
            get { return (CustomerSearchViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        protected override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);

            SetContentView (Resource.Layout.CustomersSearchViewController);


            string query = null;
            var intent = this.Intent;

            // Only a search intent sets QueryString; any other launch leaves it as it was, and
            // query stays null. Calling Equals on the constant means a null Action simply fails
            // the test.
            if (Intent.ActionSearch.Equals(intent.Action))
            {
                query = intent.GetStringExtra("query");

                ViewModel.QueryString = query;
            }

            var set = this.CreateBindingSet<CustomerSearchView, CustomerSearchViewModel>();

            CustomersDetailViewExpandable vSection = FindViewById<CustomersDetailViewExpandable> (Resource.Id.customer_lv);
            set.Bind(vSection).For (x => x.ItemsSource).To (vm => vm.CustomerSearch);
            // InvertedVisibility hides the list while IsBusy is true, and the progress bar's plain
            // Visibility conversion does the opposite, so only one of them shows at a time.
            set.Bind(vSection).For (x => x.Visibility).To (vm => vm.IsBusy).WithConversion ("InvertedVisibility");
            set.Bind (vSection).For (x => x.ItemClick).To (vm => vm.SelectedCommand);

            ProgressBar progressBar1 = FindViewById<ProgressBar>(Resource.Id.Progress1);
            set.Bind(progressBar1).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("Visibility");
            // Bindings declared on the set take effect only once Apply runs.
            set.Apply();

            // Get result
            GetResult(query);
        }

        /// <summary>
        /// Because this is async void, OnCreate returns before the fetch ends, and any exception
        /// from the fetch never reaches OnCreate.
        /// </summary>
        private async void GetResult(string query)
        {
            await ViewModel.GetResultCommand();
        }

        /// <summary>
        /// Shows the up arrow; pressing it arrives as the Home item handled in
        /// OnOptionsItemSelected.
        /// </summary>
        protected override void OnViewModelSet()
        {
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // Consumes the Home press by closing this activity and returns true, so the base class
            // does not handle it as well.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                this.Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
