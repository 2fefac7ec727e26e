/*
 * Drives the shared program's main form, tray menu handlers and filters editor on the UI thread
 * through App.Ui. After each action it checks the form's controls, the Filter state and the saved
 * settings. Controls are looked up by name under App.Main through Find. The tests cover tab
 * switching, refused attempts to raise protection above Low, turning protection off and back on,
 * the whitelist and statistics pages, rule editing in the filters editor, and the balloon shown by
 * the timer. Tests that change rules, whitelist entries or timeMode restore them afterwards, so
 * later tests see the shared program as before.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AdsKiller.Engine;
using AdsKiller.GUI;
using Xunit;
using Level = AdsKiller.GUI.ProtectionLevelSlider.ProtectionLevel;

namespace AdsKiller.Tests
{
    /// <summary>
    /// The main window, the tray menu's handlers and the filters editor, as a user drives them.
    /// </summary>
    public class WindowTests
    {
        public WindowTests()
        {
            App.Start();
        }

        static T Find<T>(string name) where T : Control
        {
            return App.Find<T>(App.Main, name);
        }

        [Fact]
        public void MainWindowOpensAndItsTabsSwitch()
        {
            App.Ui(() =>
            {
                // The tray item's handler is called directly with a null sender and null args.
                Engine.Engine.MainFormView(null, null);
                Assert.True(App.Main.Visible);
                foreach (string tab in new[] { "Statistics", "Browsers", "Whitelist", "Blocking" })
                {
                    // Each tab button must show only its own table and become Active. For example,
                    // bBrowsers leaves only tableBrowsers visible.
                    App.Click(Find<MenuButton66>("b" + tab));
                    foreach (string other in new[] { "Statistics", "Browsers", "Whitelist", "Blocking" })
                        Assert.Equal(tab == other, Find<TableLayoutPanel>("table" + other).Visible);
                    Assert.True(Find<MenuButton66>("b" + tab).Active);
                }
                Assert.True(Find<ProtectionLevelSlider>("ProtectionLevel").Visible);

                bool laidOut = false;
                App.Main.Layout += (sender, e) => laidOut = true;
                // PerformLayout raises Layout synchronously, so the flag shows the form laid
                // itself out without throwing.
                App.Main.PerformLayout();
                Assert.True(laidOut);
            });
        }

        [Fact]
        public void TrialStopsAtLowFromTheTrayTheSliderAndTheBoxes()
        {
            App.Ui(() =>
            {
                ProtectionLevelSlider slider = Find<ProtectionLevelSlider>("ProtectionLevel");
                // Four ways to raise the level: two tray handlers, the slider's High button and
                // the rich media box.
                Action[] tries = {
                    () => Engine.Engine.HighProtectionLevel(null, null),
                    () => Engine.Engine.MediumProtectionLevel(null, null),
                    () => App.Click(App.Find<RadioButton>(slider, "levelHigh")),
                    () => App.Click(Find<CheckBox66>("cbRichMedia")) };
                foreach (Action attempt in tries)
                {
                    App.MessageBoxes.Clear();
                    attempt();
                    // Each attempt must show a message box recorded with AdsKiller and leave the
                    // slider, the saved level 1, the Filter properties and the box exactly as Low
                    // sets them.
                    Assert.Contains("AdsKiller", App.MessageBoxes);
                    Assert.Equal(Level.Low, slider.Level);
                    Assert.Equal(1, App.Settings["ProtectionLevel"]);
                    Assert.True(Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.Popups));
                    Assert.False(Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.Banners));
                    Assert.False(Find<CheckBox66>("cbRichMedia").Checked);
                }
            });
        }

        [Fact]
        public void OffFromTheTrayStopsAllBlockingAndLowBringsItBack()
        {
            App.Ui(() =>
            {
                // Off clears cbBanners and head blocking, and clicking levelLow must turn both
                // back on.
                Engine.Engine.OffProtectionLevel(null, null);
                Assert.Equal(Level.Off, Find<ProtectionLevelSlider>("ProtectionLevel").Level);
                Assert.False(Find<CheckBox66>("cbBanners").Checked);
                Assert.False(Filter.UseHeadBlock);
                Assert.True(Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.Banners));

                App.Click(App.Find<RadioButton>(Find<ProtectionLevelSlider>("ProtectionLevel"), "levelLow"));
                Assert.True(Find<CheckBox66>("cbBanners").Checked && Find<CheckBox66>("cbTextAds").Checked);
                Assert.True(Filter.UseHeadBlock);
                Assert.False(Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.TextAds));
            });
        }

        [Fact]
        public void WhitelistAddsWithEnterOrAddIgnoresBlanksAndDeletesCheckedSites()
        {
            App.Ui(() =>
            {
                App.Click(Find<MenuButton66>("bWhitelist"));
                TextBox entry = Find<TextBox>("NewName");
                CheckedListBox list = Find<CheckedListBox>("listWhitelist");
                entry.Text = "http://www.first.example";
                // OnKeyPress is protected, so it is invoked through reflection with a carriage
                // return to act as Enter.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(entry, new object[] { new KeyPressEventArgs('\r') });
                entry.Text = "second.example";
                App.Click(Find<MenuButton66>("bAdd"));
                entry.Text = "   ";
                App.Click(Find<MenuButton66>("bAdd"));
                Assert.Equal(new[] { "first.example", "second.example" }, list.Items.Cast<string>());
                // Saved whitelist entries carry a leading 1 before the site, the same form checked
                // after quit.
                Assert.Contains("1 second.example", ((StringCollection)App.Settings["Whitelist"]).Cast<string>());

                // The item is both checked and selected before bDel; only that item is removed.
                list.SetItemChecked(0, true);
                list.SelectedIndex = 0;
                App.Click(Find<MenuButton66>("bDel"));
                Assert.Equal(new[] { "second.example" }, list.Items.Cast<string>());

                // A save and load round trip must keep second.example and drop first.example. The
                // entry is then removed so the shared whitelist is left as before.
                Filter.SaveWhitelist();
                Filter.LoadWhitelist();
                Assert.True(Filter.IsInWhitelist("second.example"));
                Assert.False(Filter.IsInWhitelist("first.example"));
                Filter.DeleteFromWhitelist("second.example");
            });
        }

        [Fact]
        public void StatisticsShowTheCountsAndReset()
        {
            App.Ui(() =>
            {
                // Closed (hidden) and opened again from the tray.
                App.Main.Close();
                Engine.Engine.MainFormView(null, null);
                App.Click(Find<MenuButton66>("bStatistics"));
                Filter.Statistics[Filter.Category.DivBlock] = 4;
                Filter.Statistics[Filter.Category.Media] = 2;
                Filter.Statistics[Filter.Category.Frames] = 1;
            });
            // The label is polled because it updates after the counts change. The banners label
            // shows the DivBlock count of 4.
            App.WaitFor(() => App.Ui(() => Find<Label>("killed_banners").Text) == "Killed 4 times");

            App.Ui(() => App.Click(Find<MenuButton66>("bStatReset")));
            // Reset zeroes every category and saves the zeroes, DivBlock included.
            Assert.All(Filter.Statistics.Values, count => Assert.Equal(0, count));
            Assert.Contains("DivBlock 0", ((StringCollection)App.Settings["Statistics"]).Cast<string>());
            App.WaitFor(() => App.Ui(() => Find<Label>("killed_banners").Text) == "Killed 0 times");
        }

        [Fact]
        public void FiltersEditorOpensFromTheTrayAndAppliesAnEditedAndAnAddedRule()
        {
            Form editor = null;
            App.Ui(() =>
            {
                Engine.Engine.FiltersView(null, null);
                editor = Application.OpenForms.OfType<f_Filters>().Single();
                Assert.True(editor.Visible);
                // Editing the row alone does not change matching; the new path stays unblocked
                // until Apply reparses the rules.
                System.Data.DataRow rule = Filter.Data.Tables["rule"].Select("body = '/adserver/*'").Single();
                rule["body"] = "/sponsor/*";
                Assert.False(Filter.BlockHeaders("http://site.example/sponsor/1.js"));

                App.Click(App.Find<Button>(editor, "bApply"));
                // After Apply the edited pattern blocks and the old one no longer does.
                Assert.True(Filter.BlockHeaders("http://site.example/sponsor/1.js"));
                Assert.False(Filter.BlockHeaders("http://site.example/adserver/1.js"));

                DataGridView grid = App.Find<DataGridView>(editor, "gridRules");
                int rows = grid.Rows.Count;
                // bAdd appends one grid row. Its body is then filled in and applied, so the
                // proxied page below must show the notice for the promo div.
                App.Find<Button>(editor, "bAdd").PerformClick();
                Assert.Equal(rows + 1, grid.Rows.Count);
                grid.Rows[grid.Rows.Count - 1].Cells["body"].Value = "##div.promo";
                App.Click(App.Find<Button>(editor, "bApply"));
            });
            using (Site site = new Site(new Dictionary<string, KeyValuePair<string, byte[]>> {
                { "/deal.html", new KeyValuePair<string, byte[]>("text/html", Encoding.ASCII.GetBytes("<html><body><div class=\"promo\">Cheap deal</div></body></html>")) } }))
            {
                string page = Encoding.UTF8.GetString(App.ProxyGet(site.Url + "deal.html").Value);
                Assert.Contains("Blocked By Ads Killer", page);
                Assert.DoesNotContain("Cheap deal", page);
            }
            App.Ui(() =>
            {
                editor.Close();
                // Loading the rules again undoes both the edit and the added rule for later tests.
                Filter.Load();
            });
        }

        [Fact]
        public void TrialBalloonShowsFromTheTimer()
        {
            App.Ui(() =>
            {
                // Setting lastPop to the minimum ticks makes the last balloon look long past, and
                // a first run three days back must lead the timer to set DaysCount to 4.
                typeof(mainForm).GetField("lastPop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(App.Main, new DateTime(0));
                App.Main.timeMode = DateTime.Now.AddDays(-3).Ticks;
            });
            App.WaitFor(() => App.Main.DaysCount == 4);
            // Restores the stored first-run time, then requires that the timer raised no UI
            // errors.
            App.Main.timeMode = (long)App.Settings["FirstRun"];
            Assert.Empty(App.UiErrors);
        }
    }
}
