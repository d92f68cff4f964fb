// Stand-in for Android.Content (Context, Intent, the contacts ContentResolver, shared
// preferences), Android.Content.PM, Android.Content.Res and Android.Database: what the app calls,
// served by the device stand-in (Android.Host.Handset).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Host;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string TelephonyService = "phone";
        public const string SearchService = "search";
        public const string InputMethodService = "input_method";

        public virtual void StartActivity(Intent intent) { Handset.StartActivity(intent); }
        public virtual Context ApplicationContext { get { return Android.App.Application.Context; } }
        public virtual Res.Resources Resources { get { return Res.Resources.Instance; } }
        public virtual ContentResolver ContentResolver { get { return ContentResolver.Instance; } }
        public virtual PM.PackageManager PackageManager { get { return PM.PackageManager.Instance; } }
        public virtual string PackageName { get { return Handset.PackageName; } }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return new Net.ConnectivityManager();
                case TelephonyService: return new Telephony.TelephonyManager();
                case InputMethodService: return new Views.InputMethods.InputMethodManager();
                case SearchService: return new Android.App.SearchManager();
                default: return null;
            }
        }
    }

    /// <summary>
    /// Has no base context: every member comes from Context itself, whereas Android's
    /// ContextWrapper passes each call to the context it wraps.
    /// </summary>
    public class ContextWrapper : Context { }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls) { PackageName = pkg; ClassName = cls; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class ActivityNotFoundException : Exception { }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionSearch = "android.intent.action.SEARCH";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context argument is ignored; only the activity type is kept.
        /// </summary>
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        /// <summary>The activity class this intent names, if any.</summary>
        public Type ComponentType { get; private set; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent PutExtra(string name, string value) { _extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { _extras[name] = value; return this; }
        public Intent PutExtra(string name, Android.OS.IParcelable value) { _extras[name] = value; return this; }
        public Intent PutStringArrayListExtra(string name, IList<string> value) { _extras[name] = value; return this; }
        internal Intent PutExtra(string name, object value) { _extras[name] = value; return this; }
        internal object GetExtra(string name) { object value; return _extras.TryGetValue(name, out value) ? value : null; }
        public string GetStringExtra(string name) { return GetExtra(name) as string; }
        public IList<string> GetStringArrayListExtra(string name) { return GetExtra(name) as IList<string>; }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).PutExtra(ExtraIntent, (object)target).PutExtra(ExtraTitle, title);
        }

        /// <summary>ACTION DATA EXTRAS, as the device prints an intent sent to another app.</summary>
        internal string Describe()
        {
            var parts = new List<string> { Action ?? "(no action)" };
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add("type=" + Type);
            foreach (var extra in _extras)
            {
                var value = extra.Value is Intent inner ? "[" + inner.Describe() + "]"
                    : extra.Value is System.Collections.IEnumerable list && !(extra.Value is string) ? "[" + string.Join(", ", list.Cast<object>()) + "]"
                    : extra.Value;
                parts.Add(extra.Key + "=" + value);
            }
            return string.Join(" ", parts);
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class ContentValues : Dictionary<string, object> { }

    /// <summary>One operation of a batch; the device's contacts provider applies it.</summary>
    public class ContentProviderOperation : Java.Lang.Object
    {
        internal Android.Net.Uri Uri;
        internal bool IsInsert;
        internal ContentValues Values = new ContentValues();
        internal Dictionary<string, int> BackReferences = new Dictionary<string, int>();
        internal string Selection;
        internal string[] SelectionArgs;

        public static Builder NewInsert(Android.Net.Uri uri) { return new Builder(new ContentProviderOperation { Uri = uri, IsInsert = true }); }
        public static Builder NewUpdate(Android.Net.Uri uri) { return new Builder(new ContentProviderOperation { Uri = uri }); }

        public class Builder : Java.Lang.Object
        {
            readonly ContentProviderOperation _operation;
            internal Builder(ContentProviderOperation operation) { _operation = operation; }
            public Builder WithValue(string key, object value) { _operation.Values[key] = value; return this; }
            public Builder WithValueBackReference(string key, int previousResult) { _operation.BackReferences[key] = previousResult; return this; }
            /// <summary>For an update: the rows it changes ("column = ?" terms joined by AND); without one, every row of the table.</summary>
            public Builder WithSelection(string selection, string[] selectionArgs) { _operation.Selection = selection; _operation.SelectionArgs = selectionArgs; return this; }
            public ContentProviderOperation Build() { return _operation; }
        }
    }

    public class ContentProviderResult : Java.Lang.Object
    {
        public ContentProviderResult(Android.Net.Uri uri) { Uri = uri; }
        public ContentProviderResult(int count) { Count = count; }
        public Android.Net.Uri Uri { get; }
        /// <summary>The rows an update changed.</summary>
        public int Count { get; }
    }

    /// <summary>
    /// The phone's contacts provider: keeps in memory the rows that batches insert or update, and
    /// answers queries on the contacts' display names ("given family").
    /// </summary>
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Instance = new ContentResolver();
        /// <summary>The rows of the provider, each with its table ("raw_contacts" or "data") and "_id".</summary>
        public static readonly List<ContentValues> Rows = new List<ContentValues>();
        static long _lastId;

        /// <summary>
        /// The authority is ignored: every batch goes to this in-memory contacts store, whereas
        /// Android routes it to the provider of that authority.
        /// </summary>
        public ContentProviderResult[] ApplyBatch(string authority, IList<ContentProviderOperation> operations)
        {
            lock (Rows)
            {
                var results = new List<ContentProviderResult>();
                foreach (var operation in operations)
                {
                    var values = new ContentValues();
                    foreach (var value in operation.Values) values[value.Key] = value.Value;
                    // As Android does, a back reference to an update takes its count of rows.
                    foreach (var reference in operation.BackReferences)
                        values[reference.Key] = results[reference.Value].Uri == null ? results[reference.Value].Count : long.Parse(results[reference.Value].Uri.LastPathSegment);
                    values["table"] = operation.Uri.LastPathSegment;
                    if (operation.IsInsert)
                    {
                        // Ids come from one counter shared by both tables, not per table as in
                        // Android's database.
                        values["_id"] = ++_lastId;
                        Rows.Add(values);
                        results.Add(new ContentProviderResult(Android.Net.Uri.Parse(operation.Uri + "/" + values["_id"])));
                    }
                    else
                    {
                        var rows = Rows.Where(r => Equals(r["table"], values["table"]) && Matches(r, operation.Selection, operation.SelectionArgs)).ToList();
                        foreach (var row in rows)
                            foreach (var value in values.Where(v => v.Key != "_id" && v.Key != "raw_contact_id" && v.Key != "mimetype")) row[value.Key] = value.Value;
                        results.Add(new ContentProviderResult(rows.Count));
                    }
                }
                return results.ToArray();
            }
        }

        /// <summary>
        /// Queries the contacts: one a raw contact with a name row, with its "_id", "display_name"
        /// and "name_raw_contact_id", in the projection's columns.
        /// </summary>
        public Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            lock (Rows)
            {
                // The uri and sortOrder are ignored: any query answers with the contacts, in the
                // order their name rows were inserted.
                var contacts = NameRows().Select(r => new ContentValues { { "_id", r["raw_contact_id"] }, { "display_name", DisplayName(r) }, { "name_raw_contact_id", r["raw_contact_id"] } });
                return new Database.ListCursor(contacts.Where(c => Matches(c, selection, selectionArgs)).Select(c => projection.Select(column => c.GetValueOrDefault(column)).ToArray()).ToList());
            }
        }

        /// <summary>Whether the row meets a selection of "column = ?" terms joined by AND; no selection meets every row.</summary>
        static bool Matches(ContentValues row, string selection, string[] selectionArgs)
        {
            if (selection == null) return true;
            var columns = System.Text.RegularExpressions.Regex.Split(selection, @"\s+AND\s+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Only "column = ?" terms joined by AND are understood, compared as invariant-culture
            // strings; Android's provider accepts any SQL where clause.
            return columns.Select((term, i) => Convert.ToString(row.GetValueOrDefault(term.Replace("= ?", "").Trim()), System.Globalization.CultureInfo.InvariantCulture) == selectionArgs[i]).All(m => m);
        }

        /// <summary>Only "display_name = ?" selections on the raw contacts: deletes them with their data rows.</summary>
        public int Delete(Android.Net.Uri uri, string where, string[] selectionArgs)
        {
            lock (Rows)
            {
                // The uri and where clause are ignored; the first argument is taken as a display
                // name, and every contact with that name is deleted.
                var ids = NameRows().Where(r => DisplayName(r) == selectionArgs[0]).Select(r => r["raw_contact_id"]).ToList();
                Rows.RemoveAll(r => Equals(r["table"], "data") && ids.Contains(r.GetValueOrDefault("raw_contact_id")));
                return Rows.RemoveAll(r => Equals(r["table"], "raw_contacts") && ids.Contains(r["_id"]));
            }
        }

        static IEnumerable<ContentValues> NameRows()
        {
            return Rows.Where(r => Equals(r["table"], "data") && Equals(r.GetValueOrDefault("mimetype"), "vnd.android.cursor.item/name")).ToList();
        }

        /// <summary>"given family", as the provider makes a contact's display name.</summary>
        static string DisplayName(ContentValues row) { return (row.GetValueOrDefault("data2") + " " + row.GetValueOrDefault("data3")).Trim(); }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    /// <summary>The app's default preferences, kept as a JSON file under the device's data directory.</summary>
    internal class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        internal static SharedPreferences Default { get { return new SharedPreferences(); } }

        static string FilePath { get { return Path.Combine(Handset.DataDirectory, "shared_prefs", Handset.PackageName + "_preferences.json"); } }

        static Dictionary<string, string> Read()
        {
            // A missing file reads as no preferences, so every GetString gives its default.
            return File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
        }

        /// <summary>
        /// The file is read again on each call; nothing is cached in memory as in Android.
        /// </summary>
        public string GetString(string key, string defValue) { string value; return Read().TryGetValue(key, out value) ? value : defValue; }
        public ISharedPreferencesEditor Edit() { return new Editor(); }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly Dictionary<string, string> _puts = new Dictionary<string, string>();
            public ISharedPreferencesEditor PutString(string key, string value) { _puts[key] = value; return this; }
            public bool Commit()
            {
                lock (typeof(SharedPreferences))
                {
                    var values = Read();
                    foreach (var put in _puts) values[put.Key] = put.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    // Written at once, and Commit returns true; a failed write throws instead of
                    // returning false as Android's Commit does.
                    File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
                }
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum LaunchMode { Standard = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }
    [Flags] public enum PackageInfoFlags { None = 0 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName;
        public string VersionName;
    }

    /// <summary>Knows the app's own package only; any other package is not installed.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName != Handset.PackageName) throw new NameNotFoundException(packageName);
            return new PackageInfo { PackageName = packageName, VersionName = Handset.VersionName };
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object { }

    /// <summary>The app's resources: strings from Resources/values/strings.xml.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public string GetString(int id)
        {
            return Layouts.String(Layouts.NameOf("String", id));
        }

        /// <summary>Resources/drawable/NAME: an &lt;animation-list&gt; XML file gives an AnimationDrawable.</summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            var path = Layouts.DrawablePath(Layouts.NameOf("Drawable", id));
            if (path == null) throw new NotFoundException("drawable " + id);
            return path.EndsWith(".xml") && System.Xml.Linq.XDocument.Load(path).Root.Name.LocalName == "animation-list"
                ? new Android.Graphics.Drawables.AnimationDrawable() : new Android.Graphics.Drawables.Drawable();
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int Count { get; }
        bool MoveToFirst();
        string GetString(int columnIndex);
        void Close();
    }

    internal class ListCursor : Java.Lang.Object, ICursor
    {
        readonly List<object[]> _rows;
        int _position = -1;
        bool _closed;
        public ListCursor(List<object[]> rows) { _rows = rows; }
        public int Count { get { Open(); return _rows.Count; } }
        public bool MoveToFirst() { Open(); _position = 0; return _rows.Count > 0; }
        public string GetString(int columnIndex) { Open(); return Convert.ToString(_rows[_position][columnIndex], System.Globalization.CultureInfo.InvariantCulture); }
        public void Close() { _closed = true; }
        void Open() { if (_closed) throw new InvalidOperationException("the cursor is closed"); }
    }
}
