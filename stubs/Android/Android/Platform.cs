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
    public class Bundle : Java.Lang.Object { }

    public interface IParcelable { }

    public interface IBinder { }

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
            public static class InterfaceConsts { public const string DisplayName = "display_name"; }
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
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) { return SharedPreferences.Default; }
    }
}

namespace Android.Webkit
{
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
        public string GetMimeTypeFromExtension(string extension) { string type; return Types.TryGetValue(extension, out type) ? type : null; }
    }
}

namespace Android.Util
{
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
