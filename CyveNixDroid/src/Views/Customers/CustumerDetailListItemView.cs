/*
 * Provides a list item view used by several item templates. It binds its text views against three
 * model shapes: Item for a value and a second line, CustomerLinks for an id and a count, and
 * ItemSearch for dossier code, dossier name and customer name. The layout chosen by templateId and
 * the type of the bound object decide which of these bindings find both a view and a source
 * property.
 */
using Android.Content;
using Android.Graphics.Drawables;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.Core;
using MvvmCross.Platform.Droid;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Platform;
using Android.Widget;

using CyveNix.Core.Models.Persons;

namespace CyveNix.Droid.Views.Customers
{
    public class CustumerDetailListItemView : MvxListItemView
    {
        /// <summary>
        /// The base constructor inflates the template with the data context before the FindViewById
        /// calls here, so those views can be looked up.
        /// </summary>
        public CustumerDetailListItemView (Context context, IMvxLayoutInflaterHolder layoutInflater, object dataContext, int templateId)
            : base (context, layoutInflater, dataContext, templateId)
        {
            TextView Value = FindViewById<TextView> (Resource.Id.tvValue);
            TextView ValueLine2 = FindViewById<TextView> (Resource.Id.tvValueLine2);

            // The type argument only gives the lambdas a type; each binding becomes a property
            // path that is resolved by name on whatever object is the actual data context.
            var set = this.CreateBindingSet<CustumerDetailListItemView, Item>();
            set.Bind (Value).To (vm => vm.Value);
            set.Bind (ValueLine2).To (vm => vm.ValueLine2);
            set.Apply ();

            TextView Id = FindViewById<TextView> (Resource.Id.tvId);
            TextView Count = FindViewById<TextView> (Resource.Id.tvCount);

            var set2 = this.CreateBindingSet<CustumerDetailListItemView, CustomerLinks>();
			set2.Bind (Id).To (vm => vm.Id);
			// Bound as a property path, so GetCount is read as a property of CustomerLinks.
			set2.Bind (Count).To (vm => vm.GetCount);
			set2.Apply ();

            var set3 = this.CreateBindingSet<CustumerDetailListItemView, ItemSearch>();

            TextView textViewDossierCode = FindViewById<TextView> (Resource.Id.textViewDossierCode);
            TextView textViewDossierName = FindViewById<TextView> (Resource.Id.textViewDossierName);
            TextView textViewCustomerName = FindViewById<TextView> (Resource.Id.textViewCustomerName);

            set3.Bind (textViewDossierCode).To (vm => vm.DossierCode);   
            set3.Bind (textViewDossierName).To (vm => vm.DossierName);    
            // The customer name view is bound to FirstName alone.
            set3.Bind (textViewCustomerName).To (vm => vm.FirstName);

            set3.Apply ();
        }
    }
}
