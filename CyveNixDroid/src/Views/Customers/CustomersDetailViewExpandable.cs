using Android.Content;
using Android.Util;
using MvvmCross.Binding.Droid.Views;

namespace CyveNix.Droid.Views.Customers
{
    /// <summary>
    /// Grouped list of search results or of a customer's links; every row, group or item, is a
    /// CustumerDetailListItemView.
    /// </summary>
    public class CustomersDetailViewExpandable : MvxExpandableListView
    {
        public CustomersDetailViewExpandable(Context context, IAttributeSet attrs)
            : base(context, attrs, new CustomersDetailAdapter(context))
        {
        }
    }

    public class CustomersDetailAdapter : MvxExpandableListAdapter
    {
        public CustomersDetailAdapter(Context context)
            : base(context)
        {
        }

        protected override IMvxListItemView CreateBindableView(object dataContext, int templateId)
        {
            return new CustumerDetailListItemView(Context, BindingContext.LayoutInflaterHolder, dataContext, templateId);
        }
    }
}
