using MvvmCross.Core.ViewModels;

namespace CyveNix.Core.Models.Persons
{
    /// <summary>
    /// One person found by the search: a customer (Code is its customer code) or a contact (Code
    /// and NumContact identify it).
    /// </summary>
    public class ItemSearch
    {
        public ElementType Type { get; set; }
        public string Code { get; set; }
        public string DossierCode { get; set; }
        public string DossierName { get; set; }
        public int NumContact { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }

        /// <summary>
        /// Set by the search screen so that a row opens its record.
        /// </summary>
        public MvxCommand<ItemSearch> SelectCommandItem { get; set; }
    }
}
