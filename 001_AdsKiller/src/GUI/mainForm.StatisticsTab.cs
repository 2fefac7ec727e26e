/*
 * Builds the "Statistics" tab: a table pairing each ad category label with a count label,
 * separated by lines, plus a reset button. The count labels start with placeholder text. While the
 * form is visible, statTimer_Tick in mainForm.cs overwrites them every 500 ms from the filter's
 * counters. The reset button's Click handler is attached by the constructor after this method
 * returns. StatisticsView shows the table, and HideControls hides it along with the other tabs.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AdsKiller.GUI
{
	/// <summary>
	/// Summary description for mainForm.
	/// </summary>
	public partial class mainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Grid for the statistics tab. It is the only container for the labels below.
		/// </summary>
		private TableLayoutPanel tableStatistics;
		/// <summary>
		/// Five separators, one under each category row.
		/// </summary>
		private PictureBox statistics_line1;
		private PictureBox statistics_line2;
		private PictureBox statistics_line4;
		private PictureBox statistics_line3;
		private PictureBox statistics_line5;
		/// <summary>
		/// Fixed category names in column 1.
		/// </summary>
		private Label l_others;
		private Label l_banners;
		private Label l_richmedia;
		private Label l_popups;
		private Label l_textads;
		/// <summary>
		/// Count labels in column 2. Their text is rewritten by statTimer_Tick as "Killed N times".
		/// </summary>
		private Label killed_others;
		private Label killed_richmedia;
		private Label killed_popups;
		private Label killed_textads;
		private Label killed_banners;
		/// <summary>
		/// Reset button. Its Click is wired to ResetStatistics_Click in the constructor.
		/// </summary>
		private MenuButton66 bStatReset;

		/// <summary>
		/// Must run after InitializeComponent and before the constructor attaches bStatReset.Click.
		/// </summary>
		private void InitStatistics()
		{
			this.bStatReset = new MenuButton66();
			this.statistics_line3 = new PictureBox();
			this.statistics_line4 = new PictureBox();
			this.l_textads = new Label();
			this.statistics_line2 = new PictureBox();
			this.l_popups = new Label();
			this.killed_banners = new Label();
			this.statistics_line1 = new PictureBox();
			this.killed_textads = new Label();
			this.l_richmedia = new Label();
			this.killed_popups = new Label();
			this.l_banners = new Label();
			this.killed_richmedia = new Label();
			this.l_others = new Label();
			this.killed_others = new Label();
			this.statistics_line5 = new PictureBox();
			this.tableStatistics = new TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line3)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line4)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line2)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line5)).BeginInit();
			// Both the table and the form are suspended before any properties are set.
			this.tableStatistics.SuspendLayout();
			this.SuspendLayout();
												
			// Inactive menu button with a reset image and a different pressed image. The hand
			// cursor marks it as clickable.
			this.bStatReset.Active = false;
			this.bStatReset.ActiveImage = null;
			this.bStatReset.BackColor = Color.Transparent;
			this.bStatReset.Cursor = Cursors.Hand;
			this.bStatReset.DefaultImage = Resources.reset;
			this.bStatReset.DownImage = Resources.reset_;
			this.bStatReset.LabelText = "";
			this.bStatReset.Location = new Point(43, 238);
			this.bStatReset.Name = "bStatReset";
			this.bStatReset.OverImage = Resources.reset;
			this.bStatReset.Size = new Size(62, 30);
			this.bStatReset.TabIndex = 26;
												 
			// Separator in row 6, between Popups and Rich media. It spans both middle columns and
			// is stretched to fill its 8 px row.
			this.statistics_line3.BackColor = Color.Transparent;
			this.statistics_line3.BackgroundImage = Resources.gorizont_line;
			this.statistics_line3.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableStatistics.SetColumnSpan(this.statistics_line3, 2);
			this.statistics_line3.Dock = DockStyle.Fill;
			this.statistics_line3.Location = new Point(43, 134);
			this.statistics_line3.Name = "statistics_line3";
			this.statistics_line3.Size = new Size(568, 2);
			this.statistics_line3.TabIndex = 46;
			this.statistics_line3.TabStop = false;
												
			this.statistics_line4.BackColor = Color.Transparent;
			this.statistics_line4.BackgroundImage = Resources.gorizont_line;
			this.statistics_line4.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableStatistics.SetColumnSpan(this.statistics_line4, 2);
			this.statistics_line4.Dock = DockStyle.Fill;
			this.statistics_line4.Location = new Point(43, 177);
			this.statistics_line4.Name = "statistics_line4";
			this.statistics_line4.Size = new Size(568, 2);
			this.statistics_line4.TabIndex = 47;
			this.statistics_line4.TabStop = false;
												
			// Category labels use the bold Corbel font. The count labels below keep the default
			// font.
			this.l_textads.AutoSize = true;
			this.l_textads.BackColor = Color.Transparent;
			this.l_textads.Dock = DockStyle.Fill;
			this.l_textads.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_textads.Location = new Point(43, 53);
			this.l_textads.Name = "l_textads";
			this.l_textads.Size = new Size(440, 35);
			this.l_textads.TabIndex = 32;
			this.l_textads.Text = "Text ads";
			this.l_textads.TextAlign = ContentAlignment.MiddleLeft;
												
			this.statistics_line2.BackColor = Color.Transparent;
			this.statistics_line2.BackgroundImage = Resources.gorizont_line;
			this.statistics_line2.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableStatistics.SetColumnSpan(this.statistics_line2, 2);
			this.statistics_line2.Dock = DockStyle.Fill;
			this.statistics_line2.Location = new Point(43, 91);
			this.statistics_line2.Name = "statistics_line2";
			this.statistics_line2.Size = new Size(568, 2);
			this.statistics_line2.TabIndex = 45;
			this.statistics_line2.TabStop = false;
												     
			// Sits in row 5, and its count label is in the same row of column 2.
			this.l_popups.AutoSize = true;
			this.l_popups.BackColor = Color.Transparent;
			this.l_popups.Dock = DockStyle.Fill;
			this.l_popups.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_popups.Location = new Point(43, 96);
			this.l_popups.Name = "l_popups";
			this.l_popups.Size = new Size(440, 35);
			this.l_popups.TabIndex = 33;
			this.l_popups.Text = "Popups";
			this.l_popups.TextAlign = ContentAlignment.MiddleLeft;
												
			// The "l11" text is only shown until the first statTimer tick replaces it with the
			// banner count.
			this.killed_banners.AutoSize = true;
			this.killed_banners.BackColor = Color.Transparent;
			this.killed_banners.Dock = DockStyle.Fill;
			this.killed_banners.Location = new Point(489, 10);
			this.killed_banners.Name = "killed_banners";
			this.killed_banners.Size = new Size(122, 35);
			this.killed_banners.TabIndex = 37;
			this.killed_banners.Text = "l11";
			this.killed_banners.TextAlign = ContentAlignment.MiddleLeft;
												    
			// The first separator, in row 2, between Banners and Text ads.
			this.statistics_line1.BackColor = Color.Transparent;
			this.statistics_line1.BackgroundImage = Resources.gorizont_line;
			this.statistics_line1.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableStatistics.SetColumnSpan(this.statistics_line1, 2);
			this.statistics_line1.Dock = DockStyle.Fill;
			this.statistics_line1.Location = new Point(43, 48);
			this.statistics_line1.Name = "statistics_line1";
			this.statistics_line1.Size = new Size(568, 2);
			this.statistics_line1.TabIndex = 44;
			this.statistics_line1.TabStop = false;
												
			// Count for text ads in row 3. statTimer_Tick fills it from the TextBlock counter plus
			// half the DivBlock counter.
			this.killed_textads.AutoSize = true;
			this.killed_textads.BackColor = Color.Transparent;
			this.killed_textads.Dock = DockStyle.Fill;
			this.killed_textads.Location = new Point(489, 53);
			this.killed_textads.Name = "killed_textads";
			this.killed_textads.Size = new Size(122, 35);
			this.killed_textads.TabIndex = 38;
			this.killed_textads.Text = "l12";
			this.killed_textads.TextAlign = ContentAlignment.MiddleLeft;
												
			// Category label in row 7, opposite killed_richmedia.
			this.l_richmedia.AutoSize = true;
			this.l_richmedia.BackColor = Color.Transparent;
			this.l_richmedia.Dock = DockStyle.Fill;
			this.l_richmedia.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_richmedia.Location = new Point(43, 139);
			this.l_richmedia.Name = "l_richmedia";
			this.l_richmedia.Size = new Size(440, 35);
			this.l_richmedia.TabIndex = 34;
			this.l_richmedia.Text = "Rich media";
			this.l_richmedia.TextAlign = ContentAlignment.MiddleLeft;
												
			// Popups count in row 5, computed from the Links counter plus half the Script counter.
			this.killed_popups.AutoSize = true;
			this.killed_popups.BackColor = Color.Transparent;
			this.killed_popups.Dock = DockStyle.Fill;
			this.killed_popups.Location = new Point(489, 96);
			this.killed_popups.Name = "killed_popups";
			this.killed_popups.Size = new Size(122, 35);
			this.killed_popups.TabIndex = 39;
			this.killed_popups.Text = "l13";
			this.killed_popups.TextAlign = ContentAlignment.MiddleLeft;
												
			// Banners is the first category, in row 1.
			this.l_banners.AutoSize = true;
			this.l_banners.BackColor = Color.Transparent;
			this.l_banners.Dock = DockStyle.Fill;
			this.l_banners.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_banners.Location = new Point(43, 10);
			this.l_banners.Name = "l_banners";
			this.l_banners.Size = new Size(440, 35);
			this.l_banners.TabIndex = 31;
			this.l_banners.Text = "Banners";
			this.l_banners.TextAlign = ContentAlignment.MiddleLeft;
												
			// Rich-media count in row 7, computed from half the Media counter plus half the Script
			// counter.
			this.killed_richmedia.AutoSize = true;
			this.killed_richmedia.BackColor = Color.Transparent;
			this.killed_richmedia.Dock = DockStyle.Fill;
			this.killed_richmedia.Location = new Point(489, 139);
			this.killed_richmedia.Name = "killed_richmedia";
			this.killed_richmedia.Size = new Size(122, 35);
			this.killed_richmedia.TabIndex = 40;
			this.killed_richmedia.Text = "l14";
			this.killed_richmedia.TextAlign = ContentAlignment.MiddleLeft;
												
			// The last category, in row 9.
			this.l_others.AutoSize = true;
			this.l_others.BackColor = Color.Transparent;
			this.l_others.Dock = DockStyle.Fill;
			this.l_others.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_others.Location = new Point(43, 182);
			this.l_others.Name = "l_others";
			this.l_others.Size = new Size(440, 35);
			this.l_others.TabIndex = 35;
			this.l_others.Text = "Others";
			this.l_others.TextAlign = ContentAlignment.MiddleLeft;
												
			// Count for "Others", which statTimer_Tick computes as the Other counter plus the
			// Table counter.
			this.killed_others.AutoSize = true;
			this.killed_others.BackColor = Color.Transparent;
			this.killed_others.Dock = DockStyle.Fill;
			this.killed_others.Location = new Point(489, 182);
			this.killed_others.Name = "killed_others";
			this.killed_others.Size = new Size(122, 35);
			this.killed_others.TabIndex = 41;
			this.killed_others.Text = "l15";
			this.killed_others.TextAlign = ContentAlignment.MiddleLeft;
												
			// Closing separator in row 10, under the "Others" row.
			this.statistics_line5.BackColor = Color.Transparent;
			this.statistics_line5.BackgroundImage = Resources.gorizont_line;
			this.statistics_line5.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableStatistics.SetColumnSpan(this.statistics_line5, 2);
			this.statistics_line5.Dock = DockStyle.Fill;
			this.statistics_line5.Location = new Point(43, 220);
			this.statistics_line5.Name = "statistics_line5";
			this.statistics_line5.Size = new Size(568, 2);
			this.statistics_line5.TabIndex = 48;
			this.statistics_line5.TabStop = false;
												                                       
			// Same background and transparency as the other tab tables, so all tabs look alike in
			// the shared area.
			this.tableStatistics.BackColor = Color.Transparent;
			this.tableStatistics.BackgroundImage = Resources.content;
			this.tableStatistics.BackgroundImageLayout = ImageLayout.Stretch;
			// The middle columns split 77.7% to 22.3% so the count column is narrow. With 640 px
			// and 65 px of fixed margins, that is about 447 px for names and 128 px for counts.
			this.tableStatistics.ColumnCount = 4;
			this.tableStatistics.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.tableStatistics.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77.70035F));
			this.tableStatistics.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.29965F));
			this.tableStatistics.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
			// Rows 1, 3, 5, 7 and 9 hold name and count pairs. Rows 2, 4, 6, 8 and 10 hold
			// separators, and row 12 holds the reset button.
			this.tableStatistics.Controls.Add(this.statistics_line5, 1, 10);
			this.tableStatistics.Controls.Add(this.killed_others, 2, 9);
			this.tableStatistics.Controls.Add(this.l_others, 1, 9);
			this.tableStatistics.Controls.Add(this.killed_richmedia, 2, 7);
			this.tableStatistics.Controls.Add(this.l_banners, 1, 1);
			this.tableStatistics.Controls.Add(this.killed_popups, 2, 5);
			this.tableStatistics.Controls.Add(this.l_richmedia, 1, 7);
			this.tableStatistics.Controls.Add(this.killed_textads, 2, 3);
			this.tableStatistics.Controls.Add(this.statistics_line1, 1, 2);
			this.tableStatistics.Controls.Add(this.killed_banners, 2, 1);
			this.tableStatistics.Controls.Add(this.l_popups, 1, 5);
			this.tableStatistics.Controls.Add(this.statistics_line2, 1, 4);
			this.tableStatistics.Controls.Add(this.l_textads, 1, 3);
			this.tableStatistics.Controls.Add(this.statistics_line4, 1, 8);
			this.tableStatistics.Controls.Add(this.statistics_line3, 1, 6);
			this.tableStatistics.Controls.Add(this.bStatReset, 1, 12);
			this.tableStatistics.Location = new Point(70, 177);
			this.tableStatistics.Name = "tableStatistics";
			// Heights are 10 top, five 35 px rows each followed by an 8 px separator, a 10 px gap,
			// and 40 px for the button. That totals 275 px inside the 300 px table.
			this.tableStatistics.RowCount = 13;
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableStatistics.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableStatistics.Size = new Size(640, 300);
			this.tableStatistics.TabIndex = 25;
												
			// Added once to the form. StatisticsView and HideControls only toggle its visibility
			// afterwards.
			this.Controls.Add(this.tableStatistics);
			this.tableStatistics.ResumeLayout(false);
			// Lays out the table in one pass now that all controls and row styles are in place.
			this.tableStatistics.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line2)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line4)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line3)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.statistics_line5)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
