using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace AdsKiller.GUI
{
    /// <summary>
    /// Update dialog - handles downloading and executing of a newer version
    /// </summary>
    public class Update : Form
    {
        private string run = "";

        /// <summary>
        /// Creates a new Update dialog
        /// </summary>
        /// <param name="AUrl">URL of the file to download</param>
        public Update(string AUrl)
        {
            InitializeComponent();
            prgDownload.Minimum = 0;
            prgDownload.Maximum = 100;
            Url = AUrl;
        }

        private void Update_Load(object sender, EventArgs e)
        {
            run = Utils.GetTempFile("exe");
            // Null proxy connects directly, bypassing any configured proxy.
            Client = new WebClient() { Proxy = null };
            Client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Client_DownloadProgressChanged);
            Client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
            // Started from the UI thread, so the handlers can update the progress bar directly.
            Client.DownloadFileAsync(new Uri(Url), run);

            WindowState = FormWindowState.Normal;
            Activate();
        }

        #region Properties

        /// <summary>
        /// URL of the file to update with
        /// </summary>
        public string Url { get; set; }

        #endregion

        #region Events

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs 0 to 100, matching the range set in the constructor.
            prgDownload.Value = e.ProgressPercentage;
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled or failed download returns without running anything, so the dialog stays
            // open until the user closes it.
            if (e.Cancelled || e.Error != null) return;
            var AExecutor = new PendingExecutor(run);
            AExecutor.RemoveOnFinish = true;
            AExecutor.CmdLine = "/SILENT";
            AExecutor.AddLineQuoted(Application.ExecutablePath);
            AExecutor.Start();

            Application.Exit();
        }

        private void Update_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancelling makes the completed handler see Cancelled and skip running the file.
            Client.CancelAsync();
            Client.Dispose();
            // Application.Exit closes the form with a different reason, so the downloaded file is
            // kept for the executor and deleted only on a user close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // We delete the temp file, only if the user closes the dialog
                bool HasError = true;
                int tr = 0;
                // Tries at most 30 times, 100 ms apart (about 3 seconds on the UI thread), because
                // the cancelled download may still hold the file open.
                while (HasError && tr < 30)
                {
                    // Wait for s small amount of time and try to delete the file
                    Thread.Sleep(100);
                    tr++;
                    try
                    {
                        File.Delete(run);
                        HasError = false;
                    }
                    catch (Exception)
                    {
                        HasError = true;
                    }
                }
            }
        }
        #endregion

        #region Designer fragments

        /// <summary>
        /// Required designer variable
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Download progress indicator
        /// </summary>
        private ProgressBar prgDownload;
        /// <summary>
        /// HTTP Client downloading the file
        /// </summary>
        private WebClient Client;


        /// <summary>
        /// Clean up any used resources
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Update));
            this.prgDownload = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // prgDownload
            // 
            this.prgDownload.Location = new System.Drawing.Point(9, 13);
            this.prgDownload.Name = "prgDownload";
            this.prgDownload.Size = new System.Drawing.Size(441, 26);
            this.prgDownload.TabIndex = 0;
            // 
            // Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 52);
            this.Controls.Add(this.prgDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Update";
            this.Text = "Downloading update";
            this.Load += new System.EventHandler(this.Update_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Update_FormClosed);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
