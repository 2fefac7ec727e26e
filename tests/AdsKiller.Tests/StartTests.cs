/*
 * Starts the built AdsKiller.exe, and the PartnerSetup.exe helper, through App.Mono, each in a new
 * home folder, and watches a LicenceServer's log for what they send. Configure writes a free port
 * and the server's URL into the exe's config before each start, so every test overwrites the same
 * file. Programs that keep running are killed in finally blocks, while the uninstall and update
 * runs must exit on their own. One test also drives GUI.Update in the shared program against a
 * missing file, and the last test calls InstallAK.GetVersion on a plain text file.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

namespace AdsKiller.Tests
{
    /// <summary>
    /// AdsKiller.exe and the installer's helper started as their users start them, each in a home
    /// of its own, with the licence server stand-in at the ServerUrl setting.
    /// </summary>
    public class StartTests
    {
        static readonly string Exe = Path.Combine(App.Bin, "AdsKiller.exe");
        /// <summary>
        /// The config is read once, so each Configure edits the built file's text rather than the
        /// previous test's output.
        /// </summary>
        static readonly string Config = File.ReadAllText(Exe + ".config");

        /// <summary>
        /// The settings a user may change, in AdsKiller.exe.config.
        /// </summary>
        static int Configure(LicenceServer server)
        {
            int port = App.FreePort();
            // Group 1 captures from name="Port" through the <value> tag, and the text up to the
            // next < is replaced, so <value>8080</value> becomes <value>51000</value> when 51000
            // is free.
            string config = Regex.Replace(Config, "(name=\"Port\"[^>]*>\\s*<value>)[^<]*", "${1}" + port);
            File.WriteAllText(Exe + ".config", Regex.Replace(config, "(name=\"ServerUrl\"[^>]*>\\s*<value>)[^<]*", "${1}" + server.Url));
            return port;
        }

        [Theory]
        [InlineData("")]
        [InlineData("silent")]
        public void StartsWithItsProxyOnThePortSettingAndChecksTheLicence(string argument)
        {
            using (LicenceServer server = new LicenceServer())
            {
                int port = Configure(server);
                Process program = App.Mono(App.NewHome(), Exe, argument);
                try
                {
                    // Allows up to 60 seconds for the port to listen, then the default wait for
                    // the check request.
                    App.WaitFor(() => App.Listening(port), 60);
                    App.WaitFor(() => server.Log.Contains("action=check hash="));
                }
                finally
                {
                    // Killing in finally stops a failed wait from leaving the program running and
                    // holding the port.
                    program.Kill();
                }
            }
        }

        [Fact]
        public void UninstallTellsTheServerAndEnds()
        {
            using (LicenceServer server = new LicenceServer())
            {
                Configure(server);
                Process program = App.Mono(App.NewHome(), Exe, "uninstall");

                Assert.True(program.WaitForExit(60000));
                Assert.Contains("action=uninstall", server.Log);
            }
        }

        [Fact]
        public void OfferedUpdateRunsSilentlyAndTheProgramEnds()
        {
            using (LicenceServer server = new LicenceServer("--update '" + Path.Combine(App.Bin, "UpdateRecorder.exe") + "'"))
            {
                Configure(server);
                string home = App.NewHome(), record = Path.Combine(home, "update.txt");
                Process program = App.Mono(home, Exe, "silent", "UPDATE_RECORD", record);

                // The recorder writes the downloaded file's path, then /SILENT, then the exe's
                // path. The downloaded file must be gone after the program exits.
                App.WaitFor(() => File.Exists(record), 60);
                Assert.True(program.WaitForExit(30000));
                string[] started = File.ReadAllLines(record);
                Assert.Equal(new[] { "/SILENT", Exe }, new[] { started[1], started[2] });
                Assert.False(File.Exists(started[0]));
            }

            // A download that fails is not run, and the program goes on.
            App.Start();
            // A Site with no paths makes the update.exe download fail.
            using (Site site = new Site(new Dictionary<string, KeyValuePair<string, byte[]>>()))
            {
                GUI.Update update = null;
                bool completed = false;
                App.Ui(() =>
                {
                    update = new GUI.Update(site.Url + "update.exe");
                    update.Show();
                    ((WebClient)typeof(GUI.Update).GetField("Client", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(update))
                        .DownloadFileCompleted += (sender, e) => completed = true;
                });
                // The wait ends on completion or on any UI error, and the test then requires no
                // errors at all.
                App.WaitFor(() => completed || App.UiErrors.Count > 0);
                App.Ui(() => update.Close());
                Assert.Empty(App.UiErrors);
            }
        }

        [Fact]
        public void InstallerHelperStoresThePartnerIdAndTheProgramSendsIt()
        {
            string home = App.NewHome(), setup = Path.Combine(App.Bin, "PartnerSetup.exe");
            Directory.CreateDirectory(Path.Combine(home, "C:"));
            Process installer = App.Mono(home, setup, "\"/SL5=\\\"" + home + "," + setup + "\\\"\"");
            // The helper prints the partner id and writes it with a PART_ID: prefix to Partner.txt
            // under the home's .config folder. The program started in that same home must then
            // send it as partner=4711.
            Assert.Equal("4711", installer.StandardOutput.ReadToEnd().Trim());
            Assert.Equal("PART_ID:4711", File.ReadAllText(Path.Combine(home, ".config", "valreVan", "AdsKiller", "Partner.txt")));

            using (LicenceServer server = new LicenceServer())
            {
                int port = Configure(server);
                Process program = App.Mono(home, Exe, "silent");
                try
                {
                    App.WaitFor(() => server.Log.Contains("partner=4711"), 60);
                }
                finally
                {
                    program.Kill();
                }
            }
        }

        [Fact]
        public void VersionOfAFileWithoutAVersionResourceIsEmpty()
        {
            string text = Path.Combine(App.Root, "no-version.txt");
            File.WriteAllText(text, "no version here");

            // A file without a version resource yields an empty string rather than null or an
            // exception.
            Assert.Equal("", InstallAK.InstallAK.GetVersion(text));
        }
    }
}
