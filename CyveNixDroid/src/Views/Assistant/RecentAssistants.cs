/*
 * Shows the view model's recent assistants in a grid, with pull-to-refresh, a toolbar loading
 * animation and paging on scroll. Long-pressing an item opens the same call/email context menu as
 * the favourites page. OnCreateView subscribes BusyChangedEvent to IsBusyChanged, wires the
 * refresh command, calls Init and binds the grid, and OnDestroyView removes that subscription. The
 * toolbar item and its animation are only captured once OnCreateOptionsMenu runs, so
 * BusyChangedEvent always updates the swipe indicator but changes the toolbar icon only after that
 * point. AssistantAdapter renders each item with a fixed layout, using a view model taken from the
 * hosting activity.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Platform;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.ViewModels.Assistant;
using CyveNix.Droid.Converters;
using Android.Database;

namespace CyveNix.Droid.Views.Assistant
{
    [global::Android.Runtime.Register("cyvenix.droid.views.assistant.RecentAssistants")]
    public class RecentAssistants : MvxFragment, AbsListView.IOnScrollListener
    {
        private MvxSwipeRefreshLayout _refresher;
        private int _selected;

        private AssistantAdapter _adapter;
        public AssistantAdapter Adapter { 
            get { return _adapter; }
            set { _adapter = value; }
        }

        public IMenu _menu { get; set; }
        public IMenuItem waiting { get; set; }

        /// <summary>
        /// Guards the load-more check in OnScroll so the busy test and the command execution happen
        /// together.
        /// </summary>
        private readonly object _lock = new object();

        public RecentAssistants()
        {

        }

        /// <summary>
        /// Stays null until OnCreateOptionsMenu runs, and BusyChangedEvent checks it before
        /// touching the toolbar item.
        /// </summary>
        AnimationDrawable _animation;
        /// <summary>
        /// Shows and starts the toolbar loading animation as soon as the menu exists if the view
        /// model is still loading (or not there yet); BusyChangedEvent only drives the icon once
        /// _animation is set here.
        /// </summary>
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            _menu = menu;
            // Keeps the loading item so that BusyChangedEvent can show, hide and animate it later.
            waiting = _menu.FindItem(Resource.Id.loading);
            waiting.SetIcon(Resource.Drawable.loading_animation);
            var loading = VM == null || VM.IsBusy;
            waiting.SetVisible(loading);
            // Reads the icon back as the AnimationDrawable created from the drawable that was just
            // set.
            _animation = (AnimationDrawable)waiting.Icon; 
            if (loading)
                _animation.Start();
        }

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);

            try
            {
                var info = (Android.Widget.AdapterView.AdapterContextMenuInfo)menuInfo;
                // Builds the same menu as the favourites page, but the position indexes
                // RecentsAssistants. Any exception is shown as a toast.
                var assistant = ((AssistantsViewModel)ViewModel).RecentsAssistants[info.Position].Assistant;

                menu.SetHeaderTitle(assistant.Name);
                menu.SetHeaderIcon(Resource.Drawable.call);

                // Ids count up from 0. If the count is still 0 after the checks, the assistant has
                // no phone or email, so a single placeholder entry is added.
                var i = 0;

                if (!string.IsNullOrWhiteSpace(assistant.Phone))
                {
                    menu.Add(0, i, i, "Appeler : " + assistant.Phone);
                    i++;
                }
                if (!string.IsNullOrWhiteSpace(assistant.Phone2))
                {
                    menu.Add(0, i, i, "Appeler : " + assistant.Phone2);
                    i++;
                }
                if (!string.IsNullOrWhiteSpace(assistant.Email))
                {
                    menu.Add(0, i, i, "Email : " + assistant.Email);
                    i++;
                }

                if (i == 0)
                {
                    menu.Add(0, i, i, "Pas d'informations");
                }
            }
            catch (System.Exception ex)
            {
                Mvx.Resolve<IMessageDialog>().SendToast(ex.Message);
            }
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            var itemTitleFormatted = item.TitleFormatted.ToString();
            // Takes the text after the first colon, trimmed, so "Email : x" gives "x" even though
            // the variable is named phone.
            var phone = itemTitleFormatted.Substring(itemTitleFormatted.IndexOf(':') + 1).Trim();


            // 'A' entries open the dialer with a tel: URI, and 'E' entries send a mail intent with
            // the address as recipient. The placeholder matches neither case.
            switch (itemTitleFormatted[0])
            {
                case 'A':
                    var uri = Android.Net.Uri.Parse("tel:" + phone);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                    break;
                case 'E':
                    var emailIntent = new Intent(Android.Content.Intent.ActionSend);
                    emailIntent.PutExtra(Android.Content.Intent.ExtraEmail,
                                         new[] { phone });
                    emailIntent.SetType("message/rfc822");
                    StartActivity(emailIntent);
                    break;
            }

            return true;
        }

        public override void OnResume()
        {
            base.OnResume();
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
            var view = this.BindingInflate(Resource.Layout.RecentAssistantsView, null);

            // Without this, OnCreateOptionsMenu would not be called for this fragment.
            HasOptionsMenu = true;

            _refresher = view.FindViewById<MvxSwipeRefreshLayout>(Resource.Id.assistantsrecents_pulltorefresh);
            _refresher.SetColorScheme(Android.Resource.Color.HoloPurple, Android.Resource.Color.HoloPurple, Android.Resource.Color.HoloGreenDark,
                Android.Resource.Color.HoloGreenLight);

            // When there is no view model, nothing is subscribed or started and the indicator just
            // keeps spinning.
            if (VM == null)
                _refresher.Refreshing = true;
            else
            {
                this.VM.IsBusyChanged += BusyChangedEvent;

                // Shows the swipe indicator only while the list is still empty, for example on the
                // first load.
                _refresher.Refreshing = VM.RecentsAssistants.Count == 0;

                _refresher.RefreshCommand = VM.RefreshCommand;

                // Init runs after the subscription, so any busy change it causes reaches
                // BusyChangedEvent.
                VM.Init();

            }


            var groupView = view.FindViewById<MvxGridView>(Resource.Id.assistantsrecents_recentAssistants);
            groupView.SetOnScrollListener(this);

            this.RegisterForContextMenu(groupView);

            var set = this.CreateBindingSet<RecentAssistants, AssistantsViewModel>();
            // The progress bar is shown while IsBusy is true, and the grid, through the inverted
            // converter, is shown while it is false.
            set.Bind(view.FindViewById<ProgressBar>(Resource.Id.assistantsrecents_loader)).For(x=>x.Visibility).To(vm=>vm.IsBusy).WithConversion("Visibility");
            set.Bind(groupView).To(vm => vm.RecentsAssistants);
            set.Bind(groupView).For(x => x.ItemClick).To(vm => vm.SelectedEventCommand);
            set.Bind(groupView).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("InvertedVisibility");
            
            set.Apply();

            return view;
        }

        /// <summary>
        /// Follows the view model's busy flag: true starts the toolbar animation and the swipe
        /// indicator, and false stops and hides them.
        /// </summary>
        void BusyChangedEvent(bool obj)
        {
            if (obj)
            {
                if (_animation != null)
                {
                    // Sets the icon again and reads it back, so _animation refers to the drawable
                    // now on the item before it starts.
                    waiting.SetIcon(Resource.Drawable.loading_animation);
                    waiting.SetVisible(true);
                    _animation = (AnimationDrawable)waiting.Icon;
                    _animation.Start();
                }
                _refresher.Refreshing = true;
            }
            else
            {
                if (_animation != null)
                {
                    _animation.Stop();
                    waiting.SetVisible(false);
                }
                _refresher.Refreshing = false;
            }
        }

        /// <summary>
        /// Returns null whenever the bound view model is not an AssistantsViewModel.
        /// </summary>
        private AssistantsViewModel VM { get { return ViewModel as AssistantsViewModel; } }
        #region AbsListView.IOnScrollListener

        public void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            lock (_lock)
            {
                // No paging happens without a view model, while fewer than LOAD_COUNT_SIZE items
                // are loaded, or once the view model reports LoadEnded.
                if (ViewModel == null || totalItemCount < CyveNix.Core.Constants.LOAD_COUNT_SIZE || VM.LoadEnded)
                    return;

                // Example: with 20 items, a first visible index of 12 and 5 visible, 17 < 16 is
                // false, so the list counts as near its end and more items load unless the view
                // model is busy.
                var isFarFromEnd = firstVisibleItem + visibleItemCount < totalItemCount - 4 ; // 4 : footer
                if (!isFarFromEnd && !VM.IsBusy)
                {
                    VM.LoadMoreCommand.Execute();
                }
            }
        }

        /// <summary>
        /// This callback does nothing; paging is decided only in OnScroll.
        /// </summary>
        public void OnScrollStateChanged(AbsListView view, ScrollState scrollState)
        {

        }

        #endregion    


    }

    /// <summary>
    /// Uses the assistant_listitem layout for every item and calls GetFavorite with each item's
    /// assistant Resource before binding.
    /// </summary>
    public class AssistantAdapter : MvxAdapter
    {
        private readonly Android.Content.Context _context;
        /// <summary>
        /// Static, so every AssistantAdapter shares it and it holds the value from whichever
        /// adapter was constructed last.
        /// </summary>
        private static AssistantsViewModel _viewModel;
        public AssistantAdapter(Android.Content.Context context, IMvxAndroidBindingContext bindingContext) : base(context, bindingContext) 
        {
            _context = context;
            // The context must be a HomeMenu, and its view model's AssistantViewModel is the one
            // used.
            _viewModel = ((HomeMenu)_context).ViewModel.AssistantViewModel;
        }

        protected override Android.Views.View GetBindableView(Android.Views.View convertView, object source, int templateId)
        {
            var model = (AssistantEvents)source;
            _viewModel.GetFavorite(model.Assistant.Resource);

            // Replaces any template id passed in, so all rows use the same layout.
            templateId = Resource.Layout.assistant_listitem;

            return base.GetBindableView(convertView, source, templateId);
        }
    }
}
