using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ELNENIX.RssReader;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>RssAgregator.BaseUrl is static, so this runs alone.</summary>
    [CollectionDefinition(nameof(RssAgregatorTests), DisableParallelization = true)]
    [Collection(nameof(RssAgregatorTests))]
    public class RssAgregatorTests
    {
        static readonly Dictionary<string, string> Feeds = new Dictionary<string, string>
        {
            ["Cabinet"] = Item("https://news.example/c/1", "Ancien", "Mon, 01 Jan 2024 10:00:00 +0100")
                        + Item("https://news.example/c/2", "R&#233;cent &lt;b&gt;gras&lt;/b&gt;", "Wed, 03 Jan 2024 10:00:00 +0100"),
            ["Actu fiscale"] = Item("https://news.example/f/1", "Milieu", "Tue, 02 Jan 2024 10:00:00 GMT"),
        };

        static string Item(string link, string description, string date) =>
            $"<item><title>t</title><link>{link}</link><description>{description}</description><pubDate>{date}</pubDate></item>";

        [Fact]
        public void Merges_the_named_feeds_newest_first_with_the_feed_name_as_author()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/feeds/");
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    var name = WebUtility.UrlDecode(context.Request.RawUrl.Substring("/feeds/".Length));
                    var body = Encoding.UTF8.GetBytes($"<rss version=\"2.0\"><channel><title>{name}</title>{Feeds[name]}</channel></rss>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            RssAgregator.BaseUrl = $"http://127.0.0.1:{port}/feeds/";

            var items = new RssAgregator(new[] { "Cabinet", "Actu fiscale" }).Items.ToList();

            Assert.Equal(new[] { "https://news.example/c/2", "https://news.example/f/1", "https://news.example/c/1" }, items.Select(i => i.Link));
            Assert.Equal(new[] { "Cabinet", "Actu fiscale", "Cabinet" }, items.Select(i => i.Author));
            Assert.Equal("Récent <b>gras</b>", items[0].Description);
        }
    }
}
