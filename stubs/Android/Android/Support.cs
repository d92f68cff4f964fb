// Stand-in for the Android support libraries (v4, v7 appcompat) as the app calls them: the action
// bar title is the title the device prints; fragments are placed by their manager into a
// container view and follow their activity's life; the drawer prints its list only while open;
// the view pager shows the fragment of its current page; the search view carries the appcompat
// child ids.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Util;
using Android.Views;
using AView = Android.Views.View;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        FragmentManager _childFragmentManager;
        internal bool Started;

        public FragmentActivity Activity { get; internal set; }
        public Context Context { get { return Activity; } }
        public AView View { get; internal set; }
        internal AView ContainerView;
        public bool HasOptionsMenu { get; set; }
        public bool RetainInstance { get; set; }
        public Android.Content.Res.Resources Resources { get { return Activity.Resources; } }
        public void StartActivity(Intent intent) { Activity.StartActivity(intent); }

        public FragmentManager ChildFragmentManager
        {
            get { return _childFragmentManager ?? (_childFragmentManager = new FragmentManager(Activity, () => View)); }
        }

        public void SetHasOptionsMenu(bool hasMenu) { HasOptionsMenu = hasMenu; }
        public void RegisterForContextMenu(AView view) { view.ContextMenuOwner = this; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual AView OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual void OnCreateContextMenu(IContextMenu menu, AView v, IContextMenuContextMenuInfo menuInfo) { }
        public virtual bool OnContextItemSelected(IMenuItem item) { return false; }

        /// <summary>The fragment class registered under that Java name ([Register]).</summary>
        public static Fragment Instantiate(Context context, string fname)
        {
            var type = Handset.AppAssembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<Android.Runtime.RegisterAttribute>()?.Name == fname)
                ?? throw new InvalidOperationException("no fragment class " + fname);
            return (Fragment)Activator.CreateInstance(type);
        }

        /// <summary>
        /// OnCreate and OnCreateView always get a null saved state here; on Android a fragment that
        /// is recreated receives its saved Bundle.
        /// </summary>
        internal void Create(FragmentActivity activity, ViewGroup container)
        {
            Activity = activity;
            OnCreate(null);
            View = OnCreateView(LayoutInflater.From(activity), container, null);
            ContainerView = container;
            if (View != null) container.AddView(View);
            if (activity.IsResumed) Resume();
        }

        internal void Resume()
        {
            if (Started) return;
            Started = true;
            OnStart();
            OnResume();
            _childFragmentManager?.ResumeAll();
        }

        internal void Pause()
        {
            if (!Started) return;
            _childFragmentManager?.PauseAll();
            Started = false;
            OnPause();
            OnStop();
        }

        internal void Destroy()
        {
            Pause();
            _childFragmentManager?.RemoveAll();
            OnDestroyView();
            (ContainerView as ViewGroup)?.RemoveView(View);
            OnDestroy();
        }

        internal IEnumerable<Fragment> WithChildren()
        {
            yield return this;
            if (_childFragmentManager != null)
                foreach (var child in _childFragmentManager.Fragments.SelectMany(f => f.WithChildren())) yield return child;
        }
    }

    /// <summary>Keeps the fragments placed in containers of its activity (or of a fragment's view).</summary>
    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        readonly Func<AView> _root;
        internal readonly List<Fragment> Fragments = new List<Fragment>();

        internal FragmentManager(FragmentActivity activity, Func<AView> root)
        {
            _activity = activity;
            _root = root;
        }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        /// <summary>Removes what the container shows and puts the fragment's view there.</summary>
        internal void Replace(int containerViewId, Fragment fragment)
        {
            var container = _root().FindViewById<ViewGroup>(containerViewId)
                ?? throw new InvalidOperationException("no container " + Layouts.NameOf("Id", containerViewId));
            foreach (var old in Fragments.Where(f => f.ContainerView == container).ToList())
            {
                Fragments.Remove(old);
                old.Destroy();
            }
            Fragments.Add(fragment);
            fragment.Create(_activity, container);
        }

        internal void Remove(Fragment fragment)
        {
            if (Fragments.Remove(fragment)) fragment.Destroy();
        }

        internal void ResumeAll() { foreach (var fragment in Fragments.ToList()) fragment.Resume(); }
        internal void PauseAll() { foreach (var fragment in Fragments.ToList()) fragment.Pause(); }
        internal void RemoveAll() { foreach (var fragment in Fragments.ToList()) Remove(fragment); }
    }

    /// <summary>Committed operations run on the UI thread after the current work, as on Android.</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<Action> _operations = new List<Action>();
        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            _operations.Add(() => _manager.Replace(containerViewId, fragment));
            return this;
        }

        /// <summary>
        /// Returns 0 here; on Android Commit returns the id of the back-stack entry, or a negative
        /// number when the transaction was not added to the back stack.
        /// </summary>
        public int Commit()
        {
            UiLoop.Post(() => { foreach (var operation in _operations) operation(); });
            return 0;
        }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager
        {
            get { return _fragmentManager ?? (_fragmentManager = new FragmentManager(this, () => ContentView)); }
        }

        internal override IEnumerable<Fragment> AllFragments
        {
            get { return _fragmentManager == null ? Enumerable.Empty<Fragment>() : _fragmentManager.Fragments.SelectMany(f => f.WithChildren()).ToList(); }
        }

        internal override void DispatchResume() { _fragmentManager?.ResumeAll(); }
        internal override void DispatchPause() { _fragmentManager?.PauseAll(); }
        internal override void DispatchDestroy() { _fragmentManager?.RemoveAll(); }
    }

    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager _manager;
        protected FragmentPagerAdapter(FragmentManager fm) { _manager = fm; }
        public abstract Fragment GetItem(int position);
        internal override FragmentManager Manager { get { return _manager; } }
    }

    /// <summary>The v4 drawer toggle: the drawer's listener that the app's subclass builds on.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, Android.Support.V4.Widget.DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// The arguments are ignored, and SyncState and OnConfigurationChanged do nothing here. On
        /// Android the toggle draws the drawer indicator in the action bar and keeps it in step
        /// with the drawer, and its OnOptionsItemSelected opens or closes the drawer for the home
        /// item, which this one does not.
        /// </summary>
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes) { }
        public virtual void OnDrawerOpened(AView drawerView) { }
        public virtual void OnDrawerClosed(AView drawerView) { }
        public virtual void OnDrawerSlide(AView drawerView, float slideOffset) { }
        public virtual void OnDrawerStateChanged(int newState) { }
        public void SyncState() { }
        public void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        /// <summary>The toggle owns the home button only, which the device has not.</summary>
        public bool OnOptionsItemSelected(IMenuItem item) { return item.ItemId == Android.Resource.Id.Home; }
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.App.Activity _activity;
        internal ActionBar(Android.App.Activity activity) { _activity = activity; }
        public string Title { get { return _activity.Title; } set { _activity.Title = value; } }
        /// <summary>
        /// These display setters do nothing here; on Android they change which parts the action bar
        /// shows.
        /// </summary>
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetDisplayShowCustomEnabled(bool enabled) { }
        public void SetDisplayHomeAsUpEnabled(bool enabled) { }
        public void SetDisplayShowHomeEnabled(bool enabled) { }
        public void SetDisplayUseLogoEnabled(bool enabled) { }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar _actionBar;
        /// <summary>
        /// Never null here; on Android SupportActionBar is null when the activity's theme has no
        /// action bar.
        /// </summary>
        public ActionBar SupportActionBar { get { return _actionBar ?? (_actionBar = new ActionBar(this)); } }
        public void SupportInvalidateOptionsMenu() { InvalidateOptionsMenu(); }
    }
}

namespace Android.Support.V7.Widget
{
    /// <summary>The action bar search box; it carries the appcompat parts the app colours.</summary>
    public class SearchView : Android.Widget.LinearLayout
    {
        public SearchView(Context context) : base(context)
        {
            foreach (var part in new[] { "abc_search_edit_frame", "abc_search_go_btn", "abc_search_voice_btn" })
                AddView(new AView(context) { Id = Layouts.ValueOf("Id", part) });
        }

        public Android.App.SearchableInfo SearchableInfo { get; private set; }
        public void SetSearchableInfo(Android.App.SearchableInfo searchable) { SearchableInfo = searchable; }

        /// <summary>
        /// Handled is never read here; on Android a submit left unhandled goes on to the search
        /// view's default action.
        /// </summary>
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(string query) { Query = query; }
            public string Query { get; }
            public bool Handled { get; set; }
        }

        /// <summary>The user submits a query typed in the box.</summary>
        internal void Submit(string query) { QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(query)); }
    }
}

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) { return null; }
        internal virtual Android.Support.V4.App.FragmentManager Manager { get { return null; } }
    }

    /// <summary>Shows the fragment of the current page in itself; the tab strip switches pages.</summary>
    public class ViewPager : Android.Views.ViewGroup
    {
        PagerAdapter _adapter;
        int _currentItem;
        Android.Support.V4.App.Fragment _shown;
        Android.Support.V4.App.FragmentManager _shownManager;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int PageMargin { get; set; }
        public int OffscreenPageLimit { get; set; }
        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                _adapter = value;
                _currentItem = 0;
                ShowPage();
            }
        }

        public int CurrentItem
        {
            get { return _currentItem; }
            set { SetCurrentItem(value, false); }
        }

        /// <summary>
        /// An out-of-range item is ignored here, while Android's ViewPager clamps it to the first
        /// or last page; smoothScroll is ignored too.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || item < 0 || item >= _adapter.Count || item == _currentItem && _shown != null) return;
            _currentItem = item;
            ShowPage();
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        /// <summary>
        /// Only the current page's fragment exists here, and leaving a page destroys its fragment.
        /// On Android the pager keeps neighbouring pages up to OffscreenPageLimit, and
        /// FragmentPagerAdapter detaches fragments rather than destroying them.
        /// </summary>
        void ShowPage()
        {
            _shownManager?.Remove(_shown);
            _shown = null;
            RemoveAllViews();
            if (!(_adapter is Android.Support.V4.App.FragmentPagerAdapter pages) || pages.Count == 0) return;
            _shown = pages.GetItem(_currentItem);
            _shownManager = pages.Manager;
            _shownManager.Fragments.Add(_shown);
            _shown.Create((Android.Support.V4.App.FragmentActivity)Context, this);
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>The first child is the content; the drawer (the other child) prints only while open.</summary>
    public class DrawerLayout : Android.Views.ViewGroup
    {
        IDrawerListener _listener;
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public interface IDrawerListener
        {
            void OnDrawerOpened(AView drawerView);
            void OnDrawerClosed(AView drawerView);
            void OnDrawerSlide(AView drawerView, float slideOffset);
            void OnDrawerStateChanged(int newState);
        }

        internal AView OpenDrawerView { get; private set; }
        internal AView Drawer { get { return GetChildAt(1); } }

        public void SetDrawerShadow(int shadowDrawable, int gravity) { }
        public void SetDrawerListener(IDrawerListener listener) { _listener = listener; }
        public bool IsDrawerOpen(AView drawerView) { return OpenDrawerView == drawerView; }

        /// <summary>
        /// The drawer opens at once and only OnDrawerOpened is reported; on Android it slides open
        /// and reports OnDrawerSlide and OnDrawerStateChanged as well.
        /// </summary>
        public void OpenDrawer(AView drawerView)
        {
            if (OpenDrawerView == drawerView) return;
            OpenDrawerView = drawerView;
            _listener?.OnDrawerOpened(drawerView);
        }

        public void CloseDrawer(AView drawerView)
        {
            if (OpenDrawerView != drawerView) return;
            OpenDrawerView = null;
            _listener?.OnDrawerClosed(drawerView);
        }

        internal override void PrintChildren(System.Text.StringBuilder screen, int depth)
        {
            for (var i = 0; i < ChildCount; i++)
                if (i == 0 || GetChildAt(i) == OpenDrawerView) GetChildAt(i).Print(screen, depth);
        }
    }

    public class SwipeRefreshLayout : Android.Views.ViewGroup
    {
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Refreshing { get; set; }
        public void SetColorScheme(int color1, int color2, int color3, int color4) { }
    }
}
