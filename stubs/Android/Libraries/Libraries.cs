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
    public class PagerSlidingTabStrip : Android.Widget.FrameLayout
    {
        public PagerSlidingTabStrip(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace FortySevenDeg.SwipeListView
{
    public class SwipeListView : Android.Widget.ListView
    {
        public SwipeListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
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
