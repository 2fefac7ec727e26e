/*
 * A picture and a label that together act as a check box. Both child controls share the same click
 * and hover handlers, so the whole control flips Checked and tracks the pointer as one. Every
 * change to Checked, to the hover state or to any of the four images goes through UpdateImage,
 * which picks one image from the checked and hovered flags. Only a click raises CheckedChanged,
 * followed by the control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdsKiller.GUI
{
    /// <summary>
    /// A check box drawn with pictures: the state picture on the left, LabelText beside it. A
    /// click anywhere on it toggles Checked and raises CheckedChanged; setting Checked in code
    /// raises nothing, so a handler may set it back.
    /// </summary>
    public class CheckBox66 : UserControl
    {
        public delegate void CheckedChangedHandler(object sender, EventArgs e);

        [Description("Raised when a click changes Checked")]
        [Category("Settings")]
        public event CheckedChangedHandler CheckedChanged;

        private PictureBox picture;
        private Label label1;
        /// <summary>
        /// m_Checked and mouseOver together choose the image shown, so any change to either must be
        /// followed by UpdateImage.
        /// </summary>
        private bool m_Checked = false;
        private bool mouseOver = false;
        private Image _StateImageChecked;
        private Image _StateImageCheckedMouseOver;
        private Image _StateImageMouseOver;
        private Image _StateImageUnchecked;

        public CheckBox66()
        {
            InitializeComponent();
        }

        public string LabelText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        [Description("State of check box")]
        [Category("Settings")]
        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                m_Checked = value;
                UpdateImage();
            }
        }

        [Category("Settings")]
        [Description("Checked state image")]
        public Image StateImageChecked
        {
            get { return _StateImageChecked; }
            set { _StateImageChecked = value; UpdateImage(); }
        }

        [Category("Settings")]
        [Description("Checked state image under the mouse")]
        public Image StateImageCheckedMouseOver
        {
            get { return _StateImageCheckedMouseOver; }
            set { _StateImageCheckedMouseOver = value; UpdateImage(); }
        }

        [Category("Settings")]
        [Description("Unchecked state image under the mouse")]
        public Image StateImageMouseOver
        {
            get { return _StateImageMouseOver; }
            set { _StateImageMouseOver = value; UpdateImage(); }
        }

        [Category("Settings")]
        [Description("Unchecked state image")]
        public Image StateImageUnchecked
        {
            get { return _StateImageUnchecked; }
            set { _StateImageUnchecked = value; UpdateImage(); }
        }

        private void UpdateImage()
        {
            // The image comes from both flags, e.g. checked and hovered shows
            // StateImageCheckedMouseOver; an image that was never set leaves the picture blank.
            if (m_Checked)
                picture.Image = mouseOver ? _StateImageCheckedMouseOver : _StateImageChecked;
            else
                picture.Image = mouseOver ? _StateImageMouseOver : _StateImageUnchecked;
        }

        private void part_Click(object sender, EventArgs e)
        {
            // Checked flips before the event so that handlers read the new value; the setter
            // raises nothing itself, so the event fires only once.
            Checked = !Checked;
            if (CheckedChanged != null)
                CheckedChanged(this, EventArgs.Empty);
            // Passes the child's event args on, so handlers of the control's own Click run after
            // CheckedChanged.
            this.OnClick(e);
        }

        private void part_MouseEnter(object sender, EventArgs e)
        {
            mouseOver = true;
            UpdateImage();
        }

        private void part_MouseLeave(object sender, EventArgs e)
        {
            mouseOver = false;
            UpdateImage();
        }

        /// <summary>
        /// The label is added before the picture so that, with WinForms docking, the left-docked
        /// picture takes its 29 pixels and the label fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.picture = new PictureBox();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // picture
            // 
            this.picture.BackColor = Color.Transparent;
            this.picture.Dock = DockStyle.Left;
            this.picture.Name = "picture";
            this.picture.Size = new Size(29, 29);
            this.picture.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picture.Click += new EventHandler(this.part_Click);
            this.picture.MouseEnter += new EventHandler(this.part_MouseEnter);
            this.picture.MouseLeave += new EventHandler(this.part_MouseLeave);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.Click += new EventHandler(this.part_Click);
            this.label1.MouseEnter += new EventHandler(this.part_MouseEnter);
            this.label1.MouseLeave += new EventHandler(this.part_MouseLeave);
            // 
            // CheckBox66
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.picture);
            this.DoubleBuffered = true;
            this.Name = "CheckBox66";
            this.Size = new Size(180, 29);
            this.ResumeLayout(false);
        }
    }
}
