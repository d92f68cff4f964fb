// Stand-in for Android.Views: a plain view tree (no measuring or drawing). Views read their
// android: attributes from the layout, raise Click when the device taps them, and print
// themselves as "IdName: Text" in the device's screen.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Host;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, AdjustResize = 0x10 }

    public interface IViewParent { }

    public class Window : Java.Lang.Object
    {
        public SoftInput SoftInputMode { get; private set; }
        public void SetSoftInputMode(SoftInput mode) { SoftInputMode = mode; }
    }

    public class View : Java.Lang.Object
    {
        bool _attached;

        public View(Context context) { Context = context; }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            Id = Layouts.IdOf(attrs.GetAttributeValue(Layouts.AndroidNs, "id"));
            switch (attrs.GetAttributeValue(Layouts.AndroidNs, "visibility"))
            {
                case "gone": Visibility = ViewStates.Gone; break;
                case "invisible": Visibility = ViewStates.Invisible; break;
            }
        }

        public Context Context { get; }
        /// <summary>
        /// A view without an id has 0 here, which FindView never matches; Android's default id is
        /// View.NoId, which is -1.
        /// </summary>
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public IViewParent Parent { get; internal set; }
        /// <summary>
        /// Every view starts clickable here; on Android a plain View starts not clickable, and
        /// widgets such as Button turn it on.
        /// </summary>
        public bool Clickable { get; set; } = true;
        /// <summary>A disabled view prints "(disabled)" and takes no tap.</summary>
        public bool Enabled { get; set; } = true;
        /// <summary>
        /// Always null here, even once the view is attached; on Android it is the token of the
        /// window the view is attached to.
        /// </summary>
        public Android.OS.IBinder WindowToken { get { return null; } }
        /// <summary>The name the device prints and finds a view built in code by (it has no id in the app's resources).</summary>
        internal string ScreenName;
        /// <summary>The activity or fragment that registered the view for a context menu.</summary>
        internal object ContextMenuOwner;
        internal bool IsAttached { get { return _attached; } }

        /// <summary>Runs the action later on the UI thread, from any thread.</summary>
        public bool Post(Action action) { UiLoop.Post(action); return true; }

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;

        public class ViewAttachedToWindowEventArgs : EventArgs { }

        public bool PerformClick()
        {
            var click = Click;
            click?.Invoke(this, EventArgs.Empty);
            return click != null;
        }

        public T FindViewById<T>(int id) where T : View { return FindView(id) as T; }
        public View FindViewById(int id) { return FindView(id); }
        internal virtual View FindView(int id) { return id != 0 && Id == id ? this : null; }
        internal virtual View FindNamed(string name) { return ScreenName == name ? this : null; }

        public void SetBackgroundColor(Android.Graphics.Color color) { }
        public void RefreshDrawableState() { }
        /// <summary>
        /// Moves no focus and raises no FocusChange, yet returns true; on Android it returns
        /// whether the view took focus.
        /// </summary>
        public bool RequestFocus() { return true; }

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }

        /// <summary>Raised once, when the view first shows in a resumed activity.</summary>
        internal virtual void DispatchAttachedToWindow()
        {
            if (_attached) return;
            _attached = true;
            ViewAttachedToWindow?.Invoke(this, new ViewAttachedToWindowEventArgs());
        }

        /// <summary>The text the device prints beside the id, or null.</summary>
        internal virtual string ScreenText { get { return null; } }

        internal virtual void Print(StringBuilder screen, int depth)
        {
            if (Visibility != ViewStates.Visible) return;
            var id = (Id == 0 ? null : Layouts.NameOf("Id", Id)) ?? ScreenName;
            var text = ScreenText;
            if (id == null && string.IsNullOrEmpty(text)) { PrintChildren(screen, depth); return; }
            screen.Append(' ', depth * 2).Append(id).Append(text == null ? "" : ": " + text).Append(Enabled ? "" : " (disabled)").AppendLine();
            PrintChildren(screen, depth + 1);
        }

        internal virtual void PrintChildren(StringBuilder screen, int depth) { }

        /// <summary>The texts of the visible views in this tree, as a list prints an item.</summary>
        internal virtual void CollectTexts(System.Collections.Generic.List<string> texts)
        {
            if (Visibility != ViewStates.Visible) return;
            if (!string.IsNullOrEmpty(ScreenText)) texts.Add(ScreenText);
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();
        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount { get { return _children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < _children.Count ? _children[index] : null; }

        /// <summary>
        /// A child that already has a parent is added without complaint here; Android throws
        /// IllegalStateException.
        /// </summary>
        public virtual void AddView(View child)
        {
            child.Parent = this;
            _children.Add(child);
            if (IsAttached) child.DispatchAttachedToWindow();
        }

        /// <summary>
        /// The removed child keeps its Parent here, and so do children cleared by RemoveAllViews;
        /// Android clears a removed child's parent.
        /// </summary>
        public virtual void RemoveView(View child) { _children.Remove(child); }

        public virtual void RemoveAllViews() { _children.Clear(); }

        internal override void CollectTexts(System.Collections.Generic.List<string> texts)
        {
            if (Visibility != ViewStates.Visible) return;
            base.CollectTexts(texts);
            foreach (var child in _children) child.CollectTexts(texts);
        }

        internal override View FindNamed(string name)
        {
            var found = base.FindNamed(name);
            for (var i = 0; found == null && i < _children.Count; i++) found = _children[i].FindNamed(name);
            return found;
        }

        internal override View FindView(int id)
        {
            var found = base.FindView(id);
            for (var i = 0; found == null && i < _children.Count; i++) found = _children[i].FindView(id);
            return found;
        }

        internal override void DispatchAttachedToWindow()
        {
            base.DispatchAttachedToWindow();
            foreach (var child in _children.ToArray()) child.DispatchAttachedToWindow();
        }

        internal override void PrintChildren(StringBuilder screen, int depth)
        {
            foreach (var child in _children) child.Print(screen, depth);
        }
    }

    /// <summary>Builds views from Resources/layout/NAME.axml (see Android.Host.Layouts).</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context _context;
        LayoutInflater(Context context) { _context = context; }

        /// <summary>Called for every view built, with its attributes (the binding layer hooks here).</summary>
        internal Action<View, IAttributeSet> ViewCreated;

        public static LayoutInflater From(Context context) { return new LayoutInflater(context); }

        internal LayoutInflater WithViewCreated(Action<View, IAttributeSet> viewCreated)
        {
            return new LayoutInflater(_context) { ViewCreated = viewCreated };
        }

        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Layouts.Inflate(_context, resource, ViewCreated);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0 }

    public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6 }

    /// <summary>The phone has no on-screen keyboard to hide.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { return false; }
    }
}
