/*
 * Binds one customer cell: the base class inflates the row template for the given data context,
 * and the binding set then ties the name, complement name, dossier code and favourite star to that
 * context's properties.
 */
using Android.Content;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using CyveNix.Core.ViewModels.Customers;

namespace CyveNix.Droid.Controls
{
    /// <summary>
    /// Item view for one customer cell; dataContext must be a CustomerIdEvents.
    /// </summary>
    public class CustomerListItemView : MvxListItemView
    {
        public CustomerListItemView(Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base(context, layoutInflater, dataContext, templateId)
        {
            // Paths are typed against CustomerIdEvents and step through its Customer object, so a
            // data context of another type leaves them unresolved.
            var set = this.CreateBindingSet<CustomerListItemView, CustomerIdEvents>();
            set.Bind(FindViewById<TextView>(Resource.Id.Name)).To(vm => vm.Customer.Name);
            set.Bind(FindViewById<TextView>(Resource.Id.FirstNameOrComplementName)).To(vm => vm.Customer.FirstNameOrComplementName);
            set.Bind(FindViewById<TextView>(Resource.Id.DossierCode)).To(vm => vm.Customer.DossierCode);
            var ImageFavorite = FindViewById<ImageView>(Resource.Id.ImageFavorite);
            ImageFavorite.Clickable = true;
            // For names a target binding of the ImageView rather than its default one; the tap
            // binding below runs ToggleFavoriteCommand.
            set.Bind(ImageFavorite).For("IsFavorite").To(vm => vm.IsFavorite);
            set.Bind(ImageFavorite).For("ImageClick").To(vm => vm.ToggleFavoriteCommand);
            // Nothing above takes effect until Apply.
            set.Apply();
        }
    }
}
