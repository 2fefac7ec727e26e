/*
 * Enables a browser in a fresh profile and changes the whitelist, a statistic and the rule table,
 * then clicks the tray's exit item. After that, the UI thread must end within 30 seconds, the port
 * must stop listening, and the profile's proxy must be off. The settings reloaded from disk and
 * Rules.xml loaded again must each hold the change made before quitting.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdsKiller.Engine;
using AdsKiller.Engine.Browsers;
using Xunit;

namespace AdsKiller.Tests
{
    /// <summary>
    /// Quit from the tray menu; it ends the program the other tests share, so it runs last.
    /// </summary>
    public class QuitTests
    {
        [Fact]
        public void QuitSavesEverythingTurnsTheBrowsersOffAndStopsTheProxy()
        {
            App.Start();
            string profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla", "Firefox", "Profiles", "q.default");
            Directory.CreateDirectory(profile);
            App.Ui(() =>
            {
                Assert.True(Engine.Engine.GetBrowser("Firefox3").Enable());
                Filter.AddToWhitelist("kept.example", true);
                Filter.Statistics[Filter.Category.Links] = 5;
                DataRow rule = Filter.Data.Tables["rule"].NewRow();
                rule["body"] = "##div.kept";
                Filter.Data.Tables["rule"].Rows.Add(rule);
            });

            // BeginInvoke queues the click without waiting, because the exit ends the UI thread
            // that a blocking call would wait on.
            App.Main.BeginInvoke((MethodInvoker)(() => Engine.Engine.TrayIcon.ContextMenuStrip.Items["menuExit"].PerformClick()));

            Assert.True(App.UiThread.Join(30000));
            Assert.False(App.Listening(App.Port));
            Assert.False(new Firefox3().Enabled());
            App.Settings.Reload();
            // EnabledBrowsers still lists Firefox3 although its proxy was turned off on quit, as
            // the assert above shows.
            Assert.Contains("Firefox3", ((StringCollection)App.Settings["EnabledBrowsers"]).Cast<string>());
            Assert.Contains("1 kept.example", ((StringCollection)App.Settings["Whitelist"]).Cast<string>());
            Assert.Contains("Links 5", ((StringCollection)App.Settings["Statistics"]).Cast<string>());
            Filter.Load(Engine.Engine.AppPath + @"\Rules.xml");
            Assert.Contains("##div.kept", Filter.Data.Tables["rule"].Rows.Cast<DataRow>().Select(row => (string)row["body"]));
        }
    }
}
