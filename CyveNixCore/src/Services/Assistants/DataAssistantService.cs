/*
 * Keeps an offline copy of assistants in its own SQLite file and creates the Assistant table on
 * construction. Reads and writes run as background tasks, and each one locks the shared connection
 * so they happen one at a time. Dispose closes the connection and sets it to null, after which the
 * locks throw.
 */
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite.Net;
using SQLite.Net.Interop;
using SQLiteNetExtensions.Extensions;

namespace CyveNix.Core.Services.Assistants
{
    public class DataAssistantService: IDataAssistantService, IDisposable
    {
        SQLiteConnection connectionAssistant;
        public DataAssistantService(ISQLitePlatform sqlitePlatform)
        {
            connectionAssistant = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("_assistants.sql"));
            connectionAssistant.CreateTable<Assistant>();
        }

        public void Dispose()
        {
            connectionAssistant.Close();
            connectionAssistant = null;
        }

        public Task<List<Assistant>> GetOfflineAssistants()
        {
            return Task.Factory.StartNew<List<Assistant>>(() =>
            {
                lock (this.connectionAssistant)
                {
                    // Loads every row with no filter and without recursing into children, then
                    // sorts the rows by FullName in memory.
                    return this.connectionAssistant.GetAllWithChildren<Assistant>(null, false).OrderBy(x => x.FullName).ToList();
                }
            });
        }

        public Task SetOfflineAssistants(List<Assistant> assistants)
        {
            return Task.Factory.StartNew(() =>
            {
                // Null or empty input returns without touching the database, so nothing is written
                // or cleared.
                if (assistants == null)
                {
                    return;
                }
                if (assistants.Count == 0)
                {
                    return;
                }
                lock (this.connectionAssistant)
                {
                    this.connectionAssistant.InsertOrReplaceAllWithChildren(assistants, false);
                }
            });
        }
    }

}
