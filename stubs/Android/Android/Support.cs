// Stand-in for the Android support libraries (v4, v7 appcompat) as far as the compiled app files
// name them: the action bar title is the title the device prints.
using Android.Content;
using Android.Util;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity { }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.App.Activity _activity;
        internal ActionBar(Android.App.Activity activity) { _activity = activity; }
        public string Title { get { return _activity.Title; } set { _activity.Title = value; } }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar _actionBar;
        public ActionBar SupportActionBar { get { return _actionBar ?? (_actionBar = new ActionBar(this)); } }
    }
}

namespace Android.Support.V4.View
{
    public class ViewPager : Android.Views.ViewGroup
    {
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int CurrentItem { get; set; }
    }
}

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : Android.Views.ViewGroup
    {
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SwipeRefreshLayout : Android.Views.ViewGroup
    {
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public bool Refreshing { get; set; }
    }
}
