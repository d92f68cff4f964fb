/*
 * Inflates the customer links layout and binds its pull-to-refresh control, loading spinner and
 * expandable list to a CustomerLinksViewModel's busy flag, link collection and selection command.
 * OnCreateView builds the view, then SetBinding wires every binding in one set.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V4;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Droid.Views.Customers;

namespace CyveNix.Droid.Fragments
{
	[Register ("cyvenix.droid.fragments.CustomerLinks")]
	public class CustomerLinks : MvxFragment
	{
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// The base call's returned view is discarded; the fragment uses its own
			// binding-inflated view instead.
			base.OnCreateView (inflater, container, savedInstanceState);
			// A null parent means the layout is inflated without being attached to the container.
			var view = this.BindingInflate (Resource.Layout.Customers_Links, null);
			SetBinding (view);
			return view;
		}

		void SetBinding (View view)
		{
			// Bindings declared on this set take effect only when Apply runs at the end.
			var bindings = this.CreateBindingSet<CustomerLinks, CustomerLinksViewModel> ();
			bindings.Bind (view.FindViewById<MvxSwipeRefreshLayout> (Resource.Id.LinksRefresher))
				.For (x => x.Refreshing).To (vm => vm.IsBusy);

			bindings.Bind (view.FindViewById<ProgressBar> (Resource.Id.LinksLoading))
				.For (x => x.Visibility).To (vm => vm.IsBusy)
				.WithConversion ("Visibility");

			bindings.Bind (view.FindViewById<CustomersDetailViewExpandable> (Resource.Id.ExpandableCustomerLinksList))
				.For (x => x.ItemsSource).To (vm => vm.CustomerLinks);

			bindings.Bind (view.FindViewById<CustomersDetailViewExpandable> (Resource.Id.ExpandableCustomerLinksList))
				.For (x => x.ItemClick).To (vm => vm.SelectedCommand);

			bindings.Bind (view.FindViewById<CustomersDetailViewExpandable> (Resource.Id.ExpandableCustomerLinksList))
				.For (x => x.Visibility).To (vm => vm.IsBusy).WithConversion ("InvertedVisibility");

			bindings.Apply ();
		}
	}
}
