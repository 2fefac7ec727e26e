/*
 * Builds the "Blocking" tab of the main form: a four-column table with five ad-category check
 * boxes, a "What is this?" link beside each, and stretched separator lines between them.
 * InitBlocking only creates and lays out these controls. The constructor in mainForm.cs calls it,
 * then attaches the CheckedChanged and LinkClicked handlers and the link targets, and sets the
 * real check states from the filter. BlockingView shows the table and HideControls hides it, so
 * all tabs share the same area of the form.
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
		/// Grid that holds every control of this tab. Showing or hiding it switches the whole tab
		/// at once.
		/// </summary>
		private TableLayoutPanel tableBlocking;
		/// <summary>
		/// One check box per ad category. Their Checked values are kept in step with the
		/// protection-level slider and the filter by the handlers in mainForm.cs.
		/// </summary>
		private CheckBox66 cbRichMedia;
		private CheckBox66 cbPopunders;
		private CheckBox66 cbPopups;
		private CheckBox66 cbTextAds;
		private CheckBox66 cbBanners;
		/// <summary>
		/// Thin picture boxes drawn as horizontal separators in the 8-pixel rows between the
		/// check-box rows.
		/// </summary>
		private PictureBox blocking_line1;
		private PictureBox blocking_line4;
		private PictureBox blocking_line3;
		private PictureBox blocking_line2;
		/// <summary>
		/// "What is this?" links. The constructor gives each one a single link covering its whole
		/// text, and LinkWitClicked opens that link's data.
		/// </summary>
		private LinkLabel witPopups;
		private LinkLabel witTextAds;
		private LinkLabel witBanners;
		private LinkLabel witPopunders;
		private LinkLabel witRichMedia;

		/// <summary>
		/// Must run after InitializeComponent, because it adds tableBlocking to this.Controls.
		/// Handlers are attached by the caller, not here.
		/// </summary>
		private void InitBlocking()
		{
			this.tableBlocking = new TableLayoutPanel();
			this.witPopups = new LinkLabel();
			this.witTextAds = new LinkLabel();
			this.blocking_line1 = new PictureBox();
			this.cbBanners = new CheckBox66();
			this.blocking_line4 = new PictureBox();
			this.cbTextAds = new CheckBox66();
			this.blocking_line3 = new PictureBox();
			this.cbPopups = new CheckBox66();
			this.blocking_line2 = new PictureBox();
			this.cbPopunders = new CheckBox66();
			this.cbRichMedia = new CheckBox66();
			this.witBanners = new LinkLabel();
			this.witPopunders = new LinkLabel();
			this.witRichMedia = new LinkLabel();
			// Suspending layout on the table and the form means the many property changes below
			// are applied in one layout pass when ResumeLayout runs.
			this.tableBlocking.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line1)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line4)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line3)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line2)).BeginInit();
			// The form's own layout stays suspended until the matching ResumeLayout at the end of
			// the method.
			this.SuspendLayout();
											
			// A transparent back colour plus a stretched background image lets the shared panel
			// artwork show through behind the rows.
			this.tableBlocking.BackColor = Color.Transparent;
			this.tableBlocking.BackgroundImage = Resources.content;
			this.tableBlocking.BackgroundImageLayout = ImageLayout.Stretch;
			// Outer columns have a fixed 40 px left margin and 25 px right margin. The two middle
			// columns split the rest evenly. At the 440 px width set below, that is 440 - 65 = 375
			// px, or 187.5 px each.
			this.tableBlocking.ColumnCount = 4;
			this.tableBlocking.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.tableBlocking.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableBlocking.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableBlocking.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
			// Controls are placed by (column, row). Check boxes go in column 1 and links in column
			// 2 of the odd rows 1, 3, 5, 7 and 9. The separator lines go in the even rows 2, 4, 6
			// and 8.
			this.tableBlocking.Controls.Add(this.witPopups, 2, 5);
			this.tableBlocking.Controls.Add(this.witTextAds, 2, 3);
			this.tableBlocking.Controls.Add(this.blocking_line1, 1, 2);
			this.tableBlocking.Controls.Add(this.cbBanners, 1, 1);
			this.tableBlocking.Controls.Add(this.blocking_line4, 1, 8);
			this.tableBlocking.Controls.Add(this.cbTextAds, 1, 3);
			this.tableBlocking.Controls.Add(this.blocking_line3, 1, 6);
			this.tableBlocking.Controls.Add(this.cbPopups, 1, 5);
			this.tableBlocking.Controls.Add(this.blocking_line2, 1, 4);
			this.tableBlocking.Controls.Add(this.cbPopunders, 1, 7);
			this.tableBlocking.Controls.Add(this.cbRichMedia, 1, 9);
			this.tableBlocking.Controls.Add(this.witBanners, 2, 1);
			this.tableBlocking.Controls.Add(this.witPopunders, 2, 7);
			this.tableBlocking.Controls.Add(this.witRichMedia, 2, 9);
			// This Location and the Size below are replaced by the Width, Height, Top and Left
			// assignments at the end of this block. The table ends up at (270, 177) with size 440
			// x 300.
			this.tableBlocking.Location = new Point(35, 32);
			this.tableBlocking.Name = "tableBlocking";
			// Row heights: 25 px top padding, then 40 px content rows alternating with 8 px
			// separator rows, then 30 px bottom. That adds up to 287 px.
			this.tableBlocking.RowCount = 11;
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tableBlocking.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableBlocking.Size = new Size(466, 275);
			this.tableBlocking.TabIndex = 25;
			this.tableBlocking.Width = 440;
			this.tableBlocking.Height = 300;
			this.tableBlocking.Top = 177; 
			this.tableBlocking.Left = 270;
										
			// Docking to the right of its cell pushes the link against the right edge of column 2.
			// The Location and Size values are then overridden by the table layout.
			this.witPopups.AutoSize = true;
			this.witPopups.Dock = DockStyle.Right;
			this.witPopups.Location = new Point(345, 121);
			this.witPopups.Name = "witPopups";
			this.witPopups.Size = new Size(68, 40);
			this.witPopups.TabIndex = 73;
			this.witPopups.TabStop = true;
			this.witPopups.Text = "What is this?";
			this.witPopups.TextAlign = ContentAlignment.MiddleRight;
										
			this.witTextAds.AutoSize = true;
			this.witTextAds.Dock = DockStyle.Right;
			this.witTextAds.Location = new Point(345, 73);
			this.witTextAds.Name = "witTextAds";
			this.witTextAds.Size = new Size(68, 40);
			this.witTextAds.TabIndex = 72;
			this.witTextAds.TabStop = true;
			this.witTextAds.Text = "What is this?";
			this.witTextAds.TextAlign = ContentAlignment.MiddleRight;
												
			// Spans both middle columns so the separator line runs under both the check box and
			// its link. Fill docking stretches the image across the 8 px row.
			this.blocking_line1.BackColor = Color.Transparent;
			this.blocking_line1.BackgroundImage = Resources.gorizont_line;
			this.blocking_line1.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableBlocking.SetColumnSpan(this.blocking_line1, 2);
			this.blocking_line1.Dock = DockStyle.Fill;
			this.blocking_line1.Location = new Point(43, 68);
			this.blocking_line1.Name = "blocking_line1";
			this.blocking_line1.Size = new Size(370, 2);
			this.blocking_line1.TabIndex = 66;
			this.blocking_line1.TabStop = false;
											                        
			// Starts unchecked. The constructor then calls UpdateProtectionCheckboxes, which sets
			// the real value from the filter's stored category settings.
			this.cbBanners.BackColor = Color.Transparent;
			this.cbBanners.Checked = false;
			this.cbBanners.Dock = DockStyle.Fill;
			this.cbBanners.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbBanners.LabelText = "Block banners";
			this.cbBanners.Location = new Point(44, 29);
			this.cbBanners.Margin = new Padding(4, 4, 4, 4);
			this.cbBanners.Name = "cbBanners";
			this.cbBanners.Size = new Size(180, 32);
			// The checked state uses the same image with or without the mouse over it. Only the
			// unchecked state changes on hover.
			this.cbBanners.StateImageChecked = Resources.bull_01;
			this.cbBanners.StateImageCheckedMouseOver = Resources.bull_01;
			this.cbBanners.StateImageMouseOver = Resources.bull_02;
			this.cbBanners.StateImageUnchecked = Resources.bull;
			this.cbBanners.TabIndex = 61;
												       
			this.blocking_line4.BackColor = Color.Transparent;
			this.blocking_line4.BackgroundImage = Resources.gorizont_line;
			this.blocking_line4.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableBlocking.SetColumnSpan(this.blocking_line4, 2);
			this.blocking_line4.Dock = DockStyle.Fill;
			this.blocking_line4.Location = new Point(43, 212);
			this.blocking_line4.Name = "blocking_line4";
			this.blocking_line4.Size = new Size(370, 2);
			this.blocking_line4.TabIndex = 69;
			this.blocking_line4.TabStop = false;
												
			this.cbTextAds.BackColor = Color.Transparent;
			this.cbTextAds.Checked = false;
			this.cbTextAds.Dock = DockStyle.Fill;
			this.cbTextAds.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbTextAds.LabelText = "Block text ads";
			this.cbTextAds.Location = new Point(44, 77);
			this.cbTextAds.Margin = new Padding(4, 4, 4, 4);
			this.cbTextAds.Name = "cbTextAds";
			this.cbTextAds.Size = new Size(180, 32);
			this.cbTextAds.StateImageChecked = Resources.bull_01;
			this.cbTextAds.StateImageCheckedMouseOver = Resources.bull_01;
			this.cbTextAds.StateImageMouseOver = Resources.bull_02;
			this.cbTextAds.StateImageUnchecked = Resources.bull;
			this.cbTextAds.TabIndex = 62;
												       
			this.blocking_line3.BackColor = Color.Transparent;
			this.blocking_line3.BackgroundImage = Resources.gorizont_line;
			this.blocking_line3.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableBlocking.SetColumnSpan(this.blocking_line3, 2);
			this.blocking_line3.Dock = DockStyle.Fill;
			this.blocking_line3.Location = new Point(43, 164);
			this.blocking_line3.Name = "blocking_line3";
			this.blocking_line3.Size = new Size(370, 2);
			this.blocking_line3.TabIndex = 68;
			this.blocking_line3.TabStop = false;
												
			this.cbPopups.BackColor = Color.Transparent;
			this.cbPopups.Checked = false;
			this.cbPopups.Dock = DockStyle.Fill;
			this.cbPopups.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbPopups.LabelText = "Block popups";
			this.cbPopups.Location = new Point(44, 125);
			this.cbPopups.Margin = new Padding(4, 4, 4, 4);
			this.cbPopups.Name = "cbPopups";
			this.cbPopups.Size = new Size(180, 32);
			this.cbPopups.StateImageChecked = Resources.bull_01;
			this.cbPopups.StateImageCheckedMouseOver = Resources.bull_01;
			this.cbPopups.StateImageMouseOver = Resources.bull_02;
			this.cbPopups.StateImageUnchecked = Resources.bull;
			this.cbPopups.TabIndex = 63;
												    
			this.blocking_line2.BackColor = Color.Transparent;
			this.blocking_line2.BackgroundImage = Resources.gorizont_line;
			this.blocking_line2.BackgroundImageLayout = ImageLayout.Stretch;
			this.tableBlocking.SetColumnSpan(this.blocking_line2, 2);
			this.blocking_line2.Dock = DockStyle.Fill;
			this.blocking_line2.Location = new Point(43, 116);
			this.blocking_line2.Name = "blocking_line2";
			this.blocking_line2.Size = new Size(370, 2);
			this.blocking_line2.TabIndex = 67;
			this.blocking_line2.TabStop = false;
												
			this.cbPopunders.BackColor = Color.Transparent;
			this.cbPopunders.Checked = false;
			this.cbPopunders.Dock = DockStyle.Fill;
			this.cbPopunders.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbPopunders.LabelText = "Block popunders";
			this.cbPopunders.Location = new Point(44, 173);
			this.cbPopunders.Margin = new Padding(4, 4, 4, 4);
			this.cbPopunders.Name = "cbPopunders";
			this.cbPopunders.Size = new Size(180, 32);
			this.cbPopunders.StateImageChecked = Resources.bull_01;
			this.cbPopunders.StateImageCheckedMouseOver = Resources.bull_01;
			this.cbPopunders.StateImageMouseOver = Resources.bull_02;
			this.cbPopunders.StateImageUnchecked = Resources.bull;
			this.cbPopunders.TabIndex = 64;
												
			this.cbRichMedia.BackColor = Color.Transparent;
			this.cbRichMedia.Checked = false;
			this.cbRichMedia.Dock = DockStyle.Fill;
			this.cbRichMedia.Font = new Font("Corbel", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbRichMedia.LabelText = "Block rich media";
			this.cbRichMedia.Location = new Point(44, 221);
			this.cbRichMedia.Margin = new Padding(4, 4, 4, 4);
			this.cbRichMedia.Name = "cbRichMedia";
			this.cbRichMedia.Size = new Size(180, 32);
			this.cbRichMedia.StateImageChecked = Resources.bull_01;
			this.cbRichMedia.StateImageCheckedMouseOver = Resources.bull_01;
			this.cbRichMedia.StateImageMouseOver = Resources.bull_02;
			this.cbRichMedia.StateImageUnchecked = Resources.bull;
			this.cbRichMedia.TabIndex = 65;
												
			this.witBanners.AutoSize = true;
			this.witBanners.Dock = DockStyle.Right;
			this.witBanners.Location = new Point(345, 25);
			this.witBanners.Name = "witBanners";
			this.witBanners.Size = new Size(68, 40);
			this.witBanners.TabIndex = 70;
			this.witBanners.TabStop = true;
			this.witBanners.Text = "What is this?";
			this.witBanners.TextAlign = ContentAlignment.MiddleRight;
												
			this.witPopunders.AutoSize = true;
			this.witPopunders.Dock = DockStyle.Right;
			this.witPopunders.Location = new Point(345, 169);
			this.witPopunders.Name = "witPopunders";
			this.witPopunders.Size = new Size(68, 40);
			this.witPopunders.TabIndex = 74;
			this.witPopunders.TabStop = true;
			this.witPopunders.Text = "What is this?";
			this.witPopunders.TextAlign = ContentAlignment.MiddleRight;
												
			this.witRichMedia.AutoSize = true;
			this.witRichMedia.Dock = DockStyle.Right;
			this.witRichMedia.Location = new Point(345, 217);
			this.witRichMedia.Name = "witRichMedia";
			this.witRichMedia.Size = new Size(68, 40);
			this.witRichMedia.TabIndex = 75;
			this.witRichMedia.TabStop = true;
			this.witRichMedia.Text = "What is this?";
			this.witRichMedia.TextAlign = ContentAlignment.MiddleRight;
			
			// The table is added to the form once and then only shown or hidden by the view
			// methods.
			this.Controls.Add(this.tableBlocking);
			// ResumeLayout(false) ends the suspension without laying out immediately. The
			// following PerformLayout then runs one pass with all the cell assignments in place.
			this.tableBlocking.ResumeLayout(false);
			this.tableBlocking.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line1)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line4)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line3)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.blocking_line2)).EndInit();
			// The form is resumed without a layout pass. Its controls are placed at absolute
			// positions, so the table's own layout above is what matters.
			this.ResumeLayout(false);
		}
	}
}
