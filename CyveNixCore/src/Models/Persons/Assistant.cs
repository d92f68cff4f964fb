/*
 * Holds one assistant's identity, address and contact fields as read from JSON and stored as a
 * SQLite row keyed by Resource. Read-only properties build display lines, a geocoding string and
 * validity flags from those strings on every read, and none of them caches a value.
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;
using SQLite.Net.Attributes;

namespace CyveNix.Core.Models.Persons
{
    public class Assistant
    {
        [JsonProperty("ResourceType")]
        public string ResourceType { get; set; }

        /// <summary>
        /// Resource is the row key, so saving two assistants with the same Resource value collides
        /// on that key.
        /// </summary>
        [JsonProperty("Resource")]
        [PrimaryKey]
        public string Resource { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("Adress1")]
        public string Adress1 { get; set; }

        [JsonProperty("Adress2")]
        public string Adress2 { get; set; }

        [JsonProperty("Adress3")]
        public string Adress3 { get; set; }

        [JsonProperty("ZipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("City")]
        public string City { get; set; }

        [JsonProperty("Country")]
        public string Country { get; set; }

        [JsonProperty("Phone")]
        public string Phone { get; set; }

        [JsonProperty("Phone2")]
        public string Phone2 { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        [JsonProperty("Department")]
        public string Department { get; set; }

        [JsonProperty("DepartmentWording")]
        public string DepartmentWording { get; set; }

        [JsonProperty("Team")]
        public string Team { get; set; }

        [JsonProperty("TeamtWording")]
        public string TeamtWording { get; set; }

        [JsonProperty("EstablishmentWording")]
        public string EstablishmentWording { get; set; }

        [JsonProperty("FunctionWording")]
        public string FunctionWording { get; set; }

        /// <summary>
        /// Has no JsonProperty attribute, but Newtonsoft still serializes it under the name
        /// IsFavorite.
        /// </summary>
        public bool IsFavorite { get; set; }

        /// <summary>
        /// The "," and City are appended outside the join, so the result always contains at least
        /// ",", even when every part is null. A null City leaves a trailing comma.
        /// </summary>
        public string GpsAdress
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", Adress1, Adress2, Adress3) + "," + City; }
        }

        public string FullName
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", Name, FirstName); }
        }

        public string AdressLine1
        {
            get { return StringExtensions.JoinIfNotEmpty(", ", Adress1, Adress2, Adress3); }
        }

        public string AdressLine2
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", ZipCode, City); }
        }

        /// <summary>
        /// GpsAdress always carries the comma and City, so both count toward the limit. With City
        /// "Paris" the result already has 6 characters, and the joined street part needs at least 5
        /// more to pass Length &gt; 10.
        /// </summary>
        public bool AdressOK
        {
            get
            {
                return StringExtensions.ISNOE(GpsAdress) ? false : (GpsAdress.Length > 10);
            }
        }

        /// <summary>
        /// PhoneOK and MobilePhoneOK both test Phone, while the two CellPhone flags test Phone2.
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
            get { return CyveNix.Core.Helpers.Validator.IsPhoneNumber(Phone2); }
        }
        
        public bool MobileCellPhoneOK
        {
            get { return CyveNix.Core.Helpers.Validator.IsMobilePhoneNumber(Phone2); }
        }

        public bool EmailOK
        {
            get { return Validator.IsValidEmail(Email); }
        }

        /// <summary>
        /// Looks only at PhoneOK, CellPhoneOK and EmailOK; the two mobile flags do not affect it.
        /// </summary>
        public bool HaveNoCommunication
        {
            get { return (!PhoneOK && !CellPhoneOK && !EmailOK); }
        }

    }
}
