/*
 * Binds one news cell: after the base class inflates the row template, the author and description
 * text views follow the Item of the TwitterEvents data context.
 */
using Android.Content;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.ViewModels.Tasks;

namespace CyveNix.Droid.Controls
{
    /// <summary>
    /// Item view for one news item cell; dataContext must be a TwitterEvents.
    /// </summary>
    public class TwitterListItemView : MvxListItemView
    {
        public TwitterListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            var set = this.CreateBindingSet<TwitterListItemView, TwitterEvents>();
            set.Bind(FindViewById<TextView>(Resource.Id.AuthorTwit)).To(vm => vm.Item.Author);
            set.Bind(FindViewById<TextView>(Resource.Id.DescriptionTwit)).To(vm => vm.Item.Description);
            // The two bindings start only here; without Apply the texts stay as the template left
            // them.
            set.Apply();
        }
    }
}
