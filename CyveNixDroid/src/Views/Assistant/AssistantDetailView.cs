/*
 * Displays one collaborator's details, bound through MvvmCross to AssistantDetailViewModel, and
 * offers favourite toggling and export to the phone's contacts from the action bar. OnCreate
 * inflates the layout and then wires the bindings, which take effect only when the binding set is
 * applied. OnResume copies the view model's favourite state into IsFavourited. That setter
 * invalidates the menu, so OnPrepareOptionsMenu shows one of the two favourite items. Tapping the
 * shown item toggles the view model and flips the flag. The add-contacts item asks for
 * confirmation and then writes a contact through one batch on the contacts provider.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platform;
using CyveNix.Core.ViewModels;
using CyveNix.Core.ViewModels.Assistant;
using CyveNix.Droid.Controls;
using CyveNix.Core.Interfaces;

namespace CyveNix.Droid.Views.Assistant
{
	[Activity(Label = "Collaborateur", Theme = "@style/ThemeCustomer", Icon = "@drawable/collaborateurs")]
	public class AssistantDetailView : MvxActionBarActivity
	{
		/// <summary>
		/// Backing field for IsFavourited; writing it through the property is what makes the menu
		/// redraw.
		/// </summary>
		bool _favourite;

		/// <summary>
		/// Hides the base property with a typed cast, which throws InvalidCastException if the base
		/// holds another view model type.
		/// </summary>
		public new AssistantDetailViewModel ViewModel
		{
			get { return (AssistantDetailViewModel)base.ViewModel; }
			set { base.ViewModel = value; }
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// The layout must be set before SetBinding, because FindViewById only searches the
			// inflated content view.
			SetContentView(Resource.Layout.AssistantDetailView);

			// Enabling home-as-up makes the action bar send the framework Home id, which
			// OnOptionsItemSelected turns into Finish.
			SupportActionBar.SetDisplayHomeAsUpEnabled (true);
			SupportActionBar.SetHomeButtonEnabled (true);
			SetBinding();
		}

		void SetBinding()
		{
			// Bindings collected in this set stay inactive until Apply runs at the end of the
			// method.
			var set = this.CreateBindingSet<AssistantDetailView, AssistantDetailViewModel>();

			var progress = FindViewById<ProgressBar>(Resource.Id.assistant_progress);
			// The progress bar and the content panel follow the same IsBusy flag through two
			// differently named converters, so those converters decide which one shows while
			// loading.
			set.Bind(progress).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("Visibility");

			var content = FindViewById<LinearLayout>(Resource.Id.assistant_content);
			set.Bind(content).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("InvertedVisibility");

			var name = FindViewById<TextView>(Resource.Id.assistant_detail_lastname_text);
			// With no For target, each TextView binding sets the view's default text property.
			set.Bind(name).To(vm => vm.Assistant.Name);
			var firstName = FindViewById<TextView>(Resource.Id.assistant_detail_firstname_text);
			set.Bind(firstName).To(vm => vm.Assistant.FirstName);
			var function = FindViewById<TextView>(Resource.Id.assistant_detail_function_text);
			set.Bind(function).To(vm => vm.Assistant.FunctionWording);
			var service = FindViewById<TextView>(Resource.Id.assistant_detail_service_text);
			set.Bind(service).To(vm => vm.Assistant.EstablishmentWording);
			var team = FindViewById<TextView>(Resource.Id.assistant_detail_team_text);
			set.Bind(team).To(vm => vm.Assistant.DepartmentWording);
			var tag = FindViewById<TextView>(Resource.Id.assistant_detail_tag_text);
			set.Bind(tag).To(vm => vm.Assistant.TeamtWording);

			var address1 = FindViewById<TextView>(Resource.Id.assistant_detail_address1_text);
			set.Bind(address1).To(vm => vm.Assistant.Adress1);
			var address2 = FindViewById<TextView>(Resource.Id.assistant_detail_address2_text);
			set.Bind(address2).To(vm => vm.Assistant.Adress2);
			// The second and third address lines each get two bindings: text from the address and
			// visibility from a separate view model flag.
			set.Bind(address2).For(x => x.Visibility).To(vm => vm.IsAdress2).WithConversion("Visibility");
			var address3 = FindViewById<TextView>(Resource.Id.assistant_detail_address3_text);
			set.Bind(address3).To(vm => vm.Assistant.Adress3);
			set.Bind(address3).For(x => x.Visibility).To(vm => vm.IsAdress3).WithConversion("Visibility");
			var postalCode = FindViewById<TextView>(Resource.Id.assistant_detail_postal_code_text);
			set.Bind(postalCode).To(vm => vm.Assistant.ZipCode);
			var city = FindViewById<TextView>(Resource.Id.assistant_detail_city_text);
			set.Bind(city).To(vm => vm.Assistant.City);
			var geolocButton = FindViewById<ImageButton>(Resource.Id.assistant_detail_geoloc_button);
			// The map button uses a plain Click handler rather than a binding so it can pass a
			// fixed command parameter.
			geolocButton.Click += GeolocClick;

			var phone = FindViewById<TextView>(Resource.Id.assistant_detail_phone_text);
			set.Bind(phone).To(vm => vm.Assistant.Phone);
			var mobilePhone = FindViewById<TextView>(Resource.Id.assistant_detail_mobile_phone_text);
			set.Bind (mobilePhone).To (vm => vm.Assistant.Phone2);
			var mail = FindViewById<TextView>(Resource.Id.assistant_detail_mail_text);
			set.Bind(mail).To(vm => vm.Assistant.Email);

			set.Apply();
		}

		void GeolocClick(object sender, EventArgs e)
		{
			// The command always receives the same fixed string; how it is used depends on the
			// view model.
			ViewModel.MakeMapCommand.Execute ("Legal");
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Home comes from the framework resources, not the app's Resource class.
			if (item.ItemId == global::Android.Resource.Id.Home)
			{
				Finish();
				return true;
			}

			// Only the visible item matches. For example, with IsFavourited false and fav_off
			// tapped, the view model toggles and IsFavourited becomes true, so the menu redraws
			// showing fav_on.
			if ((item.ItemId == Resource.Id.fav_off && !IsFavourited) || (item.ItemId == Resource.Id.fav_on && IsFavourited))
			{
				ViewModel.ToggleFavorite(ViewModel.Assistant);
				// The local flag is flipped rather than read back; it is resynchronised from
				// ViewModel.IsFavorite only in OnResume.
				IsFavourited = !IsFavourited;
				return true;
			}

			if (item.ItemId == Resource.Id.addContacts) 
			{
				// LaunchSyncContact is async void, so this returns at its first await, before the
				// user answers, and the item falls through to the base handler.
				LaunchSyncContact ();
			}


			return base.OnOptionsItemSelected(item);
		}


		async void LaunchSyncContact(){
			var mbox = new CyveNix.Droid.PlateFormSpecific.MessageDialog ();
			// Only a true result from the confirm dialog leads to saving; anything else does
			// nothing.
			var result = await mbox.ShowConfirm ("Souhaitez-vous ajouter aux contacts du téléphone ?", "Quitter", "Oui maintenant", "Non pas tout de suite");

			if (result) {
				Savecontactonphone ();
			}

		}

		/// <summary>
		/// Builds a raw contact plus data rows for name, two phone numbers, email and organization,
		/// then applies them as one batch.
		/// </summary>
		void Savecontactonphone() {
			var ops = new List<Android.Content.ContentProviderOperation>();
			var uriContacts = Android.Provider.ContactsContract.Contacts.ContentUri;
			String[] projectionNameContact = { Android.Provider.ContactsContract.ContactsColumns.DisplayName, Android.Provider.ContactsContract.ContactsColumns.NameRawContactId };
			var selection = Android.Provider.ContactsContract.ContactsColumns.DisplayName + " = ?";
			var dataSelection = "raw_contact_id = ? AND mimetype = ?";
			// A null name is queried as an empty string.
			String[] selectionArgs = { ViewModel.Assistant.Name ?? string.Empty };
			// ManagedQuery leaves the cursor's lifecycle to the activity.
			var testExist = this.ManagedQuery(uriContacts, projectionNameContact, selection, selectionArgs, null);
			// Always an insert: an update would rewrite the contact the lookup found, a namesake of
			// the user's own. An update would change the raw contact that gives the first match its
			// name, and that raw contact's data rows.
			bool exist = false;
			// Index 1 is NameRawContactId in the projection order above; the value is null when no
			// contact has this display name.
			var rawContactId = testExist.MoveToFirst() ? testExist.GetString(1) : null;

			//Creation or update
			var newOperation = exist ? Android.Content.ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.RawContacts.ContentUri).WithSelection("_id = ?", new[] { rawContactId }) : Android.Content.ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.RawContacts.ContentUri);
			// Null account type and name make the raw contact a local, unsynced one.
			newOperation.WithValue("account_type", null);
			newOperation.WithValue("account_name", null);
			ops.Add (newOperation.Build ());

			//Creating name
			newOperation = exist ? Android.Content.ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(dataSelection, new[] { rawContactId, "vnd.android.cursor.item/name" }) : Android.Content.ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri);
			// On insert, back reference 0 takes the raw contact id produced by the first operation
			// in this batch, so the raw contact operation must stay first in the list.
			if (!exist)
				newOperation.WithValueBackReference("raw_contact_id", 0);
			// In a name row, data3 holds the family name and data2 the given name.
			newOperation.WithValue("mimetype", "vnd.android.cursor.item/name");
			newOperation.WithValue("data3", ViewModel.Assistant.Name);
			newOperation.WithValue("data2", ViewModel.Assistant.FirstName);
			ops.Add (newOperation.Build ());

			//Creating number
			// The two numbers share their kind; their label tells their rows apart.
			newOperation = exist ? Android.Content.ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(dataSelection + " AND data3 = ?", new[] { rawContactId, "vnd.android.cursor.item/phone_v2", "Pro." }) : Android.Content.ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri);
			if (!exist)
				newOperation.WithValueBackReference ("raw_contact_id", 0);
			newOperation.WithValue ("mimetype", "vnd.android.cursor.item/phone_v2");
			newOperation.WithValue ("data1", ViewModel.Assistant.Phone);
			// With the Custom type, the data3 label is what the contacts app shows for the number.
			newOperation.WithValue ("data2", (int)Android.Provider.PhoneDataKind.Custom);
			newOperation.WithValue ("data3", "Pro.");
			ops.Add (newOperation.Build ());

			//Creating number 2
			newOperation = exist ? Android.Content.ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(dataSelection + " AND data3 = ?", new[] { rawContactId, "vnd.android.cursor.item/phone_v2", "Mobile" }) : Android.Content.ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri);
			if (!exist)
				newOperation.WithValueBackReference ("raw_contact_id", 0);
			newOperation.WithValue ("mimetype", "vnd.android.cursor.item/phone_v2");
			newOperation.WithValue ("data1", ViewModel.Assistant.Phone2);
			newOperation.WithValue ("data2", (int)Android.Provider.PhoneDataKind.Custom);
			newOperation.WithValue ("data3", "Mobile");
			ops.Add (newOperation.Build ());

			//Creating mail
			newOperation = exist ? Android.Content.ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(dataSelection, new[] { rawContactId, "vnd.android.cursor.item/email_v2" }) : Android.Content.ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri);
			if (!exist)
				newOperation.WithValueBackReference ("raw_contact_id", 0);
			newOperation.WithValue ("mimetype", "vnd.android.cursor.item/email_v2");
			newOperation.WithValue ("data1", ViewModel.Assistant.Email);
			// For email rows, type 0 is the custom type, so data3 supplies the label.
			newOperation.WithValue ("data2", 0);
			newOperation.WithValue ("data3", "Pro.");
			ops.Add (newOperation.Build ());

			//Creating Service
			newOperation = exist ? Android.Content.ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(dataSelection, new[] { rawContactId, "vnd.android.cursor.item/organization" }) : Android.Content.ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri);
			if (!exist)
				newOperation.WithValueBackReference ("raw_contact_id", 0);
			newOperation.WithValue ("mimetype", "vnd.android.cursor.item/organization");
			// The company name is a fixed literal written for every collaborator, not a view model
			// value.
			newOperation.WithValue ("data1", "Ixriren Expert");
			newOperation.WithValue ("data2", 0);
			newOperation.WithValue ("data3", "Pro.");
			ops.Add (newOperation.Build ());

			try
			{  
				// The batch runs in list order on the contacts provider authority, so the back
				// references resolve to the first operation's result.
				ApplicationContext.ContentResolver.ApplyBatch("com.android.contacts", ops);
				Mvx.Resolve<IMessageDialog>().SendToast("Sauvegardé dans les contacts du téléphone.");
			}
			catch { 
				Mvx.Resolve<IMessageDialog>().SendToast("Erreur durant la sauvegarde.");
			}
		}


		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			// The menu resource holds both favourite items; OnPrepareOptionsMenu hides one of
			// them.
			MenuInflater.Inflate(Resource.Menu.action_fav, menu);
			return true;
		}

		public override bool OnPrepareOptionsMenu (IMenu menu)
		{
			// Runs again after each SupportInvalidateOptionsMenu, keeping exactly one favourite
			// icon visible.
			menu.FindItem (Resource.Id.fav_off).SetVisible (!IsFavourited);
			menu.FindItem (Resource.Id.fav_on).SetVisible (IsFavourited);
			return base.OnPrepareOptionsMenu(menu);
		}

		protected override void OnResume()
		{
			// Rereads the stored state each time the activity comes to the front, so changes made
			// on other screens are shown.
			if (ViewModel != null)
				IsFavourited = ViewModel.IsFavorite;

			base.OnResume();
		}

		public bool IsFavourited
		{
			get{
				return _favourite;
			}

			set {
				_favourite = value;
				// The menu is invalidated on every assignment, even when the value is unchanged.
				SupportInvalidateOptionsMenu ();
			}
		}
	}
}
