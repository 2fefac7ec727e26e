/*
 * Sends requests through the running program's proxy to a local Site that serves a page with an ad
 * div, a script under /adserver/ and a picture. The ad div must be replaced by the blocking notice
 * while the text around it stays unchanged, and the DivBlock counter must rise by one. An
 * /adserver/ address must get an empty 404 without reaching the site, which Site.Asked shows.
 * Other tests cover concurrent requests and a whitelisted host, which is removed again in a
 * finally block.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AdsKiller.Engine;
using Xunit;

namespace AdsKiller.Tests
{
    /// <summary>
    /// Pages fetched through the running program's proxy, filtered by its shipped Rules.xml.
    /// </summary>
    public class ProxyTests
    {
        public ProxyTests()
        {
            App.Start();
        }

        const string Before = "<html><head><title>News</title></head><body>\n<h1>News</h1>\n";
        const string After = "\n<p>Real content.</p>\n</body></html>";
        /// <summary>
        /// Page is Before, the ad div and then After, so the notice can be cut out using the
        /// lengths of the two fixed parts.
        /// </summary>
        const string Page = Before + "<div class=\"ad\">Cheap pills</div>" + After;
        static readonly byte[] Picture = { 71, 73, 70, 56, 57, 97, 0, 1, 255, 13, 10, 13, 10, 128, 0 };

        static Site NewSite()
        {
            // Each path maps to a content type and a body. Both news paths carry the same page,
            // and the Theory expects the same filtered result from each.
            return new Site(new Dictionary<string, KeyValuePair<string, byte[]>> {
                { "/news.html", new KeyValuePair<string, byte[]>("text/html", Encoding.ASCII.GetBytes(Page)) },
                { "/chunked/news.html", new KeyValuePair<string, byte[]>("text/html", Encoding.ASCII.GetBytes(Page)) },
                { "/adserver/banner.js", new KeyValuePair<string, byte[]>("text/javascript", Encoding.ASCII.GetBytes("ad();")) },
                { "/pic.gif", new KeyValuePair<string, byte[]>("image/gif", Picture) } });
        }

        static string Text(byte[] body)
        {
            // Trimming a leading byte-order mark keeps the StartsWith check against Before valid
            // if the proxied body begins with one.
            return Encoding.UTF8.GetString(body).TrimStart('\uFEFF');
        }

        [Theory]
        [InlineData("news.html")]
        [InlineData("chunked/news.html")]
        public void AdElementIsBlankedWithTheTrialNoticeAndCounted(string path)
        {
            using (Site site = NewSite())
            {
                // The counter is shared with other tests, so it is read first and exactly one more
                // is expected afterwards.
                int blocked = Filter.Statistics[Filter.Category.DivBlock];
                string page = Text(App.ProxyGet(site.Url + path).Value);

                Assert.StartsWith(Before, page);
                Assert.EndsWith(After, page);
                // Example: with Before of length A and After of length B, the slice from A of
                // length total−A−B is what replaced the ad div.
                string blank = page.Substring(Before.Length, page.Length - Before.Length - After.Length);
                Assert.StartsWith("<div><p style='border:2px solid red;'>Blocked By Ads Killer", blank);
                Assert.Contains("This is a trial version", blank);
                Assert.DoesNotContain("Cheap pills", page);
                Assert.Equal(blocked + 1, Filter.Statistics[Filter.Category.DivBlock]);
            }
        }

        [Fact]
        public void AdAddressGetsAnEmpty404WithoutAskingTheSite()
        {
            using (Site site = NewSite())
            {
                KeyValuePair<string, byte[]> answer = App.ProxyGet(site.Url + "adserver/banner.js", "*/*");

                // A blocked address must get a 404 with an empty body, and the site's request log
                // must not list the path.
                Assert.StartsWith("HTTP/1.1 404", answer.Key);
                Assert.Empty(answer.Value);
                Assert.DoesNotContain("/adserver/banner.js", site.Asked);
            }
        }

        [Fact]
        public void OtherContentPassesByteForByte()
        {
            using (Site site = NewSite())
            {
                KeyValuePair<string, byte[]> answer = App.ProxyGet(site.Url + "pic.gif", "image/*");

                Assert.StartsWith("HTTP/1.1 200", answer.Key);
                Assert.Equal(Picture, answer.Value);
            }
        }

        [Fact]
        public void ParallelRequestsAreEachAnsweredOnce()
        {
            using (Site site = NewSite())
            {
                string[] answers = new string[100];
                // 100 requests run, at most 10 at a time. Even indexes fetch the picture and odd
                // ones the blocked script, and only the first 12 characters of each status line
                // are kept.
                System.Threading.Tasks.Parallel.For(0, answers.Length, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 10 },
                    i => answers[i] = App.ProxyGet(site.Url + (i % 2 == 0 ? "pic.gif" : "adserver/banner.js"), "*/*").Key.Substring(0, 12));

                for (int i = 0; i < answers.Length; i++)
                    Assert.Equal(i % 2 == 0 ? "HTTP/1.1 200" : "HTTP/1.1 404", answers[i]);
                // 50 picture requests must reach the site exactly 50 times, so no request is
                // duplicated or dropped under concurrency.
                Assert.Equal(answers.Length / 2, site.Asked.Count(path => path == "/pic.gif"));
            }
        }

        [Fact]
        public void WhitelistedSiteIsLeftAlone()
        {
            using (Site site = NewSite())
            {
                Filter.AddToWhitelist("127.0.0.1", true);
                try
                {
                    Assert.Equal(Page, Encoding.ASCII.GetString(App.ProxyGet(site.Url + "news.html").Value));
                }
                finally
                {
                    Filter.DeleteFromWhitelist("127.0.0.1");
                }
            }
        }
    }
}
