/*
 * Checks the shared program's licence handling. It confirms the program asked the server with its
 * hash, that filtering stays on or stops depending on how far back timeMode lies, and that a
 * server message reaches the tray tooltip and a notify form. Both tests change shared state on
 * App.Main or App.Settings and restore it in finally blocks, because later tests run against the
 * same program.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AdsKiller.Engine.Networking;
using AdsKiller.GUI;
using Xunit;

namespace AdsKiller.Tests
{
    /// <summary>
    /// The check against the licence server stand-in, the trial it leaves in force, and what the
    /// server offers.
    /// </summary>
    public class LicenceTests
    {
        public LicenceTests()
        {
            App.Start();
        }

        [Fact]
        public void NoLicenceSoTheTrialFiltersForSevenDaysThenStops()
        {
            // The test waits until the server log shows this program's hash. An Info.Ticks of 0
            // afterwards means no licence date was given.
            App.WaitFor(() => App.Licence.Log.Contains("action=check hash=" + CheckerWeb.Instance.Hash));
            Assert.Equal(0, CheckerWeb.Instance.Info.Ticks);
            try
            {
                // timeMode holds the first-run time in ticks. Six days back, one WorkIter pass
                // keeps filtering, frames and buttons on; eight days back, it turns filtering off.
                App.Main.timeMode = DateTime.Now.AddDays(-6).Ticks;
                App.Main.WorkIter();
                Assert.True(App.Main.filtSet && App.Main.frameSet && App.Main.buttonsVisible);

                App.Main.timeMode = DateTime.Now.AddDays(-8).Ticks;
                App.Main.WorkIter();
                Assert.False(App.Main.filtSet);
                string html = "<div class=\"ad\">x</div>";
                // With filtering off, Transform returns false for a page holding an ad div.
                Assert.False(Engine.Filter.Transform(new Engine.HttpHeaders("HTTP/1.1 200 OK\r\n\r\n"), ref html));
            }
            finally
            {
                // Restores the stored first-run time and re-enables filtering for the tests that
                // follow.
                App.Main.timeMode = (long)App.Settings["FirstRun"];
                App.Main.filtSet = true;
            }
        }

        [Fact]
        public void ServerMessageShowsInTheNotifyWindowAndTheTrayTooltip()
        {
            using (LicenceServer server = new LicenceServer("--message 'New filters are out'"))
            {
                App.Settings["ServerUrl"] = server.Url;
                try
                {
                    App.Ui(() => CheckerWeb.Instance.Start());
                    // App.Ui sits inside WaitFor so the tray text is read on the UI thread at
                    // every poll.
                    App.WaitFor(() => App.Ui(() => Engine.Engine.TrayIcon.Text) == "Last message:New filters are out");
                    App.Ui(() =>
                    {
                        f_Notify notify = Application.OpenForms.OfType<f_Notify>().Single();
                        Assert.Equal("New filters are out", App.Find<Label>(notify, "text").Text);
                        Assert.True(notify.Visible);
                    });
                }
                finally
                {
                    // ServerUrl is set back to the shared server's address whether or not the
                    // asserts passed.
                    App.Settings["ServerUrl"] = App.Licence.Url;
                }
            }
        }
    }
}
