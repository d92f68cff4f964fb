/*
 * Carries four contact strings from JSON and exposes validity flags that Validator recomputes from
 * them on each read. JsonIgnore keeps every flag out of serialized output, so only the four
 * strings round-trip.
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;

namespace CyveNix.Core.Models.Persons
{
    public class Communication
    {
        [JsonProperty("Phone")]
        public string Phone { get; set; }

        [JsonProperty("CellPhone")]
        public string CellPhone { get; set; }

        [JsonProperty("Email")]
        public string Email { get; set; }

        [JsonProperty("WebSite")]
        public string WebSite { get; set; }

        [JsonIgnore]
        public bool PhoneOK
        {
            get { return Validator.IsPhoneNumber(Phone); }
        }

        /// <summary>
        /// Phone is tested twice, by IsPhoneNumber in PhoneOK and by IsMobilePhoneNumber here;
        /// CellPhone gets the same pair of tests below.
        /// </summary>
        [JsonIgnore]
        public bool MobilePhoneOK
        {
            get { return Validator.IsMobilePhoneNumber(Phone); }
        }

        [JsonIgnore]
        public bool CellPhoneOK
        {
            get { return Validator.IsPhoneNumber(CellPhone); }
        }

        [JsonIgnore]
        public bool MobileCellPhoneOK
        {
            get { return Validator.IsMobilePhoneNumber(CellPhone); }
        }

        [JsonIgnore]
        public bool EmailOK
        {
            get { return Validator.IsValidEmail(Email); }
        }

        /// <summary>
        /// Recomputed on each read from WebSite; like the other flags, not carried in the JSON.
        /// </summary>
        [JsonIgnore]
        public bool WebSiteOK
        {
            get { return Validator.IsValidUrl(WebSite); }
        }
    }
}
