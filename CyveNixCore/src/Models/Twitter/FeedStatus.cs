namespace CyveNix.Core.Models.Twitter
{
    /// <summary>
    /// Feed handed to the feed editor, with whether it is added or changed.
    /// </summary>
    public class FeedStatus
    {
        public Feed Feed { get; set; }
        public Mode Mode { get; set; }
    }
}
