/*
 * Tests each Browser class's Enable, Enabled and Disable against files under the ApplicationData
 * folder and against the current user's registry, with the shared program started by App.Start.
 * InstallFirefox and InstallOpera each seed one profile file that holds an unrelated setting, so
 * the tests can check that Enable rewrites only the proxy lines. Dispose deletes the Mozilla and
 * Opera folders after each test, so every test that needs a browser present seeds its files again.
 * The last tests drive the same classes through the Browsers tab checkboxes and through
 * Engine.Uninstall.
 */
using System;
using System.IO;
using System.Linq;
using AdsKiller.Engine.Browsers;
using AdsKiller.GUI;
using Microsoft.Win32;
using Xunit;

namespace AdsKiller.Tests
{
    /// <summary>
    /// Each browser's proxy setting, in profiles, ini files and a registry made under the test's
    /// own folders.
    /// </summary>
    public class BrowserTests : IDisposable
    {
        /// <summary>
        /// AppData is resolved once. The fixed paths below sit inside it, so Dispose can remove
        /// them by their top folder name alone.
        /// </summary>
        static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        static readonly string Profile = Path.Combine(AppData, "Mozilla", "Firefox", "Profiles", "x1.default");
        static readonly string Ini = Path.Combine(AppData, "Opera", "Opera", "profile", "opera6.ini");

        public BrowserTests()
        {
            App.Start();
        }

        public void Dispose()
        {
            // A recursive delete also removes folders a test created empty, so the next test sees
            // no browser unless it seeds one.
            foreach (string folder in new[] { "Mozilla", "Opera" })
            {
                if (Directory.Exists(Path.Combine(AppData, folder)))
                    Directory.Delete(Path.Combine(AppData, folder), true);
            }
        }

        static void InstallFirefox()
        {
            Directory.CreateDirectory(Profile);
            // The startup line must survive Enable, and the proxy type 5 line must be replaced;
            // the test asserts both.
            File.WriteAllText(Path.Combine(Profile, "prefs.js"), "user_pref(\"browser.startup.page\", 3);\nuser_pref(\"network.proxy.type\", 5);\n");
        }

        static void InstallOpera()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Ini));
            File.WriteAllText(Ini, "Opera Preferences version 2.1\n[Proxy]\nHTTP server=proxy.example:3128\n[User Prefs]\nHome URL=http://start.example/\n");
        }

        [Fact]
        public void FirefoxProfilesPointAtTheProxy()
        {
            InstallFirefox();
            Firefox3 firefox = new Firefox3();

            Assert.True(firefox.Enable());
            Assert.True(firefox.Enabled());
            string[] prefs = File.ReadAllLines(Path.Combine(Profile, "prefs.js"));
            Assert.Contains("user_pref(\"network.proxy.http\", \"127.0.0.1\");", prefs);
            // App.Port is joined as a bare number, so the pref must be written unquoted.
            Assert.Contains("user_pref(\"network.proxy.http_port\", " + App.Port + ");", prefs);
            Assert.Contains("user_pref(\"browser.startup.page\", 3);", prefs);
            Assert.DoesNotContain("user_pref(\"network.proxy.type\", 5);", prefs);

            Assert.True(firefox.Disable());
            Assert.False(firefox.Enabled());
            // Disable is checked only by a proxy type of 0 in the rewritten prefs.
            Assert.Contains("user_pref(\"network.proxy.type\", 0);", File.ReadAllLines(Path.Combine(Profile, "prefs.js")));
        }

        [Fact]
        public void OperaIniPointsAtTheProxy()
        {
            InstallOpera();
            Opera6 opera = new Opera6();

            Assert.True(opera.Enable());
            Assert.True(opera.Enabled());
            Assert.Equal(new[] { "Opera Preferences version 2.1", "[Proxy]", "HTTP server=127.0.0.1:" + App.Port, "Use HTTP=1",
                "[User Prefs]", "Home URL=http://start.example/" }, File.ReadAllLines(Ini));

            Assert.True(opera.Disable());
            Assert.False(opera.Enabled());
            Assert.Contains("Use HTTP=0", File.ReadAllLines(Ini));
        }

        [Fact]
        public void InternetExplorerSettingsPointAtTheProxy()
        {
            InternetExplorer ie = new InternetExplorer();

            Assert.True(ie.Enable());
            Assert.True(ie.Enabled());
            // Nothing is seeded for this browser; the key under HKEY_CURRENT_USER is read back
            // directly and must hold the http-only proxy string.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings"))
                Assert.Equal("http=127.0.0.1:" + App.Port, key.GetValue("ProxyServer"));

            Assert.True(ie.Disable());
            Assert.False(ie.Enabled());
        }

        [Fact]
        public void AbsentBrowsersRefuseAndTheirBoxesStayOff()
        {
            // Empty folders with no profile or ini show that a folder alone does not let Enable
            // succeed.
            Directory.CreateDirectory(Path.Combine(AppData, "Mozilla"));
            Directory.CreateDirectory(Path.Combine(AppData, "Opera"));

            Assert.False(new Firefox3().Enable());
            Assert.False(new Opera6().Enable());
            App.Ui(() =>
            {
                // Clicking the box while the browser is absent must leave it unchecked, so the box
                // follows Enable's false result.
                App.Click(App.Find<CheckBox66>(App.Main, "checkOpera"));
                Assert.False(App.Find<CheckBox66>(App.Main, "checkOpera").Checked);
            });
        }

        [Fact]
        public void BrowsersTabBoxesTurnTheProxyOnAndOff()
        {
            InstallFirefox();
            App.Ui(() =>
            {
                // Each click must flip both the box and the profile's Enabled state, checked on
                // fresh Firefox3 instances.
                CheckBox66 box = App.Find<CheckBox66>(App.Main, "checkFirefox");
                App.Click(box);
                Assert.True(box.Checked);
                Assert.True(new Firefox3().Enabled());
                App.Click(box);
                Assert.False(box.Checked);
                Assert.False(new Firefox3().Enabled());
            });
        }

        [Fact]
        public void UninstallTurnsEveryBrowsersProxyOff()
        {
            InstallFirefox();
            InstallOpera();
            Browser[] browsers = { new InternetExplorer(), new Firefox3(), new Opera6() };
            Assert.All(browsers, browser => Assert.True(browser.Enable()));

            // Uninstall is called on the static engine directly, and all three browsers,
            // registry-based ones included, must read back as disabled.
            Engine.Engine.Uninstall();

            Assert.All(browsers, browser => Assert.False(browser.Enabled()));
        }
    }
}
