/*
 * Lays out a browser-choice panel as a 9-row, 4-column TableLayoutPanel. Three browser name labels
 * are paired with CheckBox66 toggles and divided by stretched line images, with an image-based
 * reset button in row 8. The constructor only runs InitializeComponent, so every toggle starts
 * unchecked. No event handlers are attached here, so reading or reacting to the choices is left to
 * outside code.
 */
using System.Windows.Forms;

namespace AdsKiller.GUI.Templates
{
    public class BrowsersForm : Form
    {
        #region Members

        #region Designer Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The toggles dock right in column 2, rows 1, 3 and 5, and use the bull images for the
        /// unchecked, hover and checked states.
        /// </summary>
        private CheckBox66 checkOpera;
        private CheckBox66 checkIE;
        private CheckBox66 checkFirefox;
        private System.Windows.Forms.TableLayoutPanel tableBrowsers;
        private System.Windows.Forms.PictureBox browsers_line3;
        private System.Windows.Forms.PictureBox browsers_line2;
        private System.Windows.Forms.PictureBox browsers_line1;
        private System.Windows.Forms.Label l_opera;
        private System.Windows.Forms.Label l_ie;
        private System.Windows.Forms.Label l_firefox;
        private MenuButton66 bBrowsersReset;

        #endregion Designer Variables

        #endregion Members
        
        #region Public / Private

        public BrowsersForm()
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
            this.tableBrowsers = new System.Windows.Forms.TableLayoutPanel();
            this.bBrowsersReset = new MenuButton66();
            this.l_opera = new System.Windows.Forms.Label();
            this.l_ie = new System.Windows.Forms.Label();
            this.l_firefox = new System.Windows.Forms.Label();
            this.browsers_line1 = new System.Windows.Forms.PictureBox();
            this.checkIE = new CheckBox66();
            this.checkOpera = new CheckBox66();
            this.checkFirefox = new CheckBox66();
            this.browsers_line2 = new System.Windows.Forms.PictureBox();
            this.browsers_line3 = new System.Windows.Forms.PictureBox();
            this.tableBrowsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browsers_line1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browsers_line2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.browsers_line3)).BeginInit();
            this.SuspendLayout();
            // 
            // tableBrowsers
            // 
            this.tableBrowsers.BackColor = System.Drawing.Color.Transparent;
            this.tableBrowsers.BackgroundImage = Resources.content;
            this.tableBrowsers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBrowsers.ColumnCount = 4;
            this.tableBrowsers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableBrowsers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableBrowsers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableBrowsers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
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
            this.tableBrowsers.Location = new System.Drawing.Point(70, 207);
            this.tableBrowsers.Name = "tableBrowsers";
            this.tableBrowsers.RowCount = 9;
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableBrowsers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableBrowsers.Size = new System.Drawing.Size(640, 270);
            this.tableBrowsers.TabIndex = 59;
            // 
            // bBrowsersReset
            // 
            this.bBrowsersReset.Active = false;
            this.bBrowsersReset.ActiveImage = null;
            this.bBrowsersReset.BackColor = System.Drawing.Color.Transparent;
            this.bBrowsersReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bBrowsersReset.DefaultImage = Resources.reset;
            this.bBrowsersReset.DownImage = Resources.reset_;
            this.bBrowsersReset.LabelText = "";
            this.bBrowsersReset.Location = new System.Drawing.Point(43, 182);
            this.bBrowsersReset.Name = "bBrowsersReset";
            this.bBrowsersReset.OverImage = Resources.reset;
            this.bBrowsersReset.Size = new System.Drawing.Size(62, 30);
            this.bBrowsersReset.TabIndex = 60;
            // 
            // l_opera
            // 
            this.l_opera.AutoSize = true;
            this.l_opera.BackColor = System.Drawing.Color.Transparent;
            this.l_opera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_opera.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_opera.Location = new System.Drawing.Point(43, 106);
            this.l_opera.Name = "l_opera";
            this.l_opera.Size = new System.Drawing.Size(281, 35);
            this.l_opera.TabIndex = 63;
            this.l_opera.Text = "Opera";
            this.l_opera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_ie
            // 
            this.l_ie.AutoSize = true;
            this.l_ie.BackColor = System.Drawing.Color.Transparent;
            this.l_ie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_ie.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_ie.Location = new System.Drawing.Point(43, 20);
            this.l_ie.Name = "l_ie";
            this.l_ie.Size = new System.Drawing.Size(281, 35);
            this.l_ie.TabIndex = 61;
            this.l_ie.Text = "Internet Explorer";
            this.l_ie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_firefox
            // 
            this.l_firefox.AutoSize = true;
            this.l_firefox.BackColor = System.Drawing.Color.Transparent;
            this.l_firefox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_firefox.Font = new System.Drawing.Font("Corbel", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_firefox.Location = new System.Drawing.Point(43, 63);
            this.l_firefox.Name = "l_firefox";
            this.l_firefox.Size = new System.Drawing.Size(281, 35);
            this.l_firefox.TabIndex = 62;
            this.l_firefox.Text = "Firefox";
            this.l_firefox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // browsers_line1
            // 
            this.browsers_line1.BackColor = System.Drawing.Color.Transparent;
            this.browsers_line1.BackgroundImage = Resources.gorizont_line;
            this.browsers_line1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBrowsers.SetColumnSpan(this.browsers_line1, 2);
            this.browsers_line1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browsers_line1.Location = new System.Drawing.Point(43, 58);
            this.browsers_line1.Name = "browsers_line1";
            this.browsers_line1.Size = new System.Drawing.Size(568, 2);
            this.browsers_line1.TabIndex = 61;
            this.browsers_line1.TabStop = false;
            // 
            // checkIE
            // 
            this.checkIE.AutoSize = true;
            this.checkIE.BackColor = System.Drawing.Color.Transparent;
            this.checkIE.Checked = false;
            this.checkIE.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkIE.LabelText = "";
            this.checkIE.Location = new System.Drawing.Point(580, 23);
            this.checkIE.Name = "checkIE";
            this.checkIE.Size = new System.Drawing.Size(31, 29);
            this.checkIE.StateImageChecked = Resources.bull_01;
            this.checkIE.StateImageCheckedMouseOver = Resources.bull_01;
            this.checkIE.StateImageMouseOver = Resources.bull_02;
            this.checkIE.StateImageUnchecked = Resources.bull;
            this.checkIE.TabIndex = 57;
            // 
            // checkOpera
            // 
            this.checkOpera.AutoSize = true;
            this.checkOpera.BackColor = System.Drawing.Color.Transparent;
            this.checkOpera.Checked = false;
            this.checkOpera.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkOpera.LabelText = "";
            this.checkOpera.Location = new System.Drawing.Point(580, 109);
            this.checkOpera.Name = "checkOpera";
            this.checkOpera.Size = new System.Drawing.Size(31, 29);
            this.checkOpera.StateImageChecked = Resources.bull_01;
            this.checkOpera.StateImageCheckedMouseOver = Resources.bull_01;
            this.checkOpera.StateImageMouseOver = Resources.bull_02;
            this.checkOpera.StateImageUnchecked = Resources.bull;
            this.checkOpera.TabIndex = 58;
            // 
            // checkFirefox
            // 
            this.checkFirefox.AutoSize = true;
            this.checkFirefox.BackColor = System.Drawing.Color.Transparent;
            this.checkFirefox.Checked = false;
            this.checkFirefox.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkFirefox.LabelText = "";
            this.checkFirefox.Location = new System.Drawing.Point(580, 66);
            this.checkFirefox.Name = "checkFirefox";
            this.checkFirefox.Size = new System.Drawing.Size(31, 29);
            this.checkFirefox.StateImageChecked = Resources.bull_01;
            this.checkFirefox.StateImageCheckedMouseOver = Resources.bull_01;
            this.checkFirefox.StateImageMouseOver = Resources.bull_02;
            this.checkFirefox.StateImageUnchecked = Resources.bull;
            this.checkFirefox.TabIndex = 56;
            // 
            // browsers_line2
            // 
            this.browsers_line2.BackColor = System.Drawing.Color.Transparent;
            this.browsers_line2.BackgroundImage = Resources.gorizont_line;
            this.browsers_line2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBrowsers.SetColumnSpan(this.browsers_line2, 2);
            this.browsers_line2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browsers_line2.Location = new System.Drawing.Point(43, 101);
            this.browsers_line2.Name = "browsers_line2";
            this.browsers_line2.Size = new System.Drawing.Size(568, 2);
            this.browsers_line2.TabIndex = 62;
            this.browsers_line2.TabStop = false;
            // 
            // browsers_line3
            // 
            this.browsers_line3.BackColor = System.Drawing.Color.Transparent;
            this.browsers_line3.BackgroundImage = Resources.gorizont_line;
            this.browsers_line3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableBrowsers.SetColumnSpan(this.browsers_line3, 2);
            this.browsers_line3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browsers_line3.Location = new System.Drawing.Point(43, 144);
            this.browsers_line3.Name = "browsers_line3";
            this.browsers_line3.Size = new System.Drawing.Size(568, 2);
            this.browsers_line3.TabIndex = 63;
            this.browsers_line3.TabStop = false;
            // 
            // BrowsersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 512);
            this.Controls.Add(this.tableBrowsers);
            this.Name = "BrowsersForm";
            this.Text = "BrowsersForm";
            this.tableBrowsers.ResumeLayout(false);
            this.tableBrowsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browsers_line1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browsers_line2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.browsers_line3)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #endregion Public / Private
    }
}
