/*
 * Supplies a grid for command items: the grid is built around a CommandAdapter, and that adapter
 * turns each bound item into a CommandListItemView using the context and binding context it stored
 * when it was created.
 */
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Core.ViewModels;
using MvvmCross.Binding.Droid.Target;
using Android.Util;
using Android.Views;
using Android.Content;

namespace CyveNix.Droid.Controls
{
    public class CommandGridView : MvxGridView
    {
        /// <summary>
        /// Used when the grid is inflated from layout XML; the adapter is made here so items render
        /// through CommandAdapter.
        /// </summary>
        public CommandGridView(Context context, IAttributeSet attrs)
                                      : base(context, attrs, new CommandAdapter(context))
        {
        }
    }

    public class CommandAdapter : MvxAdapter
    {
        private Context _context;
        private readonly IMvxAndroidBindingContext _bindingContext;

        public CommandAdapter(Context context)
                : base(context)
        {
            _context = context;
            // Captures the binding context that is current at construction time, so the adapter
            // must be created while one is active.
            _bindingContext = MvxAndroidBindingContextHelpers.Current();
        }

        public CommandAdapter(Context context, IMvxAndroidBindingContext bindingContext)
                : base(context, bindingContext)
        {
            _context = context;
            _bindingContext = bindingContext;
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            // The binding context's inflater holder is reused for every item view.
            return new CommandListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
        }
    }
}
