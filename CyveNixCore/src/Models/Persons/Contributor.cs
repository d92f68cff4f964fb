/*
 * Stores one contributor linked to a customer by ParentCustomerCode, as a SQLite row whose nested
 * address and communication objects are kept as text blobs. Flags built on each read decide
 * whether the contributor has a usable address or any valid contact channel.
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace CyveNix.Core.Models.Persons
{
    public class Contributor
    {
        /// <summary>
        /// Indexed but not unique, so several contributors may share one parent customer code.
        /// </summary>
        [Indexed]
        public string ParentCustomerCode { get; set; }

        /// <summary>
        /// SQLite assigns this on insert, so a new, unsaved contributor has Id 0.
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int Id { get; set; }

        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        /// <summary>
        /// SQLiteNetExtensions writes this object as text into LegalAdressBlobbed and reads it back
        /// from there, so renaming either property breaks that link. The two blobs below are paired
        /// the same way.
        /// </summary>
        [JsonProperty("LegalAdress"), TextBlob("LegalAdressBlobbed")]
        public LegalAdress LegalAdress { get; set; }

        /// <summary>
        /// Has no JsonIgnore, so Newtonsoft also serializes this text copy alongside the nested
        /// object.
        /// </summary>
        public string LegalAdressBlobbed { get; set; }

        [JsonProperty("ProfessionalAdress"), TextBlob("ProfessionalAdressBlobbed")]
        public ProfessionalAdress ProfessionalAdress { get; set; }

        public string ProfessionalAdressBlobbed { get; set; }

        [JsonProperty("Communication"), TextBlob("CommunicationBlobbed")]
        public Communication Communication { get; set; }

        public string CommunicationBlobbed { get; set; }

        /// <summary>
        /// Includes WebSiteOK. A null Communication counts as no communication.
        /// </summary>
        [JsonIgnore]
        public bool HaveNoCommunication
        {
            get { return Communication == null || (!Communication.PhoneOK && !Communication.CellPhoneOK && !Communication.EmailOK && !Communication.WebSiteOK); }
        }

        [JsonProperty("LegalFamilyName")]
        public string LegalFamilyName { get; set; }

        [JsonProperty("LegalFamilyNameWording")]
        public string LegalFamilyNameWording { get; set; }

        [JsonProperty("LegalFamilyType")]
        public string LegalFamilyType { get; set; }

        [JsonProperty("LegalFamilyTypeWording")]
        public string LegalFamilyTypeWording { get; set; }

        [JsonProperty("LegalForm")]
        public string LegalForm { get; set; }

        [JsonProperty("LegalFormWording")]
        public string LegalFormWording { get; set; }

        [JsonProperty("Siret")]
        public string Siret { get; set; }

        [JsonProperty("Fonction")]
        public string Fonction { get; set; }

        [JsonProperty("FonctionWording")]
        public string FonctionWording { get; set; }

        public string FullName
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", FirstName, Name); }
        }

        public string LegalFamilyNameAndType
        {
            get { return StringExtensions.JoinIfNotEmpty(", ", LegalFamilyNameWording, LegalFamilyTypeWording); }
        }

        /// <summary>
        /// False when LegalAdress is null; otherwise the joined street and city text must be longer
        /// than 10 characters. ProfessionalAdressOK applies the same test.
        /// </summary>
        [JsonIgnore]
        public bool LegalAdressOK
        {
            get { return LegalAdress == null ? false : (StringExtensions.ISNOE(LegalAdress.GpsAdress) ? false : (LegalAdress.GpsAdress.Length > 10)); }
        }

        [JsonIgnore]
        public bool ProfessionalAdressOK
        {
            get { return ProfessionalAdress == null ? false : (StringExtensions.ISNOE(ProfessionalAdress.GpsAdress) ? false : (ProfessionalAdress.GpsAdress.Length > 10)); }
        }

        /// <summary>
        /// True when neither address passes, including when both are null.
        /// </summary>
        [JsonIgnore]
        public bool HaveNoAdress
        {
            get { return (!LegalAdressOK && !ProfessionalAdressOK); }
        }

    }
}
