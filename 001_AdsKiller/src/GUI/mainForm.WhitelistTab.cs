/*
 * Builds the "Whitelist" tab: a sorted check list of allowed sites, a separator, and a delete
 * button in a three-column table. The constructor wires bDel to Del_Click and attaches the list's
 * ItemCheck handler. RefreshWhitelist fills the list each time the form becomes visible and after
 * adds or deletes.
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
		private TableLayoutPanel tableWhitelist;
		/// <summary>
		/// Check boxes here mark entries for deletion. Del_Click removes every checked item from
		/// the filter's whitelist.
		/// </summary>
		private CheckedListBox listWhitelist;
		private PictureBox whitelist_line1;
		private MenuButton66 bDel;

		/// <summary>
		/// Must run before the constructor hooks bDel.Click and listWhitelist.ItemCheck.
		/// </summary>
		private void InitWhitelist()
		{
			this.tableWhitelist = new TableLayoutPanel();
			this.listWhitelist = new CheckedListBox();
			this.whitelist_line1 = new PictureBox();
			this.bDel = new MenuButton66();
			this.tableWhitelist.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.whitelist_line1)).BeginInit();
			this.SuspendLayout();
											
			this.tableWhitelist.BackColor = Color.Transparent;
			this.tableWhitelist.BackgroundImage = Resources.content;
			this.tableWhitelist.BackgroundImageLayout = ImageLayout.Stretch;
			// A single content column takes all width left after the 40 px and 25 px margins. At
			// 640 px that is 575 px.
			this.tableWhitelist.ColumnCount = 3;
			this.tableWhitelist.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.tableWhitelist.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableWhitelist.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
			this.tableWhitelist.Controls.Add(this.listWhitelist, 1, 0);
			this.tableWhitelist.Controls.Add(this.whitelist_line1, 1, 1);
			this.tableWhitelist.Controls.Add(this.bDel, 1, 3);
			this.tableWhitelist.Location = new Point(70, 237);
			this.tableWhitelist.Name = "tableWhitelist";
			// The list row is 100% so it absorbs the leftover height. In a 240 px table that is
			// 240 - 78 = 162 px, with 8 px for the line, a 10 px gap and 60 px for the button.
			this.tableWhitelist.RowCount = 4;
			this.tableWhitelist.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableWhitelist.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
			this.tableWhitelist.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tableWhitelist.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
			this.tableWhitelist.Size = new Size(640, 240);
			this.tableWhitelist.TabIndex = 25;
											
			this.listWhitelist.BackColor = Color.FromArgb(240, 245, 248);
			this.listWhitelist.BorderStyle = BorderStyle.None;
			// One click toggles an item's check, and Sorted keeps entries alphabetical regardless
			// of the order RefreshWhitelist adds them.
			this.listWhitelist.CheckOnClick = true;
			this.listWhitelist.Dock = DockStyle.Fill;
			this.listWhitelist.Font = new Font("Corbel", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
			this.listWhitelist.FormattingEnabled = true;
			this.listWhitelist.Location = new Point(43, 3);
			this.listWhitelist.Name = "listWhitelist";
			this.listWhitelist.Size = new Size(620, 300);
			this.listWhitelist.Sorted = true;
			this.listWhitelist.TabIndex = 47;
											
			this.whitelist_line1.BackColor = Color.Transparent;
			this.whitelist_line1.BackgroundImage = Resources.gorizont_line;
			this.whitelist_line1.BackgroundImageLayout = ImageLayout.Stretch;
			this.whitelist_line1.Dock = DockStyle.Fill;
			this.whitelist_line1.Location = new Point(43, 175);
			this.whitelist_line1.Name = "whitelist_line1";
			this.whitelist_line1.Size = new Size(544, 2);
			this.whitelist_line1.TabIndex = 62;
			this.whitelist_line1.TabStop = false;
			
			// Delete button with a pressed-state image. The hand cursor marks it as clickable.
			this.bDel.Active = false;
			this.bDel.ActiveImage = null;
			this.bDel.Cursor = Cursors.Hand;
			this.bDel.DefaultImage = Resources.delete;
			this.bDel.DownImage = Resources.delete_;
			this.bDel.LabelText = "";
			this.bDel.Location = new Point(43, 183);
			this.bDel.Name = "bDel";
			this.bDel.OverImage = Resources.delete;
			this.bDel.Size = new Size(83, 30);
			this.bDel.TabIndex = 63;
	
			this.Controls.Add(this.tableWhitelist);
			this.tableWhitelist.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.whitelist_line1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
