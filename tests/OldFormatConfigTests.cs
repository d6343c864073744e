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
    }
}
