/*
 * Runs the program's startup, its tray interface and its shutdown. Init must run first: it
 * prepares the settings, the log, the filter categories, the browser integration, the forms, the
 * tray menu and a loopback proxy, in that order, and StartProxy later runs that proxy on its own
 * thread. The tray handlers and the protection-level methods change the shared static Filter state
 * and refresh the main window once it exists. Apocalypse records which browsers are enabled and
 * disables them, saves filters, whitelist and statistics, stops the worker threads and ends the
 * message loop.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.IO;
using System.Net;
using System.Drawing;

using AdsKiller.Engine;
using AdsKiller.Proxy;
using AdsKiller.GUI;
using AdsKiller.Engine.Browsers;
using AdsKiller.Engine.Networking;

using Microsoft.Win32;

namespace AdsKiller.Engine
{
    public static class Engine
    {
        /// <summary>
        /// Container that owns the tray context menu and the tray icon, which are both created with
        /// it as their component owner.
        /// </summary>
        private static System.ComponentModel.IContainer components = null;

        private static ComponentResourceManager resources;
        /// <summary>
        /// Tray icon shared by the handlers below; ShowNotify rewrites its tooltip and Apocalypse
        /// disposes it to remove it from the notification area.
        /// </summary>
        private static NotifyIcon trayIcon;
        private static ContextMenuStrip iconMenu;
        private static ToolStripMenuItem menuExit, menuTurnFilters, menuTurnProxy, menuFiltersEditor, menuMainWindow;
        private static ToolStripSeparator sep1,sep2;
        /// <summary>
        /// Filter editor window; FiltersView replaces it with a new instance once it has been
        /// disposed.
        /// </summary>
        private static f_Filters fFilters;

        private static ToolStripMenuItem menuProtectionLevel, menuProtectionLevelHigh, menuProtectionLevelMedium, menuProtectionLevelLow, menuProtectionLevelOff;
   
        private static f_Notify notify;
        /// <summary>
        /// Main window taken from mainForm.Instance; it stays null until InitForms runs, and the
        /// protection-level methods rely on that when Init calls them earlier.
        /// </summary>
        private static mainForm fMain ;

        /// <summary>
        /// Creates the filter editor and notification windows and fetches the main window, then
        /// places the notification window in the bottom-right corner of the primary screen's
        /// working area, which leaves out the taskbar.
        /// </summary>
        private static void InitForms()
        {

            fFilters = new f_Filters();
            notify = new f_Notify();
            fMain = mainForm.Instance;

            notify.Left = Screen.PrimaryScreen.WorkingArea.Width - notify.Width;
            notify.Top = Screen.PrimaryScreen.WorkingArea.Height - notify.Height;

        }
 
        /// <summary>
        /// Builds the tray UI in a fixed order: the menu objects must exist before their items are
        /// configured, and before CreateTrayIcon attaches the menu to the icon and the items are
        /// added to the strip.
        /// </summary>
        private static void InitTray()
        {
            components = new System.ComponentModel.Container();

            //menu
            CreateTrayMenu();
            CreateTrayMenuItems();

            //main icon
            CreateTrayIcon();

            //whole menu
            iconMenu.SuspendLayout();
            // Layout is suspended while the items are added and resumed without an immediate
            // layout pass, so the strip is arranged once rather than after each item.
            iconMenu.Items.AddRange(new ToolStripItem[] {
            menuMainWindow,
            sep1,
            menuProtectionLevel,
            menuFiltersEditor,
            sep2,
            menuExit}
            );

            // Name
            iconMenu.Name = "iconMenu";
            iconMenu.Size = new System.Drawing.Size(109, 26);

            //Hide filters editor if its marker file is missing
            if (!File.Exists(Application.StartupPath + "//filters_editor"))
            {
                // The editor entry stays in the menu but is hidden unless a file named
                // filters_editor exists in the startup folder.
                menuFiltersEditor.Visible = false;
            }
            iconMenu.ResumeLayout(false);
        }

        /// <summary>
        /// Creates the visible tray icon around the menu built earlier, so iconMenu must already
        /// exist; a double-click can open the main window, and every mouse press first syncs the
        /// protection-level checkmarks.
        /// </summary>
        private static void CreateTrayIcon()
        {
            // 
            // trayIcon
            // 
            trayIcon = new NotifyIcon(components);
            trayIcon.BalloonTipIcon = ToolTipIcon.Info;
            trayIcon.ContextMenuStrip = iconMenu;
            trayIcon.Icon = AdsKiller.GUI.Resources.ico_32;
            trayIcon.Text = "AdsKiller";
            trayIcon.Visible = true;
            trayIcon.DoubleClick += new System.EventHandler(trayIcon_DoubleClick);
            trayIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(trayIcon_MouseDown);
        }

        /// <summary>
        /// Runs on every press of the icon and checks exactly the one level item that matches the
        /// stored ProtectionLevel setting; a stored value matching none of the four leaves all four
        /// unchecked. Example: a stored value equal to Medium checks Medium and clears High, Low
        /// and Off.
        /// </summary>
        private static void trayIcon_MouseDown(object sender, MouseEventArgs e)
        {
            int ProtectionLevel = (int)Properties.Settings.Default["ProtectionLevel"];
            menuProtectionLevelHigh.Checked = ProtectionLevel == (int)ProtectionLevelSlider.ProtectionLevel.High;
            menuProtectionLevelMedium.Checked = ProtectionLevel == (int)ProtectionLevelSlider.ProtectionLevel.Medium;
            menuProtectionLevelLow.Checked = ProtectionLevel == (int)ProtectionLevelSlider.ProtectionLevel.Low;
            menuProtectionLevelOff.Checked = ProtectionLevel == (int)ProtectionLevelSlider.ProtectionLevel.Off;
        }

        /// <summary>
        /// Null until Init has run InitTray.
        /// </summary>
        public static NotifyIcon TrayIcon 
        {
            get { return trayIcon; }
        }

        /// <summary>
        /// Only allocates the menu strip and the item objects; names, texts and handlers come from
        /// CreateTrayMenuItems, which would throw on null items if it ran first.
        /// </summary>
        private static void CreateTrayMenu()
        {
            //
            // iconMenu
            //
            iconMenu = new ContextMenuStrip(components);
            menuExit = new ToolStripMenuItem();
            menuTurnFilters = new ToolStripMenuItem();
            menuTurnProxy = new ToolStripMenuItem();
            menuFiltersEditor = new ToolStripMenuItem();
            menuMainWindow = new ToolStripMenuItem();
            sep1 = new ToolStripSeparator();
            sep2 = new ToolStripSeparator();
            menuProtectionLevel = new ToolStripMenuItem();
            menuProtectionLevelHigh = new ToolStripMenuItem();
            menuProtectionLevelLow = new ToolStripMenuItem();
            menuProtectionLevelMedium = new ToolStripMenuItem();
            menuProtectionLevelOff = new ToolStripMenuItem();
        }

        /// <summary>
        /// Gives each item its name, text, colour and click handler, builds the Protection level
        /// submenu from the four levels, and colours the filtering toggle from Filter.Enabled as it
        /// is at build time: green and checked when on, brown and unchecked when off.
        /// </summary>
        private static void CreateTrayMenuItems() 
        {
            //main window
            InitTrayMenuItem(menuMainWindow, "menuMainWindow", "Open AdsKiller", new EventHandler(MainFormView), Color.Black);
            // A new bold font based on the item's current font marks this entry; a double-click on
            // the icon runs the same MainFormView.
            menuMainWindow.Font = new System.Drawing.Font(menuMainWindow.Font, FontStyle.Bold);

            //filters
            InitTrayMenuItem(menuFiltersEditor, "menuFilters", "Filters", new EventHandler(FiltersView), Color.Black);

            //turn filters on and off
            InitTrayMenuItem(menuTurnFilters, "menuTurnFilters", "Use filtering", new EventHandler(TurnFiltering), Color.Black);

            //protection level
            InitTrayMenuItem(menuProtectionLevel, "menuProtectionMenuLevel", "Protection level", null, Color.Black);
            // The submenu parent above gets no click handler, so clicking it only opens the
            // submenu; each level item below toggles its own checkmark on click, and
            // trayIcon_MouseDown recomputes all four from the setting at the next press of the
            // icon.
            InitTrayMenuItem(menuProtectionLevelHigh, "menuProtectionLevelHigh", "High", new EventHandler(HighProtectionLevel), Color.Black);
            menuProtectionLevelHigh.CheckOnClick = true;
            InitTrayMenuItem(menuProtectionLevelMedium, "menuProtectionMenuLevelMedium", "Medium", new EventHandler(MediumProtectionLevel), Color.Black);
            menuProtectionLevelMedium.CheckOnClick = true;
            InitTrayMenuItem(menuProtectionLevelLow, "menuProtectionMenuLevelLow", "Low", new EventHandler(LowProtectionLevel), Color.Black);
            menuProtectionLevelLow.CheckOnClick = true;
            InitTrayMenuItem(menuProtectionLevelOff, "menuProtectionMenuLevelOff", "Off", new EventHandler(OffProtectionLevel), Color.Black);
            menuProtectionLevelOff.CheckOnClick = true;

            menuProtectionLevel.DropDownItems.Add(menuProtectionLevelHigh);
            menuProtectionLevel.DropDownItems.Add(menuProtectionLevelMedium);
            menuProtectionLevel.DropDownItems.Add(menuProtectionLevelLow);
            menuProtectionLevel.DropDownItems.Add(menuProtectionLevelOff);

            //status of filtering in tray menu            
            if (Filter.Enabled)
            {
                menuTurnFilters.ForeColor = Color.Green;
                menuTurnFilters.Checked = true;
            }
            else
            {
                menuTurnFilters.ForeColor = Color.Brown;
                menuTurnFilters.Checked = false;
            }                    

            //exit
            InitTrayMenuItem(menuExit, "menuExit", "Quit", new EventHandler(Apocalypse), Color.Black);

        }

        /// <summary>
        /// Applies the settings common to every tray item, with a fixed 108 by 22 size; a null
        /// handler attaches nothing, which the submenu parent depends on.
        /// </summary>
        private static void InitTrayMenuItem(ToolStripMenuItem menuItem, string Name, string Text, EventHandler ClickHandler,Color ForeColor)
        {
            menuItem.Name = Name;
            menuItem.Size = new System.Drawing.Size(108, 22);
            menuItem.Text = Text;
            menuItem.ForeColor = ForeColor;
            if (ClickHandler != null)
                menuItem.Click += ClickHandler;
        }

        /// <summary>
        /// Shows a message in the notification window and in the icon tooltip; a null text throws
        /// here. Text longer than 50 characters is cut to its first 50. If the window is already
        /// visible UpdateNotifyText handles it, otherwise ShowDelayed gets the text and 4000
        /// together.
        /// </summary>
        public static void ShowNotify(string text)
        {            
            if (text.Length > 50) //maximum notify text length
                text = text.Substring(0, 50);

            // The 13-character prefix plus at most 50 characters of text comes to at most 63, the
            // longest tooltip NotifyIcon.Text accepts on .NET Framework; a 70-character message
            // becomes the prefix followed by its first 50 characters.
            trayIcon.Text = "Last message:"+text;

            if (notify.Visible)
                UpdateNotifyText(text);
            else
                notify.ShowDelayed(text, 4000);            
        }

        /// <summary>
        /// Calls ShowDelayed(4000) first and sets the text after it; notify must already exist, so
        /// Init has to have run.
        /// </summary>
        public static void UpdateNotifyText(string text)
        {
            notify.ShowDelayed(4000);
            notify.SetText(text);
        }

        /// <summary>
        /// Opening main window in reaction to click on tray icon
        /// </summary>
        private static void trayIcon_DoubleClick(object sender, EventArgs e)
        {
            // NotifyIcon passes mouse details with its double-click event, so the cast gives
            // access to the button; only a left-button double-click opens the main window.
            MouseEventArgs v = (MouseEventArgs)e;
            if(v.Button == MouseButtons.Left)
                Engine.MainFormView(null,null);
        }

        /// <summary>
        /// Show main form from tray menu
        /// </summary>
        public static void MainFormView(object sender, EventArgs e)
        {
            if (fMain.IsDisposed)
                MessageBox.Show("DISPOSED!!!!!!!!!!!!!");

            // A window that is already shown is only brought to the front, otherwise it is shown;
            // unlike FiltersView, this reuses the single instance and never creates a new one.
            if (fMain.Visible)
                fMain.Activate();
            else
                fMain.Show();
        }

        /// <summary>
        /// Show filters from tray menu
        /// </summary>
        public static void FiltersView(object sender, EventArgs e)
        {            
            // Closing a window opened with Show disposes it, so a new editor is created before it
            // can be shown again.
            if (fFilters.IsDisposed)
                fFilters = new f_Filters();

            if (fFilters.Visible)
                fFilters.Activate();
            else
                fFilters.Show();
        }
        
        
        /// <summary>
        /// Set by Init only when the installer returns a non-empty id, so otherwise it stays null
        /// rather than an empty string.
        /// </summary>
        public static string PartnerId 
        { get; private set; }

        public static string BuyUrl 
        {
            // Built on each read with CheckerWeb.Instance.Hash appended as the hash query value,
            // so it always carries the current hash.
            get { return "http://www.store.example/en/buy.html?hash="+CheckerWeb.Instance.Hash; }
        }

        public static string AppPath
        {
            // Per-user folder that holds the log directory; Init creates it when it is missing.
            get { return app_data; }
        }

        /// <summary>
        /// Must run once before anything else here: Main calls it first, and the tray, forms and
        /// proxy fields stay null until it finishes. The ProtectionLevel, EnabledBrowsers and Port
        /// settings read here set the initial filter state, the browser integration and the proxy
        /// port.
        /// </summary>
        public static void Init()
        {
            string _id = InstallAK.InstallAK.GetPartnerId();
            if (_id.Length > 0)
                PartnerId = _id;

            //mutex guard
            runningMutex = new Mutex(true, "Global\\AdsKillerRunning");

            //registry
            try
            {
                // Adds a value under the current user's Run key, so Windows starts the executable
                // at logon with the silent argument, which Main reads to start without opening the
                // main window. OpenSubKey returns null when the key is missing, and that or any
                // other failure is swallowed by the empty catch.
                RegistryKey writeKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run", true);
                writeKey.SetValue("AdsKiller", Application.ExecutablePath+" silent", RegistryValueKind.String);
                writeKey.Close();

            }
            catch
            { }

            resources = new ComponentResourceManager(typeof(Resources));

            if(!Directory.Exists(app_data))
                Directory.CreateDirectory(app_data);

            //Logging
            string logDir = app_data + "\\log";

            if (!Directory.Exists(logDir))
                Directory.CreateDirectory(logDir);

            // One log file per day, named from the culture's short date with dots and slashes
            // turned into underscores so the name is a valid file name; from here on, Trace output
            // from anywhere in the program also goes to it.
            string FileName = System.DateTime.Now.ToShortDateString().Replace('.', '_').Replace('/', '_');
            Trace.Listeners.Add(new TraceLogger(logDir + "\\" + FileName + ".log"));

            // setup protection level                               
            ProtectionLevelSlider.ProtectionLevel level;
            // The setting is stored as an int and unboxed straight into the enum; if that fails,
            // for a missing or wrongly typed value, the settings are upgraded and then reset and
            // ProtectionLevel is forced to High, without being saved here.
            try
            {                
                level = (ProtectionLevelSlider.ProtectionLevel)Properties.Settings.Default["ProtectionLevel"];            
            }
            catch(Exception)
            {
                level = ProtectionLevelSlider.ProtectionLevel.High;

                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.Reset();

                Properties.Settings.Default["ProtectionLevel"] = (int)ProtectionLevelSlider.ProtectionLevel.High;
                
            }

            // Applies the level through the same handlers the tray menu uses; fMain is still null
            // at this point, so they skip the main-window refresh. A value that matches none of
            // the four calls nothing and leaves the filter categories unchanged.
            if (level == ProtectionLevelSlider.ProtectionLevel.High)
                HighProtectionLevel(null, null);
            else
                if (level == ProtectionLevelSlider.ProtectionLevel.Low)
                    LowProtectionLevel(null, null);
                else
                    if (level == ProtectionLevelSlider.ProtectionLevel.Medium)
                        MediumProtectionLevel(null, null);
                    else
                        if (level == ProtectionLevelSlider.ProtectionLevel.Off)
                            OffProtectionLevel(null, null);

            //firewall            
            try
            {
                // A failure only writes a trace line, and startup goes on without the firewall
                // entry.
                new WindowsFirewall().AddMainApplication();
            }
            catch
            { Trace.WriteLine("Error setting up firewall exception");}

            //browsers
            m_Browsers["IE"] = new InternetExplorer();
            // The keys registered here are the only names that EnabledBrowsers and GetBrowser can
            // match.
            m_Browsers["Opera6"] = new Opera6();
            m_Browsers["Firefox3"] = new Firefox3();    

            // Saved names with no registered browser are skipped and each known one is enabled;
            // Apocalypse writes this list back on exit, so browsers that were enabled then are
            // enabled again at the next start.
            StringCollection EnabledBrowsers = (StringCollection)Properties.Settings.Default["EnabledBrowsers"];
            foreach(string BrowserName in EnabledBrowsers)
            {
                if (m_Browsers.ContainsKey(BrowserName))                    
                    m_Browsers[BrowserName].Enable();
            }

            // Notify server about working instance
            CheckerWeb.Instance.Start();
            
            // Forms
            InitForms();

            // Tray
            InitTray();
                        
            //proxy
            m_Proxy = new Server(Convert.ToInt32(Properties.Settings.Default["Port"]), IPAddress.Loopback);            
            // The proxy created above is bound to the loopback address at the Port setting but is
            // not started here; Main starts it through StartProxy after LoadRules. Statistics and
            // the whitelist are loaded after it is created.
            Filter.LoadStatistics();

            Filter.LoadWhitelist();
            
        }

        /// <summary>
        /// Runs the server's Start on a new thread, which is a foreground thread by default and so
        /// keeps the process alive while it runs; Init must have created m_Proxy first, or building
        /// the delegate fails.
        /// </summary>
        public static void StartProxy()
        {
            proxy_thread = new Thread(m_Proxy.Start);
            proxy_thread.Start();
        }


        /// <summary>
        /// Browser integrations by name, filled once in Init and walked again on exit.
        /// </summary>
        private static Dictionary<string, Browser> m_Browsers = new Dictionary<string, Browser>();
        /// <summary>
        /// Folder under the user's roaming application data; AppPath returns it.
        /// </summary>
        private static string app_data = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\valreVan\\AdsKiller";
        private static Server m_Proxy = null;
        private static Thread proxy_thread;
        /// <summary>
        /// Holds the named mutex that Init creates and takes ownership of, so it lives as long as
        /// the process; the Global\ prefix puts the name in the namespace shared by all sessions.
        /// </summary>
        private static Mutex runningMutex;

        /// <summary>
        /// Looks up an integration by one of the keys set in Init (IE, Opera6 or Firefox3); an
        /// unknown name gives null instead of throwing.
        /// </summary>
        public static Browser GetBrowser(string BrowserName)
        {
            if (m_Browsers.ContainsKey(BrowserName))
                return m_Browsers[BrowserName];
            else
                return null;
        }

        /// <summary>
        /// Flips Filter.Enabled and keeps the menu toggle in the colours and check state that
        /// CreateTrayMenuItems uses: green and checked when on, brown and unchecked when off.
        /// </summary>
        public static void TurnFiltering(object sender, EventArgs e)
        {
            if (Filter.Enabled)
            {
                Filter.Enabled = false;
                menuTurnFilters.ForeColor = Color.Brown;
                menuTurnFilters.Checked = false;
            }
            else
            {
                Filter.Enabled = true;
                menuTurnFilters.ForeColor = Color.Green;
                menuTurnFilters.Checked = true;
            }
        }

        /// <summary>
        /// Turns all five categories and head blocking on. The four level methods differ only in
        /// these values: Medium turns RichMedia off, Low keeps only Banners and TextAds, and Off
        /// turns all five and head blocking off.
        /// </summary>
        public static void HighProtectionLevel(object sender, EventArgs e)
        {
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Banners, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Popups, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.RichMedia, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.TextAds, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Other, true);

            Filter.UseHeadBlock = true;

            //Updating protection level in MainWindow if it's opened            
            if (fMain != null)
            {
                // An exception from refreshing the main window is swallowed, so a failed refresh
                // never undoes or blocks the level change already applied to Filter.
                try
                {
                    fMain.UpdateProtectionCheckboxes();
                    fMain.UpdateProtectionLevelStatus();
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// Same as High except that RichMedia is off; head blocking stays on.
        /// </summary>
        public static void MediumProtectionLevel(object sender, EventArgs e)
        {
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Banners, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Popups, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.RichMedia, false);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.TextAds, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Other, true);

            Filter.UseHeadBlock = true;

            //Updating protection level in MainWindow if it's opened            
            if (fMain != null)
            {
                try
                {
                    fMain.UpdateProtectionCheckboxes();
                    fMain.UpdateProtectionLevelStatus();
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// Keeps only Banners and TextAds; Popups, RichMedia and Other are off, and head blocking
        /// stays on.
        /// </summary>
        public static void LowProtectionLevel(object sender, EventArgs e)
        {
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Banners, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Popups, false);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.RichMedia, false);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.TextAds, true);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Other, false);

            Filter.UseHeadBlock = true;

            //Updating protection level in MainWindow if it's opened
            if (fMain != null)
            {
                try
                {
                    fMain.UpdateProtectionCheckboxes();
                    fMain.UpdateProtectionLevelStatus();
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// Turns every category and head blocking off; Init also calls it when the stored level is
        /// Off.
        /// </summary>
        public static void OffProtectionLevel(object sender, EventArgs e)
        {
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Banners, false);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Popups, false);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.RichMedia, false);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.TextAds, false);
            Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Other, false);

            Filter.UseHeadBlock = false;

            //Updating protection level in MainWindow if it's opened            
            if (fMain != null)
            {
                try
                {
                    fMain.UpdateProtectionCheckboxes();
                    fMain.UpdateProtectionLevelStatus();
                }
                catch
                { 
                }
            }
        }

        /// <summary>
        /// Parses the filter rules; Main calls it after Init and before StartProxy, so the rules
        /// are in place before the proxy thread runs.
        /// </summary>
        public static void LoadRules()
        {
            // parsing rules 
            Filter.Load();
        }


        /// <summary>
        ///  Exit menu item routine
        /// </summary>
        private static void Apocalypse(object sender, EventArgs e)
        {
           //saving enabled browsers
            StringCollection EnabledBrowsers = new StringCollection();
            // Each browser's state is read before Disable is called, so the saved list records
            // what was on during this session rather than the disabled state left behind. Example:
            // with IE and Firefox3 enabled, the setting becomes those two names and all three
            // browsers are disabled.
            foreach (string BrowserName in m_Browsers.Keys)
            {
                if (m_Browsers[BrowserName].Enabled())
                    EnabledBrowsers.Add(BrowserName);
                m_Browsers[BrowserName].Disable();
            }
            Properties.Settings.Default["EnabledBrowsers"] = EnabledBrowsers;
            // Saved before the remaining shutdown steps, so the browser list is stored even if a
            // later step throws.
            Properties.Settings.Default.Save();

            //hiding tray icon
            trayIcon.Dispose();
                           
            //saving filters
            Filter.Save();
            Filter.SaveWhitelist();

            //saving statistics
            Filter.SaveStatistics();

            //Stopping engine threads
            TaskQueue.Instance.Exit();
            // The worker threads are stopped only after everything is saved; Application.Exit then
            // ends the message loop that Main started with Application.Run.
            m_Proxy.Exit();
                        
            //exit application
            Application.Exit();
        }

        /// <summary>
        /// Uses new instances rather than those in m_Browsers, and disables all three integrations
        /// whatever the saved settings say; Main calls it for the uninstall argument.
        /// </summary>
        public static void Uninstall()
        {
            InternetExplorer IE = new InternetExplorer();
            Firefox3 FF = new Firefox3();
            Opera6 Opera = new Opera6();

            IE.Disable();
            FF.Disable();
            Opera.Disable();

        }

    }
}
