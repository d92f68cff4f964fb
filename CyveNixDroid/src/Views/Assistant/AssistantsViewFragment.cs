/*
 * Shows a tab strip over a view pager that switches between the favourites page and the
 * recent-assistants page, and both pages get the same AssistantsViewModel. OnCreateView inflates
 * the layout, finds the strip and the pager, and sets a 4dp gap between pages. It then calls
 * InitAdapter, which styles the strip and builds the page adapter on the child fragment manager.
 * InitAdapter also links the strip to the pager and opens the first tab only when there are
 * favourites.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using CyveNix.Core.ViewModels.Assistant;
using CyveNix.Droid.Adapters;
using CyveNix.Droid.Views;
using System.Collections.Generic;
using MvvmCross.Droid.Support.V4;
using PagerSlidingTabStrip;

namespace CyveNix.Droid.Views.Assistant
{
    [Activity(Label = "Collaborateurs", Icon = "@drawable/collaborateurs", Theme = "@style/ThemeCustomer")]
    public class AssistantsViewFragment : MvxFragment
    {
        private PagerSlidingTabStrip.PagerSlidingTabStrip _tabs;

        private ViewPager _pager;

        private MvxViewPagerFragmentAdapter _adapter;

        public AssistantsViewFragment()
        {
            // Keeps this fragment instance across configuration changes, so its fields survive
            // when the activity is recreated.
            RetainInstance = true;
        }

        public new AssistantsViewModel ViewModel
        {
            get { return (AssistantsViewModel)(base.ViewModel); }
            set { base.ViewModel = value; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.AssistantView, null);

            _tabs = view.FindViewById<PagerSlidingTabStrip.PagerSlidingTabStrip>(Resource.Id.assistants_tabs);
            _pager = view.FindViewById<ViewPager>(Resource.Id.assistants_pager);

            // Converts 4 density-independent pixels into device pixels for the gap between pages.
            var pageMargin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 4, Resources.DisplayMetrics);
            _pager.PageMargin = pageMargin;

            InitAdapter(this);

            return view;
        }

        private void InitAdapter(MvxFragment fragment)
        {
            // Detaches any earlier adapter from the pager before a new one is built for it.
            _pager.Adapter = null;

            _tabs.IndicatorColor = Android.Graphics.Color.ParseColor("#80AFDA");

            _tabs.SetBackgroundColor(Android.Graphics.Color.ParseColor("#3A4D60"));

            _tabs.TextColor = Android.Graphics.Color.ParseColor("#FFFFFF");
            _tabs.TextSize = 44;

            _tabs.TextAllCaps = false;
            var fragments = new List<MvxViewPagerFragmentAdapter.FragmentInfo>
			{
				new MvxViewPagerFragmentAdapter.FragmentInfo
				{
					FragmentType = typeof (FavoritesAssistants),
					Title = "Mes favoris",
                    ViewModel = ViewModel
                },
				new MvxViewPagerFragmentAdapter.FragmentInfo
				{
					FragmentType = typeof (RecentAssistants),
					Title = "Mes collaborateurs",
                    ViewModel = ViewModel
                }
			};

            // Uses the child fragment manager because the two pages are nested inside this
            // fragment.
            _adapter = new MvxViewPagerFragmentAdapter(fragment.Activity, fragment.ChildFragmentManager, fragments);

            _pager.Adapter = _adapter;

            _tabs.SetViewPager(_pager);
            // This call must come after SetViewPager. With zero favourites, for example, the index
            // is 1, so the strip opens on the recent list.
            _tabs.SetCurrentItem((ViewModel.FavouritesAssistants.Count > 0) ? 0 : 1, true);
            
        }

    }
}
