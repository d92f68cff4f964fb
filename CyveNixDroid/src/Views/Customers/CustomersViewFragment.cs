/*
 * Shows the customer screen as a fragment with two swipeable pages, favourites and the full
 * customer list, under a styled sliding tab strip. OnCreateView inflates the layout, finds the
 * strip and the pager, and sets a 4 dp page margin. It then calls InitAdapter, which styles the
 * strip and builds a fragment adapter whose two pages share this fragment's ViewModel. InitAdapter
 * also links the strip to the pager and opens the favourites tab unless no favourite ids exist.
 * The instance is retained, so the view and the adapter are rebuilt each time the view is
 * recreated.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Util;
using Android.Widget;
using Android.Graphics;
using Android.Support.V4.View;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Core.ViewModels;
using Android.Content;
using CyveNix.Core.ViewModels.Customers;
using MvvmCross.Droid.Views;
using SQLite.Net.Interop;
using SQLite.Net;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Converters;
using CyveNix.Droid.Controls;
using CyveNix.Droid.Adapters;
using CyveNix.Droid;
using CyveNix.Droid.Fragments;
using PagerSlidingTabStrip;
using Android.Support.V4.App;

namespace CyveNix.Droid.Views.Customers
{
    [Android.App.Activity(Label = "Mes clients", Icon = "@drawable/client_icon", Theme = "@style/ThemeCustomer")]
    public class CustomersViewFragment : MvxFragment
    {
        /// <summary>
        /// Assigned in OnCreateView before InitAdapter runs, which relies on both being non-null.
        /// </summary>
        PagerSlidingTabStrip.PagerSlidingTabStrip _tabs;
        ViewPager _pager;
        MvxViewPagerFragmentAdapter _adapter;

        // Not very clean, but supposedly the standard way
        new public CustomersViewModel ViewModel
        {
            get { return (CustomersViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        public IMenu Menu { get; set; }

		public CustomersViewFragment ()
		{
            // The retained instance survives activity recreation, but OnCreateView still runs
            // again, replacing the views and the adapter.
            RetainInstance = true;
		}

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView (inflater, container, savedInstanceState);

            // Inflating with a null root leaves the view unattached; the framework attaches the
            // returned view to the container.
            var view = inflater.Inflate(Resource.Layout.CustomersViewController, null);

            _tabs = view.FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.CustomersViewTabs);
            _pager = view.FindViewById<ViewPager>(Resource.Id.CustomersViewPager);

            // Converts 4 dp to pixels for the current screen; at density 2.0 this gives 8 px, and
            // the cast drops any fraction.
            int pageMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, Resources.DisplayMetrics);
            _pager.PageMargin = pageMargin;

            InitAdapter (this);

            return view;
        }

        /// <summary>
        /// Page fragments are created through the given fragment's ChildFragmentManager, so they
        /// are nested inside it rather than in the activity.
        /// </summary>
        private void InitAdapter(MvxFragment fragment)
        {
            // We don't wan to keep the old settings
            _pager.Adapter = null;

            // Sets the color of the tab indicator line
            _tabs.IndicatorColor = Color.ParseColor("#80AFDA");

            // Sets the background color of the tab strip
            _tabs.SetBackgroundColor (Color.ParseColor("#3A4D60"));

            // Sets the color of the font
            _tabs.TextColor = Color.ParseColor("#FFFFFF");

            // Sets the size of the font
            _tabs.TextSize = 44;

            // Allows you to change the setting is the tabs in uppercase mode, or not
            _tabs.TextAllCaps = false;

            // List order fixes the page indexes: 0 is favourites and 1 is the customer list. Both
            // entries pass the same ViewModel instance, so the pages share its state.
            var fragments = new List<MvxViewPagerFragmentAdapter.FragmentInfo>
            {
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof(Fragments.FavoritesCustomers),
                    Title = "Mes favoris",
                    ViewModel = ViewModel
                },
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof(Fragments.RecentCustomers),
                    Title = "Liste des clients",
                    ViewModel = ViewModel
                },
            };

            _adapter = new MvxViewPagerFragmentAdapter(fragment.Activity, fragment.ChildFragmentManager, fragments);
            _pager.Adapter = _adapter;

            // The strip builds its tabs from the pager's adapter, so this must follow the adapter
            // assignment.
            _tabs.SetViewPager(_pager);
            // With no favourite ids it opens page 1, the customer list; with one or more it opens
            // page 0. A null FavouritesCustomerIds would throw here.
            _tabs.SetCurrentItem(ViewModel.FavouritesCustomerIds.Count == 0 ? 1 : 0, true);
        }
    }
}
