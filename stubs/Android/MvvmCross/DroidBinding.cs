// Replacement for MvvmCross's Android binding part (MvvmCross.Binding.Droid.*): inflation that
// binds the layout's MvxBind attributes to the owner's binding context, Android target bindings,
// and the Mvx widgets the app names.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings;
using MvvmCross.Binding.Bindings.Target;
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

    public interface IMvxAdapter
    {
        IEnumerable ItemsSource { get; set; }
    }

    public class MvxGridView : Android.Widget.GridView
    {
        public MvxGridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public new IMvxAdapter Adapter { get; set; }
    }

    public class MvxImageView : Android.Widget.ImageView
    {
        public MvxImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string ImageUrl { get; set; }
    }

    public class MvxAutoCompleteTextView : Android.Widget.AutoCompleteTextView
    {
        public MvxAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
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
                var inflater = LayoutInflater.From(_context).WithViewCreated((view, attrs) =>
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
