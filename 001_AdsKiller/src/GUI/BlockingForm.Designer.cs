namespace AdsKiller.GUI
{
    public partial class BlockingForm
    {

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableBlocking;
    private AdsKiller.GUI.CheckBox66 cbRichMedia;
    private AdsKiller.GUI.CheckBox66 cbPopunders;
    private AdsKiller.GUI.CheckBox66 cbPopups;
    private AdsKiller.GUI.CheckBox66 cbTextAds;
    private AdsKiller.GUI.CheckBox66 cbBanners;
    private System.Windows.Forms.PictureBox blocking_line1;
    private System.Windows.Forms.PictureBox blocking_line4;
    private System.Windows.Forms.PictureBox blocking_line3;
    private System.Windows.Forms.PictureBox blocking_line2;
    private System.Windows.Forms.LinkLabel witPopups;
    private System.Windows.Forms.LinkLabel witTextAds;
    private System.Windows.Forms.LinkLabel witBanners;
    private System.Windows.Forms.LinkLabel witPopunders;
    private System.Windows.Forms.LinkLabel witRichMedia;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableBlocking = new System.Windows.Forms.TableLayoutPanel();
            this.witPopups = new System.Windows.Forms.LinkLabel();
            this.witTextAds = new System.Windows.Forms.LinkLabel();
            this.blocking_line1 = new System.Windows.Forms.PictureBox();
            this.cbBanners = new AdsKiller.GUI.CheckBox66();
            this.blocking_line4 = new System.Windows.Forms.PictureBox();
            this.cbTextAds = new AdsKiller.GUI.CheckBox66();
            this.blocking_line3 = new System.Windows.Forms.PictureBox();
            this.cbPopups = new AdsKiller.GUI.CheckBox66();
            this.blocking_line2 = new System.Windows.Forms.PictureBox();
            this.cbPopunders = new AdsKiller.GUI.CheckBox66();
            this.cbRichMedia = new AdsKiller.GUI.CheckBox66();
            this.witBanners = new System.Windows.Forms.LinkLabel();
            this.witPopunders = new System.Windows.Forms.LinkLabel();
            this.witRichMedia = new System.Windows.Forms.LinkLabel();
            this.tableBlocking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableBlocking
            // 
            this.tableBlocking.BackColor = System.Drawing.Color.Transparent;
            this.tableBlocking.BackgroundImage = global::AdsKiller.GUI.Resources.content;
            this.tableBlocking.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBlocking.ColumnCount = 4;
            this.tableBlocking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableBlocking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74F));
            this.tableBlocking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tableBlocking.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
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
            this.tableBlocking.Location = new System.Drawing.Point(35, 32);
            this.tableBlocking.Name = "tableBlocking";
            this.tableBlocking.RowCount = 11;
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableBlocking.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableBlocking.Size = new System.Drawing.Size(466, 275);
            this.tableBlocking.TabIndex = 25;
            // 
            // witPopups
            // 
            this.witPopups.AutoSize = true;
            this.witPopups.Dock = System.Windows.Forms.DockStyle.Right;
            this.witPopups.Location = new System.Drawing.Point(369, 121);
            this.witPopups.Name = "witPopups";
            this.witPopups.Size = new System.Drawing.Size(68, 40);
            this.witPopups.TabIndex = 73;
            this.witPopups.TabStop = true;
            this.witPopups.Text = "What is this?";
            this.witPopups.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // witTextAds
            // 
            this.witTextAds.AutoSize = true;
            this.witTextAds.Dock = System.Windows.Forms.DockStyle.Right;
            this.witTextAds.Location = new System.Drawing.Point(369, 73);
            this.witTextAds.Name = "witTextAds";
            this.witTextAds.Size = new System.Drawing.Size(68, 40);
            this.witTextAds.TabIndex = 72;
            this.witTextAds.TabStop = true;
            this.witTextAds.Text = "What is this?";
            this.witTextAds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // blocking_line1
            // 
            this.blocking_line1.BackColor = System.Drawing.Color.Transparent;
            this.blocking_line1.BackgroundImage = AdsKiller.GUI.Resources.gorizont_line;
            this.blocking_line1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBlocking.SetColumnSpan(this.blocking_line1, 2);
            this.blocking_line1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blocking_line1.Location = new System.Drawing.Point(43, 68);
            this.blocking_line1.Name = "blocking_line1";
            this.blocking_line1.Size = new System.Drawing.Size(394, 2);
            this.blocking_line1.TabIndex = 66;
            this.blocking_line1.TabStop = false;
            // 
            // cbBanners
            // 
            this.cbBanners.BackColor = System.Drawing.Color.Transparent;
            this.cbBanners.Checked = false;
            this.cbBanners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBanners.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBanners.LabelText = "Block banners";
            this.cbBanners.Location = new System.Drawing.Point(44, 29);
            this.cbBanners.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbBanners.Name = "cbBanners";
            this.cbBanners.Size = new System.Drawing.Size(288, 32);
            this.cbBanners.StateImageChecked = AdsKiller.GUI.Resources.bull_01;
            this.cbBanners.StateImageCheckedMouseOver = AdsKiller.GUI.Resources.bull_01;
            this.cbBanners.StateImageMouseOver = AdsKiller.GUI.Resources.bull_02;
            this.cbBanners.StateImageUnchecked = AdsKiller.GUI.Resources.bull;
            this.cbBanners.TabIndex = 61;
            // 
            // blocking_line4
            // 
            this.blocking_line4.BackColor = System.Drawing.Color.Transparent;
            this.blocking_line4.BackgroundImage = AdsKiller.GUI.Resources.gorizont_line;
            this.blocking_line4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBlocking.SetColumnSpan(this.blocking_line4, 2);
            this.blocking_line4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blocking_line4.Location = new System.Drawing.Point(43, 212);
            this.blocking_line4.Name = "blocking_line4";
            this.blocking_line4.Size = new System.Drawing.Size(394, 2);
            this.blocking_line4.TabIndex = 69;
            this.blocking_line4.TabStop = false;
            // 
            // cbTextAds
            // 
            this.cbTextAds.BackColor = System.Drawing.Color.Transparent;
            this.cbTextAds.Checked = false;
            this.cbTextAds.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTextAds.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTextAds.LabelText = "Block text ads";
            this.cbTextAds.Location = new System.Drawing.Point(44, 77);
            this.cbTextAds.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbTextAds.Name = "cbTextAds";
            this.cbTextAds.Size = new System.Drawing.Size(288, 32);
            this.cbTextAds.StateImageChecked = AdsKiller.GUI.Resources.bull_01;
            this.cbTextAds.StateImageCheckedMouseOver = AdsKiller.GUI.Resources.bull_01;
            this.cbTextAds.StateImageMouseOver = AdsKiller.GUI.Resources.bull_02;
            this.cbTextAds.StateImageUnchecked = AdsKiller.GUI.Resources.bull;
            this.cbTextAds.TabIndex = 62;
            // 
            // blocking_line3
            // 
            this.blocking_line3.BackColor = System.Drawing.Color.Transparent;
            this.blocking_line3.BackgroundImage = AdsKiller.GUI.Resources.gorizont_line;
            this.blocking_line3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBlocking.SetColumnSpan(this.blocking_line3, 2);
            this.blocking_line3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blocking_line3.Location = new System.Drawing.Point(43, 164);
            this.blocking_line3.Name = "blocking_line3";
            this.blocking_line3.Size = new System.Drawing.Size(394, 2);
            this.blocking_line3.TabIndex = 68;
            this.blocking_line3.TabStop = false;
            // 
            // cbPopups
            // 
            this.cbPopups.BackColor = System.Drawing.Color.Transparent;
            this.cbPopups.Checked = false;
            this.cbPopups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPopups.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPopups.LabelText = "Block popups";
            this.cbPopups.Location = new System.Drawing.Point(44, 125);
            this.cbPopups.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbPopups.Name = "cbPopups";
            this.cbPopups.Size = new System.Drawing.Size(288, 32);
            this.cbPopups.StateImageChecked = AdsKiller.GUI.Resources.bull_01;
            this.cbPopups.StateImageCheckedMouseOver = AdsKiller.GUI.Resources.bull_01;
            this.cbPopups.StateImageMouseOver = AdsKiller.GUI.Resources.bull_02;
            this.cbPopups.StateImageUnchecked = AdsKiller.GUI.Resources.bull;
            this.cbPopups.TabIndex = 63;
            // 
            // blocking_line2
            // 
            this.blocking_line2.BackColor = System.Drawing.Color.Transparent;
            this.blocking_line2.BackgroundImage = AdsKiller.GUI.Resources.gorizont_line;
            this.blocking_line2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBlocking.SetColumnSpan(this.blocking_line2, 2);
            this.blocking_line2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blocking_line2.Location = new System.Drawing.Point(43, 116);
            this.blocking_line2.Name = "blocking_line2";
            this.blocking_line2.Size = new System.Drawing.Size(394, 2);
            this.blocking_line2.TabIndex = 67;
            this.blocking_line2.TabStop = false;
            this.blocking_line2.Visible = false;
            // 
            // cbPopunders
            // 
            this.cbPopunders.BackColor = System.Drawing.Color.Transparent;
            this.cbPopunders.Checked = false;
            this.cbPopunders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPopunders.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPopunders.LabelText = "Block popunders";
            this.cbPopunders.Location = new System.Drawing.Point(44, 173);
            this.cbPopunders.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbPopunders.Name = "cbPopunders";
            this.cbPopunders.Size = new System.Drawing.Size(288, 32);
            this.cbPopunders.StateImageChecked = AdsKiller.GUI.Resources.bull_01;
            this.cbPopunders.StateImageCheckedMouseOver = AdsKiller.GUI.Resources.bull_01;
            this.cbPopunders.StateImageMouseOver = AdsKiller.GUI.Resources.bull_02;
            this.cbPopunders.StateImageUnchecked = AdsKiller.GUI.Resources.bull;
            this.cbPopunders.TabIndex = 64;
            // 
            // cbRichMedia
            // 
            this.cbRichMedia.BackColor = System.Drawing.Color.Transparent;
            this.cbRichMedia.Checked = false;
            this.cbRichMedia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbRichMedia.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRichMedia.LabelText = "Block rich media";
            this.cbRichMedia.Location = new System.Drawing.Point(44, 221);
            this.cbRichMedia.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbRichMedia.Name = "cbRichMedia";
            this.cbRichMedia.Size = new System.Drawing.Size(288, 32);
            this.cbRichMedia.StateImageChecked = AdsKiller.GUI.Resources.bull_01;
            this.cbRichMedia.StateImageCheckedMouseOver = AdsKiller.GUI.Resources.bull_01;
            this.cbRichMedia.StateImageMouseOver = AdsKiller.GUI.Resources.bull_02;
            this.cbRichMedia.StateImageUnchecked = AdsKiller.GUI.Resources.bull;
            this.cbRichMedia.TabIndex = 65;
            // 
            // witBanners
            // 
            this.witBanners.AutoSize = true;
            this.witBanners.Dock = System.Windows.Forms.DockStyle.Right;
            this.witBanners.Location = new System.Drawing.Point(369, 25);
            this.witBanners.Name = "witBanners";
            this.witBanners.Size = new System.Drawing.Size(68, 40);
            this.witBanners.TabIndex = 70;
            this.witBanners.TabStop = true;
            this.witBanners.Text = "What is this?";
            this.witBanners.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // witPopunders
            // 
            this.witPopunders.AutoSize = true;
            this.witPopunders.Dock = System.Windows.Forms.DockStyle.Right;
            this.witPopunders.Location = new System.Drawing.Point(369, 169);
            this.witPopunders.Name = "witPopunders";
            this.witPopunders.Size = new System.Drawing.Size(68, 40);
            this.witPopunders.TabIndex = 74;
            this.witPopunders.TabStop = true;
            this.witPopunders.Text = "What is this?";
            this.witPopunders.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // witRichMedia
            // 
            this.witRichMedia.AutoSize = true;
            this.witRichMedia.Dock = System.Windows.Forms.DockStyle.Right;
            this.witRichMedia.Location = new System.Drawing.Point(369, 217);
            this.witRichMedia.Name = "witRichMedia";
            this.witRichMedia.Size = new System.Drawing.Size(68, 40);
            this.witRichMedia.TabIndex = 75;
            this.witRichMedia.TabStop = true;
            this.witRichMedia.Text = "What is this?";
            this.witRichMedia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BlockingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 372);
            this.Controls.Add(this.tableBlocking);
            this.Name = "BlockingForm";
            this.Text = "BlockingForm";
            this.tableBlocking.ResumeLayout(false);
            this.tableBlocking.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blocking_line2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
