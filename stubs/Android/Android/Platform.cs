// Stand-in for Android.OS, Android.Net, Android.Telephony, Android.Provider, Android.Preferences,
// Android.Webkit and Android.Util as the app calls them: storage folders under the device's data
// directory, connectivity following the device's "network on|off", a voice and SMS capable phone.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Host;

namespace Android.OS
{
    /// <summary>
    /// Framework classes answer with fixed values: the network is a connected Wi-Fi whenever it is
    /// on, the phone is voice and SMS capable, and the empty classes have no behaviour.
    /// </summary>
    public class Bundle : Java.Lang.Object { }

    public interface IParcelable { }

    public interface IBinder { }

    /// <summary>The message loops: the UI thread's is the only one the app's threads have.</summary>
    public class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() { return UiLoop.IsUiThread ? MainLooper : null; }
    }

    /// <summary>Killing the app's own process closes every screen of the app.</summary>
    public static class Process
    {
        public static int MyPid() { return System.Environment.ProcessId; }
        public static void KillProcess(int pid) { if (pid == MyPid()) Handset.Kill(); }
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";
        public const string DirectoryMusic = "Music";
        public const string DirectoryPictures = "Pictures";

        /// <summary>The shared storage folders live under DATA/sdcard.</summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(Path.Combine(Handset.DataDirectory, "sdcard", type));
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string _text;
        Uri(string text) { _text = text; }
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public static Uri FromFile(Java.IO.File file) { return new Uri("file://" + file.AbsolutePath); }
        public string Scheme { get { var colon = _text.IndexOf(':'); return colon < 0 ? null : _text.Substring(0, colon); } }
        public string LastPathSegment { get { return _text.TrimEnd('/').Substring(_text.TrimEnd('/').LastIndexOf('/') + 1); } }
        public override string ToString() { return _text; }
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get { return true; } }
        /// <summary>
        /// A fixed value: Android reports the actual network type, Mobile included.
        /// </summary>
        public ConnectivityType Type { get { return ConnectivityType.Wifi; } }
    }

    /// <summary>A Wi-Fi network that is there while the device's network is on.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get { return Handset.NetworkOn ? new NetworkInfo() : null; } }
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        public bool IsVoiceCapable { get { return true; } }
        public bool IsSmsCapable { get { return true; } }
    }
}

namespace Android.Provider
{
    public static class ContactsContract
    {
        public const string Authority = "com.android.contacts";

        public static class Contacts
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/contacts");
            public static class InterfaceConsts { public const string DisplayName = "display_name"; public const string NameRawContactId = "name_raw_contact_id"; }
        }

        public static class RawContacts
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/raw_contacts");
            public static class InterfaceConsts
            {
                public const string AccountType = "account_type";
                public const string AccountName = "account_name";
            }
        }

        public static class Data
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/data");
            public static class InterfaceConsts
            {
                public const string Mimetype = "mimetype";
                public const string Data1 = "data1";
                public const string Data2 = "data2";
                public const string Data3 = "data3";
            }
        }

        public static class ContactsColumns { public const string DisplayName = "display_name"; public const string NameRawContactId = "name_raw_contact_id"; }

        public static class CommonDataKinds
        {
            public static class StructuredName { public const string ContentItemType = "vnd.android.cursor.item/name"; }
            public static class Phone { public const string ContentItemType = "vnd.android.cursor.item/phone_v2"; }
            public static class Email { public const string ContentItemType = "vnd.android.cursor.item/email_v2"; }
            public static class Organization { public const string ContentItemType = "vnd.android.cursor.item/organization"; }
        }
    }

    public enum PhoneDataKind { Custom = 0, Home = 1, Mobile = 2, Work = 3 }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) { return SharedPreferences.Default; }
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids the app names.</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 0x0102002c;
        }

        public static class Color
        {
            public const int HoloBlueBright = 0x0106001b;
            public const int HoloGreenLight = 0x0106001e;
            public const int HoloOrangeLight = 0x01060020;
            public const int HoloRedLight = 0x0106001d;
            public const int HoloGreenDark = 0x0106001f;
            public const int HoloPurple = 0x01060022;
        }
    }
}

namespace Android.Webkit
{
    public class WebResourceResponse : Java.Lang.Object { }

    /// <summary>Pages are not rendered on the device: the view keeps what it was given.</summary>
    public class WebView : Android.Views.View
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// The arguments are discarded: nothing is loaded or kept.
        /// </summary>
        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl) { }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) { return false; }
        public virtual WebResourceResponse ShouldInterceptRequest(WebView view, string url) { return null; }
    }

    public class MimeTypeMap : Java.Lang.Object
    {
        static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            { "pdf", "application/pdf" }, { "txt", "text/plain" }, { "html", "text/html" }, { "htm", "text/html" },
            { "jpg", "image/jpeg" }, { "jpeg", "image/jpeg" }, { "png", "image/png" }, { "gif", "image/gif" },
            { "doc", "application/msword" }, { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" }, { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "zip", "application/zip" }, { "3gpp", "audio/3gpp" }, { "mp3", "audio/mpeg" },
        };
        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();
        /// <summary>
        /// Only the listed extensions are known, and a null extension throws here where Android
        /// returns null.
        /// </summary>
        public string GetMimeTypeFromExtension(string extension) { string type; return Types.TryGetValue(extension, out type) ? type : null; }
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

    /// <summary>The phone's screen: density 2.</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get { return 2f; } }
    }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            // Sp is scaled by Density rather than by a separate font scale as on Android, so 10 sp
            // gives 20 here whatever the font size setting.
            return unit == ComplexUnitType.Px ? value : value * metrics.Density;
        }
    }

    /// <summary>The attributes of a layout element (see Android.Host.Layouts).</summary>
    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        /// <summary>The value of the attribute with that local name (any namespace when null).</summary>
        string GetAttributeValue(string namespaceUri, string name);
    }
}
