/*
 * Builds a statistics panel as a 13-row, 4-column TableLayoutPanel. It holds five category labels,
 * each with a value label beside it, split by stretched line images, and an image-based reset
 * button on the last row. The constructor only runs InitializeComponent, so the value labels keep
 * their placeholder text until outside code sets them. No click handler is attached here. Dispose
 * releases the components container only when disposing is true and the container is non-null.
 */
using System.Drawing;
using System.Windows.Forms;
using AdsKiller.GUI.Templates;
using Resources=AdsKiller.GUI.Resources;

namespace AdsKiller.GUI
{
    public class StatisticsForm : Form
    {
        #region Members

        #region Designer Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The button sits in row 12, the 40-pixel bottom row, and clicks on it are not handled in
        /// this class.
        /// </summary>
        private MenuButton66 bStatReset;
        private System.Windows.Forms.PictureBox statistics_line3;
        private System.Windows.Forms.TableLayoutPanel tableStatistics;
        private System.Windows.Forms.PictureBox statistics_line5;
        private System.Windows.Forms.Label killed_others;
        private System.Windows.Forms.Label l_others;
        private System.Windows.Forms.Label killed_richmedia;
        private System.Windows.Forms.Label l_banners;
        private System.Windows.Forms.Label killed_popups;
        private System.Windows.Forms.Label l_richmedia;
        private System.Windows.Forms.Label killed_textads;
        /// <summary>
        /// The separators sit in rows 2, 4, 6, 8 and 10, each spanning the label and value columns.
        /// Adding a category therefore means adding a 35-pixel row and an 8-pixel separator row,
        /// then shifting the later rows and raising RowCount.
        /// </summary>
        private System.Windows.Forms.PictureBox statistics_line1;
        private System.Windows.Forms.Label killed_banners;
        private System.Windows.Forms.Label l_popups;
        private System.Windows.Forms.PictureBox statistics_line2;
        private System.Windows.Forms.Label l_textads;
        private System.Windows.Forms.PictureBox statistics_line4;

        #endregion Designer Variables
        
        #endregion Members

        #region Public / Private

        public StatisticsForm()
        {
            InitializeComponent();
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bStatReset = new MenuButton66();
            this.statistics_line3 = new System.Windows.Forms.PictureBox();
            this.statistics_line4 = new System.Windows.Forms.PictureBox();
            this.l_textads = new System.Windows.Forms.Label();
            this.statistics_line2 = new System.Windows.Forms.PictureBox();
            this.l_popups = new System.Windows.Forms.Label();
            this.killed_banners = new System.Windows.Forms.Label();
            this.statistics_line1 = new System.Windows.Forms.PictureBox();
            this.killed_textads = new System.Windows.Forms.Label();
            this.l_richmedia = new System.Windows.Forms.Label();
            this.killed_popups = new System.Windows.Forms.Label();
            this.l_banners = new System.Windows.Forms.Label();
            this.killed_richmedia = new System.Windows.Forms.Label();
            this.l_others = new System.Windows.Forms.Label();
            this.killed_others = new System.Windows.Forms.Label();
            this.statistics_line5 = new System.Windows.Forms.PictureBox();
            this.tableStatistics = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line5)).BeginInit();
            this.tableStatistics.SuspendLayout();
            this.SuspendLayout();
            // 
            // bStatReset
            // 
            this.bStatReset.Active = false;
            this.bStatReset.ActiveImage = null;
            this.bStatReset.BackColor = System.Drawing.Color.Transparent;
            this.bStatReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bStatReset.DefaultImage = Resources.reset;
            this.bStatReset.DownImage = Resources.reset_;
            this.bStatReset.LabelText = "";
            this.bStatReset.Location = new System.Drawing.Point(43, 238);
            this.bStatReset.Name = "bStatReset";
            this.bStatReset.OverImage = Resources.reset;
            this.bStatReset.Size = new System.Drawing.Size(62, 30);
            this.bStatReset.TabIndex = 26;
            // 
            // statistics_line3
            // 
            this.statistics_line3.BackColor = System.Drawing.Color.Transparent;
            this.statistics_line3.BackgroundImage = Resources.gorizont_line;
            this.statistics_line3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableStatistics.SetColumnSpan(this.statistics_line3, 2);
            this.statistics_line3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statistics_line3.Location = new System.Drawing.Point(43, 134);
            this.statistics_line3.Name = "statistics_line3";
            this.statistics_line3.Size = new System.Drawing.Size(568, 2);
            this.statistics_line3.TabIndex = 46;
            this.statistics_line3.TabStop = false;
            // 
            // statistics_line4
            // 
            this.statistics_line4.BackColor = System.Drawing.Color.Transparent;
            this.statistics_line4.BackgroundImage = Resources.gorizont_line;
            this.statistics_line4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableStatistics.SetColumnSpan(this.statistics_line4, 2);
            this.statistics_line4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statistics_line4.Location = new System.Drawing.Point(43, 177);
            this.statistics_line4.Name = "statistics_line4";
            this.statistics_line4.Size = new System.Drawing.Size(568, 2);
            this.statistics_line4.TabIndex = 47;
            this.statistics_line4.TabStop = false;
            // 
            // l_textads
            // 
            this.l_textads.AutoSize = true;
            this.l_textads.BackColor = System.Drawing.Color.Transparent;
            this.l_textads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_textads.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_textads.Location = new System.Drawing.Point(43, 53);
            this.l_textads.Name = "l_textads";
            this.l_textads.Size = new System.Drawing.Size(440, 35);
            this.l_textads.TabIndex = 32;
            this.l_textads.Text = "Text ads";
            this.l_textads.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statistics_line2
            // 
            this.statistics_line2.BackColor = System.Drawing.Color.Transparent;
            this.statistics_line2.BackgroundImage = Resources.gorizont_line;
            this.statistics_line2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableStatistics.SetColumnSpan(this.statistics_line2, 2);
            this.statistics_line2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statistics_line2.Location = new System.Drawing.Point(43, 91);
            this.statistics_line2.Name = "statistics_line2";
            this.statistics_line2.Size = new System.Drawing.Size(568, 2);
            this.statistics_line2.TabIndex = 45;
            this.statistics_line2.TabStop = false;
            // 
            // l_popups
            // 
            this.l_popups.AutoSize = true;
            this.l_popups.BackColor = System.Drawing.Color.Transparent;
            this.l_popups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_popups.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_popups.Location = new System.Drawing.Point(43, 96);
            this.l_popups.Name = "l_popups";
            this.l_popups.Size = new System.Drawing.Size(440, 35);
            this.l_popups.TabIndex = 33;
            this.l_popups.Text = "Popups";
            this.l_popups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // killed_banners
            // 
            this.killed_banners.AutoSize = true;
            this.killed_banners.BackColor = System.Drawing.Color.Transparent;
            this.killed_banners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.killed_banners.Location = new System.Drawing.Point(489, 10);
            this.killed_banners.Name = "killed_banners";
            this.killed_banners.Size = new System.Drawing.Size(122, 35);
            this.killed_banners.TabIndex = 37;
            this.killed_banners.Text = "l11";
            this.killed_banners.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statistics_line1
            // 
            this.statistics_line1.BackColor = System.Drawing.Color.Transparent;
            this.statistics_line1.BackgroundImage = Resources.gorizont_line;
            this.statistics_line1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableStatistics.SetColumnSpan(this.statistics_line1, 2);
            this.statistics_line1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statistics_line1.Location = new System.Drawing.Point(43, 48);
            this.statistics_line1.Name = "statistics_line1";
            this.statistics_line1.Size = new System.Drawing.Size(568, 2);
            this.statistics_line1.TabIndex = 44;
            this.statistics_line1.TabStop = false;
            // 
            // killed_textads
            // 
            this.killed_textads.AutoSize = true;
            this.killed_textads.BackColor = System.Drawing.Color.Transparent;
            this.killed_textads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.killed_textads.Location = new System.Drawing.Point(489, 53);
            this.killed_textads.Name = "killed_textads";
            this.killed_textads.Size = new System.Drawing.Size(122, 35);
            this.killed_textads.TabIndex = 38;
            this.killed_textads.Text = "l12";
            this.killed_textads.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_richmedia
            // 
            this.l_richmedia.AutoSize = true;
            this.l_richmedia.BackColor = System.Drawing.Color.Transparent;
            this.l_richmedia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_richmedia.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_richmedia.Location = new System.Drawing.Point(43, 139);
            this.l_richmedia.Name = "l_richmedia";
            this.l_richmedia.Size = new System.Drawing.Size(440, 35);
            this.l_richmedia.TabIndex = 34;
            this.l_richmedia.Text = "Rich media";
            this.l_richmedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // killed_popups
            // 
            this.killed_popups.AutoSize = true;
            this.killed_popups.BackColor = System.Drawing.Color.Transparent;
            this.killed_popups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.killed_popups.Location = new System.Drawing.Point(489, 96);
            this.killed_popups.Name = "killed_popups";
            this.killed_popups.Size = new System.Drawing.Size(122, 35);
            this.killed_popups.TabIndex = 39;
            this.killed_popups.Text = "l13";
            this.killed_popups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_banners
            // 
            this.l_banners.AutoSize = true;
            this.l_banners.BackColor = System.Drawing.Color.Transparent;
            this.l_banners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_banners.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_banners.Location = new System.Drawing.Point(43, 10);
            this.l_banners.Name = "l_banners";
            this.l_banners.Size = new System.Drawing.Size(440, 35);
            this.l_banners.TabIndex = 31;
            this.l_banners.Text = "Banners";
            this.l_banners.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // killed_richmedia
            // 
            this.killed_richmedia.AutoSize = true;
            this.killed_richmedia.BackColor = System.Drawing.Color.Transparent;
            this.killed_richmedia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.killed_richmedia.Location = new System.Drawing.Point(489, 139);
            this.killed_richmedia.Name = "killed_richmedia";
            this.killed_richmedia.Size = new System.Drawing.Size(122, 35);
            this.killed_richmedia.TabIndex = 40;
            this.killed_richmedia.Text = "l14";
            this.killed_richmedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_others
            // 
            this.l_others.AutoSize = true;
            this.l_others.BackColor = System.Drawing.Color.Transparent;
            this.l_others.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_others.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_others.Location = new System.Drawing.Point(43, 182);
            this.l_others.Name = "l_others";
            this.l_others.Size = new System.Drawing.Size(440, 35);
            this.l_others.TabIndex = 35;
            this.l_others.Text = "Others";
            this.l_others.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // killed_others
            // 
            this.killed_others.AutoSize = true;
            this.killed_others.BackColor = System.Drawing.Color.Transparent;
            this.killed_others.Dock = System.Windows.Forms.DockStyle.Fill;
            this.killed_others.Location = new System.Drawing.Point(489, 182);
            this.killed_others.Name = "killed_others";
            this.killed_others.Size = new System.Drawing.Size(122, 35);
            this.killed_others.TabIndex = 41;
            this.killed_others.Text = "l15";
            this.killed_others.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statistics_line5
            // 
            this.statistics_line5.BackColor = System.Drawing.Color.Transparent;
            this.statistics_line5.BackgroundImage = Resources.gorizont_line;
            this.statistics_line5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableStatistics.SetColumnSpan(this.statistics_line5, 2);
            this.statistics_line5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statistics_line5.Location = new System.Drawing.Point(43, 220);
            this.statistics_line5.Name = "statistics_line5";
            this.statistics_line5.Size = new System.Drawing.Size(568, 2);
            this.statistics_line5.TabIndex = 48;
            this.statistics_line5.TabStop = false;
            // 
            // tableStatistics
            // 
            this.tableStatistics.BackColor = System.Drawing.Color.Transparent;
            this.tableStatistics.BackgroundImage = Resources.content;
            this.tableStatistics.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableStatistics.ColumnCount = 4;
            this.tableStatistics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableStatistics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.70035F));
            this.tableStatistics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.29965F));
            this.tableStatistics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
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
            this.tableStatistics.Location = new System.Drawing.Point(70, 177);
            this.tableStatistics.Name = "tableStatistics";
            this.tableStatistics.RowCount = 13;
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableStatistics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableStatistics.Size = new System.Drawing.Size(640, 300);
            this.tableStatistics.TabIndex = 25;
            // 
            // StatisticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 476);
            this.Controls.Add(this.tableStatistics);
            this.Name = "StatisticsForm";
            this.Text = "StatisticsForm";
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statistics_line5)).EndInit();
            this.tableStatistics.ResumeLayout(false);
            this.tableStatistics.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #endregion Public / Private
    }
}
