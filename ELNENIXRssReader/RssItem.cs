namespace ELNENIX.RssReader
{
    /// <summary>
    /// One post of a news feed (an RSS 2.0 item).
    /// </summary>
    public class RssItem
    {
        public string Link { get; set; }

        /// <summary>
        /// The name of the feed the post comes from.
        /// </summary>
        public string Author { get; set; }

        public string Description { get; set; }
    }
}
