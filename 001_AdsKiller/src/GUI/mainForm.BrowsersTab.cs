/*
 * Builds the "Browsers" tab: a table with one row per browser holding a name label and a check
 * box, separated by lines, with a reset button at the bottom. The checkIE, checkOpera and
 * checkFirefox fields are declared in the designer part of this partial class but are created
 * here. The constructor in mainForm.cs attaches their CheckedChanged handlers after this runs. It
 * may also hide a check box and change its label text when that browser cannot be toggled.
 * BrowsersView shows this table.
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
		/// Grid for this tab. It is shown only by BrowsersView and hidden by HideControls.
		/// </summary>
		private TableLayoutPanel tableBrowsers;
		/// <summary>
		/// Reset button for this tab. It gets its images here, but no Click handler is attached to
		/// it in this method.
		/// </summary>
		private MenuButton66 bBrowsersReset;
		private PictureBox browsers_line3;
		private PictureBox browsers_line2;
		private PictureBox browsers_line1;
		/// <summary>
		/// Browser names in column 1. The constructor may replace the Opera and Firefox text with a
		/// "not installed" message.
		/// </summary>
		private Label l_opera;
		private Label l_ie;
		private Label l_firefox;

		/// <summary>
		/// Must run before the constructor reads or hooks checkIE, checkOpera and checkFirefox,
		/// since those instances are created here.
		/// </summary>
		private void InitBrowsers()
		{
			this.tableBrowsers = new TableLayoutPanel();
			this.l_opera = new Label();
			this.l_ie = new Label();
			this.l_firefox = new Label();
			this.browsers_line1 = new PictureBox();
			this.browsers_line2 = new PictureBox();
			this.browsers_line3 = new PictureBox();
			this.bBrowsersReset = new MenuButton66();
			// These three check boxes are fields from the designer part. Creating them here rather
			// than in InitializeComponent keeps them inside this tab's table.
			this.checkIE = new CheckBox66();
			this.checkOpera = new CheckBox66();
			this.checkFirefox = new CheckBox66();
			// Layout is suspended for the whole batch of property changes and resumed at the end
			// of the method.
			this.tableBrowsers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.browsers_line1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.browsers_line2)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.browsers_line3)).BeginInit();
			this.SuspendLayout();
											
			this.tableBrowsers.BackColor = Color.Transparent;
			this.tableBrowsers.BackgroundImage = Resources.content;
			this.tableBrowsers.BackgroundImageLayout = ImageLayout.Stretch;
			// The column scheme matches the other tabs. With the 640 px width, the two 50% columns
			// share 640 - 65 = 575 px, about 287 px each.
			this.tableBrowsers.ColumnCount = 4;
			this.tableBrowsers.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.tableBrowsers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableBrowsers.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableBrowsers.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
			// The reset button sits in row 8, below the last separator. Each browser occupies one
			// odd row: IE in row 1, Firefox in row 3 and Opera in row 5.
			this.tableBrowsers.Controls.Add(this.bBrowsersReset, 1, 8);
			this.tableBrowsers.Controls.Add(this.l_opera, 1, 5);
			this.tableBrowsers.Controls.Add(this.l_ie, 1, 1);
			this.tableBrowsers.Controls.Add(this.l_firefox, 1, 3);
			this.tableBrowsers.Controls.Add(this.browsers_line1, 1, 2);
			this.tableBrowsers.Controls.Add(this.checkIE, 2, 1);
			this.tableBrowsers.Controls.Add(this.checkOpera, 2, 5);
			this.tableBrowsers.Controls.Add(this.checkFirefox, 2, 3);
			this.tableBrowsers.Controls.Add(this.browsers_line2, 1, 4);
			this.tableBrowsers.Controls.Add(this.browsers_line3, 1, 6);
			// Unlike the Blocking tab, this table keeps its Location and Size as set here.
			this.tableBrowsers.Location = new Point(70, 207);
			this.tableBrowsers.Name = "tableBrowsers";
			// Row heights are 20 top, three 35 px browser rows with 8 px separators, then 8, 30
			// and 14. That totals 193 px inside the 270 px table.
			this.tableBrowsers.RowCount = 9;
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableBrowsers.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
			this.tableBrowsers.Size = new Size(640, 270);
			this.tableBrowsers.TabIndex = 59;
											
			// Auto-sized, fill-docked labels left-aligned in the middle, so the name sits
			// vertically centred in its 35 px row.
			this.l_opera.AutoSize = true;
			this.l_opera.BackColor = Color.Transparent;
			this.l_opera.Dock = DockStyle.Fill;
			// The last argument is the GDI character set for the font.
			this.l_opera.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_opera.Location = new Point(43, 106);
			this.l_opera.Name = "l_opera";
			this.l_opera.Size = new Size(268, 35);
			this.l_opera.TabIndex = 63;
			this.l_opera.Text = "Opera";
			this.l_opera.TextAlign = ContentAlignment.MiddleLeft;
											
			this.l_ie.AutoSize = true;
			this.l_ie.BackColor = Color.Transparent;
			this.l_ie.Dock = DockStyle.Fill;
			this.l_ie.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_ie.Location = new Point(43, 20);
			this.l_ie.Name = "l_ie";
			this.l_ie.Size = new Size(268, 35);
			this.l_ie.TabIndex = 61;
			this.l_ie.Text = "Internet Explorer";
			this.l_ie.TextAlign = ContentAlignment.MiddleLeft;
											
			this.l_firefox.AutoSize = true;
			this.l_firefox.BackColor = Color.Transparent;
			this.l_firefox.Dock = DockStyle.Fill;
			this.l_firefox.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.l_firefox.Location = new Point(43, 63);
			this.l_firefox.Name = "l_firefox";
			this.l_firefox.Size = new Size(268, 35);
			this.l_firefox.TabIndex = 62;
			this.l_firefox.Text = "Firefox";
			this.l_firefox.TextAlign = ContentAlignment.MiddleLeft;
											
			// Separator spanning both middle columns. Its stretched image fills the 8 px row.
			this.browsers_line1.BackColor = Color.Transparent;
			this.browsers_line1.BackgroundImage = Resources.gorizont_line;
			this.browsers_line1.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableBrowsers.SetColumnSpan(this.browsers_line1, 2);
			this.browsers_line1.Dock = DockStyle.Fill;
			this.browsers_line1.Location = new Point(43, 58);
			this.browsers_line1.Name = "browsers_line1";
			this.browsers_line1.Size = new Size(542, 2);
			this.browsers_line1.TabIndex = 61;
			this.browsers_line1.TabStop = false;
											
			this.browsers_line2.BackColor = Color.Transparent;
			this.browsers_line2.BackgroundImage = Resources.gorizont_line;
			this.browsers_line2.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableBrowsers.SetColumnSpan(this.browsers_line2, 2);
			this.browsers_line2.Dock = DockStyle.Fill;
			this.browsers_line2.Location = new Point(43, 101);
			this.browsers_line2.Name = "browsers_line2";
			this.browsers_line2.Size = new Size(542, 2);
			this.browsers_line2.TabIndex = 62;
			this.browsers_line2.TabStop = false;
											
			this.browsers_line3.BackColor = Color.Transparent;
			this.browsers_line3.BackgroundImage = Resources.gorizont_line;
			this.browsers_line3.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableBrowsers.SetColumnSpan(this.browsers_line3, 2);
			this.browsers_line3.Dock = DockStyle.Fill;
			this.browsers_line3.Location = new Point(43, 144);
			this.browsers_line3.Name = "browsers_line3";
			this.browsers_line3.Size = new Size(542, 2);
			this.browsers_line3.TabIndex = 63;
			this.browsers_line3.TabStop = false;
			
			// Uses separate images for the normal and pressed states. The hover image is the same
			// as the normal one.
			this.bBrowsersReset.Active = false;
			this.bBrowsersReset.ActiveImage = null;
			this.bBrowsersReset.BackColor = Color.Transparent;
			this.bBrowsersReset.Cursor = Cursors.Hand;
			this.bBrowsersReset.DefaultImage = Resources.reset;
			this.bBrowsersReset.DownImage = Resources.reset_;
			this.bBrowsersReset.LabelText = "";
			this.bBrowsersReset.Location = new Point(43, 182);
			this.bBrowsersReset.Name = "bBrowsersReset";
			this.bBrowsersReset.OverImage = Resources.reset;
			this.bBrowsersReset.Size = new Size(62, 30);
			this.bBrowsersReset.TabIndex = 60;
											    
			// The check box has no label text and is docked right, so only the state image shows,
			// at the right edge of column 2, opposite the browser name.
			this.checkIE.AutoSize = true;
			this.checkIE.BackColor = Color.Transparent;
			this.checkIE.Checked = false;
			this.checkIE.Dock = DockStyle.Right;
			this.checkIE.LabelText = "";
			this.checkIE.Location = new Point(554, 23);
			this.checkIE.Name = "checkIE";
			this.checkIE.Size = new Size(31, 29);
			this.checkIE.StateImageChecked = Resources.bull_01;
			this.checkIE.StateImageCheckedMouseOver = Resources.bull_01;
			this.checkIE.StateImageMouseOver = Resources.bull_02;
			this.checkIE.StateImageUnchecked = Resources.bull;
			this.checkIE.TabIndex = 57;
											    
			this.checkOpera.AutoSize = true;
			this.checkOpera.BackColor = Color.Transparent;
			this.checkOpera.Checked = false;
			this.checkOpera.Dock = DockStyle.Right;
			this.checkOpera.LabelText = "";
			this.checkOpera.Location = new Point(554, 109);
			this.checkOpera.Name = "checkOpera";
			this.checkOpera.Size = new Size(31, 29);
			this.checkOpera.StateImageChecked = Resources.bull_01;
			this.checkOpera.StateImageCheckedMouseOver = Resources.bull_01;
			this.checkOpera.StateImageMouseOver = Resources.bull_02;
			this.checkOpera.StateImageUnchecked = Resources.bull;
			this.checkOpera.TabIndex = 58;
											        
			this.checkFirefox.AutoSize = true;
			this.checkFirefox.BackColor = Color.Transparent;
			this.checkFirefox.Checked = false;
			this.checkFirefox.Dock = DockStyle.Right;
			this.checkFirefox.LabelText = "";
			this.checkFirefox.Location = new Point(554, 66);
			this.checkFirefox.Name = "checkFirefox";
			this.checkFirefox.Size = new Size(31, 29);
			this.checkFirefox.StateImageChecked = Resources.bull_01;
			this.checkFirefox.StateImageCheckedMouseOver = Resources.bull_01;
			this.checkFirefox.StateImageMouseOver = Resources.bull_02;
			this.checkFirefox.StateImageUnchecked = Resources.bull;
			this.checkFirefox.TabIndex = 56;
	
			// The table joins the form's controls once. Its visibility is then switched by the
			// view methods.
			this.Controls.Add(this.tableBrowsers);
			this.tableBrowsers.ResumeLayout(false);
			this.tableBrowsers.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.browsers_line1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.browsers_line3)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.browsers_line2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
