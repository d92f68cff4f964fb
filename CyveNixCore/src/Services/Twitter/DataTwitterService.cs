/*
 * Keeps the home screen's news feeds in a local SQLite file through one connection. The
 * constructor creates it together with its table, and Dispose closes it. Every method locks the
 * connection, so the two list reads that run as background tasks cannot overlap the synchronous
 * writes. Insert(Feed) chooses between insert and update by ID, while Insert(IEnumerable) always
 * adds new rows. GetFeedCaption turns a feed's name into the caption shown for its posts.
 */
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Twitter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite.Net;
using SQLite.Net.Interop;

namespace CyveNix.Core.Services.Twitter
{
    /// <summary>
    /// News feeds of the home screen, in feeds.sql. Insert lets the store give a new feed its ID
    /// and updates a feed that has one.
    /// </summary>
    public class DataTwitterService : IDataTwitterService, IDisposable
    {
        private SQLiteConnection _connection;

        public DataTwitterService(ISQLitePlatform sqlitePlatform)
        {
            _connection = new SQLiteConnection(sqlitePlatform, PathFinder.FindPath("feeds.sql"));
            _connection.CreateTable<Feed>();
        }

        public void Dispose()
        {
            _connection.Close();
            _connection = null;
        }

        public Task<List<Feed>> GetFeeds()
        {
            return Task.Factory.StartNew(() =>
            {
                lock (_connection)
                {
                    return _connection.Table<Feed>().ToList();
                }
            });
        }

        public Task<String[]> GetFeedsName()
        {
            return Task.Factory.StartNew(() =>
            {
                lock (_connection)
                {
                    // The whole table is loaded by ToList before the names are picked, so Select
                    // runs in memory rather than as SQL.
                    return _connection.Table<Feed>().ToList().Select(x => x.Name).ToArray();
                }
            });
        }

        /// <summary>
        /// The description of the feed of that name, or the name itself when no feed has it.
        /// </summary>
        public String GetFeedCaption(String name)
        {
            lock (_connection)
            {
                var feed = _connection.Table<Feed>().FirstOrDefault(x => x.Name == name);
                // For example, a feed named "X" with Description "Y" gives "Y", and an unknown
                // name comes back unchanged.
                return feed != null ? feed.Description : name;
            }
        }

        public void Insert(Feed feed)
        {
            lock (_connection)
            {
                // An ID above 0 means the store has already given this feed a row, so the feed is
                // updated. At 0, Insert lets AutoIncrement assign the next ID and writes it back
                // into feed.ID.
                if (feed.ID > 0) _connection.Update(feed); else _connection.Insert(feed);
            }
        }

        public void Insert(IEnumerable<Feed> feeds)
        {
            lock (_connection)
            {
                // InsertAll adds every feed as a new row inside one transaction, without the ID
                // check of the single-feed Insert.
                _connection.InsertAll(feeds);
            }
        }

        public void Update(Feed feed)
        {
            lock (_connection)
            {
                _connection.Update(feed);
            }
        }

        public void Delete(Feed feed)
        {
            lock (_connection)
            {
                _connection.Delete(feed);
            }
        }

        public void DeleteAll()
        {
            lock (_connection)
            {
                _connection.DeleteAll<Feed>();
            }
        }

        public Feed GetFeed(int? feedId)
        {
            lock (_connection)
            {
                return _connection.Table<Feed>().FirstOrDefault(x => x.ID == feedId);
            }
        }

        public Boolean Empty()
        {
            lock (_connection)
            {
                return _connection.Table<Feed>().Count() == 0;
            }
        }
    }
}
