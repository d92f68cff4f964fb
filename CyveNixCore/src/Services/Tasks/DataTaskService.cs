/*
 * Stores the notepad's notes in a local SQLite file through one connection. The constructor opens
 * the connection and creates the table if it is missing. Every read and write locks that
 * connection, so the background query of GetTasks cannot overlap the synchronous calls. Dispose
 * closes the connection and sets it to null, so no method may be called after Dispose.
 */
using CyveNix.Core.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite.Net;
using SQLite.Net.Interop;

namespace CyveNix.Core.Services.Tasks
{
    /// <summary>
    /// Notes of the notepad, in tasks.sql. Insert lets the store give the ID.
    /// </summary>
    public class DataTaskService : IDataTaskService, IDisposable
    {
        private SQLiteConnection _connection;

        public DataTaskService(ISQLitePlatform sqlitePlatform)
        {
            _connection = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("tasks.sql"));
            _connection.CreateTable<Models.Tasks.Task>();
        }

        public void Dispose()
        {
            _connection.Close();
            _connection = null;
        }

        public Task<List<Models.Tasks.Task>> GetTasks()
        {
            return Task.Factory.StartNew(() =>
            {
                lock (_connection)
                {
                    // Sorting by the auto-increment ID returns notes in the order they were
                    // inserted.
                    return _connection.Table<Models.Tasks.Task>().OrderBy(x => x.ID).ToList();
                }
            });
        }

        public void Insert(Models.Tasks.Task task)
        {
            lock (_connection)
            {
                // Insert writes the new row's key back into task.ID, so a note that starts at 0
                // carries its real ID afterwards.
                _connection.Insert(task);
            }
        }

        public void Update(Models.Tasks.Task task)
        {
            lock (_connection)
            {
                // Update finds the row by ID, so a note still at ID 0 has no matching row and
                // nothing changes.
                _connection.Update(task);
            }
        }

        public void Delete(Models.Tasks.Task task)
        {
            lock (_connection)
            {
                _connection.Delete(task);
            }
        }

        /// <summary>
        /// Null when no note has this ID.
        /// </summary>
        public Models.Tasks.Task GetTask(int? taskId)
        {
            lock (_connection)
            {
                return _connection.Table<Models.Tasks.Task>().FirstOrDefault(t => t.ID == taskId);
            }
        }
    }
}
