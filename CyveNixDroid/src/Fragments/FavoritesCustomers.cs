/*
 * Shows the favourite customers of a CustomersViewModel in a grid and lets a long press call or
 * email them. OnCreateView binds the grid to FavouritesCustomerIds and its item clicks to
 * CustomerSelected, then registers the grid for a context menu. OnResume calls GetCustomerIds on
 * the view model each time the fragment returns. The context menu is built from the pressed
 * customer's phone, cell phone and email. The selection handler reads the chosen entry's title
 * back to start a dial or email intent.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Droid.Activities;
using Android.Widget;
using Android.Content;
using Android.Net;
using Android.Runtime;

namespace CyveNix.Droid.Fragments
{
    [Register("cyvenix.droid.fragments.FavoritesCustomers")]
    public class FavoritesCustomers : MvxFragment
    {
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
            // The cast holds because the registered grid is an AdapterView. Position indexes
            // FavouritesCustomerIds, the same collection the grid is bound to.
            var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
            var customer = ((CustomersViewModel)ViewModel).FavouritesCustomerIds[info.Position];
             
            menu.SetHeaderTitle(customer.Customer.Name);
           menu.SetHeaderIcon(Resource.Drawable.logo);
            // i serves as both item id and order, and counts the contact entries added so far.
            // When it is still 0 at the end, only the placeholder entry is added.
            var i = 0;
            if (!string.IsNullOrWhiteSpace(customer.Customer.Phone))
            {
                menu.Add(0, i, i, "Appeler : " + customer.Customer.Phone);
                i++;
            }
            if (!string.IsNullOrWhiteSpace(customer.Customer.CellPhone))
            {
                menu.Add(0, i, i, "Appeler : " + customer.Customer.CellPhone);
                i++;
            }
            if (!string.IsNullOrWhiteSpace(customer.Customer.Email))
            {
                menu.Add(0, i, i, "Email : " + customer.Customer.Email);
                i++;
            }
            if (i == 0)
            {
                menu.Add(0, i, i, "Pas d'informations");
            }
        }
        public override bool OnContextItemSelected(IMenuItem item)
        {
            // The title carries the action and the value. For example, "Appeler : 555" yields
            // "555" from the text after the first colon, trimmed, and its first letter 'A' selects
            // dialing.
            var data = item.TitleFormatted.ToString();
            var value = data.Substring(data.IndexOf(':') + 1).Trim();
            // The placeholder "Pas d'informations" starts with 'P' and matches no case, so nothing
            // starts, yet true is still returned to consume the event.
            switch (data[0])
            {
                case 'A':
                    // ActionView on a tel: URI opens the dialer with the number filled in rather
                    // than placing the call.
                    var uri = Uri.Parse("tel:" + value);
                    var callIntent = new Intent(Intent.ActionView, uri);
                    StartActivity(callIntent);
                    break;
                case 'E':
                    // ActionSend with type message/rfc822 and the address in ExtraEmail lets the
                    // user pick a mail app with the recipient prefilled.
                    var intent = new Intent(Intent.ActionSend);
                    intent.PutExtra(Intent.ExtraEmail, new[] { value });
                    intent.SetType("message/rfc822");
                    StartActivity(intent);
                    break;
            }
            return (true);

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.view_customers, null);
            var grid = view.FindViewById<LimitedMvxGridView_FavoriteCustomers>(Resource.Id.Grid_customers);
            RegisterForContextMenu(grid);
            
            var set = this.CreateBindingSet<FavoritesCustomers, CustomersViewModel>();
            set.Bind(grid).To(vm => vm.FavouritesCustomerIds);
            set.Bind(grid).For(x => x.ItemClick).To(vm => vm.CustomerSelected);           
            set.Apply();

            return view;
        }
       

        public override void OnResume()
        {
            ((CustomersViewModel)ViewModel).GetCustomerIds();
            base.OnResume();
        }
    }
}
