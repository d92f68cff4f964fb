/*
 * Hosts a two-tab pager over the documents: a favourites tab and a tree tab, both fed the same
 * TreeDocumentsViewModel. InitAdapter styles the tab strip, builds the pages on the child fragment
 * manager, links strip and pager, and opens the tree tab when there are no favourite document IDs.
 */
using Android.App;
using Android.Util;
using Android.Views;
using MvvmCross.Droid.Support.V4;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Droid.Adapters;
using CyveNix.Droid.Fragments;
using PagerSlidingTabStrip;
using System.Collections.Generic;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using CyveNix.Core.Services;

namespace CyveNix.Droid.Views.Documents
{
    [Activity(
        Label = "Mes documents",
        Icon = "@drawable/document_icon",
        Theme = "@style/ThemeCustomer",
        NoHistory = false)]
    public class DocumentsViewFragments : MvxFragment
    {
        public new TreeDocumentsViewModel ViewModel
        {
            get { return (TreeDocumentsViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        private PagerSlidingTabStrip.PagerSlidingTabStrip _tabs;
        private ViewPager _pager;
        private MvxViewPagerFragmentAdapter _adapter;

        public DocumentsViewFragments()
        {
            // The fragment instance survives configuration changes; OnCreateView still runs again
            // and rebuilds the adapter.
            RetainInstance = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.page_documents_viewpager, null);
            _tabs = view.FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.tabs);
            _pager = view.FindViewById<ViewPager>(Resource.Id.pager);

            // Converts 4 dp to pixels for the gap between pages; at a density of 2.0 this gives 8
            // px.
            var margin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, Resources.DisplayMetrics);
            _pager.PageMargin = margin;

            InitAdapter(this);

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        void InitAdapter(MvxFragment fragment)
        {
            // Detaches any previous adapter before a new one is built.
            _pager.Adapter = null;

            _tabs.IndicatorColor = Color.ParseColor("#80AFDA");
            _tabs.SetBackgroundColor(Color.ParseColor("#3A4D60"));
            _tabs.TextColor = Color.ParseColor("#FFFFFF");

            _tabs.TextSize = 44; // For some reason the font size is way smaller than expected
            _tabs.TextAllCaps = false;

            var items = new List<MvxViewPagerFragmentAdapter.FragmentInfo>
            {
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof(FavoritesDocuments),
                    Title = "Mes favoris",
                    ViewModel = ViewModel
                },
                new MvxViewPagerFragmentAdapter.FragmentInfo
                {
                    FragmentType = typeof(DocumentsArbo),
                    Title = "Mon arborescence",
                    ViewModel = ViewModel
                }
            };

            // The child fragment manager is used because the pages live inside this fragment, not
            // directly in the activity.
            _adapter = new MvxViewPagerFragmentAdapter(fragment.Activity, fragment.ChildFragmentManager, items);
            _pager.Adapter = _adapter;
            // The strip reads its tab titles from the adapter, so it is linked only after the
            // pager has its adapter.
            _tabs.SetViewPager(_pager);

            // With no favourites it opens "Mon arborescence" (index 1); otherwise it opens "Mes
            // favoris" (index 0).
            if (ViewModel.FavouritesDocumentIds.Count == 0)
            {
                _tabs.SetCurrentItem(1, true);
            }
            else
            {
                _tabs.SetCurrentItem(0, true);
            }

        }
    }
}
