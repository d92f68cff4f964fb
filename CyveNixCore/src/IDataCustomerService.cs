/*
 * Reads and writes offline copies of customer data: the customer id list, one customer, its
 * contacts and contributors, a single contact, and dossiers. Each Get has a matching Set, and
 * every call returns a Task, so callers await both reads and writes. Lookups take a customer id
 * string, and the store holds resources released through IDisposable.
 */
using CyveNix.Core.Models.Dossier;
using CyveNix.Core.Models.Persons;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace CyveNix.Core {
    public interface IDataCustomerService : IDisposable {
        #region Get
        Task<List<CustomerId>> GetOfflineCustomersId();
        Task SetOfflineCustomersId(List<CustomerId> ids);
        #endregion

        #region Get Data
        Task<Customer> GetOfflineCustomer(string CustomerId);
        Task SetOfflineCustomer(Customer customer);
        #endregion
        #region customer => contacts
        Task<List<Contact>> GetOfflineCustomerContacts(string CustomerId);
        /// <summary>
        /// The CustomerId argument ties the stored contact list to the customer that owns it.
        /// </summary>
        Task SetOfflineCustomerContacts(List<Contact> contacts, string CustomerId);
        #endregion

        #region customer => contributors
        Task<List<Contributor>> GetOfflineCustomerContributors(string CustomerId);
        Task SetOfflineCustomerContributors(List<Contributor> contribs, string CustomerId);
        #endregion

        #region Get contact
        Task<Contact> GetOfflineCustomerContact(string contactId, int num);
        Task SetOfflineCustomerContact(Contact contact, string contactId);
        #endregion
        #region dossier
        Task<List<Dossier>> GetOfflineDossiers(string contains);
        Task SetOfflineDossiers(List<Dossier> dossiers);
        #endregion

    }
}
