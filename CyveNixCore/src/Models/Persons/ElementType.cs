/*
 * Kinds of person element: customer contact, yearbook contact, customer, or yearbook.
 */
namespace CyveNix.Core.Models.Persons {
    public enum ElementType {
        ContactCustomer,
        ContactYearBook,
        Customer,
        YearBook
    }
}
