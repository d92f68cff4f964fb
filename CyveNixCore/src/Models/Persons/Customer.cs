/*
 * Holds one customer as read from the JSON service and cached in SQLite under its CustomerCode.
 * Each nested object is paired with a string property. The TextBlob attribute from
 * SQLiteNetExtensions names that string property, which holds the object as serialized text. The
 * extension's methods fill and read that text column; the object property itself is not a column.
 * FullName and the two GPS properties are computed on each read and are not stored.
 */
using CyveNix.Core.Helpers;
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace CyveNix.Core.Models.Persons
{
    /// <summary>
    /// Customer record read from JSON and cached by code, with its nested objects kept as text
    /// blobs like Contributor.
    /// </summary>
    public class Customer
    {
        [PrimaryKey]
        public string CustomerCode { get; set; }
        public string DossierCode { get; set; }
        public string Name { get; set; }
        public string FirstNameOrComplementName { get; set; }
        public string LegalFamilyName { get; set; }
        public string LegalFamilyType { get; set; }
        public string LegalForm { get; set; }
        public string Siret { get; set; }
        public string Naf { get; set; }
        public string RiskLevel { get; set; }

        /// <summary>
        /// Local state only, set from the favourites store.
        /// </summary>
        public bool isFavorite { get; set; }

        /// <summary>
        /// The name in each TextBlob attribute must match its string property exactly, so renaming
        /// one without the other breaks the link between the object and its stored text.
        /// </summary>
        [TextBlob("SystemInfoBlobbed")]
        public SystemInfo SystemInfo { get; set; }
        public string SystemInfoBlobbed { get; set; }

        [TextBlob("CommunicationBlobbed")]
        public Communication Communication { get; set; }
        public string CommunicationBlobbed { get; set; }

        [TextBlob("LegalAdressBlobbed")]
        public LegalAdress LegalAdress { get; set; }
        public string LegalAdressBlobbed { get; set; }

        [TextBlob("ProfessionalAdressBlobbed")]
        public ProfessionalAdress ProfessionalAdress { get; set; }
        public string ProfessionalAdressBlobbed { get; set; }

        [TextBlob("SocialAndTaxInfosBlobbed")]
        public SocialAndTaxInfos SocialAndTaxInfos { get; set; }
        public string SocialAndTaxInfosBlobbed { get; set; }

        [TextBlob("AdditionnalCustomerInfoBlobbed")]
        public AdditionnalCustomerInfo AdditionnalCustomerInfo { get; set; }
        public string AdditionnalCustomerInfoBlobbed { get; set; }

        /// <summary>
        /// Name comes before FirstNameOrComplementName.
        /// </summary>
        public string FullName
        {
            // Empty or null parts are skipped, so a customer with only a Name gets no stray space.
            // For example, "DUPONT" with null gives "DUPONT", and "DUPONT" with "Jean" gives
            // "DUPONT Jean".
            get { return StringExtensions.JoinIfNotEmpty(" ", Name, FirstNameOrComplementName); }
        }

        public string GpsAdress
        {
            // Gives null instead of throwing when the customer has no legal address;
            // GpsProfessionalAdress does the same with the professional address.
            get { return LegalAdress == null ? null : LegalAdress.GpsAdress; }
        }

        public string GpsProfessionalAdress
        {
            get { return ProfessionalAdress == null ? null : ProfessionalAdress.GpsAdress; }
        }
    }
}
