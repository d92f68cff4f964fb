/*
 * Mirrors LegalAdress for the professional address: parts read from JSON, plus two display lines
 * and a geocoding string rebuilt on each read. Contributor.ProfessionalAdressOK tests the length
 * of GpsAdress.
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;

namespace CyveNix.Core.Models.Persons
{
    public class ProfessionalAdress
    {
        [JsonProperty("ProfessionalAdressAbbreviatedCountry")]
        public string ProfessionalAdressAbbreviatedCountry { get; set; }

        [JsonProperty("ProfessionalAdressAdditionStreetName")]
        public string ProfessionalAdressAdditionStreetName { get; set; }

        [JsonProperty("ProfessionalAdressAdditionStreetNumber")]
        public string ProfessionalAdressAdditionStreetNumber { get; set; }

        [JsonProperty("ProfessionalAdressCity")]
        public string ProfessionalAdressCity { get; set; }

        [JsonProperty("ProfessionalAdressStreetAbbreviatedType")]
        public string ProfessionalAdressStreetAbbreviatedType { get; set; }

        [JsonProperty("ProfessionalAdressStreetType")]
        public string ProfessionalAdressStreetType { get; set; }

        [JsonProperty("ProfessionalAdressStreetAfterAdditionNameComplement")]
        public string ProfessionalAdressStreetAfterAdditionNameComplement { get; set; }

        /// <summary>
        /// This is a separate property from ProfessionalAdressStreetType, which Line1 reads. With
        /// no JsonProperty it binds only to a JSON key spelled like this property, and no getter
        /// here uses it.
        /// </summary>
        public string ProfessionelAdressStreetType { get; set; }

        [JsonProperty("ProfessionalAdressStreetName")]
        public string ProfessionalAdressStreetName { get; set; }

        [JsonProperty("ProfessionalAdressStreetNumber")]
        public string ProfessionalAdressStreetNumber { get; set; }

        [JsonProperty("ProfessionalAdressStreetZipCode")]
        public string ProfessionalAdressStreetZipCode { get; set; }

        /// <summary>
        /// Joins street number, addition number, street type, street name and addition name, in
        /// that order. The abbreviated type, the complement, the country and the field above are
        /// left out.
        /// </summary>
        public string ProfessionalAdressLine1
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", ProfessionalAdressStreetNumber, ProfessionalAdressAdditionStreetNumber, ProfessionalAdressStreetType, ProfessionalAdressStreetName, ProfessionalAdressAdditionStreetName); }
        }

        public string ProfessionalAdressLine2
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", ProfessionalAdressStreetZipCode, ProfessionalAdressCity); }
        }

        /// <summary>
        /// Separates the two lines with a bare ","; this result feeds the Length &gt; 10 test in
        /// Contributor.
        /// </summary>
        public string GpsAdress
        {
            get { return StringExtensions.JoinIfNotEmpty(",", ProfessionalAdressLine1, ProfessionalAdressLine2); }
        }
    }
}
