using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite.Net;
using SQLite.Net.Interop;

namespace CyveNix.Core.Services.Customers
{
    /// <summary>
    /// Favourite customers, kept in customers.sql apart from the offline list in _customerids.sql.
    /// </summary>
    public class FavoriteDataCustomerService : IFavoriteDataCustomerService, IDisposable
    {
        private SQLiteConnection _connection;

        public FavoriteDataCustomerService(ISQLitePlatform sqlitePlatform)
        {
            _connection = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("customers.sql"));
            _connection.CreateTable<CustomerId>();
        }

        public void Dispose()
        {
            _connection.Close();
            _connection = null;
        }

        /// <summary>
        /// Liste des clients favoris
        /// </summary>
        public Task<List<CustomerId>> GetCustomersId()
        {
            return Task.Factory.StartNew(() =>
            {
                lock (_connection)
                {
                    return _connection.Table<CustomerId>().OrderBy(x => x.Name).ThenBy(x => x.FirstNameOrComplementName).ToList();
                }
            });
        }

        /// <summary>
        /// Ajouter un client favori; a row with the same CustomerCode is replaced.
        /// </summary>
        public void Insert(CustomerId customerId)
        {
            lock (_connection)
            {
                _connection.InsertOrReplace(customerId);
            }
        }

        /// <summary>
        /// Supprimer un favori
        /// </summary>
        public void Delete(CustomerId customerId)
        {
            lock (_connection)
            {
                _connection.Delete(customerId);
            }
        }

        /// <summary>
        /// Null when the customer is not a favourite.
        /// </summary>
        public CustomerId GetFavourites(string customerCode)
        {
            lock (_connection)
            {
                return _connection.Table<CustomerId>().FirstOrDefault(t => t.CustomerCode == customerCode);
            }
        }
    }
}
