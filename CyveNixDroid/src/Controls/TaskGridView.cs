/*
 * Provides an MvvmCross grid view that builds its own TaskAdapter. For each item, the adapter
 * creates a TaskListItemView using its stored binding context's inflater.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.Models;

namespace CyveNix.Droid.Controls
{
    public class TaskGridView : MvxGridView
    {
        public TaskGridView(Context context, IAttributeSet attrs)
            : base(context,attrs,new TaskAdapter(context))
        {}
    }


    public class TaskAdapter : MvxAdapter
    {
        private Context _context;
        private readonly IMvxAndroidBindingContext _bindingContext;

        public TaskAdapter(Context context)
            : base(context)
        {
            _context = context;
            // The grid's constructor passes only the context, so this takes the binding context
            // MvvmCross reports as current when the grid is built.
            _bindingContext = MvxAndroidBindingContextHelpers.Current();
        }

        public TaskAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            : base(context, bindingContext)
        {
            _context = context;
            _bindingContext = bindingContext;
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            // The inflater comes from the stored binding context, not from the base adapter.
            return new TaskListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
        }
    }
}
