using System;
using System.IO;
using System.Linq;
using Xunit;

// DataMapper.Instance and the labels file are shared
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HotusVisualize.Tests
{
    public class ImportTests
    {
        internal static readonly string TestFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "actionmaps.xml");

        public ImportTests()
        {
            DataMapper.Instance.FriendlyNames.SetDefaults();
        }

        [Fact]
        public void ImportSetsBoundSlotsAndTheNextImportClearsThem()
        {
            DataMapper mapper = DataMapper.Instance;
            mapper.ImportControls(TestFile);

            MapRecord pitch = mapper.Map.Single(m => m.Binding == "js1_y");
            Assert.Equal("boxSTICK", pitch.Box);
            Assert.Equal("B", pitch.Row);
            Assert.Equal("v_pitch", pitch.Value);
            Assert.Equal("Pitch", pitch.Name);
            Assert.True(pitch.Mapped);
            // not among the defaults: the id is its own label
            Assert.Equal("v_custom_thing", mapper.Map.First(m => m.Binding == "js2_slider1").Name);
            // js2_roty is bound twice: the last action in the file wins, on the first record
            MapRecord[] roty = mapper.Map.Where(m => m.Binding == "js2_roty").ToArray();
            Assert.Equal("boxMINISTICK", roty[0].Box);
            Assert.Equal("Yaw", roty[0].Name);
            Assert.False(roty[1].Mapped);
            // kb1_space is not in the map
            Assert.Equal(3, mapper.Map.Count(m => m.Mapped));

            mapper.ImportControls(TestFile + ".missing");
            Assert.DoesNotContain(mapper.Map, m => m.Mapped || m.Value != "");
        }
    }
}
