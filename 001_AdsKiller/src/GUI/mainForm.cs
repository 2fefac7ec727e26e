/*
 * The main window of the ad blocker. The constructor builds the four tab tables, wires their
 * handlers, probes which browsers can be toggled, and syncs the protection-level slider with the
 * five category check boxes and the filter. It then starts a background thread that calls WorkIter
 * every 19 s. WorkIter and the 7 s popup timer use shared flags (buttonsVisible, filtSet,
 * frameSet, timeMode) to drive trial versus registered behaviour. Closing only hides the window,
 * unless the whole application is exiting. The form is reached through the lazily created Instance
 * property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

using AdsKiller.Engine;
using AdsKiller.Engine.Browsers;
using AdsKiller.Engine.Networking;

using AdsKiller.Properties;

namespace AdsKiller.GUI
{
	/// <summary>
	/// Summary description for mainForm.
	/// </summary>
	public partial class mainForm : System.Windows.Forms.Form
	{
		#region Fields and constructor

		/// <summary>
		/// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a click as a press on the
		/// title bar, which lets mainForm_MouseMove drag this borderless form.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;

		/// <summary>
		/// Window and class style bits combined in CreateParams.
		/// </summary>
		const int WS_CLIPCHILDREN = 0x02000000;

		private const int WS_MINIMIZEBOX = 0x00020000;
		private const int WS_MAXIMIZEBOX = 0x00010000;
		private const int WS_SYSMENU = 0x00080000;
		private const int CS_DBLCLKS = 0x8;
		/// <summary>
		/// These two binding sources are created with the form.
		/// </summary>
		private BindingSource binding = new BindingSource();
		private BindingSource stat_binding = new BindingSource();

		/// <summary>
		/// True while the program runs as a trial. It controls the buy/trial controls, the slider
		/// limit and the expiry balloons, and WorkIter can change it from the background thread.
		/// </summary>
		public bool buttonsVisible = true;
		/// <summary>
		/// Starts at tick 0, so the first timPop tick is always more than 24 hours later and shows
		/// a balloon at once.
		/// </summary>
		DateTime lastPop = new DateTime(0);

		System.Windows.Forms.Timer timPop = new System.Windows.Forms.Timer();

		/// <summary>
		/// Never set in this file, so Work's WaitOne returns after its 19 s timeout on each loop.
		/// </summary>
		ManualResetEvent wait = new ManualResetEvent(false);

		/// <summary>
		/// Set by WorkIter from the registration check. filtSet is cleared once the trial period
		/// has run out.
		/// </summary>
		public bool frameSet = true;
		public bool filtSet = true;
		public int DaysCount = 7;

		/// <summary>
		/// Serializes WorkIter between the constructor's call on the UI thread and the background
		/// thread's calls.
		/// </summary>
		private object lockWorkIter = new object();

		private InternetExplorer ie;
		private Firefox3 ff3;
		private Opera6 opera6;
		private bool hiding;
		/// <summary>
		/// Trial start time in DateTime ticks, compared against the 7-day limit. WorkIter resets it
		/// to 14 days before now when the check reports an expired date.
		/// </summary>
		public long timeMode;
		
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// Step order matters. InitializeComponent must run before the Init* methods add tabs, and
		/// WorkIter must run before the ProtectionLevel clamp so buttonsVisible reflects the check.
		/// Browsers must be fetched before UpdateLabelsAndCheckboxes reads them.
		/// </summary>
		public mainForm()
		{
			Utils.BeginOfWorld(this);
			InitializeComponent();
			WorkIter();

			// A trial caps the stored level at 1 and a registered copy raises it to at least 3.
			// For example, a stored 2 becomes 1 in trial mode.
			if (buttonsVisible)
			{
				if (int.Parse(Settings.Default["ProtectionLevel"].ToString()) > 1)  
					Settings.Default["ProtectionLevel"] = 1;
			}
			else
			{
				if (int.Parse(Settings.Default["ProtectionLevel"].ToString()) < 3)  
					Settings.Default["ProtectionLevel"] = 3;
			}

			InitBlocking();
			cbBanners.CheckedChanged += OnProtectionCheckboxChanged;
			cbPopunders.CheckedChanged += OnProtectionCheckboxChanged;
			cbPopups.CheckedChanged += OnProtectionCheckboxChanged;
			cbRichMedia.CheckedChanged += OnProtectionCheckboxChanged;
			cbTextAds.CheckedChanged += OnProtectionCheckboxChanged;
			
			// Each link covers the whole "What is this?" text and carries its target in LinkData,
			// which LinkWitClicked reads.
			witBanners.Links.Add(0, witBanners.Text.Length, @"http://www.vendor-site.example/en/faq.html#5");
			witPopunders.Links.Add(0, witPopunders.Text.Length, @"http://www.vendor-site.example/en/faq.html#7");
			witPopups.Links.Add(0, witPopups.Text.Length, @"http://www.vendor-site.example/en/faq.html#6");
			witRichMedia.Links.Add(0, witRichMedia.Text.Length, @"http://www.vendor-site.example/en/faq.html#9");
			witTextAds.Links.Add(0, witTextAds.Text.Length, @"http://www.vendor-site.example/en/faq.html#8");
			
			witBanners.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkWitClicked);
			witPopunders.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkWitClicked);
			witPopups.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkWitClicked);
			witRichMedia.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkWitClicked);
			witTextAds.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkWitClicked);

			InitBrowsers();
			this.checkIE.CheckedChanged += new CheckBox66.CheckedChangedHandler(this.checkIE_CheckedChanged);
			this.checkOpera.CheckedChanged += new CheckBox66.CheckedChangedHandler(this.checkOpera_CheckedChanged);
			this.checkFirefox.CheckedChanged += new CheckBox66.CheckedChangedHandler(this.checkFirefox_CheckedChanged);

			InitStatistics();
			this.bStatReset.Click += new EventHandler(this.ResetStatistics_Click);
			
			InitWhitelist();
			this.bDel.Click += new EventHandler(this.Del_Click);
			this.listWhitelist.ItemCheck += new ItemCheckEventHandler(this.listWhitelist_ItemCheck);

			// Each lookup is cast to its concrete type, so a browser object of another type would
			// throw here.
			ie = (InternetExplorer) Engine.Engine.GetBrowser("IE");
			ff3 = (Firefox3) Engine.Engine.GetBrowser("Firefox3");
			opera6 = (Opera6) Engine.Engine.GetBrowser("Opera6");

			// Probes whether Opera can be toggled. If it is enabled, try disabling it. Failure
			// means "not installed", and success is undone by enabling it again. The next block
			// does the reverse when it starts disabled, so the original state is restored either
			// way.
			if(opera6.Enabled()){
				if(!opera6.Disable()){
					this.checkOpera.Visible = false;
					this.l_opera.Text = "Opera not installed";
				}else
					opera6.Enable();
			}

			if(!opera6.Enabled()){
				if(!opera6.Enable()){
					this.checkOpera.Visible = false;
					this.l_opera.Text = "Opera not installed";
				}else
					opera6.Disable();
			}

			// The same toggle-and-restore probe for Firefox. There is no probe for Internet
			// Explorer, whose check box always stays visible.
			if(ff3.Enabled()){
				if(!ff3.Disable()){
					this.checkFirefox.Visible = false;
					this.l_firefox.Text = "Firefox not installed";
				}else
					ff3.Enable();
			}

			if(!ff3.Enabled()){
				if(!ff3.Enable())
				{
					this.checkFirefox.Visible = false;
					this.l_firefox.Text = "Firefox not installed";
				}
				else
					ff3.Disable();
			}

			// The slider's starting level comes from the setting already clamped above.
			this.ProtectionLevel.Level = ((ProtectionLevelSlider.ProtectionLevel)((int)Settings.Default["ProtectionLevel"]));
		
			// Check boxes are filled from the filter first, and then the level is derived from
			// them, so slider and boxes agree before the form is first shown.
			UpdateLabelsAndCheckboxes();
			UpdateProtectionCheckboxes();
			UpdateProtectionLevelStatus();
			
			// Every 7 s the popup timer checks whether a day has passed since the last trial
			// balloon.
			this.timPop.Tick += new EventHandler(this.timPop_Tick);
			this.timPop.Interval = 7000;
			this.timPop.Start();
			
			this.UpdateProtectionCheckboxes();
			this.BlockingView();
			
			// The form starts hidden, and the background thread is a background thread so it does
			// not keep the process alive at exit.
			this.Hide();

			Thread thr = new Thread(new ThreadStart(Work));
			thr.IsBackground = true;
			thr.Start();
		}

		#endregion

		/// <summary>
		/// In registered mode this returns at once. Otherwise it shows at most one balloon per 24
		/// hours. For example, timeMode three days ago gives DaysNoReg = 3 and "expire in 4
		/// day(s)". At 7 or more days the expired message is shown instead. DaysCount becomes 7 -
		/// DaysNoReg, which can go negative.
		/// </summary>
		private void timPop_Tick(object sender, EventArgs e)
		{
			if (!this.buttonsVisible)  
				return; 
			
			TimeSpan notTime = DateTime.Now - this.lastPop;
			if (notTime.TotalHours > 24)
			{
				this.lastPop = DateTime.Now;
				DateTime futureTime = new DateTime(this.timeMode);
				TimeSpan ctpan = DateTime.Now - futureTime;
				int DaysNoReg = Math.Max((int)ctpan.TotalDays, 0);
				if (DaysNoReg < 7)
				{
					string s = $"The trial version of Ads Killer will expire in {7 - DaysNoReg} day(s).";
					NotifyBalloon.ShowBalloon("AdsKiller", s, Engine.Engine.TrayIcon, 12000);
				}
				else
					NotifyBalloon.ShowBalloon("AdsKiller", "The trial version of Ads Killer has expired.", Engine.Engine.TrayIcon, 12000);
				
				this.DaysCount = 7 - DaysNoReg;
			}
		}

		#region windows mouse methods

		/// <summary>
		/// Replaces the whole window style rather than adding to it, leaving only clip-children,
		/// the minimize box and the system menu. The window therefore has no caption or border, and
		/// the class accepts double-clicks.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams par = base.CreateParams;
				par.Style = unchecked((int)(WS_CLIPCHILDREN | WS_MINIMIZEBOX | WS_SYSMENU));
				par.ClassStyle = CS_DBLCLKS;
				return par;
			}
		}

		#endregion

		#region activate views

		/// <summary>
		/// Common reset for every view. It hides all four tab tables and the view-specific controls
		/// and marks every menu button inactive, before a view method shows its own parts.
		/// </summary>
		private void HideControls()
		{
			this.tableBlocking.Hide();
			this.tableStatistics.Hide();
			this.tableBrowsers.Hide();
			this.tableWhitelist.Hide();
			this.ProtectionLevel.Hide();
			this.NewName.Hide();
			this.bAdd.Hide();
			this.SubOverhead.Hide();
			this.bBlocking.Active = false;
			this.bStatistics.Active = false;
			this.bBrowsers.Active = false;
			this.bWhitelist.Active = false;
		}

		/// <summary>
		/// The default view. It is the only view that shows the slider, and it re-reads check
		/// states from the filter before deriving the level from them.
		/// </summary>
		private void BlockingView()
		{
			this.HideControls();
			this.Overhead.Text = "";
			this.Overhead2.Text = "";
			this.Overhead.Image = Resources.protection_level;
			this.Overhead.Width = 143;
			this.Overhead2.Image = Resources.adv_blocking;
			this.Overhead2.Width = 182;
			this.ProtectionLevel.Show();
			this.tableBlocking.Show();
			this.bBlocking.Active = true;
			this.bBlocking.LabelText = "";
			UpdateProtectionCheckboxes();
			UpdateProtectionLevelStatus();
		}

		/// <summary>
		/// The statistics view has no second heading image. Its counts are refreshed by statTimer,
		/// not here.
		/// </summary>
		private void StatisticsView()
		{
			this.HideControls();
			this.Overhead.Text = "";
			this.Overhead2.Text = "";
			this.Overhead.Image = Resources.statistics_label;
			this.Overhead.Width = 78;
			this.Overhead2.Image = null;
			this.tableStatistics.Show();
			this.bStatistics.Active = true;
			this.bStatistics.LabelText = "";
		}

		/// <summary>
		/// Also shows SubOverhead with explanatory text, which HideControls hid.
		/// </summary>
		private void BrowsersView()
		{
			this.HideControls();
			this.SubOverhead.Show();
			this.SubOverhead.Text = "Browsers in which advertising will be blocked";
			this.Overhead.Text = "";
			this.Overhead2.Text = "";
			this.Overhead.Image = Resources.browsers_label;
			this.Overhead.Width = 84;
			this.Overhead2.Image = null;
			this.tableBrowsers.Show();
			this.bBrowsers.Active = true;
			this.bBrowsers.LabelText = "";
		}

		/// <summary>
		/// Runs forever on the background thread started by the constructor, rerunning the
		/// registration check about every 19 s.
		/// </summary>
		public void Work()
		{
			while (true){
				wait.WaitOne(19000, true);
				WorkIter(); 
			}
		}

		/// <summary>
		/// Reads the registration date. Tick 0 means none: filtering is turned off once timeMode is
		/// more than 7 days old. A date in the future means registered: trial controls are hidden
		/// and filtering stays on. A past date means expired: back to trial and filtering off. Any
		/// exception shows a message box, even when this runs on the background thread.
		/// </summary>
		public void WorkIter()
		{
			lock(lockWorkIter){
				try{
					DateTime ins = CheckerWeb.Instance.Info;
					if (ins.Ticks == 0){
						DateTime futureTime = new DateTime(this.timeMode);
						TimeSpan smt = DateTime.Now - futureTime;
						if (smt.TotalDays > 7)
							this.filtSet = false;
					}
					else
					{
						if (CheckerWeb.Instance.Info > DateTime.Now){
							this.buttonsVisible = false;
							this.frameSet = false;
							this.filtSet = true;
						}
						else{
							this.buttonsVisible = true;
							this.frameSet = true;
							this.filtSet = false;
							this.timeMode = (DateTime.Now - new TimeSpan(14, 0, 0, 0)).Ticks;
						}
					}
				}catch (Exception){
					MessageBox.Show("Background thread error", "Error");
				}
			}
		}

		/// <summary>
		/// The whitelist view also shows the NewName text box and the Add button used by Add_Click.
		/// </summary>
		private void WhitelistView()
		{
			this.HideControls();
			this.SubOverhead.Show();
			this.SubOverhead.Text = "Enter the websites you`d like to allow advertising from";
			this.Overhead.Text = "";
			this.Overhead2.Text = "";
			this.Overhead.Image = Resources.whitelist_label;
			this.Overhead.Width = 84;
			this.Overhead2.Image = null;
			this.tableWhitelist.Show();
			this.NewName.Show();
			this.bAdd.Show();
			this.bWhitelist.Active = true;
			this.bWhitelist.LabelText = "";
		}

		/// <summary>
		/// A check box is checked when the filter's property for that category is false. Popunders
		/// map to the filter's Other category. The slider's current level is also written back to
		/// the settings.
		/// </summary>
		public void UpdateProtectionCheckboxes()
		{
			this.cbBanners.Checked = !Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.Banners);
			this.cbPopunders.Checked = !Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.Other);
			this.cbPopups.Checked = !Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.Popups);
			this.cbRichMedia.Checked = !Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.RichMedia);
			this.cbTextAds.Checked = !Filter.GetProtectionLevelProperty(Filter.FriendlyCategory.TextAds);
			AdsKiller.Properties.Settings.Default["ProtectionLevel"] = Convert.ToInt32(this.ProtectionLevel.Level);

		}
		/// <summary>
		/// Only exact combinations change the level. For example, banners and text ads on with the
		/// rest off gives Low, while banners alone matches no case and the level stays as it was.
		/// The level is then saved to settings.
		/// </summary>
		public void UpdateProtectionLevelStatus()
		{
			
			if (this.cbBanners.Checked & this.cbTextAds.Checked & this.cbPopunders.Checked & this.cbPopups.Checked & this.cbRichMedia.Checked)
				this.ProtectionLevel.Level = ProtectionLevelSlider.ProtectionLevel.High;
			else if (this.cbBanners.Checked & this.cbTextAds.Checked & this.cbPopunders.Checked & this.cbPopups.Checked & !this.cbRichMedia.Checked)
				this.ProtectionLevel.Level = ProtectionLevelSlider.ProtectionLevel.Medium;
			else if (this.cbBanners.Checked & this.cbTextAds.Checked & !this.cbPopunders.Checked & !this.cbPopups.Checked & !this.cbRichMedia.Checked)
				this.ProtectionLevel.Level = ProtectionLevelSlider.ProtectionLevel.Low;
			else if (!this.cbBanners.Checked & !this.cbTextAds.Checked & !this.cbPopunders.Checked & !this.cbPopups.Checked & !this.cbRichMedia.Checked)
				this.ProtectionLevel.Level = ProtectionLevelSlider.ProtectionLevel.Off;

			AdsKiller.Properties.Settings.Default["ProtectionLevel"] = Convert.ToInt32(this.ProtectionLevel.Level);
		}
		/// <summary>
		/// Passes each check box's state to the filter as is. Head blocking is on unless the slider
		/// is at Off.
		/// </summary>
		private void UpdateFilterProtectionLevel()
		{
			Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Banners, this.cbBanners.Checked);
			Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Other, this.cbPopunders.Checked);
			Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.Popups, this.cbPopups.Checked);
			Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.RichMedia, this.cbRichMedia.Checked);
			Filter.SetProtectionLevelProperty(Filter.FriendlyCategory.TextAds, this.cbTextAds.Checked);
			Filter.UseHeadBlock = !(this.ProtectionLevel.Level == ProtectionLevelSlider.ProtectionLevel.Off);
		}

		/// <summary>
		/// In a trial, checking popunders, popups or rich media forces the slider to Medium. The
		/// filter is then updated and the level recomputed from the boxes.
		/// </summary>
		private void OnProtectionCheckboxChanged(object sender, EventArgs e)
		{
			if (buttonsVisible)
				if (this.cbPopunders.Checked | this.cbPopups.Checked | this.cbRichMedia.Checked)
					this.ProtectionLevel.Level = ProtectionLevelSlider.ProtectionLevel.Medium;

			this.UpdateFilterProtectionLevel();
			this.UpdateProtectionLevelStatus();
		}
		#endregion

		#region events

		/// <summary>
		/// Cancels every close and only hides the window. mainForm_FormClosing clears the cancel
		/// again when the application itself is exiting.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			e.Cancel = true;
			this.Visible = false;
		}

		/// <summary>
		/// Makes each browser check box mirror whether that browser's blocking is currently
		/// enabled.
		/// </summary>
		private void UpdateLabelsAndCheckboxes()
		{
			if (ie.Enabled()) this.checkIE.Checked = true;
			else this.checkIE.Checked = false;

			if (opera6.Enabled()) this.checkOpera.Checked = true;
			else this.checkOpera.Checked = false;

			if (ff3.Enabled()) this.checkFirefox.Checked = true;
			else this.checkFirefox.Checked = false;
		}

		/// <summary>
		/// Lazily created single form. The first access runs the whole constructor, including
		/// starting the background thread.
		/// </summary>
		static mainForm activMain = null;
		public static mainForm Instance
		{
			get{
				if (activMain == null)
					activMain = new mainForm();
				return activMain;
			}
		}

		/// <summary>
		/// Rebuilds the list from the filter's whitelist, dropping the first two characters of each
		/// stored entry before display.
		/// </summary>
		private void RefreshWhitelist()
		{
			this.listWhitelist.Items.Clear();
			foreach (string s in AdsKiller.Engine.Filter.Whitelist)
				this.listWhitelist.Items.Add(s.Substring(2), false);
		}

		#endregion
		
		private void mainForm_VisibleChanged(object sender, EventArgs e)
		{
			// Each time the form is shown again, not only the first time.
			this.statTimer.Enabled = this.Visible;
			if (this.Visible)
				this.RefreshWhitelist();
		}

		private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.statTimer.Enabled = false;
			// OnClosing turns the user's close into a hide; Application.Exit (Quit, an update)
			// still ends the program.
			if (e.CloseReason == CloseReason.ApplicationExitCall)
				e.Cancel = false;
		}

		/// <summary>
		/// Some counters are split between categories with integer halves. For example, DivBlock
		/// 10, Media 4 and Frames 1 give banners 5 + 2 + 1 = 8, and an odd DivBlock of 3
		/// contributes 1 to both banners and text ads.
		/// </summary>
		private void statTimer_Tick(object sender, EventArgs e)
		{
			this.killed_banners.Text = "Killed " + (Engine.Filter.Statistics[Engine.Filter.Category.DivBlock] / 2 + Engine.Filter.Statistics[Engine.Filter.Category.Media] / 2 + Engine.Filter.Statistics[Engine.Filter.Category.Frames]) + " times";
			this.killed_textads.Text = "Killed " + (Engine.Filter.Statistics[Engine.Filter.Category.TextBlock] + Engine.Filter.Statistics[Engine.Filter.Category.DivBlock] / 2) + " times";
			this.killed_popups.Text = "Killed " + (Engine.Filter.Statistics[Engine.Filter.Category.Links] + Engine.Filter.Statistics[Engine.Filter.Category.Script] / 2) + " times";
			this.killed_richmedia.Text = "Killed " + (Engine.Filter.Statistics[Engine.Filter.Category.Media] / 2 + Engine.Filter.Statistics[Engine.Filter.Category.Script] / 2) + " times";
			this.killed_others.Text = "Killed " + (Engine.Filter.Statistics[Engine.Filter.Category.Other] + Engine.Filter.Statistics[Engine.Filter.Category.Table]) + " times";
		}

		/// <summary>
		/// Ignores blank input after trimming. The new entry is added, the list redrawn, the
		/// whitelist saved and the box cleared.
		/// </summary>
		private void Add_Click(object sender, EventArgs e)
		{
			string ntext = NewName.Text.Trim();
			if (ntext == "")return;
			Engine.Filter.AddToWhitelist(ntext, true);
			this.RefreshWhitelist();
			Engine.Filter.SaveWhitelist();
			this.NewName.Text = "";
		}

		/// <summary>
		/// Does nothing unless some item is selected. It then deletes every checked item, which
		/// need not be the selected ones, and redraws the list.
		/// </summary>
		private void Del_Click(object sender, EventArgs e)
		{
			if (this.listWhitelist.SelectedItems.Count == 0) return;

			foreach(object o in this.listWhitelist.CheckedItems)
			{
				string item = o.ToString();
				Engine.Filter.DeleteFromWhitelist(item);
			}
			this.RefreshWhitelist();
		}

		private void listWhitelist_ItemCheck(object sender, ItemCheckEventArgs e)
		{
		}

		private void filtersEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Engine.Engine.FiltersView(null, null);
		}

		/// <summary>
		/// Enables or disables IE blocking to match the box. If that fails, the box is set back,
		/// which raises CheckedChanged again for the opposite action.
		/// </summary>
		private void checkIE_CheckedChanged(object sender, EventArgs e)
		{
			if(this.ie == null) return;
			if(this.checkIE.Checked) { if(!this.ie.Enable()) this.checkIE.Checked = false; }
			else if(!this.ie.Disable()) this.checkIE.Checked = true;
		}

		/// <summary>
		/// The same enable/disable-and-revert pattern for Opera.
		/// </summary>
		private void checkOpera_CheckedChanged(object sender, EventArgs e)
		{
			if(this.opera6 == null) return;
			if(this.checkOpera.Checked) { if(!this.opera6.Enable()) this.checkOpera.Checked = false; }
			else if(!this.opera6.Disable()) this.checkOpera.Checked = true;
		}

		/// <summary>
		/// The same pattern for Firefox.
		/// </summary>
		private void checkFirefox_CheckedChanged(object sender, EventArgs e)
		{
			if(this.ff3 == null) return;
			if(this.checkFirefox.Checked) { if(!this.ff3.Enable()) this.checkFirefox.Checked = false; }
			else if(!this.ff3.Disable()) this.checkFirefox.Checked = true;
		}

		/// <summary>
		/// Counters are cleared and then saved, so the reset persists. The labels update on the
		/// next statTimer tick.
		/// </summary>
		private void ResetStatistics_Click(object sender, EventArgs e)
		{
			Engine.Filter.ResetStatistics();
			Engine.Filter.SaveStatistics();
		}

		private void NewName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Add_Click(null, null);
		}

		#region methods

		/// <summary>
		/// Opens the purchase address supplied by the engine through the shell.
		/// </summary>
		private void Reg_Click()
		{
			Process.Start(Engine.Engine.BuyUrl);
		}

		#endregion

		/// <summary>
		/// Runs on every activation, so a change of buttonsVisible by WorkIter is applied the next
		/// time the window is activated. Trial shows the buy controls, and registered shows the
		/// support controls.
		/// </summary>
		private void mainForm_Activated(object sender, EventArgs e)
		{			
			this.linkBuy.Visible = buttonsVisible;
			this.lblTrial.Visible = buttonsVisible;
			this.bBuyNow.Visible = buttonsVisible;
			this.linkUnReg.Visible = buttonsVisible;
			this.lblSupport.Visible = !buttonsVisible;
			this.bSupport.Visible = !buttonsVisible;
		}

		/// <summary>
		/// Dragging with the left button on the form, logo or header moves the borderless window by
		/// faking a title-bar press.
		/// </summary>
		private void mainForm_MouseMove(object sender, MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(this.Handle,WM_NCLBUTTONDOWN,HT_CAPTION,0);
			}
		}
		
		private void bBuyNow_MouseMove(object sender, MouseEventArgs e)
		{
			bBuyNow.BackgroundImage = Resources.buynow_;
		}

		private void bBuyNow_MouseLeave(object sender, EventArgs e)
		{
			bBuyNow.BackgroundImage = Resources.buynow;
		}

		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void bMinimize_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void bBlocking_Click(object sender, EventArgs e)
		{
			BlockingView();
		}

		private void bStatistics_Click(object sender, EventArgs e)
		{
			StatisticsView();
		}

		private void bBrowsers_Click(object sender, EventArgs e)
		{
			BrowsersView();
		}

		private void bWhitelist_Click(object sender, EventArgs e)
		{
			WhitelistView();
		}

		private void BrowsersReset_Click(object sender, EventArgs e)
		{

		}

		private void bBuyNow_Click(object sender, EventArgs e)
		{
			Reg_Click();
		}

		private void linkBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Reg_Click();
		}

		private void bBuyNow_MouseUp(object sender, MouseEventArgs e)
		{
			bBuyNow.BackgroundImage = Resources.buynow;
		}

		/// <summary>
		/// In a trial, any level above Low is pushed back to Low with a notice. The five check
		/// boxes are then set to that level's fixed pattern, the level is saved, and the filter is
		/// updated from the boxes.
		/// </summary>
		private void ProtectionLevel_LevelChanged()
		{
			if (this.buttonsVisible && this.ProtectionLevel.Level > ProtectionLevelSlider.ProtectionLevel.Low)
			{
				this.ProtectionLevel.Level = ProtectionLevelSlider.ProtectionLevel.Low;
				MessageBox.Show("This is a trial version of Ads Killer. Buy now to use all functions.", "AdsKiller", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			if (this.ProtectionLevel.Level== ProtectionLevelSlider.ProtectionLevel.High)
			{
				this.cbBanners.Checked = true;
				this.cbPopunders.Checked = true;
				this.cbPopups.Checked = true;
				this.cbRichMedia.Checked = true;
				this.cbTextAds.Checked = true;
			}
			else if (this.ProtectionLevel.Level == ProtectionLevelSlider.ProtectionLevel.Medium)
			{
				this.cbBanners.Checked = true;
				this.cbPopunders.Checked = true;
				this.cbPopups.Checked = true;
				this.cbRichMedia.Checked = false;
				this.cbTextAds.Checked = true;
			}
			else if (this.ProtectionLevel.Level == ProtectionLevelSlider.ProtectionLevel.Low)
			{
				this.cbBanners.Checked = true;
				this.cbPopunders.Checked = false;
				this.cbPopups.Checked = false;
				this.cbRichMedia.Checked = false;
				this.cbTextAds.Checked = true;
			}
			else if (this.ProtectionLevel.Level == ProtectionLevelSlider.ProtectionLevel.Off)
			{
				this.cbBanners.Checked = false;
				this.cbPopunders.Checked = false;
				this.cbPopups.Checked = false;
				this.cbRichMedia.Checked = false;
				this.cbTextAds.Checked = false;
			}

			AdsKiller.Properties.Settings.Default["ProtectionLevel"] = (int)this.ProtectionLevel.Level;

			UpdateFilterProtectionLevel();
		}

		/// <summary>
		/// Fades the window in steps of 0.1 opacity per 10 ms tick. Fading in to 1 stops the timer
		/// and arms the next run to fade out. Fading out to 0 clears the flag without stopping the
		/// timer.
		/// </summary>
		private void formTimer_Tick(object sender, EventArgs e)
		{
			if (hiding)
			{
				if (this.Opacity > 0)
					this.Opacity -= 0.1;
				else hiding = false;
			}
			else
			{
				if (this.Opacity < 1)
					this.Opacity += 0.1;
				else
				{
					hiding = true;
					formTimer.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Enter in the name box acts like the Add button.
		/// </summary>
		private void NewName_KeyPress_1(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') Add_Click(null, null);
		}

		private void bSupport_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor-site.example/en/support.html");
		}

		/// <summary>
		/// Opens the target stored in the clicked link's LinkData by the constructor.
		/// </summary>
		private void LinkWitClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
		}
	}
}
