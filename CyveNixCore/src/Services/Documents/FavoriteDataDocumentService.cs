/*
 * Stores favourite documents as DocumentId rows in their own SQLite file. The constructor opens
 * the file and creates the table, but it logs and swallows any failure. The service therefore
 * exists even when no connection was opened, and the other methods then lock a null connection and
 * throw. Every method locks the connection, so the background listing and the synchronous edits do
 * not overlap.
 */
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform.Platform;
using SQLite.Net;
using SQLite.Net.Interop;

namespace CyveNix.Core.Services.Documents
{
    /// <summary>
    /// Classe de services 
    /// </summary>
    public class FavoriteDataDocumentService : IFavoriteDataDocumentService, IDisposable
    {
        /// <summary>
        /// Connexion SQLITE
        /// </summary>
        private SQLiteConnection _connection;

        private SQLiteConnection connection
        {
            get { return _connection; }
        }

        public FavoriteDataDocumentService(ISQLitePlatform sqlitePlatform)
        {
            try
            {
                _connection = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("documents.sql"));
                _connection.CreateTable<DocumentId>();
            }
            catch (Exception e)
            {
                // Logs the message and stack trace at Error level instead of rethrowing.
                MvvmCross.Platform.Platform.MvxTrace.Trace(MvxTraceLevel.Error, e.Message + "(" + e.StackTrace + ")");
            }
        }

        public void Dispose()
        {
            // The null check lets Dispose be called more than once, or after a construction that
            // failed to open the file.
            if (_connection != null)
            {
                _connection.Close();
                _connection = null;
            }
        }

        /// <summary>
        /// Liste des documents favoris
        /// </summary>
        /// <returns></returns>
        public Task<List<DocumentId>> GetDocumentsId()
        {
            return Task.Factory.StartNew(() =>
            {
                lock (connection)
                {
                    // Newest first: rows are sorted by FileModificationDate in descending order.
                    return connection.Table<DocumentId>().OrderByDescending(x => x.FileModificationDate).ToList();
                }
            });
        }

        /// <summary>
        /// Ajouter un document favort
        /// </summary>
        /// <param name="documentId"></param>
        public void Insert(DocumentId documentId)
        {
            lock (connection)
            {
                // Replaces any existing row with the same primary key, so re-adding a document
                // keeps one row.
                connection.InsertOrReplace(documentId);
            }
        }

        /// <summary>
        /// Supprimer un favoris
        /// </summary>
        /// <param name="documentId"></param>
        public void Delete(DocumentId documentId)
        {
            lock (connection)
            {
                connection.Delete(documentId);
            }
        }

        public DocumentId GetFavourites(string documentCode)
        {
            lock (connection)
            {
                // Looks up by Guid and returns null when the document is not a favourite.
                return connection.Table<DocumentId>().FirstOrDefault(t => t.Guid == documentCode);
            }
        }
    }
}
