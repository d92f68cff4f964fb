using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace ELNENIX.RssReader
{
    /// <summary>
    /// Reads the RSS 2.0 feeds of the given names, each from BaseUrl followed by its name, and
    /// merges their posts, newest first.
    /// </summary>
    public class RssAgregator
    {
        /// <summary>
        /// Address the feed names are appended to; the app sets it from its settings.
        /// </summary>
        public static string BaseUrl { get; set; }

        public IEnumerable<RssItem> Items { get; private set; }

        /// <summary>
        /// Fetches every feed at once, so Items is read without network access; a feed that
        /// cannot be fetched or parsed throws here.
        /// </summary>
        public RssAgregator(string[] feedNames)
        {
            using (var client = new HttpClient())
            {
                Items = feedNames
                    .SelectMany(name => XDocument.Parse(client.GetStringAsync(BaseUrl + Uri.EscapeDataString(name)).Result)
                        .Descendants("item")
                        .Select(item => new
                        {
                            Date = ParseDate((string)item.Element("pubDate")),
                            Item = new RssItem
                            {
                                Link = (string)item.Element("link"),
                                Author = name,
                                Description = (string)item.Element("description") ?? (string)item.Element("title") ?? string.Empty
                            }
                        }))
                    .OrderByDescending(x => x.Date)
                    .Select(x => x.Item)
                    .ToList();
            }
        }

        static DateTimeOffset ParseDate(string pubDate)
        {
            DateTimeOffset date;
            return DateTimeOffset.TryParse(pubDate, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out date) ? date : DateTimeOffset.MinValue;
        }
    }
}
