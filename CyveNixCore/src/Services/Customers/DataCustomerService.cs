/*
 * Keeps an offline copy of customers, customer ids, contributors, contacts and dossiers, each in
 * its own SQLite file with its own connection, and creates the tables when the service is
 * constructed. Every Get/Set method runs its work on a Task.Factory.StartNew task and locks the
 * matching connection object, so calls on one store run one at a time while calls on different
 * stores can overlap. The per-customer Set methods replace a customer's rows by deleting them and
 * inserting the new list. The other Set methods only insert or replace. GetOfflineDossiers reads
 * two stores and combines them. Dispose closes every connection and clears the fields, so no
 * method may be called after it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using CyveNix.Core.Models.Persons;
using SQLiteNetExtensions.Extensions;
using SQLite.Net;
using SQLite.Net.Interop;
using MvvmCross.Platform;
using CyveNix.Core.Models.Dossier;

namespace CyveNix.Core.Services.Customers
{
	/// <summary>
	/// Each connection field also serves as the lock for its own store, so a field must keep the
	/// same object for the whole life of the service.
	/// </summary>
	public class DataCustomerService : IDataCustomerService, IDisposable
	{

		SQLiteConnection connectionCustomer;
		SQLiteConnection connectionCustomerId;
        SQLiteConnection connectionContributor;
        SQLiteConnection connectionContact;

        SQLiteConnection connectionDossier;

		public DataCustomerService(SQLite.Net.Interop.ISQLitePlatform sqlitePlatform)
		{
            // CreateTable adds the table if it is missing and leaves existing rows in place, so
            // the data survives restarts. ImplicitPK lets the model's Id property act as the
            // primary key.
            connectionCustomer = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_customers.sql"));
            connectionCustomer.CreateTable<Customer>(CreateFlags.ImplicitPK);

            connectionCustomerId = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_customerids.sql"));
            connectionCustomerId.CreateTable<CustomerId>(CreateFlags.ImplicitPK);

            connectionContributor = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_contributors.sql"));
            connectionContributor.CreateTable<Contributor>(CreateFlags.ImplicitPK);

            connectionContact = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_contacts.sql"));
            connectionContact.CreateTable<Models.Persons.Contact>(CreateFlags.ImplicitPK);

            connectionDossier = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_dossiers.sql"));
            connectionDossier.CreateTable<Models.Dossier.Dossier>(CreateFlags.ImplicitPK);
		}

		/// <summary>
		/// After this runs, the fields are null and the lock statements in the other methods would
		/// throw, so the tasks they start would fault.
		/// </summary>
		public void Dispose()
		{
			connectionCustomer.Close();
			connectionCustomer = null;

			connectionCustomerId.Close();
			connectionCustomerId = null;

            connectionContributor.Close();
            connectionContributor = null;

            connectionContact.Close();
            connectionContact = null;

            connectionDossier.Close();
            connectionDossier = null;
		}

        public Task<List<CustomerId>> GetOfflineCustomersId()
        {
            return Task.Factory.StartNew(() =>
            {
                lock (connectionCustomerId)
                {
                    return connectionCustomerId.Table<CustomerId>().OrderBy(x => x.Name).OrderBy(x => x.FirstNameOrComplementName).ToList();
                }
            });
        }

		/// <summary>
		/// A null or empty list is a no-op. Any exception from the write is discarded without
		/// logging, so the returned task still completes normally.
		/// </summary>
		public Task SetOfflineCustomersId(List<CustomerId> ids)
		{
            return Task.Factory.StartNew(() =>
            {
                if (ids == null)
                    return;

                if (ids.Count == 0)
                    return;

                lock (connectionCustomerId)
                {
                    try
                    {
                        connectionCustomerId.InsertOrReplaceAllWithChildren(ids, false);
                    }
                    catch
                    {
                    }
                }
            });
		}

        /// <summary>
        /// Returns null both when no customer has that CustomerCode and when the read throws. The
        /// exception message is only traced.
        /// </summary>
        public Task<CyveNix.Core.Models.Persons.Customer> GetOfflineCustomer(string CustomerId)
        {
            return Task.Factory.StartNew(() =>
            {
                lock (connectionCustomer)
                {
                    try
                    {
                        return connectionCustomer.GetAllWithChildren<CyveNix.Core.Models.Persons.Customer>(x => x.CustomerCode == CustomerId).FirstOrDefault();
                    }
                    catch (Exception e)
                    {
                        Mvx.Trace("GetOfflineCustomer " + e.Message);
                    }
                    return null;
                }
            });
        }

        /// <summary>
        /// Inserts the customer or replaces the one with the same key. The false argument keeps the
        /// write to this record and does not cascade it to child records.
        /// </summary>
        public Task SetOfflineCustomer(Models.Persons.Customer customer)
        {
            return Task.Factory.StartNew(() =>
            {
                if (customer == null)
                    return;

                lock (connectionCustomer)
                {
                    try
                    {
                        connectionCustomer.InsertOrReplaceWithChildren(customer, false);
                    }
                    catch (Exception e)
                    {
                        Mvx.Trace("SetOfflineCustomer " + e.Message);
                    }
                }

            });
        }

        public Task<List<Contact>> GetOfflineCustomerContacts(string customerId)
        {
            return Task.Factory.StartNew(() =>
            {
                lock (connectionContact)
                {
                    return connectionContact.GetAllWithChildren<Contact>(x => x.ParentCustomerCode == customerId).OrderBy(x => x.Number).ToList();
                }

            });
        }

        /// <summary>
        /// Replaces the full contact list for one customer. Rows whose ParentCustomerCode matches
        /// are deleted first. Each incoming contact is then stamped with that code and inserted. An
        /// empty list therefore clears the customer's contacts, while null leaves them as they are.
        /// </summary>
        public Task SetOfflineCustomerContacts(List<Contact> contacts, string customerId)
        {
            return Task.Factory.StartNew(() =>
            {
                if (contacts == null)
                    return;

                lock (connectionContact)
                {
                    var ids = connectionContact.GetAllWithChildren<Contact>(x => x.ParentCustomerCode == customerId).Select(x => x.Id).ToList();
                    foreach (var id in ids)
                       connectionContact.Delete<Contact>(id);

                    foreach (var x in contacts)
                        x.ParentCustomerCode = customerId;
                    
                    connectionContact.InsertOrReplaceAllWithChildren(contacts, false);
                }
            });
        }

        public Task<List<Contributor>> GetOfflineCustomerContributors(string customerId)
        {
            return Task.Factory.StartNew(() =>
            {
                lock (connectionContributor)
                {
                    return connectionContributor.GetAllWithChildren<Contributor>(x => x.ParentCustomerCode == customerId).OrderBy(x => x.Fonction).ToList();
                }
            });
        }

        /// <summary>
        /// Uses the same delete-then-insert pattern as SetOfflineCustomerContacts, applied to
        /// contributors.
        /// </summary>
        public Task SetOfflineCustomerContributors(List<Contributor> contribs, string customerId)
        {
            return Task.Factory.StartNew(() =>
            {
                if (contribs == null)
                    return;

                lock (connectionContributor)
                {
                    var ids = connectionContributor.GetAllWithChildren<Contributor>(x => x.ParentCustomerCode == customerId).Select(x => x.Id).ToList();
                    foreach (var id in ids)
                       connectionContributor.Delete<Contributor>(id);

                    foreach (var x in contribs)
                        x.ParentCustomerCode = customerId;

                    connectionContributor.InsertOrReplaceAllWithChildren(contribs, false);
                }
            });
        }

        public Task<Contact> GetOfflineCustomerContact(string contactId, int num)
        {
            return Task.Factory.StartNew(() =>
            {
                lock (connectionContact)
                {
                    return connectionContact.GetAllWithChildren<Contact>(x => x.ContactId == contactId && x.Number == num).FirstOrDefault();
                }
            });
        }

        /// <summary>
        /// Matches existing rows on the contactId argument plus contact.Number, not on
        /// contact.ContactId. Every match is deleted before the contact is written.
        /// </summary>
        public Task SetOfflineCustomerContact(Contact contact, string contactId)
        {
            return Task.Factory.StartNew(() =>
            {
                if (contact == null)
                    return;

                lock (connectionContact)
                {
                    var ids = connectionContact.GetAllWithChildren<Contact>(x => x.ContactId == contactId && x.Number == contact.Number).Select(x => x.Id).ToList();
                    foreach (var id in ids)
                        connectionContact.Delete<Contact>(id);

                    // Clearing the parent code keeps a contact saved on its own out of the results
                    // of GetOfflineCustomerContacts, which filters on ParentCustomerCode.
                    contact.ParentCustomerCode = null;
                    connectionContact.InsertOrReplaceWithChildren(contact, false);
                }
            });
        }

        /// <summary>
        /// Searches with string.Contains, which is case-sensitive. A null search string makes
        /// Contains throw, and the task faults.
        /// </summary>
        public Task<List<Models.Dossier.Dossier>> GetOfflineDossiers(string contains)
        {
            return Task.Factory.StartNew(() =>
                {
                    lock (connectionDossier)
                    {
                        // First pass: keeps the stored dossiers whose name or number contains the
                        // search text.
                        var dossiers = connectionDossier.GetAllWithChildren<Models.Dossier.Dossier>().Where(x => x.FileName.Contains(contains) || x.FileNumber.Contains(contains)).ToList();

                        // This lock is taken while the dossier lock is already held. Any code that
                        // needs both locks must take them in the same order, dossier first, or it
                        // can deadlock.
                        lock (connectionCustomerId)
                        {
                            // Second pass: builds dossiers from customer ids that carry a
                            // DossierCode. A dossier is added when the code or FullName matches,
                            // unless a stored dossier already has that FileNumber. For example,
                            // with search "12", a stored dossier "A12" and customer ids with codes
                            // "A12" and "B120", only "B120" is added, and its FileName is taken
                            // from FullName. These added dossiers are never saved.
                            foreach (var x in connectionCustomerId.GetAllWithChildren<CustomerId>())
                            {
                                if (!string.IsNullOrEmpty(x.DossierCode))
                                {
                                    if (x.DossierCode.Contains(contains) || x.FullName.Contains(contains))
                                    {
                                        if (!dossiers.Where(d => d.FileNumber == x.DossierCode).Any())
                                        {
                                            dossiers.Add(new Models.Dossier.Dossier { FileNumber = x.DossierCode, FileName = x.FullName });
                                        }
                                    }
                                }
                            }
                        }

                        // The two passes are merged into one list ordered by FileNumber.
                        return dossiers.OrderBy(x => x.FileNumber).ToList();
                    }
                });
        }

        /// <summary>
        /// Inserts or replaces the given dossiers and never deletes dossiers that are missing from
        /// the list. A null or empty list is a no-op. Exceptions are only traced.
        /// </summary>
        public Task SetOfflineDossiers(List<Models.Dossier.Dossier> dossiers)
		{
			return Task.Factory.StartNew(() =>
				{
                    if (dossiers == null)
                        return;

                    if (dossiers.Count == 0)
                        return;

					lock (connectionDossier)
					{
						try
						{
							connectionDossier.InsertOrReplaceAllWithChildren(dossiers, false);
						}
						catch(Exception e)
						{
                            Mvx.Trace("SetOfflineDossiers " + e.Message);
						}
					}
				});
		}
	}
}
