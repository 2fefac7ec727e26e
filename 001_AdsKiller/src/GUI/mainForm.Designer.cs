namespace AdsKiller.GUI
{
    partial class mainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statTimer = new System.Windows.Forms.Timer(this.components);
            this.linkUnReg = new System.Windows.Forms.Label();
            this.logo = new System.Windows.Forms.PictureBox();
            this.head = new System.Windows.Forms.PictureBox();
            this.linkBuy = new System.Windows.Forms.LinkLabel();
            this.Overhead = new System.Windows.Forms.Label();
            this.lblTrial = new System.Windows.Forms.Label();
            this.SubOverhead = new System.Windows.Forms.Label();
            this.NewName = new System.Windows.Forms.TextBox();
            this.formTimer = new System.Windows.Forms.Timer(this.components);
            this.Overhead2 = new System.Windows.Forms.Label();
            this.lblSupport = new System.Windows.Forms.Label();
            this.bSupport = new AdsKiller.GUI.MenuButton66();
            this.bClose = new AdsKiller.GUI.MenuButton66();
            this.bMinimize = new AdsKiller.GUI.MenuButton66();
            this.bBuyNow = new AdsKiller.GUI.MenuButton66();
            this.bAdd = new AdsKiller.GUI.MenuButton66();
            this.bWhitelist = new AdsKiller.GUI.MenuButton66();
            this.bBrowsers = new AdsKiller.GUI.MenuButton66();
            this.bStatistics = new AdsKiller.GUI.MenuButton66();
            this.bBlocking = new AdsKiller.GUI.MenuButton66();
            this.ProtectionLevel = new AdsKiller.GUI.ProtectionLevelSlider();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.head)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.SystemColors.InfoText;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Filtering info";
            // 
            // statTimer
            // 
            this.statTimer.Interval = 500;
            this.statTimer.Tick += new System.EventHandler(this.statTimer_Tick);
            // 
            // linkUnReg
            // 
            this.linkUnReg.AutoSize = true;
            this.linkUnReg.BackColor = System.Drawing.Color.White;
            this.linkUnReg.Location = new System.Drawing.Point(94, 94);
            this.linkUnReg.Name = "linkUnReg";
            this.linkUnReg.Size = new System.Drawing.Size(70, 13);
            this.linkUnReg.TabIndex = 12;
            this.linkUnReg.Text = "Unregistered,";
            // 
            // logo
            // 
            this.logo.BackColor = System.Drawing.Color.White;
            this.logo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("logo.BackgroundImage")));
            this.logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.logo.Location = new System.Drawing.Point(61, 54);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(132, 53);
            this.logo.TabIndex = 11;
            this.logo.TabStop = false;
            this.logo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseMove);
            // 
            // head
            // 
            this.head.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.head.BackColor = System.Drawing.Color.Transparent;
            this.head.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("head.BackgroundImage")));
            this.head.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.head.Location = new System.Drawing.Point(12, 43);
            this.head.Name = "head";
            this.head.Size = new System.Drawing.Size(753, 77);
            this.head.TabIndex = 10;
            this.head.TabStop = false;
            this.head.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseMove);
            // 
            // linkBuy
            // 
            this.linkBuy.AutoSize = true;
            this.linkBuy.BackColor = System.Drawing.Color.White;
            this.linkBuy.Location = new System.Drawing.Point(160, 94);
            this.linkBuy.Name = "linkBuy";
            this.linkBuy.Size = new System.Drawing.Size(47, 13);
            this.linkBuy.TabIndex = 18;
            this.linkBuy.TabStop = true;
            this.linkBuy.Text = "buy now";
            this.linkBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBuy_LinkClicked);
            // 
            // Overhead
            // 
            this.Overhead.BackColor = System.Drawing.Color.Transparent;
            this.Overhead.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Overhead.Location = new System.Drawing.Point(101, 142);
            this.Overhead.Name = "Overhead";
            this.Overhead.Size = new System.Drawing.Size(86, 20);
            this.Overhead.TabIndex = 19;
            this.Overhead.Text = "Overhead";
            // 
            // lblTrial
            // 
            this.lblTrial.AutoSize = true;
            this.lblTrial.BackColor = System.Drawing.Color.Transparent;
            this.lblTrial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTrial.Location = new System.Drawing.Point(304, 494);
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Size = new System.Drawing.Size(281, 30);
            this.lblTrial.TabIndex = 20;
            this.lblTrial.Text = "This is a trial version. Some functions are blocked.\nAds Killer copyrights have b" +
                "een put in place of ads.";
            // 
            // SubOverhead
            // 
            this.SubOverhead.AutoSize = true;
            this.SubOverhead.BackColor = System.Drawing.Color.Transparent;
            this.SubOverhead.Location = new System.Drawing.Point(97, 178);
            this.SubOverhead.Name = "SubOverhead";
            this.SubOverhead.Size = new System.Drawing.Size(73, 13);
            this.SubOverhead.TabIndex = 25;
            this.SubOverhead.Text = "SubOverhead";
            // 
            // NewName
            // 
            this.NewName.BackColor = System.Drawing.Color.White;
            this.NewName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NewName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.NewName.Location = new System.Drawing.Point(103, 205);
            this.NewName.Name = "NewName";
            this.NewName.Size = new System.Drawing.Size(187, 19);
            this.NewName.TabIndex = 50;
            this.NewName.Visible = false;
            this.NewName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NewName_KeyPress_1);
            // 
            // formTimer
            // 
            this.formTimer.Interval = 10;
            this.formTimer.Tick += new System.EventHandler(this.formTimer_Tick);
            // 
            // Overhead2
            // 
            this.Overhead2.BackColor = System.Drawing.Color.Transparent;
            this.Overhead2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.Overhead2.Location = new System.Drawing.Point(314, 142);
            this.Overhead2.Name = "Overhead2";
            this.Overhead2.Size = new System.Drawing.Size(86, 20);
            this.Overhead2.TabIndex = 69;
            this.Overhead2.Text = "label1";
            // 
            // lblSupport
            // 
            this.lblSupport.AutoSize = true;
            this.lblSupport.BackColor = System.Drawing.Color.Transparent;
            this.lblSupport.Location = new System.Drawing.Point(327, 503);
            this.lblSupport.Name = "lblSupport";
            this.lblSupport.Size = new System.Drawing.Size(256, 13);
            this.lblSupport.TabIndex = 70;
            this.lblSupport.Text = "If you have any question, do not hesticate to contact";
            // 
            // bSupport
            // 
            this.bSupport.Active = false;
            this.bSupport.ActiveImage = null;
            this.bSupport.BackColor = System.Drawing.Color.Transparent;
            this.bSupport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSupport.DefaultImage = global::AdsKiller.GUI.Resources.support;
            this.bSupport.DownImage = global::AdsKiller.GUI.Resources.support_pressed;
            this.bSupport.LabelText = "";
            this.bSupport.Location = new System.Drawing.Point(594, 495);
            this.bSupport.Name = "bSupport";
            this.bSupport.OverImage = global::AdsKiller.GUI.Resources.support;
            this.bSupport.Size = new System.Drawing.Size(83, 30);
            this.bSupport.TabIndex = 71;
            this.bSupport.Click += new System.EventHandler(this.bSupport_Click);
            // 
            // bClose
            // 
            this.bClose.Active = false;
            this.bClose.ActiveImage = null;
            this.bClose.BackColor = System.Drawing.Color.Transparent;
            this.bClose.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bClose.DefaultImage")));
            this.bClose.DownImage = ((System.Drawing.Image)(resources.GetObject("bClose.DownImage")));
            this.bClose.LabelText = "";
            this.bClose.Location = new System.Drawing.Point(699, 22);
            this.bClose.Name = "bClose";
            this.bClose.OverImage = ((System.Drawing.Image)(resources.GetObject("bClose.OverImage")));
            this.bClose.Size = new System.Drawing.Size(30, 15);
            this.bClose.TabIndex = 68;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // bMinimize
            // 
            this.bMinimize.Active = false;
            this.bMinimize.ActiveImage = null;
            this.bMinimize.BackColor = System.Drawing.Color.Transparent;
            this.bMinimize.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bMinimize.DefaultImage")));
            this.bMinimize.DownImage = ((System.Drawing.Image)(resources.GetObject("bMinimize.DownImage")));
            this.bMinimize.LabelText = "";
            this.bMinimize.Location = new System.Drawing.Point(663, 22);
            this.bMinimize.Name = "bMinimize";
            this.bMinimize.OverImage = ((System.Drawing.Image)(resources.GetObject("bMinimize.OverImage")));
            this.bMinimize.Size = new System.Drawing.Size(30, 15);
            this.bMinimize.TabIndex = 67;
            this.bMinimize.Click += new System.EventHandler(this.bMinimize_Click);
            // 
            // bBuyNow
            // 
            this.bBuyNow.Active = false;
            this.bBuyNow.ActiveImage = null;
            this.bBuyNow.BackColor = System.Drawing.Color.Transparent;
            this.bBuyNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bBuyNow.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bBuyNow.DefaultImage")));
            this.bBuyNow.DownImage = ((System.Drawing.Image)(resources.GetObject("bBuyNow.DownImage")));
            this.bBuyNow.LabelText = "";
            this.bBuyNow.Location = new System.Drawing.Point(594, 496);
            this.bBuyNow.Name = "bBuyNow";
            this.bBuyNow.OverImage = ((System.Drawing.Image)(resources.GetObject("bBuyNow.OverImage")));
            this.bBuyNow.Size = new System.Drawing.Size(83, 30);
            this.bBuyNow.TabIndex = 66;
            this.bBuyNow.Click += new System.EventHandler(this.bBuyNow_Click);
            // 
            // bAdd
            // 
            this.bAdd.Active = false;
            this.bAdd.ActiveImage = null;
            this.bAdd.BackColor = System.Drawing.Color.Transparent;
            this.bAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bAdd.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bAdd.DefaultImage")));
            this.bAdd.DownImage = ((System.Drawing.Image)(resources.GetObject("bAdd.DownImage")));
            this.bAdd.LabelText = "";
            this.bAdd.Location = new System.Drawing.Point(296, 200);
            this.bAdd.Name = "bAdd";
            this.bAdd.OverImage = ((System.Drawing.Image)(resources.GetObject("bAdd.OverImage")));
            this.bAdd.Size = new System.Drawing.Size(45, 29);
            this.bAdd.TabIndex = 65;
            this.bAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // bWhitelist
            // 
            this.bWhitelist.Active = false;
            this.bWhitelist.ActiveImage = ((System.Drawing.Image)(resources.GetObject("bWhitelist.ActiveImage")));
            this.bWhitelist.BackColor = System.Drawing.Color.White;
            this.bWhitelist.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bWhitelist.DefaultImage")));
            this.bWhitelist.DownImage = ((System.Drawing.Image)(resources.GetObject("bWhitelist.DownImage")));
            this.bWhitelist.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bWhitelist.ForeColor = System.Drawing.Color.SteelBlue;
            this.bWhitelist.LabelText = "";
            this.bWhitelist.Location = new System.Drawing.Point(630, 68);
            this.bWhitelist.Margin = new System.Windows.Forms.Padding(4);
            this.bWhitelist.Name = "bWhitelist";
            this.bWhitelist.OverImage = ((System.Drawing.Image)(resources.GetObject("bWhitelist.OverImage")));
            this.bWhitelist.Size = new System.Drawing.Size(90, 30);
            this.bWhitelist.TabIndex = 64;
            this.bWhitelist.Click += new System.EventHandler(this.bWhitelist_Click);
            // 
            // bBrowsers
            // 
            this.bBrowsers.Active = false;
            this.bBrowsers.ActiveImage = ((System.Drawing.Image)(resources.GetObject("bBrowsers.ActiveImage")));
            this.bBrowsers.BackColor = System.Drawing.Color.White;
            this.bBrowsers.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bBrowsers.DefaultImage")));
            this.bBrowsers.DownImage = ((System.Drawing.Image)(resources.GetObject("bBrowsers.DownImage")));
            this.bBrowsers.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bBrowsers.ForeColor = System.Drawing.Color.SteelBlue;
            this.bBrowsers.LabelText = "";
            this.bBrowsers.Location = new System.Drawing.Point(538, 68);
            this.bBrowsers.Margin = new System.Windows.Forms.Padding(4);
            this.bBrowsers.Name = "bBrowsers";
            this.bBrowsers.OverImage = ((System.Drawing.Image)(resources.GetObject("bBrowsers.OverImage")));
            this.bBrowsers.Size = new System.Drawing.Size(90, 30);
            this.bBrowsers.TabIndex = 63;
            this.bBrowsers.Click += new System.EventHandler(this.bBrowsers_Click);
            // 
            // bStatistics
            // 
            this.bStatistics.Active = false;
            this.bStatistics.ActiveImage = ((System.Drawing.Image)(resources.GetObject("bStatistics.ActiveImage")));
            this.bStatistics.BackColor = System.Drawing.Color.White;
            this.bStatistics.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bStatistics.DefaultImage")));
            this.bStatistics.DownImage = ((System.Drawing.Image)(resources.GetObject("bStatistics.DownImage")));
            this.bStatistics.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bStatistics.ForeColor = System.Drawing.Color.SteelBlue;
            this.bStatistics.LabelText = "";
            this.bStatistics.Location = new System.Drawing.Point(446, 68);
            this.bStatistics.Margin = new System.Windows.Forms.Padding(4);
            this.bStatistics.Name = "bStatistics";
            this.bStatistics.OverImage = ((System.Drawing.Image)(resources.GetObject("bStatistics.OverImage")));
            this.bStatistics.Size = new System.Drawing.Size(90, 30);
            this.bStatistics.TabIndex = 62;
            this.bStatistics.Click += new System.EventHandler(this.bStatistics_Click);
            // 
            // bBlocking
            // 
            this.bBlocking.Active = false;
            this.bBlocking.ActiveImage = ((System.Drawing.Image)(resources.GetObject("bBlocking.ActiveImage")));
            this.bBlocking.BackColor = System.Drawing.Color.White;
            this.bBlocking.DefaultImage = ((System.Drawing.Image)(resources.GetObject("bBlocking.DefaultImage")));
            this.bBlocking.DownImage = ((System.Drawing.Image)(resources.GetObject("bBlocking.DownImage")));
            this.bBlocking.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bBlocking.ForeColor = System.Drawing.Color.SteelBlue;
            this.bBlocking.LabelText = "";
            this.bBlocking.Location = new System.Drawing.Point(354, 68);
            this.bBlocking.Margin = new System.Windows.Forms.Padding(4);
            this.bBlocking.Name = "bBlocking";
            this.bBlocking.OverImage = ((System.Drawing.Image)(resources.GetObject("bBlocking.OverImage")));
            this.bBlocking.Size = new System.Drawing.Size(90, 30);
            this.bBlocking.TabIndex = 61;
            this.bBlocking.Click += new System.EventHandler(this.bBlocking_Click);
            // 
            // ProtectionLevel
            // 
            this.ProtectionLevel.BackColor = System.Drawing.Color.Transparent;
            this.ProtectionLevel.ForeColor = System.Drawing.Color.White;
            this.ProtectionLevel.Level = AdsKiller.GUI.ProtectionLevelSlider.ProtectionLevel.Off;
            this.ProtectionLevel.Location = new System.Drawing.Point(100, 190);
            this.ProtectionLevel.Name = "ProtectionLevel";
            this.ProtectionLevel.Size = new System.Drawing.Size(138, 227);
            this.ProtectionLevel.TabIndex = 51;
            this.ProtectionLevel.Visible = false;
            this.ProtectionLevel.LevelChanged += new AdsKiller.GUI.ProtectionLevelSlider.LevelChangedHandler(this.ProtectionLevel_LevelChanged);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(777, 580);
            this.Controls.Add(this.bSupport);
            this.Controls.Add(this.lblSupport);
            this.Controls.Add(this.Overhead2);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bMinimize);
            this.Controls.Add(this.bBuyNow);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.NewName);
            this.Controls.Add(this.bWhitelist);
            this.Controls.Add(this.bBrowsers);
            this.Controls.Add(this.bStatistics);
            this.Controls.Add(this.bBlocking);
            this.Controls.Add(this.ProtectionLevel);
            this.Controls.Add(this.SubOverhead);
            this.Controls.Add(this.lblTrial);
            this.Controls.Add(this.Overhead);
            this.Controls.Add(this.linkBuy);
            this.Controls.Add(this.linkUnReg);
            this.Controls.Add(this.logo);
            this.Controls.Add(this.head);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(425, 300);
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AdsKiller";
            this.TransparencyKey = System.Drawing.Color.AliceBlue;
            this.VisibleChanged += new System.EventHandler(this.mainForm_VisibleChanged);
            this.Activated += new System.EventHandler(this.mainForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.head)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer statTimer;
        private System.Windows.Forms.Label linkUnReg;
        private System.Windows.Forms.PictureBox logo;
        private System.Windows.Forms.PictureBox head;
        private System.Windows.Forms.LinkLabel linkBuy;
        private System.Windows.Forms.Label Overhead;
        private System.Windows.Forms.Label lblTrial;
        private System.Windows.Forms.Label SubOverhead;
        private System.Windows.Forms.TextBox NewName;
        private AdsKiller.GUI.ProtectionLevelSlider ProtectionLevel;
        private AdsKiller.GUI.CheckBox66 checkFirefox;
        private AdsKiller.GUI.CheckBox66 checkIE;
        private AdsKiller.GUI.CheckBox66 checkOpera;
        private AdsKiller.GUI.MenuButton66 bBlocking;
        private AdsKiller.GUI.MenuButton66 bStatistics;
        private AdsKiller.GUI.MenuButton66 bBrowsers;
        private AdsKiller.GUI.MenuButton66 bWhitelist;
        private AdsKiller.GUI.MenuButton66 bAdd;
        private AdsKiller.GUI.MenuButton66 bBuyNow;
        private AdsKiller.GUI.MenuButton66 bMinimize;
        private AdsKiller.GUI.MenuButton66 bClose;
        private System.Windows.Forms.Timer formTimer;
        private System.Windows.Forms.Label Overhead2;
        private System.Windows.Forms.Label lblSupport;
        private AdsKiller.GUI.MenuButton66 bSupport;
    }
}
