// Stand-in for Android.Widget: the stand-in widgets a layout names, holding their state as plain
// properties; toasts print as "toast: TEXT".
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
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
                // An equal value raises nothing here; Android's setText notifies text watchers
                // even when the text does not change.
                if (_text == value) return;
                _text = value;
                Error = null;
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(Android.Views.InputMethods.ImeAction actionId) { ActionId = actionId; }
            public Android.Views.InputMethods.ImeAction ActionId { get; }
            public bool Handled { get; set; }
        }

        /// <summary>The keyboard's action key (the device's "enter ID").</summary>
        internal bool PerformEditorAction()
        {
            var handler = EditorAction;
            handler?.Invoke(this, new EditorActionEventArgs(ImeOptions));
            return handler != null;
        }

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
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Masked = attrs.GetAttributeValue(Layouts.AndroidNs, "inputType") == "textPassword";
        }

        /// <summary>A password field prints dots.</summary>
        internal bool Masked;
        internal override string ScreenText { get { return Masked ? new string('•', (Text ?? "").Length) : base.ScreenText ?? ""; } }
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
        internal override string ScreenText { get { return (Image as Bitmap)?.ResourceName; } }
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

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        /// <summary>Raised by NotifyDataSetChanged: the list showing the adapter rebuilds its rows.</summary>
        internal event EventHandler Changed;

        public abstract int Count { get; }
        /// <summary>
        /// GetItem and GetItemId have bodies here (null and the position); on Android BaseAdapter
        /// leaves both, with Count and GetView, to the subclass.
        /// </summary>
        public virtual Java.Lang.Object GetItem(int position) { return null; }
        public virtual long GetItemId(int position) { return position; }
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        /// <summary>How many row layouts GetView builds; a list recycles a row only into a position of its type.</summary>
        public virtual int ViewTypeCount { get { return 1; } }
        public virtual int GetItemViewType(int position) { return 0; }
        public void NotifyDataSetChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context _context;
        readonly int _resource, _textViewResourceId;
        internal readonly System.Collections.IList Objects;

        public ArrayAdapter(IntPtr handle, JniHandleOwnership transfer) { Objects = new System.Collections.ArrayList(); }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, System.Collections.IList objects)
        {
            _context = context;
            _resource = resource;
            _textViewResourceId = textViewResourceId;
            Objects = objects ?? new System.Collections.ArrayList();
        }

        public override int Count { get { return Objects.Count; } }

        /// <summary>The resource's text view (or the resource itself) shows the item's text.</summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(_context).Inflate(_resource, parent, false);
            // A resource that gives no text view leaves text null here, so the next line fails
            // with NullReferenceException; Android's ArrayAdapter throws an exception naming the
            // missing text view instead.
            var text = _textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView>(_textViewResourceId);
            text.Text = Objects[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId, 0, new List<T>()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId) : base(context, resource, textViewResourceId, new List<T>()) { }
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, 0, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects) : base(context, resource, textViewResourceId, objects.ToList()) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, 0, objects.ToList()) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects.ToList()) { }
    }

    /// <summary>
    /// Lists show one row for each item of their adapter, built when the adapter changes; the
    /// device prints a row as "[position] its texts" and clicks one with "item ID N".
    /// </summary>
    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Every row is built here, so the first and last visible positions span the whole adapter;
        /// on Android they count only the rows on screen.
        /// </summary>
        public int FirstVisiblePosition { get { return 0; } }
        public int LastVisiblePosition { get { return ChildCount - 1; } }
        /// <summary>
        /// Always null here, and Spinner does not override it; on Android this is the adapter's
        /// item at the selected position, which a Spinner has as soon as its adapter holds items.
        /// </summary>
        public virtual object SelectedItem { get { return null; } }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class AdapterContextMenuInfo : Java.Lang.Object, IContextMenuContextMenuInfo
        {
            public AdapterContextMenuInfo(View targetView, int position, long id) { TargetView = targetView; Position = position; Id = id; }
            public View TargetView { get; }
            public int Position { get; }
            public long Id { get; }
        }

        internal IAdapter RawAdapter;

        internal void SetRawAdapter(IAdapter adapter)
        {
            if (RawAdapter is BaseAdapter old) old.Changed -= OnChanged;
            RawAdapter = adapter;
            if (adapter is BaseAdapter changing) changing.Changed += OnChanged;
            Rebuild();
        }

        void OnChanged(object sender, EventArgs e)
        {
            if (UiLoop.IsUiThread) Rebuild();
            else UiLoop.Post(Rebuild);
        }

        internal virtual void Rebuild()
        {
            RemoveAllViews();
            if (RawAdapter == null) return;
            for (var i = 0; i < RawAdapter.Count; i++) AddView(RawAdapter.GetView(i, null, this));
            AfterRebuild();
        }

        internal virtual void AfterRebuild() { }

        /// <summary>A tap on row <paramref name="position"/>.</summary>
        internal virtual bool PerformItemClick(int position)
        {
            var handler = ItemClick;
            // The position is passed as the row id here; on Android the id is the adapter's
            // GetItemId for that position.
            handler?.Invoke(this, new ItemClickEventArgs(this, GetChildAt(position), position, position));
            return handler != null;
        }

        internal override void PrintChildren(System.Text.StringBuilder screen, int depth)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var texts = new List<string>();
                GetChildAt(i).CollectTexts(texts);
                screen.Append(' ', depth * 2).Append('[').Append(i).Append("] ").AppendLine(string.Join(" | ", texts));
            }
        }

        internal override void Print(System.Text.StringBuilder screen, int depth)
        {
            if (Visibility != ViewStates.Visible) return;
            var id = Id == 0 ? null : Layouts.NameOf("Id", Id);
            if (id == null) { PrintChildren(screen, depth); return; }
            screen.Append(' ', depth * 2).Append(id).AppendLine(ChildCount == 0 ? " (empty)" : "");
            PrintChildren(screen, depth + 1);
        }
    }

    public class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public T Adapter { get { return (T)RawAdapter; } set { SetRawAdapter(value); } }
    }

    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    public class AbsListView : AdapterView<IListAdapter>
    {
        IOnScrollListener _scrollListener;
        public AbsListView(Context context) : base(context) { }
        public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public interface IOnScrollListener
        {
            void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
            void OnScrollStateChanged(AbsListView view, ScrollState scrollState);
        }

        public int CheckedItemPosition { get; private set; } = -1;
        /// <summary>
        /// The position is recorded in any choice mode; Android's list ignores SetItemChecked when
        /// its choice mode is none, which is the default.
        /// </summary>
        public void SetItemChecked(int position, bool value) { if (value) CheckedItemPosition = position; else if (CheckedItemPosition == position) CheckedItemPosition = -1; }
        public void SetOnScrollListener(IOnScrollListener listener) { _scrollListener = listener; }

        /// <summary>The rows put aside at a rebuild with the view type and position they showed (the recycle bin).</summary>
        readonly List<Tuple<int, int, View>> _scrap = new List<Tuple<int, int, View>>();
        readonly List<int> _types = new List<int>();
        IAdapter _recycled;

        /// <summary>
        /// As a list lays out after a change: each row goes to the scrap, and a position gets as
        /// convertView a scrap row of its own view type, the one it showed before if any.
        /// </summary>
        internal override void Rebuild()
        {
            if (RawAdapter != _recycled) { _scrap.Clear(); _recycled = RawAdapter; }
            else for (var i = 0; i < ChildCount; i++) _scrap.Add(Tuple.Create(_types[i], i, GetChildAt(i)));
            RemoveAllViews();
            _types.Clear();
            if (RawAdapter == null) return;
            for (var i = 0; i < RawAdapter.Count; i++)
            {
                var type = (RawAdapter as BaseAdapter)?.GetItemViewType(i) ?? 0;
                var scrap = _scrap.LastOrDefault(s => s.Item1 == type && s.Item2 == i) ?? _scrap.LastOrDefault(s => s.Item1 == type);
                _scrap.Remove(scrap);
                _types.Add(type);
                AddView(RawAdapter.GetView(i, scrap?.Item3, this));
            }
            AfterRebuild();
        }

        /// <summary>Every row is on screen: after each rebuild the listener sees them all, as at the end of a scroll.</summary>
        internal override void AfterRebuild()
        {
            _scrollListener?.OnScroll(this, 0, ChildCount, ChildCount);
        }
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

    public class ExpandableListView : ListView
    {
        public ExpandableListView(Context context) : base(context) { }
        public ExpandableListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// A plain property here: a tap does not toggle it and no checked-change event is raised;
        /// on Android a tap toggles a CompoundButton and setting Checked notifies its listener.
        /// </summary>
        public bool Checked { get; set; }
    }

    /// <summary>A tap checks it in its group; it prints "(x) Text" when checked, "( ) Text" else.</summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Checked = attrs.GetAttributeValue(Layouts.AndroidNs, "checked") == "true";
            // Only this layout constructor links the tap to the group; a RadioButton built with
            // the Context constructor does not check itself in its group when tapped, unlike on
            // Android.
            Click += (sender, e) => (Parent as RadioGroup)?.Check(Id);
        }

        internal override string ScreenText { get { return (Checked ? "(x) " : "( ) ") + base.ScreenText; } }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>Checks the button of that id, unchecks the others, and reports a change of checked button.</summary>
        public void Check(int id)
        {
            var changed = false;
            for (var i = 0; i < ChildCount; i++)
                if (GetChildAt(i) is RadioButton button && button.Checked != (button.Id == id)) { button.Checked = button.Id == id; changed = true; }
            if (changed) CheckedChange?.Invoke(this, new CheckedChangeEventArgs(this, id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(RadioGroup group, int checkedId) { Group = group; CheckedId = checkedId; }
            public RadioGroup Group { get; }
            public int CheckedId { get; }
        }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        readonly string _text;
        Toast(string text) { _text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }
        /// <summary>
        /// Show writes the text to the device log at once, and MakeText ignores the context and
        /// duration; an Android toast shows over the screen for a short or long time.
        /// </summary>
        public void Show() { Handset.Log("toast: " + _text); }
    }
}
