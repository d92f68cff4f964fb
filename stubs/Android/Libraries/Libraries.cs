// Stand-ins for the Android-only libraries the app names: PagerSlidingTabStrip,
// FortySevenDeg.SwipeListView, Cheesebaron's Droid settings (over the device's shared
// preferences) and SQLite.Net's Android platform.
using System;
using System.Globalization;
using Android.Content;
using Android.Util;
using Cheesebaron.MvxPlugins.Settings.Interfaces;

namespace PagerSlidingTabStrip
{
    /// <summary>
    /// The tabs of a view pager, printed as their titles with the current one starred; the
    /// device's "tab N" shows page N.
    /// </summary>
    public class PagerSlidingTabStrip : Android.Widget.FrameLayout
    {
        Android.Support.V4.View.ViewPager _pager;

        public PagerSlidingTabStrip(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Android.Graphics.Color IndicatorColor { get; set; }
        public Android.Graphics.Color TextColor { get; set; }
        public int TextSize { get; set; }
        public bool TextAllCaps { get; set; }

        public void SetViewPager(Android.Support.V4.View.ViewPager pager) { _pager = pager; }

        public void SetCurrentItem(int position, bool smoothScroll) { _pager?.SetCurrentItem(position, smoothScroll); }

        internal override string ScreenText
        {
            get
            {
                var adapter = _pager?.Adapter;
                if (adapter == null) return null;
                var titles = new System.Collections.Generic.List<string>();
                for (var i = 0; i < adapter.Count; i++)
                    titles.Add(adapter.GetPageTitleFormatted(i) + (i == _pager.CurrentItem ? "*" : ""));
                return string.Join(" | ", titles);
            }
        }
    }
}

namespace FortySevenDeg.SwipeListView
{
    public class SwipeListView : Android.Widget.ListView
    {
        public SwipeListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>Rows are not swiped open on the device: nothing to reset.</summary>
        public void Recycle(Android.Views.View convertView, int position) { }
    }
}

namespace Cheesebaron.MvxPlugins.Settings.Droid
{
    /// <summary>Settings kept in the app's default shared preferences, as text.</summary>
    public class Settings : ISettings
    {
        static ISharedPreferences Preferences
        {
            get { return Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context); }
        }

        public T GetValue<T>(string key, T defaultValue = default(T), bool roaming = false)
        {
            var text = Preferences.GetString(key, null);
            if (text == null) return defaultValue;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
        }

        public bool AddOrUpdateValue<T>(string key, T value = default(T), bool roaming = false)
        {
            return Preferences.Edit().PutString(key, Convert.ToString(value, CultureInfo.InvariantCulture)).Commit();
        }
    }
}

namespace SQLite.Net.Platform.XamarinAndroid
{
    public class SQLitePlatformAndroid : SQLite.Net.Interop.ISQLitePlatform { }
}
