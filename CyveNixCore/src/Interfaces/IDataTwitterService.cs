/*
 * Local store of Twitter feeds: lists feeds or their names asynchronously, gives a caption by
 * name, inserts one or many, updates, deletes one or all, fetches by nullable id, and checks
 * whether it is empty.
 */
using CyveNix.Core.Models.Twitter;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces {
    public interface IDataTwitterService:IDisposable {
        Task<List<Feed>> GetFeeds();
        Task<String[]> GetFeedsName();
        String GetFeedCaption(String name);
        void Insert(Feed feed);

        void Insert(IEnumerable<Feed> feeds);
        void Update(Feed feed);
        void Delete(Feed feed);
        void DeleteAll();
        Feed GetFeed(int? feedId);
        Boolean Empty();
    }
}
