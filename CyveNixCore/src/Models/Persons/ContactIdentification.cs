/*
 * Holds a contact's name, service, office and company strings from JSON, plus a joined full name
 * and presence flags built on each read.
 */
using Newtonsoft.Json;
using CyveNix.Core.Helpers;
using SQLite.Net.Attributes;
using SQLiteNetExtensions.Attributes;

namespace CyveNix.Core.Models.Persons
{
    public class ContactIdentification
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("FirstName")]
        public string FirstName { get; set; }

        [JsonProperty("Service")]
        public string Service { get; set; }

        [JsonProperty("Office")]
        public string Office { get; set; }

        [JsonProperty("Compagny")]
        public string Compagny { get; set; }

        /// <summary>
        /// Joins Name before FirstName, the reverse of Contributor.FullName, which puts FirstName
        /// first.
        /// </summary>
        public string FullName
        {
            get { return Helpers.StringExtensions.JoinIfNotEmpty(" ", Name, FirstName); }
        }

        /// <summary>
        /// Each OK flag is the negation of ISNOE on its one field; Name and FirstName get no such
        /// flag.
        /// </summary>
        public bool CompagnyOK
        {
            get { return !Helpers.StringExtensions.ISNOE(Compagny); }
        }

        public bool OfficeOK
        {
            get { return !Helpers.StringExtensions.ISNOE(Office); }
        }

        public bool ServiceOK
        {
            get { return !Helpers.StringExtensions.ISNOE(Service); }
        }

    }
}
