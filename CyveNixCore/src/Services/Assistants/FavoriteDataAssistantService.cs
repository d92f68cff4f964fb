/*
 * Stores favourite assistants in an SQLite file that is separate from the offline list, with the
 * Assistant table created when the service is built. Insert, Delete and the lookup run
 * synchronously on the caller's thread, while GetAssistants runs as a background task. All of them
 * lock the one connection so their calls do not overlap. Dispose closes the connection and sets it
 * to null, so it must come last.
 */
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform.Platform;
using SQLite.Net;
using SQLite.Net.Interop;

namespace CyveNix.Core.Services.Assistants
{
    /// <summary>
    /// Classe de services 
    /// </summary>
    public class FavoriteDataAssistantService : IFavoriteDataAssistantService, IDisposable
    {
        private SQLiteConnection _connection;
        public SQLiteConnection Connection
        {
            get { return _connection; }
        }

        public FavoriteDataAssistantService(ISQLitePlatform sqlitePlatform)
        {
            if (_connection == null)
            {
                _connection = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("assistants.sql"));
                _connection.CreateTable<Assistant>();
            }
        }

        public void Dispose()
        {
            _connection.Close();
            _connection = null;
        }

        /// <summary>
        /// Supprimer un favoris
        /// </summary>
        /// <param name="assistant"></param>
        public void Delete(Assistant assistant)
        {
            lock (Connection)
            {
                // Removes the row whose primary key matches the given assistant.
                Connection.Delete(assistant);
            }
        }

        /// <summary>
        /// Ajouter un favori
        /// </summary>
        /// <param name="assistant"></param>
        public void Insert(Assistant assistant)
        {
            lock (Connection)
            {
                // Adds the favourite, or replaces the row with the same primary key, so adding the
                // same assistant twice leaves one row.
                Connection.InsertOrReplace(assistant);
            }
        }

        public Assistant GetFavourites(string assistantCode)
        {
            lock (Connection)
            {
                // Matches on Resource and returns null when no favourite has that code.
                return Connection.Table<Assistant>().FirstOrDefault(t => t.Resource == assistantCode);
            }
        }

        /// <summary>
        /// Liste des favoris
        /// </summary>
        /// <returns></returns>
        public Task<List<Assistant>> GetAssistants()
        {
            return Task.Factory.StartNew(() =>
            {
                lock (Connection)
                {
                    return Connection.Table<Assistant>().OrderBy(x => x.Name).OrderBy(x => x.FirstName).ToList();
                }
            });
        }
    }
}
