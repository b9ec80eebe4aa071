/*
 * Drives the real form through its import method and File menu items, checking that each map
 * record has a label slot and that slot texts follow imports and label changes. The constructor
 * resets the shared labels to their defaults, so each test starts from the same names. Slot finds
 * a box by name anywhere in the form's control tree, as the form itself does, then takes the label
 * inside it.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace HotusVisualize.Tests
{
    public class MainFormTests
    {
        public MainFormTests()
        {
            DataMapper.Instance.FriendlyNames.SetDefaults();
        }

        private static Control Slot(MainForm form, string box, string label)
        {
            return form.Controls.Find(box, true)[0].Controls[label];
        }

        /// <summary>
        /// Items[0] is the File menu, and its items are found by their designer names.
        /// </summary>
        private static void Click(MainForm form, string item)
        {
            ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[item].PerformClick();
        }

        [Fact]
        public void WindowHasABoxAndALabelForEveryRecord()
        {
            using (MainForm form = new MainForm())
            {
                foreach (MapRecord rec in DataMapper.Instance.Map)
                {
                    Assert.NotNull(Slot(form, rec.Box, rec.lableName));
                }
            }
        }

        [Fact]
        public void ImportShowsTheLabelsOfBoundSlotsOnly()
        {
            using (MainForm form = new MainForm())
            {
                form.ImportFile(ImportTests.TestFile);

                Assert.Equal("Pitch", Slot(form, "boxSTICK", "labelB").Text);
                // A slot that no bound record writes stays empty after the import.
                Assert.Equal("", Slot(form, "boxSTICK", "labelA").Text);
                // slider1 is bound, slider1+ on the same label is not
                Assert.Equal("v_custom_thing", Slot(form, "boxRTY3", "labelA").Text);
            }
        }

        [Fact]
        public void LabelsMenuSavesReloadsAndResets()
        {
            string file = DataMapper.Instance.FriendlyNames.FileName;
            using (MainForm form = new MainForm())
            {
                form.ImportFile(ImportTests.TestFile);
                Click(form, "saveLabelsToolStripMenuItem");
                string saved = File.ReadAllText(file);
                Assert.Contains("<Key>v_custom_thing</Key>", saved);

                // Reload re-imports the last file, so the slot shows the label edited into the
                // saved file.
                File.WriteAllText(file, saved.Replace("<Value>Pitch</Value>", "<Value>Nose</Value>"));
                Click(form, "reloadLabelsToolStripMenuItem");
                Assert.Equal("Nose", Slot(form, "boxSTICK", "labelB").Text);

                // The defaults replace the edited label, and the re-import shows the default
                // again.
                Click(form, "defaultLabelsToolStripMenuItem");
                Assert.Equal("Pitch", Slot(form, "boxSTICK", "labelB").Text);
            }
        }
    }
}
