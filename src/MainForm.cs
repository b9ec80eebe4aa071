using System;
using System.Linq;
using System.Windows.Forms;

namespace HotusVisualize
{
    /// <summary>
    /// The diagram: a box for each control group of the map, throttle (js2_) in column 1 and
    /// stick (js1_) in column 2, with a label for each row.
    /// </summary>
    internal partial class MainForm : Form
    {
        // the last imported file, imported again when the labels change
        private string _LastFile = null;

        public MainForm()
        {
            InitializeComponent();
            BuildDiagram();
            this.statusLabel.Text = DataMapper.Instance.FriendlyNames.FileName;
        }

        // one box for each distinct Box, one label for each distinct lableName in it
        private void BuildDiagram()
        {
            foreach (MapRecord rec in DataMapper.Instance.Map)
            {
                Control box = this.panelDiagram.Controls.Find(rec.Box, true).FirstOrDefault();
                if (box == null)
                {
                    box = new GroupBox() { Name = rec.Box, Text = rec.Box.Substring(3), Width = 180 };
                    (rec.Joystick == "js2_" ? this.panelThrottle : this.panelStick).Controls.Add(box);
                }
                if (!box.Controls.ContainsKey(rec.lableName))
                {
                    box.Controls.Add(new Label() { Name = rec.lableName, Left = 8, Top = 18 + 18 * box.Controls.Count, Width = 164, Height = 16 });
                    box.Height = 26 + 18 * box.Controls.Count;
                }
            }
        }

        // import the file and show its bindings
        internal void ImportFile(string sfile)
        {
            _LastFile = sfile;
            DataMapper.Instance.ImportControls(sfile);

            // empty every slot, then only Mapped records write, so a bound record's label is not
            // overwritten by an unbound one sharing it
            foreach (MapRecord rec in DataMapper.Instance.Map)
            {
                FindLabel(rec).Text = "";
            }
            foreach (MapRecord rec in DataMapper.Instance.Map)
            {
                if (rec.Mapped)
                {
                    FindLabel(rec).Text = rec.Name;
                }
            }
        }

        private Control FindLabel(MapRecord rec)
        {
            return this.panelDiagram.Controls.Find(rec.Box, true)[0].Controls[rec.lableName];
        }

        // import the last file again, so the diagram shows the new labels
        private void ShowNewLabels()
        {
            if (_LastFile != null)
            {
                ImportFile(_LastFile);
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                ImportFile(this.openFileDialog.FileName);
            }
        }

        private void saveLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataMapper.Instance.FriendlyNames.SaveFile();
        }

        private void reloadLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataMapper.Instance.FriendlyNames.OpenFile();
            ShowNewLabels();
        }

        private void defaultLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataMapper.Instance.FriendlyNames.SetDefaults();
            ShowNewLabels();
        }
    }
}
