/*
 * Adds an assistant, a contact, or a customer to the phone's contacts, with one overload for each
 * type.
 */
using CyveNix.Core.Models.Persons;


namespace CyveNix.Core.Interfaces {
    public interface IAddContactToPhone {
        void AddContactToPhone(Assistant assistant);
        void AddContactToPhone(Contact contact);
        void AddContactToPhone(Customer customer);
    }
}
