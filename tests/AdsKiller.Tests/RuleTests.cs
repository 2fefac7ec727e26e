/*
 * Tests rule parsing and matching on the shared program's Filter. Use replaces the rule table with
 * a test's own list by clearing it, adding rows and calling ParseRules. Filtered runs Transform
 * over a page under a given domain, and BlockHeaders checks a single address. Dispose calls
 * Filter.Load so the next test finds the program's regular rules again.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using AdsKiller.Engine;
using Xunit;

namespace AdsKiller.Tests
{
    /// <summary>
    /// The rules as the program parses and applies them; each test sets its own and the user's
    /// rules come back after it.
    /// </summary>
    public class RuleTests : IDisposable
    {
        public RuleTests()
        {
            App.Start();
        }

        public void Dispose()
        {
            Filter.Load();
        }

        static void Use(params string[] rules)
        {
            // Clearing first means Bodies afterwards lists only the rules given here that
            // ParseRules kept.
            Filter.Clear();
            foreach (string rule in rules)
            {
                DataRow row = Filter.Data.Tables["rule"].NewRow();
                row["body"] = rule;
                Filter.Data.Tables["rule"].Rows.Add(row);
            }
            // Matching depends on this parse; rows added without it would not be applied.
            Filter.ParseRules();
        }

        static string[] Bodies()
        {
            return Filter.Data.Tables["rule"].Rows.Cast<DataRow>().Select(row => (string)row["body"]).ToArray();
        }

        static string Filtered(string domain, string html)
        {
            HttpHeaders headers = new HttpHeaders("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\n\r\n");
            // The domain is set on the headers because element rules are chosen by it, as
            // ElementRulesKeepToTheirDomains shows.
            headers.Domain = domain;
            Filter.Transform(headers, ref html);
            return html;
        }

        [Fact]
        public void RejectedRulesAreDeleted()
        {
            // Of the five rules, the regular expression, the child selector and the pseudo-class
            // selector are removed. The element rule and the address rule stay, in their original
            // order.
            Use("##div.ad", "/ad[0-9]+/", "##div > p", "##a:hover", "||ads.example.com^$script");

            Assert.Equal(new[] { "##div.ad", "||ads.example.com^$script" }, Bodies());
        }

        [Fact]
        public void AddressRulesDropTheirMarksAndAllowRulesWin()
        {
            // The first rule's marks and $script option still let it block the plain script
            // address. The @@ rule allows a path that the second rule would otherwise block.
            Use("||ads.example.com^$script", "/banners/*.gif", "@@/banners/house/*");

            Assert.True(Filter.BlockHeaders("http://ads.example.com/x.js"));
            Assert.True(Filter.BlockHeaders("http://site.example/banners/top.gif"));
            Assert.False(Filter.BlockHeaders("http://site.example/banners/house/top.gif"));
            Assert.False(Filter.BlockHeaders("http://site.example/news.html"));
        }

        [Fact]
        public void EachSelectorFormMatchesItsElement()
        {
            // Each c element matches one rule. k1 shows that = needs the whole value, since
            // promotion is not promo. k2 shows that a class combined with an attribute needs both
            // to match.
            Use("##div#top", "##div.ad", "##div[data-ad]", "##div[data-kind=promo]", "##div[title^=\"Sponsored\"]",
                "##div[data-x$=-ad]", "##div[data-y*='banner']", "##span", "##div.box[data-z=1]");

            string html = Filtered("site.example", "<body><div id=\"top\">c1</div><div class=\"x ad\">c2</div>"
                + "<div data-ad>c3</div><div data-kind=\"promo\">c4</div><div data-kind=\"promotion\">k1</div>"
                + "<div title=\"Sponsored by\">c5</div><div data-x=\"top-ad\">c6</div><div data-y=\"big-banner-1\">c7</div>"
                + "<span>c8</span><div class=\"box\" data-z=\"1\">c9</div><div class=\"box\" data-z=\"2\">k2</div></body>");

            for (int i = 1; i <= 9; i++)
                Assert.DoesNotContain("c" + i, html);
            Assert.Contains("k1", html);
            Assert.Contains("k2", html);
        }

        [Fact]
        public void ElementRulesKeepToTheirDomains()
        {
            Use("example.com,~news.example.com##div.promo");
            const string Html = "<body><div class=\"promo\">offer</div></body>";

            Assert.DoesNotContain("offer", Filtered("example.com", Html));
            Assert.DoesNotContain("offer", Filtered("www.shop.example.com", Html));
            Assert.Contains("offer", Filtered("news.example.com", Html));
            Assert.Contains("offer", Filtered("a.news.example.com", Html));
            Assert.Contains("offer", Filtered("unrelated.example", Html));
        }

        [Fact]
        public void HitsAreCountedAndReset()
        {
            Use("##div.ad", "/adserver/*");

            Filtered("site.example", "<div class=\"ad\">x</div>");
            Filter.BlockHeaders("http://site.example/adserver/1.js");
            Filter.BlockHeaders("http://site.example/adserver/2.js");
            // One element hit and two address hits are counted per row, in table order.
            Assert.Equal(new[] { 1, 2 }, Filter.Data.Tables["rule"].Rows.Cast<DataRow>().Select(row => (int)row["hits"]));

            Filter.ResetHits();
            Assert.All(Filter.Data.Tables["rule"].Rows.Cast<DataRow>(), row => Assert.Equal(0, row["hits"]));
        }

        [Fact]
        public void RulesSurviveSaveAndLoad()
        {
            Use("##div.ad", "/adserver/*", "@@/adserver/ok/*", "##span.sponsor");
            // Row 3 is ##span.sponsor. It is disabled so the XML round trip can be shown to keep
            // the enabled flag.
            Filter.Data.Tables["rule"].Rows[3]["enabled"] = false;
            string xml = Path.Combine(App.Root, "saved.xml"), list = Path.Combine(App.Root, "saved.txt");

            // true saves as XML and false as a plain list; only the XML save's result is asserted.
            Assert.True(Filter.Save(xml, true));
            Filter.Save(list, false);
            Filter.Clear();
            Assert.True(Filter.Load(xml));
            Assert.Equal(new[] { "##div.ad", "/adserver/*", "@@/adserver/ok/*", "##span.sponsor" }, Bodies());
            Assert.False((bool)Filter.Data.Tables["rule"].Rows[3]["enabled"]);
            Assert.True(Filter.BlockHeaders("http://site.example/adserver/1.js"));

            // The plain list lacks the disabled rule, so the list form keeps only enabled rules.
            Assert.True(Filter.Load(list));
            Assert.Equal(new[] { "##div.ad", "/adserver/*", "@@/adserver/ok/*" }, Bodies());
        }
    }
}
