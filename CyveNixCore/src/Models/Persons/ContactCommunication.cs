/*
 * Holds a contact's phone, cell phone and email from JSON, with validity flags that Validator
 * recomputes on each read.
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace CyveNix.Core.Models.Persons
{
    public class ContactCommunication
    {
        [JsonProperty("Phone")]
        public string Phone { get; set; }

        [JsonProperty("CellPhone")]
        public string CellPhone { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        /// <summary>
        /// Unlike the flags in Communication, these carry no JsonIgnore, so Newtonsoft writes them
        /// into serialized output. Because they are read-only, they are skipped when reading JSON.
        /// </summary>
        public bool PhoneOK
        {
            get { return CyveNix.Core.Helpers.Validator.IsPhoneNumber(Phone); }
        }

        public bool MobilePhoneOK
        {
            get { return CyveNix.Core.Helpers.Validator.IsMobilePhoneNumber(Phone); }
        }

        public bool CellPhoneOK
        {
            get { return CyveNix.Core.Helpers.Validator.IsPhoneNumber(CellPhone); }
        }

        public bool MobileCellPhoneOK
        {
            get { return CyveNix.Core.Helpers.Validator.IsMobilePhoneNumber(CellPhone); }
        }

        public bool EmailOK
        {
            get { return Validator.IsValidEmail(Email); }
        }
    }
}
