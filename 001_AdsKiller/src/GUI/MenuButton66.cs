/*
 * A user control that fills itself with one docked label and swaps the label's image to show mouse
 * state: default, hover, pressed, or a locked active state. Each mouse handler on the label first
 * calls the control's own On* method, so code subscribed to the control still gets the event, and
 * then picks an image unless the button is active. The image properties only store values; the
 * label shows them only after the Active setter, Load or a mouse event runs. The label text comes
 * from LabelText, but is replaced by the control's Name when a child control is added.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdsKiller.GUI
{
    public partial class MenuButton66 : UserControl
    {
        private Image _DefaultImage;
        private Image _OverImage;
        private Image _DownImage;
        private Image _ActiveImage;
        /// <summary>
        /// Backs Active; while true, every mouse handler returns before touching the image, so the
        /// active image stays until Active is set back to false.
        /// </summary>
        private bool m_Active = false;
        
        public MenuButton66()
        {
            InitializeComponent();
        }

        public string LabelText
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        [Description("State of button")]
        [Category("Settings")]
        public bool Active
        {
            get
            {
                return m_Active;
            }
            set
            {
                // Setting the value swaps the image at once: true shows ActiveImage and false
                // shows DefaultImage, and a missing image clears the label instead of keeping the
                // previous one.
                m_Active = value;

                if (m_Active)
                {
                    if (_ActiveImage != null)
                    {
                        label1.Image = _ActiveImage;
                    }
                    else
                    {
                        label1.Image = null;
                    }
                }
                else
                {
                    if (_DefaultImage != null)
                    {
                        label1.Image = _DefaultImage;
                    }
                    else
                    {
                        label1.Image = null;
                    }
                }
            }
        }

        [Category("Settings")]
        [Description("Default state image")]
        public Image DefaultImage
        {
            get
            {
                return (_DefaultImage);
            }
            set
            {
                // Only stores the image; the label keeps showing its old image until Active is
                // set, Load runs or a mouse event fires.
                _DefaultImage = value;
            }
        }

        [Description("State of button")]
        [Category("Settings")]
        public Image OverImage
        {
            get
            {
                return (_OverImage);
            }
            set
            {
                _OverImage = value;
            }
        }

        [Description("State of button")]
        [Category("Settings")]
        public Image DownImage
        {
            get
            {
                return (_DownImage);
            }
            set
            {
                _DownImage = value;
            }
        }

        [Description("State of button")]
        [Category("Settings")]
        public Image ActiveImage
        {
            get
            {
                return (_ActiveImage);
            }
            set
            {
                _ActiveImage = value;
            }
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwarding comes before the Active check, so MouseMove subscribers on the control
            // are notified even while the button is active.
            this.OnMouseMove(e);

            if(Active)
                return;

            // Moving with the left button held, for example when dragging back onto the label,
            // shows DownImage; any other movement shows OverImage.
            if (e.Button == MouseButtons.Left)
            {
                if (_DownImage != null)
                {
                    label1.Image = _DownImage;
                }
                else
                {
                    label1.Image = null;
                }
            }
            else
            {
                if (_OverImage != null)
                {
                    label1.Image = _OverImage;
                }
                else
                {
                    label1.Image = null;
                }
            }
        }

        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);

            if(Active)
                return;

            // Releasing the button restores the default image, not the hover image, even though
            // the pointer may still be over the label.
            if (_DefaultImage != null)
            {
                label1.Image = _DefaultImage;
            }
            else
            {
                label1.Image = null;
            }
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);

            if(Active)
                return;

            if (_DefaultImage != null)
            {
                label1.Image = _DefaultImage;
            }
            else
            {
                label1.Image = null;
            }
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);

            if(Active)
                return;

            if (_DownImage != null)
            {
                label1.Image = _DownImage;
            }
            else
            {
                label1.Image = null;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }

        private void MenuButton66_ControlAdded(object sender, ControlEventArgs e)
        {
            // The label is added in InitializeComponent before this handler is subscribed, so that
            // add does not reach here; a later added child overwrites any LabelText.
            label1.Text = this.Name;
        }

        private void MenuButton66_Load(object sender, EventArgs e)
        {
            // The docked label covers the whole control, so it copies the control's cursor to make
            // that cursor visible.
            label1.Cursor = this.Cursor;

            // Unlike the Active setter, a missing image here leaves the label's current image in
            // place instead of clearing it.
            if (Active)
            {
                if (_ActiveImage != null)
                {
                    label1.Image = _ActiveImage;
                }
            }
            else
            {
                if (_DefaultImage != null)
                {
                    label1.Image = _DefaultImage;
                }
            }
        }
    }
}
