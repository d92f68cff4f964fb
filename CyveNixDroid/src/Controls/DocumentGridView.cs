/*
 * A grid view inflated from layout XML that always builds its own DocumentAdapter, so every cell
 * is a DocumentListItemView created through that adapter's CreateBindableView.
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
using CyveNix.Core.ViewModels.Document;
using CyveNix.Core.Models.Documents;

namespace CyveNix.Droid.Controls
{
	public class DocumentGridView : MvxGridView
    {
        public DocumentGridView(Context context, IAttributeSet attrs)
            : base(context, attrs, new DocumentAdapter(context))
        {
        }
    }
}
