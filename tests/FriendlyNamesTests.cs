/*
 * Checks that the labels file in the user's Personal folder gets the defaults on first
 * construction, is read back later, merges a hand-edited entry over the defaults, and can still be
 * saved after a failed load. Each test deletes or overwrites that real file, so the tests run one
 * at a time.
 */
using System;
using System.IO;
using Xunit;

namespace HotusVisualize.Tests
{
    public class FriendlyNamesTests
    {
        private static readonly string LabelsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HVFriendlyNames.json");

        [Fact]
        public void FirstStartWritesTheDefaultsAndALaterStartReadsThemBack()
        {
            // Removing the file makes the constructor take its first-start path.
            File.Delete(LabelsFile);
            FriendlyNames first = new FriendlyNames();
            Assert.True(File.Exists(LabelsFile));

            FriendlyNames later = new FriendlyNames();
            Assert.Equal(first.FullNames.Count, later.FullNames.Count);
            // set twice in the defaults: the later label stays
            Assert.Equal("Cycle Sub Fwd", later.GetName("v_target_cycle_subitem_fwd"));
        }

        [Fact]
        public void HandEditedFileWithAnExtraElementLoadsAndItsLabelsWin()
        {
            // There is one entry with an extra Note element, which must be skipped so that loading
            // does not fail.
            File.WriteAllText(LabelsFile, "<ArrayOfFriendNameStorage><FriendNameStorage><Key>v_pitch</Key><Value>Nose</Value><Note>mine</Note></FriendNameStorage></ArrayOfFriendNameStorage>");
            FriendlyNames names = new FriendlyNames();
            // The defaults are set before opening, so v_roll keeps its default while v_pitch takes
            // the file's label.
            names.SetDefaults();
            names.OpenFile();

            Assert.Equal("Nose", names.GetName("v_pitch"));
            Assert.Equal("Roll", names.GetName("v_roll"));

            // a badly edited file fails to load, and the file can still be saved over
            File.WriteAllText(LabelsFile, "<ArrayOfFriendNameStorage><FriendNameStorage>");
            // A truncated document makes OpenFile throw, yet the labels loaded earlier survive, as
            // the save below shows.
            Assert.Throws<InvalidOperationException>(() => names.OpenFile());
            names.SaveFile();
            Assert.Contains("<Value>Nose</Value>", File.ReadAllText(LabelsFile));
        }
    }
}
