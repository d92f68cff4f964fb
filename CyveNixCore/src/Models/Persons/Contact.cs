/*
 * Contact model that is read from JSON and stored as an SQLite row, with its identification and
 * communication objects kept as text columns. HaveNoCommunication checks the phone, cell phone and
 * email, and ContactFormatted builds a display copy in which blank fields are filled with "Non
 * renseigné".
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;
using System;

namespace CyveNix.Core.Models.Persons
{
    /// <summary>
    /// Contact row with an auto-increment Id. Identification and communication are stored as text
    /// blobs next to the object properties.
    /// </summary>
    public class Contact
    {
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        [JsonProperty("ContactId")]
        public string ContactId { get; set; }

        public string ParentCustomerCode { get; set; }

        [JsonProperty("Number")]
        public Nullable<int> Number { get; set; }

        [JsonProperty("Main")]
        public bool Main { get; set; }

        [JsonProperty("CustomerCode")]
        public string CustomerCode { get; set; }

        /// <summary>
        /// TextBlob serializes the object into the named string column. Renaming
        /// IdentificationBlobbed breaks loading of stored rows.
        /// </summary>
        [JsonProperty("Identification"), TextBlob("IdentificationBlobbed")]
        public ContactIdentification Identification { get; set; }

        /// <summary>
        /// Holds the serialized text of Identification, and it is the column that is actually
        /// stored.
        /// </summary>
        public string IdentificationBlobbed { get; set; }

        [JsonProperty("ContactCommunication"), TextBlob("ContactCommunicationBlobbed")]
        public ContactCommunication ContactCommunication { get; set; }

        /// <summary>
        /// Holds the serialized text of ContactCommunication, in the same way as
        /// IdentificationBlobbed.
        /// </summary>
        public string ContactCommunicationBlobbed { get; set; }

        /// <summary>
        /// Throws NullReferenceException when ContactCommunication is null.
        /// </summary>
        public bool HaveNoCommunication
        {
            // True only when the phone, cell phone and email all fail validation. Unlike
            // Contributor, this check leaves the website out.
            get { return (!ContactCommunication.PhoneOK && !ContactCommunication.CellPhoneOK && !ContactCommunication.EmailOK); }
        }

        /// <summary>
        /// Mettre les NOE dans les champs vides
        /// </summary>
        public static Contact ContactFormatted(Contact contact)
        {
            // The copy carries only Main, Number and the listed fields, so Id, ContactId and both
            // customer codes stay at their defaults. A null Name becomes an empty string, while a
            // null, empty or whitespace Service or Phone becomes "Non renseigné". For example, a
            // Phone of "  " turns into "Non renseigné". A null Identification or
            // ContactCommunication throws.
            return new Contact()
            {
                Main = contact.Main,
                Number = contact.Number,
                Identification = new ContactIdentification()
                {
                    Name = contact.Identification.Name ?? "",
                    FirstName = contact.Identification.FirstName ?? "",
                    Service = String.IsNullOrWhiteSpace(contact.Identification.Service) ? "Non renseigné" : contact.Identification.Service,
                    Office = String.IsNullOrWhiteSpace(contact.Identification.Office) ? "Non renseigné" : contact.Identification.Office,
                    Compagny = string.IsNullOrWhiteSpace(contact.Identification.Compagny) ? "Non renseigné" : contact.Identification.Compagny
                },
                ContactCommunication = new ContactCommunication()
                {
                    Phone = string.IsNullOrWhiteSpace(contact.ContactCommunication.Phone) ? "Non renseigné" : contact.ContactCommunication.Phone,
                    CellPhone = string.IsNullOrWhiteSpace(contact.ContactCommunication.CellPhone) ? "Non renseigné" : contact.ContactCommunication.CellPhone,
                    Email = string.IsNullOrWhiteSpace(contact.ContactCommunication.Email) ? "Non renseigné" : contact.ContactCommunication.Email
                }
            };
        }

    }
}
