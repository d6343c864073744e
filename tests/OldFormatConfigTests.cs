using System.IO;
using Xunit;

namespace Tests
{
    public class OldFormatConfigTests
    {
        // The Tester's old format round trip: create by name, save, save as, open.
        [Fact]
        public void OldFormatConfigFileCreatedByNameSavedSavedAsAndOpened()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mvtests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);

            // a name with no file behind it gives an empty, not loaded file with the mvc extension
            ElbeRex.ElbeRexFile config = new ElbeRex.ElbeRexFile(Path.Combine(dir, "b"));
            Assert.False(config.getLoaded());
            Assert.Equal(Path.Combine(dir, "b.mvc"), config.getFilename());
            Assert.True(config.saveFile(), ElbeRex.ElbeRexFile.getLastError());
            Assert.True(File.Exists(Path.Combine(dir, "b.mvc")));

            Assert.True(config.saveFileAs(Path.Combine(dir, "c"), null), ElbeRex.ElbeRexFile.getLastError());
            Assert.Equal(Path.Combine(dir, "c.mvc"), config.getFilename());
            Assert.True(File.Exists(Path.Combine(dir, "c.mvc")));

            ElbeRex.ElbeRexFile read = new ElbeRex.ElbeRexFile();
            Assert.True(read.openFile(Path.Combine(dir, "c"), null), ElbeRex.ElbeRexFile.getLastError());
            Assert.Equal(0, read.getCount());
        }

        static string Walk(ElbeRex.ElbeRexData data, ElbeRex.ElbeRexEntry first)
        {
            string names = "";
            for (ElbeRex.ElbeRexEntry e = first; e != null; e = data.getNext()) names += e.Name + " ";
            return names.Trim();
        }

        // getFirst/getNext and findFirst/findNext over globals and sections, with empty sections,
        // a walk started again and entries added or deleted during a walk.
        [Fact]
        public void WalkOverGlobalsAndSections()
        {
            ElbeRex.ElbeRexData data = new ElbeRex.ElbeRexData();
            data.addSection("empty");
            data.addEntry("s1", "a", "1");
            data.addSection("gap");
            data.addEntry("s2", "b", "2");
            data.getFirst();
            Assert.Equal("a b", Walk(data, data.getFirst()));

            data.addEntry("g", "0");
            data.addEntry("h", "0");
            Assert.Equal("g", data.getFirst().Name);
            data.addEntry("i", "0");
            Assert.Equal("h a b", Walk(data, data.getNext()));
            Assert.Equal("g", data.getFirst().Name);
            data.delEntry("g");
            Assert.Equal("h i a b", Walk(data, data.getNext()));

            data.addEntry("s1", "c", "3");
            Assert.True(data.findFirst("s1"));
            data.addEntry("s1", "d", "4");
            Assert.True(data.findNext("s1"));
            Assert.False(data.findNext("s1"));
        }

        // A save over a backup left from an interrupted save, and an entry without section that
        // follows a section's entries.
        [Fact]
        public void OldFormatSaveOverLeftoverBackupKeepsRootEntryAtRoot()
        {
            string file = Path.Combine(Path.GetTempPath(), "mvtests", Path.GetRandomFileName(), "d.mvc");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            ElbeRex.ElbeRexFile config = new ElbeRex.ElbeRexFile(file);
            config.addEntry("sec", "a", "1");
            config.addEntry("sec", "b", "2");
            config.getEntry("sec", "b").Section = null;
            Assert.True(config.saveFile(), ElbeRex.ElbeRexFile.getLastError());
            File.WriteAllText(file + ".tmp", "left over");
            Assert.True(config.saveFile(), ElbeRex.ElbeRexFile.getLastError());
            Assert.False(File.Exists(file + ".tmp"));

            ElbeRex.ElbeRexFile read = new ElbeRex.ElbeRexFile(file);
            Assert.Equal("1", read.getValue("sec", "a"));
            Assert.Equal("2", read.getValue("b"));
            Assert.Null(read.getValue("sec", "b"));
        }
    }
}
