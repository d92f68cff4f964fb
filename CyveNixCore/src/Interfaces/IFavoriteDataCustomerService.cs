using CyveNix.Core.Models.Persons;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    // Interface contenant les fonctions CRUD et surtout le Get
    public interface IFavoriteDataCustomerService:IDisposable {
        /// <summary>
        /// Favourite clients, stored as light identifier records rather than full client objects.
        /// </summary>
        Task<List<CustomerId>> GetCustomersId();
        void Insert(CustomerId customerId);
        void Delete(CustomerId customerId);
        CustomerId GetFavourites(string customerCode);
    }
}
