using System;
using CyveNix.Core.Helpers;
using SQLite.Net.Attributes;

namespace CyveNix.Core.Models.Persons
{
    /// <summary>
    /// Light customer record of the lists, cached and kept as favourite by customer code.
    /// </summary>
    public class CustomerId
    {
        [PrimaryKey]
        public string CustomerCode { get; set; }
        public string DossierCode { get; set; }
        public string Name { get; set; }
        public string FirstNameOrComplementName { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string Email { get; set; }
        public DateTime ModificationDate { get; set; }
        public string User { get; set; }

        /// <summary>
        /// Local state only, set from the favourites store.
        /// </summary>
        public bool isFavorite { get; set; }

        /// <summary>
        /// Same order as Customer.FullName.
        /// </summary>
        public string FullName
        {
            get { return StringExtensions.JoinIfNotEmpty(" ", Name, FirstNameOrComplementName); }
        }
    }
}
