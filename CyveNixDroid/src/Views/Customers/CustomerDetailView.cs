/*
 * Shows one customer: once the view model is attached, the layout is set and a pager gets three
 * fragment tabs, each bound to a child view model of the customer. The menu's star reflects
 * IsFavorite through a property-change handler that re-prepares the menu, and the menu items run
 * the view model's commands.
 */
using System.Collections.Generic;
using Android.App;
using Android.Support.V4.View;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Droid.Adapters;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Views.Customers
{
    /// <summary>
    /// Screen of CustomerDetailViewModel; its layout binds the view model's fields, and its tabs
    /// show the customer's links, documents and notes, each on its child view model.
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

            var pager = FindViewById<ViewPager>(Resource.Id.pager);
            // The list order is the tab order: position 0 is Liens, 1 Documents, 2 Notes; the
            // child view models are read once, here, so later replacements of those properties do
            // not reach the tabs.
            pager.Adapter = new MvxViewPagerFragmentAdapter(this, SupportFragmentManager, new List<MvxViewPagerFragmentAdapter.FragmentInfo>
            {
                new MvxViewPagerFragmentAdapter.FragmentInfo { FragmentType = typeof(Fragments.CustomerLinks), Title = "Liens", ViewModel = ViewModel.CustomerLinksViewModel },
                new MvxViewPagerFragmentAdapter.FragmentInfo { FragmentType = typeof(Fragments.DocumentsArbo), Title = "Documents", ViewModel = ViewModel.CustomerDocumentsViewModel },
                new MvxViewPagerFragmentAdapter.FragmentInfo { FragmentType = typeof(About.TaskMainViewFragment), Title = "Notes", ViewModel = ViewModel.CustomerTaskViewModel },
            });
            // The strip builds its tabs from the pager's adapter titles, so it comes after the adapter.
            FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.tabs).SetViewPager(pager);
            // The star of the menu follows the favourite state, also once the customer has loaded.
            ViewModel.PropertyChanged += (sender, e) =>
            {
                // Compared by name, so renaming the property in the view model silently stops the
                // star from updating.
                if (e.PropertyName == "IsFavorite")
                    SupportInvalidateOptionsMenu();
            };
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.action_fav, menu);
            // Returning true shows the inflated menu.
            return true;
        }

        public override bool OnPrepareOptionsMenu(Android.Views.IMenu menu)
        {
            // Exactly one star shows: with IsFavorite true, fav_on is visible and fav_off hidden,
            // and the reverse when false.
            menu.FindItem(Resource.Id.fav_off).SetVisible(!ViewModel.IsFavorite);
            menu.FindItem(Resource.Id.fav_on).SetVisible(ViewModel.IsFavorite);
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }
            // Both stars run the same toggle; the menu redraws only when IsFavorite is then
            // raised, through the handler in OnViewModelSet.
            if (item.ItemId == Resource.Id.fav_off || item.ItemId == Resource.Id.fav_on)
            {
                ViewModel.ToggleFavoriteCommand.Execute(null);
                return true;
            }
            if (item.ItemId == Resource.Id.addContacts)
            {
                ViewModel.AddContactToPhoneCommand.Execute(null);
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
