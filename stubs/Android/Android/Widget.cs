// Stand-in for Android.Widget: the stand-in widgets a layout names, holding their state as plain
// properties; toasts print as "toast: TEXT".
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string _text;

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _text = Layouts.Text(attrs.GetAttributeValue(Layouts.AndroidNs, "text"));
            Hint = Layouts.Text(attrs.GetAttributeValue(Layouts.AndroidNs, "hint"));
        }

        public string Hint { get; set; }
        public string Error { get; private set; }

        public string Text
        {
            get { return _text; }
            set
            {
                if (_text == value) return;
                _text = value;
                Error = null;
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public class AfterTextChangedEventArgs : EventArgs { }

        public void SetError(string error, Drawable icon) { Error = error; }

        internal override string ScreenText
        {
            get { return Error == null ? _text : _text + " (error: " + Error + ")"; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        internal override string ScreenText { get { return base.ScreenText ?? ""; } }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>What the view shows: a Bitmap or a drawable resource id.</summary>
        public object Image { get; private set; }
        public void SetImageBitmap(Bitmap bm) { Image = bm; }
        public void SetImageResource(int resId) { Image = resId; }
        public void SetImageDrawable(Drawable drawable) { Image = drawable; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>Lists show their children; the first and last visible positions span them all.</summary>
    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int FirstVisiblePosition { get { return 0; } }
        public int LastVisiblePosition { get { return ChildCount - 1; } }
    }

    public class AbsListView : AdapterView
    {
        public AbsListView(Context context) : base(context) { }
        public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string _text;
        Toast(string text) { _text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }
        public void Show() { Handset.Log("toast: " + _text); }
    }
}
