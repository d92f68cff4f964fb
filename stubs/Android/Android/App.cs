// Stand-in for Android.App: Activity (lifecycle driven by the device's activity stack),
// Application, the attributes, AlertDialog and Dialog (shown in the device's printed screen).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Resource { get; set; }
    }

    public class SearchableInfo : Java.Lang.Object { }

    public class SearchManager : Java.Lang.Object
    {
        public const string Query = "query";
        /// <summary>
        /// Always returns an empty SearchableInfo here, whatever the component; Android gives null
        /// for an activity that declares no searchable metadata.
        /// </summary>
        public SearchableInfo GetSearchableInfo(ComponentName componentName) { return new SearchableInfo(); }
    }

    public class Application : ContextWrapper
    {
        public static Context Context { get; } = new Application();
    }

    public class Activity : ContextWrapper
    {
        View _content;
        bool _resumed;

        public Intent Intent { get; set; }
        public Window Window { get; } = new Window();
        public bool IsFinishing { get; private set; }
        internal bool IsResumed { get { return _resumed; } }
        public MenuInflater MenuInflater { get { return new MenuInflater(this); } }
        public ComponentName ComponentName { get { return new ComponentName(PackageName, GetType().FullName); } }

        /// <summary>The options menu as last built, and the open context menu with its owner.</summary>
        internal Menu OptionsMenu;
        internal Menu ContextMenu;
        internal object ContextMenuOwner;

        string _title;
        public string Title
        {
            get { return _title ?? GetType().GetCustomAttribute<ActivityAttribute>()?.Label ?? Handset.ApplicationLabel; }
            set { _title = value; }
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        public virtual void OnBackPressed() { Finish(); }
        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnPrepareOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }
        public virtual bool OnContextItemSelected(IMenuItem item) { return false; }
        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual bool OnSearchRequested() { return false; }
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e) { return false; }

        public void RegisterForContextMenu(View view) { view.ContextMenuOwner = this; }

        /// <summary>Queries the content provider (the device's contacts).</summary>
        public Android.Database.ICursor ManagedQuery(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            // The cursor is returned as is; unlike Android's managed query, the activity does not
            // close it when it is destroyed.
            return ContentResolver.Query(uri, projection, selection, selectionArgs, sortOrder);
        }
        /// <summary>
        /// Does nothing in this stub; Android plays the two animation resources on the next
        /// transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
        /// <summary>Opens the system search box: the device's next "search TEXT" answers it.</summary>
        public void StartSearch(string initialQuery, bool selectInitialQuery, Bundle appSearchData, bool globalSearch) { SearchOpen = true; }
        internal bool SearchOpen;

        /// <summary>Rebuilds the options menu after the current work, as Android does.</summary>
        public void InvalidateOptionsMenu() { UiLoop.Post(BuildOptionsMenu); }

        internal void BuildOptionsMenu()
        {
            if (IsFinishing) return;
            var menu = new Menu();
            if (!OnCreateOptionsMenu(menu)) { OptionsMenu = null; return; }
            foreach (var fragment in AllFragments.OfType<Android.Support.V4.App.Fragment>().Where(f => f.HasOptionsMenu))
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
            OnPrepareOptionsMenu(menu);
            OptionsMenu = menu;
        }

        /// <summary>The item goes to the activity, then to its fragments.</summary>
        internal void SelectOptionsItem(IMenuItem item)
        {
            if (OnOptionsItemSelected(item)) return;
            foreach (var fragment in AllFragments.OfType<Android.Support.V4.App.Fragment>().Where(f => f.HasOptionsMenu))
                if (fragment.OnOptionsItemSelected(item)) return;
        }

        /// <summary>A long press on the view: its context menu owner fills the menu.</summary>
        internal bool OpenContextMenu(View view, IContextMenuContextMenuInfo info)
        {
            var menu = new Menu { Info = info };
            var owner = view.ContextMenuOwner;
            if (owner is Android.Support.V4.App.Fragment fragment) fragment.OnCreateContextMenu(menu, view, info);
            else if (owner is Activity activity) activity.OnCreateContextMenu(menu, view, info);
            else return false;
            if (menu.Size() == 0) return true;
            ContextMenu = menu;
            ContextMenuOwner = owner;
            return true;
        }

        internal void SelectContextItem(IMenuItem item)
        {
            var owner = ContextMenuOwner;
            ContextMenu = null;
            ContextMenuOwner = null;
            if (!OnContextItemSelected(item) && owner is Android.Support.V4.App.Fragment fragment) fragment.OnContextItemSelected(item);
        }

        internal virtual IEnumerable<object> AllFragments { get { return Enumerable.Empty<object>(); } }
        internal virtual void DispatchResume() { }
        internal virtual void DispatchPause() { }
        internal virtual void DispatchDestroy() { }

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));
        }

        public virtual void SetContentView(View view)
        {
            _content = view;
            if (_resumed) view.DispatchAttachedToWindow();
        }

        /// <summary>The view tree the device prints.</summary>
        public View ContentView { get { return _content; } }

        public T FindViewById<T>(int id) where T : View { return _content?.FindViewById<T>(id); }
        public View FindViewById(int id) { return FindViewById<View>(id); }

        /// <summary>
        /// Always posted to run later, even from the UI thread; Android runs the action at once
        /// when called on the UI thread.
        /// </summary>
        public void RunOnUiThread(Action action) { UiLoop.Post(action); }

        readonly List<KeyValuePair<int, Intent>> _startedForResult = new List<KeyValuePair<int, Intent>>();

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            // The request code is kept only for FinishActivity; nothing here calls back with a
            // result as Android's OnActivityResult would.
            _startedForResult.Add(new KeyValuePair<int, Intent>(requestCode, intent));
            StartActivity(intent);
        }

        /// <summary>Finishes the activities this one started with that request code, on top or not, once the starts asked before are done.</summary>
        public void FinishActivity(int requestCode)
        {
            UiLoop.Post(() =>
            {
                List<Activity> started;
                lock (Handset.Activities) started = Handset.Activities.Where(a => _startedForResult.Any(r => r.Key == requestCode && r.Value == a.Intent)).ToList();
                foreach (var activity in started) activity.Finish();
            });
        }

        public virtual void Finish()
        {
            IsFinishing = true;
            Handset.Finish(this);
        }

        internal void Create()
        {
            // The saved state is always null here, so a recreated activity never gets its bundle
            // back as in Android.
            OnCreate(null);
            OnStart();
            OnPostCreate(null);
            Resume();
        }

        /// <summary>Back on top after the activity above it finished.</summary>
        internal void Restart()
        {
            // Unlike Android, which calls OnStart between OnRestart and OnResume, this stub goes
            // straight to Resume, so OnStart runs only on creation.
            OnRestart();
            Resume();
        }

        internal void Resume()
        {
            OnResume();
            _resumed = true;
            DispatchResume();
            _content?.DispatchAttachedToWindow();
            InvalidateOptionsMenu();
        }

        internal void Pause()
        {
            _resumed = false;
            DispatchPause();
            // OnStop follows OnPause at once; in Android an activity still partly visible under
            // another only pauses.
            OnPause();
            OnStop();
        }

        internal void Destroy()
        {
            if (_resumed) Pause();
            DispatchDestroy();
            OnDestroy();
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal string TitleText, Message;
        internal View View;
        internal bool Cancelable = true;
        internal readonly List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons = new List<KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        public void Show()
        {
            lock (Handset.Dialogs) if (!Handset.Dialogs.Contains(this)) Handset.Dialogs.Add(this);
        }

        /// <summary>
        /// Dismisses the dialog here; in Android, Hide only hides its window and the dialog stays
        /// ready to show again.
        /// </summary>
        public void Hide() { Dismiss(); }

        public void Dismiss() { lock (Handset.Dialogs) Handset.Dialogs.Remove(this); }

        public event EventHandler CancelEvent;

        /// <summary>Back or a tap outside a cancelable dialog: it closes and raises CancelEvent.</summary>
        public void Cancel()
        {
            Dismiss();
            CancelEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Presses button <paramref name="index"/> (0 = first printed) and closes the dialog.</summary>
        internal void Press(int index)
        {
            Dismiss();
            var handler = Buttons[index].Value;
            // With all three buttons, Which is -1, -2 and -3, the values of Android's positive,
            // negative and neutral button constants.
            handler?.Invoke(this, new DialogClickEventArgs(-1 - index));
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    /// <summary>Prints its message and progress as a dialog without buttons.</summary>
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) { }
        public void SetMessage(string message) { Message = message; }
        public int Max { get; set; }
        /// <summary>
        /// The progress is written into the title as "progress/max", replacing any title; Android
        /// shows it apart from the title.
        /// </summary>
        public int Progress { get { return _progress; } set { _progress = value; TitleText = value + "/" + Max; } }
        int _progress;
        public void SetProgressStyle(ProgressDialogStyle style) { }
    }

    public class AlertDialog : Dialog
    {
        /// <summary>Buttons print in this order: positive, negative, neutral.</summary>
        public class Builder : Java.Lang.Object
        {
            readonly Context _context;
            readonly AlertDialog _dialog = new AlertDialog();
            EventHandler<DialogClickEventArgs> _positive, _negative, _neutral;
            string _positiveText, _negativeText, _neutralText;

            public Builder(Context context) { _context = context; }

            public Builder SetTitle(string title) { _dialog.TitleText = title; return this; }
            public Builder SetMessage(string message) { _dialog.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { _dialog.Cancelable = cancelable; return this; }
            public Builder SetView(View view) { _dialog.View = view; return this; }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { _positiveText = text; _positive = handler; return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton(_context.Resources.GetString(textId), handler); }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { _negativeText = text; _negative = handler; return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton(_context.Resources.GetString(textId), handler); }
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { _neutralText = text; _neutral = handler; return this; }

            public AlertDialog Create()
            {
                if (_positiveText != null) _dialog.Buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(_positiveText, _positive));
                if (_negativeText != null) _dialog.Buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(_negativeText, _negative));
                if (_neutralText != null) _dialog.Buttons.Add(new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(_neutralText, _neutral));
                return _dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
