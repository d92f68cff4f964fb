/*
 * Displays one customer contact from a ContactViewModel and offers to copy it into the phone's
 * address book. When MvvmCross sets the view model, OnViewModelSet inflates the layout, binds each
 * field and the busy indicator, and enables the up button. Picking the save menu item asks for
 * confirmation through a MessageDialog. On yes, Savecontactonphone builds an ordered batch of
 * contacts-provider operations: a raw contact first, then name, two phone, email and organization
 * rows that refer back to it. The batch is applied in one call and the result is reported with a
 * toast.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;

using MvvmCross.Platform;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Droid.Views;
using MvvmCross.Plugins.Visibility;

using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.ViewModels;
using CyveNix.Core.Interfaces;
using CyveNix.Droid.Controls;
using CyveNix.Droid.PlateFormSpecific;
using MvvmCross.Plugins.Visibility;

namespace CyveNix.Droid.Views.Contacts
{
    [Activity(Icon = "@drawable/client_icon", Theme = "@style/ThemeCustomer", Label = "Contact")]
    public class ContactView : MvxActionBarActivity
    {
        /// <summary>
        /// Hides the base property with a typed view. The getter casts, so a view model of any
        /// other type throws InvalidCastException on read.
        /// </summary>
        public new ContactViewModel ViewModel
        {
            get { return (ContactViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        /// <summary>
        /// SetContentView must run before SetBinding, because FindViewById only finds views in the
        /// inflated layout and returns null before it.
        /// </summary>
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ContactView);
            this.SetBinding();

            // The up arrow's tap arrives as Android.Resource.Id.Home in OnOptionsItemSelected,
            // which finishes the activity.
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetHomeButtonEnabled(true);
        }

        #region "SetBinding"
        /// <summary>
        /// Bindings are only collected on the set and are attached to the views when Apply runs at
        /// the end.
        /// </summary>
        private void SetBinding()
        {
            // Variables
            var ProgressBarView = FindViewById<ProgressBar>(Resource.Id.ProgressBarView);
            var Name = FindViewById<TextView>(Resource.Id.Name);
            var FirstName = FindViewById<TextView>(Resource.Id.FirstName);
            var Main = FindViewById<TextView>(Resource.Id.Main);
            var Service = FindViewById<TextView>(Resource.Id.Service);
            var Office = FindViewById<TextView>(Resource.Id.Office);
            var Phone = FindViewById<TextView>(Resource.Id.Phone);
            var CellPhone = FindViewById<TextView>(Resource.Id.CellPhone);
            var Email = FindViewById<TextView>(Resource.Id.Email);
            var ContactLayout = FindViewById<LinearLayout>(Resource.Id.ContactLayout);
            var set = this.CreateBindingSet<ContactView, ContactViewModel>();

            // Binding
            set.Bind(ProgressBarView).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("Visibility", null);
            // The progress bar and the contact layout watch the same IsBusy flag through opposite
            // converters. While IsBusy is true only the spinner shows, and when it turns false
            // only the details show.
            set.Bind(ContactLayout).For(x => x.Visibility).To(vm => vm.IsBusy).WithConversion("InvertedVisibility", null);
            set.Bind(Name).To(vm => vm.Contact.Identification.Name);
            set.Bind(FirstName).To(vm => vm.Contact.Identification.FirstName);
            // Main's text comes from the layout. Only its visibility follows the contact's Main
            // value.
            set.Bind(Main).For(x => x.Visibility).To(vm => vm.Contact.Main).WithConversion("Visibility", null);
            set.Bind(Service).To(vm => vm.Contact.Identification.Service);
            set.Bind(Office).To(vm => vm.Contact.Identification.Office);
            set.Bind(Phone).To(vm => vm.Contact.ContactCommunication.Phone);
            set.Bind(CellPhone).To(vm => vm.Contact.ContactCommunication.CellPhone);
            set.Bind(Email).To(vm => vm.Contact.ContactCommunication.Email);

            // Execute
            set.Apply();
        }
        #endregion

        #region OptionsMenu
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The inflated menu holds the ActionOptionsSaveContactToPhone item handled below.
            MenuInflater.Inflate(Resource.Menu.Customers_detail_options, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home returns true at once. The save item breaks out and still returns the base
            // result, without waiting for the dialog.
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    Finish();
                    return true;
                case Resource.Id.ActionOptionsSaveContactToPhone:
                    // LaunchSyncContact is async void, so this call returns at its first await,
                    // before the user has answered.
                    this.LaunchSyncContact();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Only a true result from ShowConfirm leads to the save. Any other answer ends the method
        /// without touching the contacts provider.
        /// </summary>
        private async void LaunchSyncContact()
        {
            // Variables
            MessageDialog messageDialog = new MessageDialog();

            // Liste of commands
            if (await messageDialog.ShowConfirm("Souhaitez-vous ajouter aux contacts du téléphone ?", "Quitter", "Oui maintenant", "Non pas tout de suite"))
            {
                // Runs after the await resumes. The batch apply inside is synchronous, so this
                // call blocks until the provider has finished.
                this.Savecontactonphone();
            }
        }

        private void Savecontactonphone()
        {
            // Variables
            bool isUpdate;
            // Order in this list matters: each data row refers back to the result at index 0.
            IList<Android.Content.ContentProviderOperation> ops = new List<ContentProviderOperation>();

            // Exist ? Always an insert: an update would rewrite the contact the lookup found, a
            // namesake of the user's own. An update would change the raw contact that gives the
            // first match its name, and that raw contact's data rows.
            var exist = this.ManagedQuery(ContactsContract.Contacts.ContentUri, new String[] { ContactsContract.Contacts.InterfaceConsts.DisplayName, ContactsContract.Contacts.InterfaceConsts.NameRawContactId }, String.Format("{0} = ?", ContactsContract.Contacts.InterfaceConsts.DisplayName), new String[] { ViewModel.Contact.Identification.Name ?? String.Empty }, null);
            // The projection order makes column 1 the NameRawContactId. When no contact has that
            // display name, MoveToFirst returns false and rawContactId stays null.
            String rawContactId = exist.MoveToFirst() ? exist.GetString(1) : null;
            // With isUpdate false, every builder below takes the NewInsert branch and adds the
            // back reference. rawContactId and dataSelection are then only read inside the update
            // branches.
            isUpdate = false;
            // The placeholders are filled in order: raw contact id, then mimetype. The phone
            // selections add a third placeholder for the label.
            String dataSelection = "raw_contact_id = ? AND " + ContactsContract.Data.InterfaceConsts.Mimetype + " = ?";

            // RawContac
            ContentProviderOperation.Builder contactProviderOperation = (!isUpdate) ? ContentProviderOperation.NewInsert(ContactsContract.RawContacts.ContentUri) : ContentProviderOperation.NewUpdate(ContactsContract.RawContacts.ContentUri).WithSelection("_id = ?", new String[] { rawContactId });
            // A null account type and a null account name leave the raw contact unattached to any
            // sync account, so it stays on the device.
            contactProviderOperation.WithValue(ContactsContract.RawContacts.InterfaceConsts.AccountType, null);
            contactProviderOperation.WithValue(ContactsContract.RawContacts.InterfaceConsts.AccountName, null);
            ops.Add(contactProviderOperation.Build());

            // Name
            contactProviderOperation = (!isUpdate) ? ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(ContactsContract.Data.ContentUri).WithSelection(dataSelection, new String[] { rawContactId, ContactsContract.CommonDataKinds.StructuredName.ContentItemType });
            // On insert, back-reference index 0 fills raw_contact_id with the id produced by the
            // first operation in this batch, so the raw contact operation must stay first in the
            // list; reordering ops changes which result each data row points to.
            if (!isUpdate)
                contactProviderOperation.WithValueBackReference("raw_contact_id", 0);
            // For StructuredName, Data3 is the family name and Data2 the given name. Name is
            // stored as the surname, and the provider composes the display name from both.
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Mimetype, ContactsContract.CommonDataKinds.StructuredName.ContentItemType);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data3, ViewModel.Contact.Identification.Name);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data2, ViewModel.Contact.Identification.FirstName);
            ops.Add(contactProviderOperation.Build());

            // Phone
            contactProviderOperation = (!isUpdate) ? ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(ContactsContract.Data.ContentUri).WithSelection(dataSelection + " AND " + ContactsContract.Data.InterfaceConsts.Data3 + " = ?", new String[] { rawContactId, ContactsContract.CommonDataKinds.Phone.ContentItemType, "Pro." });
            if (!isUpdate)
                contactProviderOperation.WithValueBackReference("raw_contact_id", 0);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Mimetype, ContactsContract.CommonDataKinds.Phone.ContentItemType);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data1, ViewModel.Contact.ContactCommunication.Phone);
            // Phone Data2 is the type and Data3 the label. The Custom type makes the provider show
            // the label text, so this number appears as "Pro.".
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data2, (int)PhoneDataKind.Custom);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data3, "Pro.");
            ops.Add(contactProviderOperation.Build());

            // CellPhone
            contactProviderOperation = (!isUpdate) ? ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(ContactsContract.Data.ContentUri).WithSelection(dataSelection + " AND " + ContactsContract.Data.InterfaceConsts.Data3 + " = ?", new String[] { rawContactId, ContactsContract.CommonDataKinds.Phone.ContentItemType, "Mobile" });
            if (!isUpdate)
                contactProviderOperation.WithValueBackReference("raw_contact_id", 0);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Mimetype, ContactsContract.CommonDataKinds.Phone.ContentItemType);
            // Stored as a custom type with the label "Mobile" rather than the built-in mobile
            // type. This label is the only thing that tells it apart from the "Pro." row, in the
            // update selection as well.
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data1, ViewModel.Contact.ContactCommunication.CellPhone);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data2, (int)PhoneDataKind.Custom);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data3, "Mobile");
            ops.Add(contactProviderOperation.Build());

            // Email
            contactProviderOperation = (!isUpdate) ? ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(ContactsContract.Data.ContentUri).WithSelection(dataSelection, new String[] { rawContactId, ContactsContract.CommonDataKinds.Email.ContentItemType });
            if (!isUpdate)
                contactProviderOperation.WithValueBackReference("raw_contact_id", 0);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Mimetype, ContactsContract.CommonDataKinds.Email.ContentItemType);
            // Email Data1 holds the address taken from the view model.
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data1, ViewModel.Contact.ContactCommunication.Email);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data2, (int)PhoneDataKind.Custom);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data3, "Pro.");
            ops.Add(contactProviderOperation.Build());

            // Organization
            contactProviderOperation = (!isUpdate) ? ContentProviderOperation.NewInsert(ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(ContactsContract.Data.ContentUri).WithSelection(dataSelection, new String[] { rawContactId, ContactsContract.CommonDataKinds.Organization.ContentItemType });
            if (!isUpdate)
                contactProviderOperation.WithValueBackReference("raw_contact_id", 0);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Mimetype, ContactsContract.CommonDataKinds.Organization.ContentItemType);
            // For Organization, Data1 is the company name. It is a fixed constant here, so every
            // saved contact gets the same company whatever the view model holds.
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data1, "Ixriren Expert");
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data2, (int)PhoneDataKind.Custom);
            contactProviderOperation.WithValue(ContactsContract.Data.InterfaceConsts.Data3, "Pro.");
            ops.Add(contactProviderOperation.Build());

            // ApplyBatch runs the operations in list order and resolves each back reference to the
            // id created by the first insert.
            try
            {
                // Save
                ApplicationContext.ContentResolver.ApplyBatch(ContactsContract.Authority, ops);
                // The dialog service is resolved from the MvvmCross container on each use, so
                // IMessageDialog must be registered before a save.
                Mvx.Resolve<IMessageDialog>().SendToast("Sauvegardé dans les contacts du téléphone.");
            }
            catch
            {
                // The bare catch turns any exception from ApplyBatch or from the success toast
                // into this one error message. The exception itself is discarded.
                Mvx.Resolve<IMessageDialog>().SendToast("Erreur durant la sauvegarde.");
            }
        }
        #endregion
    }
}
