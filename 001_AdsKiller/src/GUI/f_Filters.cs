using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using AdsKiller.Engine;

namespace AdsKiller.GUI
{
    /// <summary>
    /// The rules editor: a grid bound to the rule table, where rules are added, edited, turned off
    /// and deleted, and buttons that apply, load, save or clear them.
    /// </summary>
    public class f_Filters : Form
    {
        private DataGridView gridRules;
        private FlowLayoutPanel buttons;

        public f_Filters()
        {
            this.gridRules = new DataGridView();
            this.buttons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // gridRules
            // 
            this.gridRules.DataSource = Filter.Data;
            this.gridRules.DataMember = "rule";
            this.gridRules.Dock = DockStyle.Fill;
            // Mono's grid can't commit a row that the user adds to a bound table: Add makes it.
            this.gridRules.AllowUserToAddRows = false;
            this.gridRules.Name = "gridRules";
            // 
            // buttons
            // 
            this.buttons.Dock = DockStyle.Bottom;
            this.buttons.Height = 35;
            this.buttons.Name = "buttons";
            AddButton("bAdd", "Add", this.bAdd_Click);
            AddButton("bApply", "Apply", this.bApply_Click);
            AddButton("bResetHits", "Reset hits", this.bResetHits_Click);
            AddButton("bOpen", "Open...", this.bOpen_Click);
            AddButton("bSave", "Save...", this.bSave_Click);
            AddButton("bClear", "Clear", this.bClear_Click);
            // 
            // f_Filters
            // 
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.gridRules);
            this.Controls.Add(this.buttons);
            this.Name = "f_Filters";
            this.Text = "AdsKiller filters";
            this.ResumeLayout(false);
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            this.buttons.Controls.Add(button);
        }

        /// <summary>
        /// A new rule row, filled by the table's defaults; its body is typed in, then Apply.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            DataTable rules = Filter.Data.Tables["rule"];
            rules.Rows.Add(rules.NewRow());
        }

        private void bApply_Click(object sender, EventArgs e)
        {
            this.gridRules.EndEdit();
            Filter.ParseRules();
        }

        private void bResetHits_Click(object sender, EventArgs e)
        {
            Filter.ResetHits();
        }

        /// <summary>
        /// The program's own .xml rules, or a plain list with one rule a line.
        /// </summary>
        private void bOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Rules (*.xml)|*.xml|Rule lists (*.txt)|*.txt|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            // The grid lets go of the table while its rows are replaced, and shows them all after.
            this.gridRules.DataSource = null;
            Filter.Load(dialog.FileName);
            Filter.ParseRules();
            this.gridRules.DataSource = Filter.Data;
            this.gridRules.DataMember = "rule";
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Rules (*.xml)|*.xml|Rule lists (*.txt)|*.txt";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            Filter.Save(dialog.FileName, dialog.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase));
        }

        private void bClear_Click(object sender, EventArgs e)
        {
            Filter.Clear();
        }
    }
}
