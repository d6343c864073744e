/*
 * Exercises the ElbeRexFile config API from DorraNo: entries and sections are built in memory, and
 * some tests save them to a fresh temp file and reopen that file with a new instance to check
 * values and types. Other tests stay in memory and cover refused or unknown names and the
 * getFirst/getNext walk. Each assertion on a save or open passes Data.LastError as its message, so
 * a failure shows the library's own error text.
 */
using System.IO;
using DorraNo;
using Xunit;

namespace Tests
{
    public class NewFormatConfigTests
    {
        /// <summary>
        /// Each call makes its own random folder, so tests never share or overwrite files; the
        /// given name gets DataStore.CONFIG_EXT as its extension, e.g. "site" becomes site plus
        /// that extension.
        /// </summary>
        static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mvtests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, Path.ChangeExtension(name, DataStore.CONFIG_EXT));
        }

        [Fact]
        public void EntriesAndSectionsAreSavedAndOpenedAgainByName()
        {
            string file = TempFile("site");
            ElbeRexFile config = new ElbeRexFile();
            Assert.True(config.newFile(file));
            Assert.True(config.addEntry("title", "My Site"));
            Assert.True(config.addEntry("debug", true));
            Assert.True(config.addEntry("port", 80));
            Assert.True(config.addSection("db"));
            Assert.True(config.addEntry("db", "host", "localhost"));
            // Overwrites the existing port entry; the reopened file must give 8080, not 80.
            config.setEntry("port", 8080);
            // Expects a count of exactly one, the "db" section, and leaves the global entries in
            // place, since title, debug and port are still read back below.
            Assert.Equal(1, config.clearSections());
            Assert.True(config.addSection("db"));
            Assert.True(config.addEntry("db", "host", "server"));
            Assert.True(config.addEntry("db", "pool", 5));
            Assert.True(config.addEntry("db", "ssl", false));
            Assert.True(config.saveFile(), Data.LastError);

            ElbeRexFile read = new ElbeRexFile();
            Assert.True(read.openFile(file), Data.LastError);
            Assert.Equal("My Site", read.getEntry("title").Value);
            Assert.True(read.getEntry("debug").BoolValue);
            Assert.Equal(8080, read.getEntry("port").IntValue);
            // Only one "db" appears, so the section added again after clearSections is not
            // doubled.
            Assert.Equal(new[] { "db" }, read.getSectionNames());
            Assert.Equal("server", read.getSectionEntry("db", "host").Value);
            // Entry types survive the save: 5 comes back as INT and false as BOOL, not as strings.
            Assert.Equal(ElbeRexEntry.EntryType.INT, read.getSectionEntry("db", "pool").Type);
            Assert.Equal(ElbeRexEntry.EntryType.BOOL, read.getSectionEntry("db", "ssl").Type);
            Assert.True(read.delEntry("db", "ssl"));
            // Saves under a second name after a delete; the copy must still open in a new
            // instance.
            string copy = TempFile("copy");
            Assert.True(read.saveFileAs(copy), Data.LastError);
            Assert.True(new ElbeRexFile().openFile(copy), Data.LastError);
        }

        [Fact]
        public void OpeningAMissingNameFails()
        {
            ElbeRexFile config = new ElbeRexFile();
            Assert.True(config.newFile(TempFile("current")));
            Assert.True(config.addEntry("title", "My Site"));
            // A failed open must report "not found" and leave the entries already held untouched.
            Assert.False(config.openFile(TempFile("missing")));
            Assert.Contains("not found", Data.LastError);
            Assert.Equal("My Site", config.getValue("title"));
        }

        [Fact]
        public void UnknownNamesAreRefusedOrReadAsEmpty()
        {
            ElbeRexFile config = new ElbeRexFile();
            Assert.True(config.addEntry("title", "My Site"));
            // "title" exists only as a global entry, not a section, so adding a section entry
            // under it is refused, as is an empty section name.
            Assert.False(config.addEntry("title", "host", "localhost"));
            Assert.False(config.addEntry("", "port", 80));
            Assert.True(config.addSection("db"));
            // Unknown names read as null, and an unknown bool reads as false.
            Assert.Null(config.getValue("port"));
            Assert.Null(config.getValue("db", "host"));
            Assert.False(config.getBoolValue("db", "ssl"));
        }

        [Fact]
        public void WalkingTheFileReachesSectionsAfterAnEmptyOne()
        {
            ElbeRexFile config = new ElbeRexFile();
            Assert.True(config.addSection("db"));
            config.clearAll();
            Assert.True(config.addEntry("title", "My Site"));
            Assert.True(config.addSection("empty"));
            // The test expects setEntry to create the "db" section again after clearAll removed
            // it.
            config.setEntry("db", "host", "localhost");
            Assert.Equal("title", config.getFirst().Name);
            // The walk passes over the empty section and goes from the global entry straight to
            // "host", then ends with null.
            Assert.Equal("host", config.getNext().Name);
            Assert.Null(config.getNext());
            Assert.Equal("db", config.getSectionEntries("db")[0].Section);
        }
    }
}
