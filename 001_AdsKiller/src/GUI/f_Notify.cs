using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdsKiller.GUI
{
    /// <summary>
    /// A small borderless window with one line of text, shown without taking the focus and hidden
    /// again after a delay.
    /// </summary>
    public class f_Notify : Form
    {
        private Label text;
        private Timer hideTimer;

        public f_Notify()
        {
            this.text = new Label();
            this.hideTimer = new Timer();
            this.SuspendLayout();
            this.text.Dock = DockStyle.Fill;
            this.text.Name = "text";
            this.text.TextAlign = ContentAlignment.MiddleCenter;
            this.hideTimer.Tick += new EventHandler(this.hideTimer_Tick);
            this.BackColor = Color.White;
            this.ClientSize = new Size(300, 60);
            this.Controls.Add(this.text);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "f_Notify";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetText(string value)
        {
            text.Text = value;
        }

        /// <summary>
        /// Shows the text and hides the window after ms milliseconds.
        /// </summary>
        public void ShowDelayed(string value, int ms)
        {
            SetText(value);
            Show();
            ShowDelayed(ms);
        }

        /// <summary>
        /// Starts the delay before hiding again.
        /// </summary>
        public void ShowDelayed(int ms)
        {
            hideTimer.Stop();
            hideTimer.Interval = ms;
            hideTimer.Start();
        }

        private void hideTimer_Tick(object sender, EventArgs e)
        {
            hideTimer.Stop();
            Hide();
        }
    }
}
