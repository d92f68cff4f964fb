// Replacement for MvvmCross's Android binding part (MvvmCross.Binding.Droid.*): inflation that
// binds the layout's MvxBind attributes to the owner's binding context, Android target bindings,
// and the Mvx widgets the app names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;

namespace MvvmCross.Binding.Droid.Target
{
    /// <summary>A target binding whose value is applied to the Android target by SetValueImpl.</summary>
    public abstract class MvxAndroidTargetBinding : MvxTargetBinding
    {
        protected MvxAndroidTargetBinding(object target) : base(target) { }
        public override void SetValue(object value) { SetValueImpl(Target, value); }
        protected abstract void SetValueImpl(object target, object value);
    }
}

namespace MvvmCross.Binding.Droid.Views
{
    public interface IMvxLayoutInflaterHolder
    {
        LayoutInflater LayoutInflater { get; }
    }

    public interface IMvxAdapter : Android.Widget.IListAdapter, Android.Widget.ISpinnerAdapter
    {
        IEnumerable ItemsSource { get; set; }
        int ItemTemplateId { get; set; }
        object GetRawItem(int position);
    }

    public interface IMvxAdapterWithChangedEvent : IMvxAdapter { }

    public interface IMvxListItemView
    {
        View Content { get; }
        object DataContext { get; set; }
        int TemplateId { get; }
    }

    /// <summary>
    /// Rows for the items of its source, each an item view bound to its item (the template given
    /// by MvxItemTemplate); a source that notifies changes rebuilds the rows.
    /// </summary>
    public class MvxAdapter : Android.Widget.BaseAdapter, IMvxAdapterWithChangedEvent
    {
        readonly Context _context;
        readonly IMvxAndroidBindingContext _bindingContext;
        IEnumerable _itemsSource;

        public MvxAdapter(Context context) : this(context, MvxAndroidBindingContextHelpers.Current()) { }

        public MvxAdapter(Context context, IMvxAndroidBindingContext bindingContext)
        {
            _context = context;
            _bindingContext = bindingContext;
        }

        protected Context Context { get { return _context; } }
        protected IMvxAndroidBindingContext BindingContext { get { return _bindingContext; } }
        public int ItemTemplateId { get; set; }

        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set { SetItemsSource(value); }
        }

        protected virtual void SetItemsSource(IEnumerable value)
        {
            if (_itemsSource is INotifyCollectionChanged old) old.CollectionChanged -= OnItemsSourceCollectionChanged;
            _itemsSource = value;
            if (_itemsSource is INotifyCollectionChanged observable) observable.CollectionChanged += OnItemsSourceCollectionChanged;
            NotifyDataSetChanged();
        }

        protected virtual void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) { NotifyDataSetChanged(); }

        public override int Count { get { return _itemsSource == null ? 0 : _itemsSource.Cast<object>().Count(); } }
        public virtual object GetRawItem(int position) { return _itemsSource.Cast<object>().ElementAt(position); }
        /// <summary>
        /// This is always null in this stub, so callers must use GetRawItem for the item. MvvmCross
        /// wraps the raw item in a Java object here.
        /// </summary>
        public override Java.Lang.Object GetItem(int position) { return null; }
        public override long GetItemId(int position) { return position; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetBindableView(convertView, GetRawItem(position), ItemTemplateId);
        }

        protected virtual View GetBindableView(View convertView, object dataContext, int templateId)
        {
            // A new item view is built for every row, and convertView is ignored. MvvmCross reuses
            // convertView when it is an item view of the same template and only resets its data
            // context.
            var view = CreateBindableView(dataContext, templateId);
            return view.Content;
        }

        protected virtual IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            return new MvxListItemView(_context, _bindingContext?.LayoutInflaterHolder, dataContext, templateId);
        }
    }

    /// <summary>
    /// This class adds nothing to MvxAdapter in this stub, so it provides no filter. MvvmCross's
    /// filtering adapter implements Android's IFilterable for the AutoCompleteTextView.
    /// </summary>
    public class MvxFilteringAdapter : MvxAdapter
    {
        public MvxFilteringAdapter(Context context) : base(context) { }
    }

    public class MvxAdapterWithChangedEvent : MvxAdapter
    {
        public MvxAdapterWithChangedEvent(Context context) : base(context) { }
    }

    /// <summary>An item's view: its template inflated with bindings to the item (or its text when there is no template).</summary>
    public class MvxListItemView : Android.Widget.FrameLayout, IMvxListItemView, IMvxBindingContextOwner, IMvxLayoutInflaterHolder
    {
        readonly IMvxLayoutInflaterHolder _inflaterHolder;

        public MvxListItemView(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object dataContext, int templateId) : base(context)
        {
            _inflaterHolder = layoutInflaterHolder;
            TemplateId = templateId;
            var bindingContext = new MvxAndroidBindingContext(context, this, dataContext);
            BindingContext = bindingContext;
            if (templateId != 0) bindingContext.BindingInflate(templateId, this, true);
            else AddView(new Android.Widget.TextView(context) { Text = dataContext?.ToString() });
        }

        public IMvxBindingContext BindingContext { get; set; }
        public LayoutInflater LayoutInflater { get { return _inflaterHolder?.LayoutInflater ?? LayoutInflater.From(Context); } }
        public View Content { get { return this; } }
        public int TemplateId { get; }

        public object DataContext
        {
            get { return BindingContext.DataContext; }
            set { BindingContext.DataContext = value; }
        }
    }

    /// <summary>The item template a layout names in local:MvxItemTemplate="@layout/X".</summary>
    internal static class MvxAttributeHelpers
    {
        internal static int ItemTemplate(IAttributeSet attrs, string name = "MvxItemTemplate")
        {
            var value = attrs?.GetAttributeValue(null, name);
            return value == null ? 0 : Android.Host.Layouts.ValueOf("Layout", value.Substring(value.IndexOf('/') + 1));
        }
    }

    /// <summary>ItemClick runs the bound command with the tapped item.</summary>
    public class MvxGridView : Android.Widget.GridView
    {
        public MvxGridView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context)) { }

        public MvxGridView(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
        {
            adapter.ItemTemplateId = MvxAttributeHelpers.ItemTemplate(attrs);
            Adapter = adapter;
        }

        public new IMvxAdapter Adapter
        {
            get { return (IMvxAdapter)base.Adapter; }
            set { base.Adapter = value; }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        public new ICommand ItemClick { get; set; }

        internal override bool PerformItemClick(int position)
        {
            var item = Adapter.GetRawItem(position);
            if (ItemClick == null || !ItemClick.CanExecute(item)) return false;
            ItemClick.Execute(item);
            return true;
        }
    }

    public class MvxListView : Android.Widget.ListView
    {
        public MvxListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Adapter = new MvxAdapter(context) { ItemTemplateId = MvxAttributeHelpers.ItemTemplate(attrs) };
        }

        public new IMvxAdapter Adapter
        {
            get { return (IMvxAdapter)base.Adapter; }
            set { base.Adapter = value; }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        public new ICommand ItemClick { get; set; }

        internal override bool PerformItemClick(int position)
        {
            var item = Adapter.GetRawItem(position);
            if (ItemClick == null || !ItemClick.CanExecute(item)) return false;
            ItemClick.Execute(item);
            return true;
        }
    }

    /// <summary>Rows of the groups of its source (each group enumerates its children): a group row, then a row per child.</summary>
    public class MvxExpandableListAdapter : MvxAdapter
    {
        public MvxExpandableListAdapter(Context context) : base(context) { }

        public int GroupTemplateId { get; set; }

        List<object> Rows()
        {
            var rows = new List<object>();
            if (ItemsSource == null) return rows;
            foreach (var group in ItemsSource)
            {
                rows.Add(group);
                if (group is IEnumerable children) rows.AddRange(children.Cast<object>());
            }
            return rows;
        }

        internal bool IsGroup(int position) { return ItemsSource != null && ItemsSource.Cast<object>().Contains(Rows()[position]); }

        public override int Count { get { return Rows().Count; } }
        public override object GetRawItem(int position) { return Rows()[position]; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return GetBindableView(convertView, GetRawItem(position), IsGroup(position) ? GroupTemplateId : ItemTemplateId);
        }
    }

    /// <summary>Groups stay expanded; ItemClick runs the bound command with a tapped child.</summary>
    public class MvxExpandableListView : Android.Widget.ExpandableListView
    {
        public MvxExpandableListView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxExpandableListAdapter(context)) { }

        public MvxExpandableListView(Context context, IAttributeSet attrs, MvxExpandableListAdapter adapter) : base(context, attrs)
        {
            adapter.ItemTemplateId = MvxAttributeHelpers.ItemTemplate(attrs);
            adapter.GroupTemplateId = MvxAttributeHelpers.ItemTemplate(attrs, "MvxGroupItemTemplate");
            Adapter = adapter;
        }

        public new MvxExpandableListAdapter Adapter
        {
            get { return (MvxExpandableListAdapter)base.Adapter; }
            set { base.Adapter = value; }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        public new ICommand ItemClick { get; set; }

        internal override bool PerformItemClick(int position)
        {
            if (Adapter.IsGroup(position)) return false;
            var item = Adapter.GetRawItem(position);
            if (ItemClick == null || !ItemClick.CanExecute(item)) return false;
            ItemClick.Execute(item);
            return true;
        }
    }

    public class MvxSpinner : Android.Widget.Spinner
    {
        public MvxSpinner(Context context, IAttributeSet attrs) : this(context, attrs, new MvxAdapter(context)) { }

        public MvxSpinner(Context context, IAttributeSet attrs, IMvxAdapter adapter) : base(context, attrs)
        {
            adapter.ItemTemplateId = MvxAttributeHelpers.ItemTemplate(attrs);
            Adapter = adapter;
        }

        public new IMvxAdapter Adapter
        {
            get { return (IMvxAdapter)base.Adapter; }
            set { base.Adapter = value; }
        }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        public new object SelectedItem { get; set; }

        /// <summary>Raised when the user picks a row.</summary>
        public event EventHandler ItemSelected;

        /// <summary>"item ID N" picks row N: it becomes the selected item.</summary>
        internal override bool PerformItemClick(int position)
        {
            SelectedItem = Adapter.GetRawItem(position);
            ItemSelected?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>The rows as a list prints them, the selected one marked '*'.</summary>
        internal override void PrintChildren(System.Text.StringBuilder screen, int depth)
        {
            for (var i = 0; i < ChildCount; i++)
            {
                var texts = new List<string>();
                GetChildAt(i).CollectTexts(texts);
                var selected = SelectedItem != null && SelectedItem == Adapter.GetRawItem(i);
                screen.Append(' ', depth * 2).Append('[').Append(i).Append(selected ? "]* " : "] ").AppendLine(string.Join(" | ", texts));
            }
        }
    }

    public class MvxRadioGroup : Android.Widget.RadioGroup
    {
        readonly IMvxAdapterWithChangedEvent _adapter;

        public MvxRadioGroup(Context context, IAttributeSet attrs, IMvxAdapterWithChangedEvent adapter) : base(context, attrs)
        {
            _adapter = adapter;
            adapter.ItemTemplateId = MvxAttributeHelpers.ItemTemplate(attrs);
        }

        public IEnumerable ItemsSource
        {
            get { return _adapter.ItemsSource; }
            set
            {
                _adapter.ItemsSource = value;
                RemoveAllViews();
                // Rows are rebuilt only when ItemsSource is set. MvvmCross's radio group also
                // rebuilds them when the adapter reports that its data changed.
                for (var i = 0; i < _adapter.Count; i++) AddView(_adapter.GetView(i, null, this));
            }
        }
    }

    public class MvxImageView : Android.Widget.ImageView
    {
        public MvxImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// The URL is only stored in this stub, and no image is loaded. MvvmCross's image view
        /// fetches the image at this URL and shows it.
        /// </summary>
        public string ImageUrl { get; set; }
    }

    public class MvxAutoCompleteTextView : Android.Widget.AutoCompleteTextView
    {
        public MvxAutoCompleteTextView(Context context, IAttributeSet attrs) : this(context, attrs, new MvxFilteringAdapter(context)) { }

        public MvxAutoCompleteTextView(Context context, IAttributeSet attrs, MvxFilteringAdapter adapter) : base(context, attrs)
        {
            Adapter = adapter;
            adapter.ItemTemplateId = MvxAttributeHelpers.ItemTemplate(attrs);
        }

        public MvxFilteringAdapter Adapter { get; }

        public IEnumerable ItemsSource
        {
            get { return Adapter.ItemsSource; }
            set { Adapter.ItemsSource = value; }
        }

        public object SelectedObject { get; set; }

        /// <summary>Raised when the user picks a suggestion.</summary>
        public event EventHandler SelectedObjectChanged;

        /// <summary>The dropdown shows the suggestions while the text is not the picked one.</summary>
        bool DropDownShown
        {
            get { return Adapter.Count > 0 && (SelectedObject == null || Text != SelectedObject.ToString()); }
        }

        /// <summary>"item ID N" picks suggestion N: its text replaces the typed one, then it is the selected object.</summary>
        internal void PerformCompletion(int position)
        {
            var item = Adapter.GetRawItem(position);
            Text = item?.ToString();
            SelectedObject = item;
            SelectedObjectChanged?.Invoke(this, EventArgs.Empty);
        }

        internal int SuggestionCount { get { return DropDownShown ? Adapter.Count : 0; } }

        /// <summary>The text, then the dropdown's rows as a list prints them.</summary>
        internal override void Print(System.Text.StringBuilder screen, int depth)
        {
            base.Print(screen, depth);
            if (Visibility != ViewStates.Visible || !DropDownShown) return;
            for (var i = 0; i < Adapter.Count; i++)
            {
                var texts = new List<string>();
                Adapter.GetView(i, null, null).CollectTexts(texts);
                screen.Append(' ', depth * 2 + 2).Append('[').Append(i).Append("] ").AppendLine(string.Join(" | ", texts));
            }
        }
    }
}

namespace MvvmCross.Binding.Droid.BindingContext
{
    public interface IMvxAndroidBindingContext : IMvxBindingContext
    {
        IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }
        View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot);
    }

    public class MvxAndroidBindingContext : MvxBindingContext, IMvxAndroidBindingContext
    {
        readonly Context _context;

        public MvxAndroidBindingContext(Context context, IMvxLayoutInflaterHolder layoutInflaterHolder, object source = null) : base(source)
        {
            _context = context;
            LayoutInflaterHolder = layoutInflaterHolder;
        }

        public IMvxLayoutInflaterHolder LayoutInflaterHolder { get; }

        /// <summary>Inflates the layout, binding each view's MvxBind to this context.</summary>
        public View BindingInflate(int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            MvxAndroidBindingContextHelpers.Stack.Push(this);
            try
            {
                var inflater = (_context != null ? LayoutInflater.From(_context) : LayoutInflaterHolder.LayoutInflater).WithViewCreated((view, attrs) =>
                {
                    var bind = attrs.GetAttributeValue(null, "MvxBind");
                    if (bind == null) return;
                    foreach (var description in MvxBindingDescription.Parse(bind))
                        RegisterBinding(view, new MvxFullBinding(view, description));
                });
                return inflater.Inflate(resourceId, viewGroup, attachToRoot);
            }
            finally { MvxAndroidBindingContextHelpers.Stack.Pop(); }
        }
    }

    public static class MvxAndroidBindingContextHelpers
    {
        internal static readonly Stack<IMvxAndroidBindingContext> Stack = new Stack<IMvxAndroidBindingContext>();

        /// <summary>The binding context inflating right now.</summary>
        public static IMvxAndroidBindingContext Current() { return Stack.Count == 0 ? null : Stack.Peek(); }
    }

    public static class MvxAndroidBindingContextExtensions
    {
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
        {
            return owner.BindingInflate(resourceId, viewGroup, viewGroup != null);
        }

        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup, bool attachToRoot)
        {
            return ((IMvxAndroidBindingContext)owner.BindingContext).BindingInflate(resourceId, viewGroup, attachToRoot);
        }
    }
}

namespace MvvmCross.Plugins.Visibility
{
    /// <summary>"Visibility": a true value (true, or any other non-null value) shows the view, else it is gone.</summary>
    public class MvxVisibilityValueConverter : MvvmCross.Platform.Converters.IMvxValueConverter
    {
        internal static bool IsTrue(object value) { return value is bool b ? b : value != null; }

        public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return IsTrue(value) ? ViewStates.Visible : ViewStates.Gone;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }

    /// <summary>"InvertedVisibility": the reverse.</summary>
    public class MvxInvertedVisibilityValueConverter : MvxVisibilityValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return IsTrue(value) ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
