/*
 * A grid view inflated from layout XML that always uses its own AssistantAdapter, so every cell
 * becomes an AssistantListItemView bound to one assistant item.
 */
using CyveNix.Core.Models.Persons;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.ViewModels.Assistant;
using Android.Content;
using Android.App;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using Android.Util;
using MvvmCross.Binding.BindingContext;
using Android.Graphics;

namespace CyveNix.Droid.Controls
{
	public class AssistantGridView : MvxGridView
    {
        public AssistantGridView(Context context, IAttributeSet attrs)
            : base(context, attrs, new AssistantAdapter(context))
        {

        }
    }
}
