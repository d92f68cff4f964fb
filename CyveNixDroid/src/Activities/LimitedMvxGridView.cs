using Android.Content;
using Android.Util;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Droid.Controls;

namespace CyveNix.Droid.Activities
{
    /// <summary>
    /// Grid of favourite customers, built as CustomerListItemView.
    /// </summary>
    public class LimitedMvxGridView_FavoriteCustomers : MvxGridView
    {
        public LimitedMvxGridView_FavoriteCustomers(Context context, IAttributeSet attrs)
            : base(context, attrs, new CustomerAdapter(context))
        {
        }
    }

    /// <summary>
    /// Grid of the paged customer list, built as CustomerListItemView.
    /// </summary>
    public class LimitedMvxGridView_RecentsCustomers : MvxGridView
    {
        public LimitedMvxGridView_RecentsCustomers(Context context, IAttributeSet attrs)
            : base(context, attrs, new CustomerAdapter(context))
        {
        }
    }

    /// <summary>
    /// Grid of favourite documents, built as DocumentListItemView.
    /// </summary>
    public class LimitedMvxGridView_FavoriteDocument : MvxGridView
    {
        public LimitedMvxGridView_FavoriteDocument(Context context, IAttributeSet attrs)
            : base(context, attrs, new DocumentAdapter(context))
        {
        }
    }
}
