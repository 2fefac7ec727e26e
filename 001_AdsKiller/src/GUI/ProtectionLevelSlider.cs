/*
 * Four radio buttons stand for the protection levels, stacked by value with High on top. Level is
 * the only source of truth: a click just sets Level from the button's Tag, and the setter checks
 * the matching button and raises LevelChanged. It does neither when the value is unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdsKiller.GUI
{
    /// <summary>
    /// The four protection levels, High at the top and Off at the bottom; the user picks one by
    /// clicking it.
    /// </summary>
    public class ProtectionLevelSlider : UserControl
    {
        public enum ProtectionLevel
        {
            Off = 0,
            Low = 1,
            Medium = 2,
            High = 3
        }

        public delegate void LevelChangedHandler();

        /// <summary>
        /// Raised whenever Level changes, whether the user or the code changed it.
        /// </summary>
        [Category("Settings")]
        public event LevelChangedHandler LevelChanged;

        /// <summary>
        /// Indexed by each level's numeric value, so casting a level to int finds its button.
        /// </summary>
        private RadioButton[] levels = new RadioButton[4];
        private ProtectionLevel m_Level = ProtectionLevel.Off;

        public ProtectionLevelSlider()
        {
            this.SuspendLayout();
            for (int i = 0; i < levels.Length; i++)
            {
                levels[i] = new RadioButton();
                levels[i].Text = ((ProtectionLevel)i).ToString();
                levels[i].Tag = (ProtectionLevel)i;
                // Top is 10 + (3 - i) * 50, which puts High at 10, Medium at 60, Low at 110 and
                // Off at 160.
                levels[i].Location = new Point(10, 10 + (3 - i) * 50);
                levels[i].Size = new Size(120, 40);
                levels[i].Name = "level" + levels[i].Text;
                levels[i].Click += new EventHandler(this.level_Click);
                this.Controls.Add(levels[i]);
            }
            // Off is shown checked at the start without raising LevelChanged, since m_Level is set
            // directly and not through Level.
            levels[(int)m_Level].Checked = true;
            this.Name = "ProtectionLevelSlider";
            this.Size = new Size(138, 227);
            this.ResumeLayout(false);
        }

        [Description("Protection level")]
        [Category("Settings")]
        public ProtectionLevel Level
        {
            get { return m_Level; }
            set
            {
                // This stops a click on the level that is already current from raising
                // LevelChanged again.
                if (m_Level == value)
                    return;
                m_Level = value;
                // All buttons share one container, so checking this one unchecks the others.
                levels[(int)value].Checked = true;
                if (LevelChanged != null)
                    LevelChanged();
            }
        }

        private void level_Click(object sender, EventArgs e)
        {
            Level = (ProtectionLevel)((RadioButton)sender).Tag;
        }
    }
}
