/*
 * Shows the recent customers of a CustomersViewModel in a grid that loads more rows near its end
 * and refreshes on pull-down. Loading is signalled by a progress bar and by an animated menu icon.
 * OnCreateView attaches BusyChangedEvent to IsBusyChanged and calls Init, and OnDestroyView
 * removes the handler. The handler drives the refresher, and also the menu icon once
 * OnCreateOptionsMenu has set _animation. Scrolling executes LoadMoreCommand while the view model
 * is idle and not finished. A long-press menu lists the customer's phones and email, and choosing
 * an entry opens the dialer or a mail app from the entry's title.
 */
using System;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Plugins.PictureChooser;
using MvvmCross.Plugins.PictureChooser.Droid;
using MvvmCross.Core.ViewModels;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Droid.Activities;
using Android.Content;
using Android.Net;
using Android.App;
using Android.Provider;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Runtime;
using MvvmCross.Platform;

namespace CyveNix.Droid.Fragments
{
    [Register("cyvenix.droid.fragments.RecentCustomers")]
    public class RecentCustomers : MvxFragment, AbsListView.IOnScrollListener
    {
        private MvxSwipeRefreshLayout _refresher;
		private AnimationDrawable _animation;
		/// <summary>
		/// Serializes the checks in OnScroll so that two scroll callbacks cannot both decide to
		/// load.
		/// </summary>
		private readonly object _lock = new object();

        /// <summary>
        /// Android recreates fragments through a public parameterless constructor.
        /// </summary>
        public RecentCustomers()
        {
        }
		/// <summary>
		/// Kept so BusyChangedEvent and OnWindowFocusChanged can reach the loading icon after
		/// OnCreateOptionsMenu has run.
		/// </summary>
		public IMenu _menu { get; set; }
		public IMenuItem waiting { get; set; }

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
			// Any failure while looking up the row or building the menu is shown as a toast
			// instead of propagating.
			try{
            var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
			// Position indexes RecentsCustomers, the collection the grid is bound to.
			var customer = ((CustomersViewModel)ViewModel).RecentsCustomers[info.Position].Customer;
            menu.SetHeaderTitle(customer.Name);
            menu.SetHeaderIcon(Resource.Drawable.logo);
            // j serves as both item id and order, and counts the contact entries. At 0 only the
            // placeholder is added.
            var j = 0;
            if (!string.IsNullOrWhiteSpace(customer.Phone))
            {
                menu.Add(0, j,j ,"Appeler : " + customer.Phone);
                j++;
            }
            if (!string.IsNullOrWhiteSpace(customer.CellPhone))
            {
                menu.Add(0, j,j ,"Appeler : " + customer.CellPhone);
                j++;
            }
            if (!string.IsNullOrWhiteSpace(customer.Email))
            {
                menu.Add(0, j, j ,"Email : " + customer.Email);
                j++;
            }
            if (j == 0)
            {
                menu.Add(0, j,j ,"Pas d'informations");
            }
			}catch(Exception e){
				Mvx.Resolve<IMessageDialog>().SendToast(e.Message);
			}
        }
        public override bool OnContextItemSelected(IMenuItem item)
        {
            var data = item.TitleFormatted.ToString();
            var value = data.Substring(data.IndexOf(':') + 1).Trim();
            // The placeholder starts with 'P', so no case matches and nothing starts.
            switch (data[0])
            {
                case 'A':
                    // ActionView on a tel: URI opens the dialer with the number rather than
                    // calling.
                    var uri = Android.Net.Uri.Parse("tel:" + value);
                    var callIntent = new Intent(Intent.ActionView, uri);
                    StartActivity(callIntent);
                    break;
                case 'E':
                    // ActionSend with type message/rfc822 and the address in ExtraEmail offers
                    // mail apps with the recipient prefilled.
                    var intent = new Intent(Intent.ActionSend);
                    intent.PutExtra(Intent.ExtraEmail, new[] { value });
                    intent.SetType("message/rfc822");
                    StartActivity(intent);
                    break;
            }
            return (true);
        }

        /// <summary>
        /// Marks the rows anew each time the fragment comes back, so a customer starred or
        /// unstarred on its record shows it.
        /// </summary>
        public override void OnResume()
        {
            ((CustomersViewModel)ViewModel).RefreshFavorite.Execute();
            base.OnResume();
        }
        public override void OnStart()
        {
            base.OnStart();
        }


        public override void OnPause()
        {
            base.OnPause();
        }
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

			_menu = menu;
			// The loading item must exist in the menu the activity inflated. The icon has to be an
			// AnimationDrawable for this cast to work. It shows and runs only while the view model
			// is still loading (or not there yet).
			waiting = _menu.FindItem(Resource.Id.img_loading);
			waiting.SetIcon (Resource.Drawable.loading);
			var loading = VM == null || VM.IsBusy;
			waiting.SetVisible(loading);
			_animation = (AnimationDrawable)waiting.Icon;
			if (loading)
				_animation.Start ();

        }

        /// <summary>
        /// The view model outlives this view: the busy handler added in OnCreateView goes with it.
        /// </summary>
        public override void OnDestroyView()
        {
            if (VM != null)
                VM.IsBusyChanged -= BusyChangedEvent;
            base.OnDestroyView();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // Without this, OnCreateOptionsMenu is not called for this fragment and the loading
            // icon is never found.
            HasOptionsMenu = true;
            var view = this.BindingInflate(Resource.Layout.view_customers_recents, null);
			_refresher = view.FindViewById<MvxSwipeRefreshLayout>(Resource.Id.pullToRefresh);
			_refresher.SetColorScheme (Resource.Color.cyvenix_color, Resource.Color.cyvenix_color, Resource.Color.other_color, Resource.Color.other_color);
			_refresher.RefreshDrawableState ();

			// With no view model the refresher just spins. Otherwise the handler is attached
			// before Init so busy changes raised during Init reach it, and the refresher starts at
			// the current IsBusy.
			if (VM == null)
				_refresher.Refreshing = true;
			else 
			{
				VM.IsBusyChanged += BusyChangedEvent;
				VM.Init();
				_refresher.Refreshing = VM.IsBusy;
				// A pull-down gesture executes RefreshCommand.
				_refresher.RefreshCommand = VM.RefreshCommand;
			}

            var grid = view.FindViewById<LimitedMvxGridView_RecentsCustomers>(Resource.Id.Grid_customers);
            grid.SetOnScrollListener(this);
            RegisterForContextMenu(grid);

            var set = this.CreateBindingSet<RecentCustomers, CustomersViewModel>();

            var progressView = view.FindViewById<ProgressBar>(Resource.Id.ProgressBar_custumers);

            // The "Visibility" converter turns the bool IsBusy into the progress bar's visibility.
            set.Bind(progressView).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("Visibility");
            set.Bind(grid).To(vm => vm.RecentsCustomers);
            set.Bind(grid).For(x => x.ItemClick).To(vm => vm.CustomerSelected);
            set.Apply();

            return view;
        }

		/// <summary>
		/// _animation stays null until OnCreateOptionsMenu has run, so before that only the
		/// refresher follows the busy state. The icon is set again and re-read so that _animation
		/// is the drawable actually shown.
		/// </summary>
		private void BusyChangedEvent(bool obj)
		{
			if (obj == true) {
				if (_animation != null) 
				{
					waiting.SetIcon (Resource.Drawable.loading);
					waiting.SetVisible(true);
					_animation = (AnimationDrawable)waiting.Icon;
					_animation.Start ();
				}
				_refresher.Refreshing = true;
			} else {
				if (_animation != null) {
					_animation.Stop ();
					waiting.SetVisible(false);
				}
				_refresher.Refreshing = false;
			}
		}

        /// <summary>
        /// This is null when ViewModel is missing or is not a CustomersViewModel.
        /// </summary>
        private CustomersViewModel VM
        {
            get { return this.ViewModel as CustomersViewModel; }
        }

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
			lock (_lock) {
				
				// Nothing loads until at least one page of LOAD_COUNT_SIZE rows is present, or
				// after the view model reports LoadEnded.
				if (ViewModel == null || totalItemCount < Constants.LOAD_COUNT_SIZE || VM.LoadEnded) {
					return;
				}

				// More rows are requested once the last visible row is within 4 of the end. For
				// example, with first 10, 8 visible and 22 in total, 18 >= 18 fires
				// LoadMoreCommand. It is skipped while a load keeps IsBusy true.
				if (firstVisibleItem + visibleItemCount >= totalItemCount - 4 && !((CustomersViewModel)ViewModel).IsBusy)
					VM.LoadMoreCommand.Execute ();
			}
        } 

        /// <summary>
        /// Present only because the scroll listener interface requires it.
        /// </summary>
        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {
        }

		/// <summary>
		/// This needs _menu set by OnCreateOptionsMenu. It shows and starts the icon whatever
		/// IsBusy is, and the next BusyChangedEvent(false) stops it.
		/// </summary>
		public void OnWindowFocusChanged (bool hasFocus)
		{
			waiting = _menu.FindItem(Resource.Id.img_loading);
			waiting.SetIcon (Resource.Drawable.loading);
			waiting.SetVisible(true);
			_animation = (AnimationDrawable)waiting.Icon;
			_animation.Start ();
		}
    }
}
