/*
 * Holds the parts of a legal address from JSON and assembles them on each read into a street line,
 * a zip-and-city line and one combined string for geocoding. Contributor.LegalAdressOK judges the
 * address by the length of GpsAdress.
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;

namespace CyveNix.Core.Models.Persons
{
    public class LegalAdress
    {
        [JsonProperty("LegalAdressAbbreviatedCountry")]
        public string LegalAdressAbbreviatedCountry { get; set; }

        [JsonProperty("LegalAdressAdditionStreetName")]
        public string LegalAdressAdditionStreetName { get; set; }

        [JsonProperty("LegalAdressAdditionStreetNumber")]
        public string LegalAdressAdditionStreetNumber { get; set; }

        [JsonProperty("LegalAdressCity")]
        public string LegalAdressCity { get; set; }

        [JsonProperty("LegalAdressStreetAbbreviatedType")]
        public string LegalAdressStreetAbbreviatedType { get; set; }

        [JsonProperty("LegalAdressStreetType")]
        public string LegalAdressStreetType { get; set; }

        [JsonProperty("LegalAdressStreetAfterAdditionNameComplement")]
        public string LegalAdressStreetAfterAdditionNameComplement { get; set; }

        [JsonProperty("LegalAdressStreetName")]
        public string LegalAdressStreetName { get; set; }

        [JsonProperty("LegalAdressStreetNumber")]
        public string LegalAdressStreetNumber { get; set; }

        [JsonProperty("LegalAdressStreetZipCode")]
        public string LegalAdressStreetZipCode { get; set; }

        /// <summary>
        /// Parts go in this order: number, addition number, street type, street name, addition
        /// name. The abbreviated type, the after-name complement and the country are not used.
        /// </summary>
        public string LegalAdressLine1
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", LegalAdressStreetNumber, LegalAdressAdditionStreetNumber, LegalAdressStreetType, LegalAdressStreetName, LegalAdressAdditionStreetName); }
        }

        public string LegalAdressLine2
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", LegalAdressStreetZipCode, LegalAdressCity); }
        }

        /// <summary>
        /// Separates the two lines with a bare "," and no space, unlike the ", " separators used
        /// elsewhere in these models.
        /// </summary>
        public string GpsAdress
        {
            get { return StringExtensions.JoinIfNotEmpty(",",LegalAdressLine1, LegalAdressLine2); }
        }
    }
}
