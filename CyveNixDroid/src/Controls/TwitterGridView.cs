/*
 * Supplies a grid for Twitter items in the same pattern: the grid is built around a
 * TwitterAdapter, which turns each bound item into a TwitterListItemView using the context and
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
	public class TwitterGridView : MvxGridView
	{
		/// <summary>
		/// Used when the grid is inflated from layout XML; the adapter is created here so items
		/// render through TwitterAdapter.
		/// </summary>
		public TwitterGridView(Context context, IAttributeSet attrs)
                                      : base(context, attrs, new TwitterAdapter(context))
        {
        }
    }

    public class TwitterAdapter : MvxAdapter
	{
		private Context _context;
		private readonly IMvxAndroidBindingContext _bindingContext;

		public TwitterAdapter(Context context)
				: base(context)
		{
			_context = context;
			// Reads the binding context current at construction time, so the adapter must be
			// created while one is active.
			_bindingContext = MvxAndroidBindingContextHelpers.Current();
		}

		public TwitterAdapter(Context context, IMvxAndroidBindingContext bindingContext)
				: base(context, bindingContext)
		{
			_context = context;
			_bindingContext = bindingContext;
		}

		protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
		{
			// Every item view shares the binding context's inflater holder.
			return new TwitterListItemView(_context, _bindingContext.LayoutInflaterHolder, dataContext, templateId);
		}
	}
}
