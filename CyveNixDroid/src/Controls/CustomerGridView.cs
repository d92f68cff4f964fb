/*
 * Supplies a grid for customer items, mirroring the command grid: the grid is built around a
 * CustomerAdapter, which turns each bound item into a CustomerListItemView using the context and
 * binding context it stored at construction.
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
using CyveNix.Core.ViewModels;

namespace CyveNix.Droid.Controls
{
	public class CustomerGridView : MvxGridView
	{
		/// <summary>
		/// Used when the grid is inflated from layout XML; the adapter is created here so items
		/// render through CustomerAdapter.
		/// </summary>
		public CustomerGridView(Context context, IAttributeSet attrs)
                                      : base(context, attrs, new CustomerAdapter(context))
        {
        }
    }

    public class CustomerAdapter : MvxAdapter
	{
		private Context _context;
		private readonly IMvxAndroidBindingContext _bindingContext;

		public CustomerAdapter(Context context)
				: base(context)
		{
			_context = context;
			// Reads the binding context current at construction time, so the adapter must be
			// created while one is active.
			_bindingContext = MvxAndroidBindingContextHelpers.Current();
		}

		public CustomerAdapter(Context context, IMvxAndroidBindingContext bindingContext)
				: base(context, bindingContext)
		{
			_context = context;
			_bindingContext = bindingContext;
		}

		protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
		{
			// Every item view shares the binding context's inflater holder.
			return new CustomerListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
		}
	}
}
