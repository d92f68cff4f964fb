using Android.Content;
using Android.Net;
using Android.Provider;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using System.Collections.Generic;

namespace CyveNix.Droid.PlateFormSpecific
{
    /// <summary>
    /// Ajoute un contact aux contacts du téléphone
    /// </summary>
    public class AddContact : IAddContactToPhone
    {
        /// <summary>
        /// Ajoute un assistant aux contacts du téléphone
        /// </summary>
        /// <param name="assistant">Assistant recuperé de l'assistant qui est recu par le VM</param>
        public void AddContactToPhone(Assistant assistant)
        {
            // An assistant's second phone number fills the mobile slot.
            LaunchSyncContact(assistant.Name, assistant.FirstName, assistant.Phone, assistant.Phone2, assistant.Email);
        }

        /// <summary>
        /// Ajoute un contact aux contacts du téléphone
        /// </summary>
        /// <param name="contact">Contact recuperé du contact qui est recu par le VM</param>
        public void AddContactToPhone(Contact contact)
        {
            // For a contact, the identification gives the names and the communication block gives
            // the numbers.
            LaunchSyncContact(contact.Identification.Name, contact.Identification.FirstName, contact.ContactCommunication.Phone, contact.ContactCommunication.CellPhone, contact.ContactCommunication.Email);
        }

        /// <summary>
        /// Ajoute un client aux contacts du téléphone
        /// </summary>
        /// <param name="customer">Client recuperé du client qui est recu par le VM</param>
        public void AddContactToPhone(Customer customer)
        {
            // The customer's first-name-or-complement value fills the first-name slot.
            LaunchSyncContact(customer.Name, customer.FirstNameOrComplementName, customer.Communication.Phone, customer.Communication.CellPhone, customer.Communication.Email);
        }

        /// <summary>
        /// Lance la synchronisation des contacts
        /// </summary>
        /// <param name="name">Nom du contact</param>
        /// <param name="firstName">Prénom du contact</param>
        /// <param name="phone">Téléphone du contact</param>
        /// <param name="cellPhone">Téléphone maual du contact</param>
        /// <param name="email">Email du contact</param>
        private async void LaunchSyncContact(string name, string firstName, string phone, string cellPhone, string email)
        {
            // Null names concatenate as empty strings in the prompt; nothing is saved unless the
            // user answers "Oui".
            var message = new MessageDialog();
            bool syncByResult = await message.ShowConfirm("Souhaitez-vous ajouter " + firstName + " " + name + " aux contacts du téléphone ?", "Ajout contact", "Oui", "Non");

            // Demarre l'ajout dans les contacts du téléphone si l'utilisateur appuie sur synchroniser
            if (syncByResult) { Savecontactonphone(name, firstName, phone, cellPhone, email); }
        }

        /// <summary>
        /// Sauvegarde les contacts sur le téléphone
        /// </summary>
        /// <param name="name">Nom du contact</param>
        /// <param name="firstName">Prénom du contact</param>
        /// <param name="phone">Téléphone du contact</param>
        /// <param name="cellPhone">Téléphone maual du contact</param>
        /// <param name="email">Email du contact</param>
        private void Savecontactonphone(string name, string firstName, string phone, string cellPhone, string email)
        {           
            bool isinsert;          
            List<ContentProviderOperation> operationlist = new List<ContentProviderOperation>();
            var phoneUrl = Android.Provider.ContactsContract.Contacts.ContentUri;
            string[] pronames = { ContactsContract.Contacts.InterfaceConsts.DisplayName, ContactsContract.Contacts.InterfaceConsts.NameRawContactId };
            string prosel = string.Format("{0} = ?", ContactsContract.Contacts.InterfaceConsts.DisplayName);
            string datasel = "raw_contact_id = ? AND mimetype = ?";

            var getcontact = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
            // Looks up an existing contact whose display name equals the surname alone; a null
            // name is searched as an empty string.
            var cursSor = getcontact.ApplicationContext.ContentResolver.Query(phoneUrl, pronames, prosel, new[] { name ?? string.Empty }, null);
            // Always an insert batch: an update would rewrite the contact the lookup found, a
            // namesake of the user's own. An update batch would select the raw contact that gives
            // the first match its name, and that raw contact's data rows.
            isinsert = true;
            string rawid = cursSor.MoveToFirst() ? cursSor.GetString(1) : null;
            cursSor.Close();

            //add Parent Contact
            ContentProviderOperation.Builder builder1 = isinsert ? ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.RawContacts.ContentUri) : ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.RawContacts.ContentUri).WithSelection("_id = ?", new[] { rawid });
            // Null account type and name create a device-local raw contact.
            builder1.WithValue(ContactsContract.RawContacts.InterfaceConsts.AccountType, null);
            builder1.WithValue(ContactsContract.RawContacts.InterfaceConsts.AccountName, null);
            operationlist.Add(builder1.Build());

            //Add Name
            builder1 = isinsert ? ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(datasel, new[] { rawid, "vnd.android.cursor.item/name" });
            // On insert, back reference 0 points to the result of the first operation, so the raw
            // contact must stay first in the list and every data row links to it; an update keeps
            // the rows of the matched raw contact.
            if (isinsert) builder1.WithValueBackReference("raw_contact_id", 0);
            // data3 holds the family name and data2 the given name for this MIME type.
            builder1.WithValue("mimetype", "vnd.android.cursor.item/name"); // this content type indicates that you want to insert a name
            builder1.WithValue("data3", name); // Android uses data3 for the name field
            builder1.WithValue("data2", firstName); // Android uses data2 for the first name
            operationlist.Add(builder1.Build());

            //Add Phone number
            // The two numbers share their kind; their label tells their rows apart.
            builder1 = isinsert ? ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(datasel + " AND data3 = ?", new[] { rawid, "vnd.android.cursor.item/phone_v2", "Pro." });
            if (isinsert) builder1.WithValueBackReference("raw_contact_id", 0);
            builder1.WithValue("mimetype", "vnd.android.cursor.item/phone_v2");
            builder1.WithValue("data1", phone);
            // Type 0 is the custom type, which is why the label in data3 is used.
            builder1.WithValue("data2", (int)PhoneDataKind.Custom);
            builder1.WithValue("data3", "Pro.");
            operationlist.Add(builder1.Build());

            builder1 = isinsert ? ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(datasel + " AND data3 = ?", new[] { rawid, "vnd.android.cursor.item/phone_v2", "Mobile" });
            if (isinsert) builder1.WithValueBackReference("raw_contact_id", 0);
            builder1.WithValue("mimetype", "vnd.android.cursor.item/phone_v2");
            builder1.WithValue("data1", cellPhone);
            builder1.WithValue("data2", (int)PhoneDataKind.Custom);
            builder1.WithValue("data3", "Mobile");
            operationlist.Add(builder1.Build());

            //Add Email
            builder1 = isinsert ? ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(datasel, new[] { rawid, "vnd.android.cursor.item/email_v2" });
            if (isinsert) builder1.WithValueBackReference("raw_contact_id", 0);
            builder1.WithValue("mimetype", "vnd.android.cursor.item/email_v2");
            builder1.WithValue("data1", email);
            // Also type 0, so "Pro." becomes the custom email label.
            builder1.WithValue("data2", 0);
            builder1.WithValue("data3", "Pro.");
            operationlist.Add(builder1.Build());

            //Add Organization
            builder1 = isinsert ? ContentProviderOperation.NewInsert(Android.Provider.ContactsContract.Data.ContentUri) : ContentProviderOperation.NewUpdate(Android.Provider.ContactsContract.Data.ContentUri).WithSelection(datasel, new[] { rawid, "vnd.android.cursor.item/organization" });
            if (isinsert) builder1.WithValueBackReference("raw_contact_id", 0);
            builder1.WithValue("mimetype", "vnd.android.cursor.item/organization");
            builder1.WithValue("data1", "Ixriren Expert");
            builder1.WithValue("data2", 0);
            builder1.WithValue("data3", "Pro.");
            operationlist.Add(builder1.Build());

            try
            {
                var content = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                // "com.android.contacts" is the contacts provider authority; any exception from
                // the batch ends in the generic error toast.
                content.ApplicationContext.ContentResolver.ApplyBatch("com.android.contacts", operationlist);
                Mvx.Resolve<IMessageDialog>().SendToast("Sauvegardé dans les contacts du téléphone.");
            }
            catch
            {
                Mvx.Resolve<IMessageDialog>().SendToast("Erreur durant la sauvegarde.");
            }
        }
    }
}
