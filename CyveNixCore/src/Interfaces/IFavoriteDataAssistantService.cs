using CyveNix.Core.Models.Persons;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    // Interface contenant les fonctions CRUD et surtout le Get
    public interface IFavoriteDataAssistantService:IDisposable {
        /// <summary>
        /// Adds and removes favourite contributors; GetFavourites finds one by its code.
        /// </summary>
        void Delete(Assistant assistant);
        void Insert(Assistant assistant);
        Assistant GetFavourites(string assistantCode);
        Task<List<Assistant>> GetAssistants();
    }
}
