using SQLite.Net.Attributes;

namespace CyveNix.Core.Models.Twitter
{
    /// <summary>
    /// News feed of the home screen: Name is what the feed library reads, Description the caption
    /// shown for its posts.
    /// </summary>
    public class Feed
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
