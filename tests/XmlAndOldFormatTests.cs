/*
 * Tests MelroDor's XML classes and the old ElbeRex config format. XML documents are built with
 * addRoot, addNode, addElement and addClose, written with XMLBuilder, then parsed back with
 * XMLParser, and in one test also with System.Xml. An old format file is saved and then read and
 * saved again twice, to show that values and types survive each round trip.
 */
using System.Collections;
using System.IO;
using MelroDor;
using Xunit;

namespace Tests
{
    public class XmlAndOldFormatTests
    {
        /// <summary>
        /// A random folder per call keeps each test's files apart; the name is used as given,
        /// extension included.
        /// </summary>
        static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mvtests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void XmlDocumentBuiltSavedAndParsedBack()
        {
            XMLData data = new XMLData();
            data.addRoot("config");
            // addNode opens a nested level and addClose ends it, so "name" is added after "db" is
            // closed; the root "config" is never closed here.
            data.addNode("db");
            data.addElement("host", "localhost", new ArrayList { new XMLData.Attribute("type", "string"), new XMLData.Attribute("env", "test") });
            data.addNode("pool");
            data.addElement("size", "5");
            data.addClose("pool");
            data.addClose("db");
            data.addElement("name", "site");
            string file = TempFile("doc.xml");
            // Indent and OmitXmlDeclaration change only the text layout; the parsed values checked
            // below do not depend on them.
            new XMLBuilder(data, new System.Xml.XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }).saveDocument(file);

            XMLParser parser = new XMLParser(new FileInfo(file));
            // The data is taken after parse and before close.
            parser.parse();
            XMLData read = parser.getXMLData();
            parser.close();
            Assert.Equal("config", read.getRoot());
            XMLData.DataItem host = read.findFirst("host");
            Assert.Equal("localhost", host.getValue());
            Assert.Equal("test", host.getAttributeValue("env"));
            Assert.Equal("string", host.getAttributeValue("type"));
            Assert.True(read.findFirst("db").isNode());
            // Nesting is checked relative to db: db, then pool, then size gives a depth difference
            // of 2.
            Assert.Equal(2, read.findFirst("size").getDepth() - read.findFirst("db").getDepth());
            Assert.Equal("site", read.findFirst("name").getValue());
        }

        [Fact]
        public void OldFormatConfigFileSavedOpenedAndSavedAgain()
        {
            string file = TempFile("old.mvc");
            ElbeRex.ElbeRexFile config = new ElbeRex.ElbeRexFile();
            Assert.True(config.newFile(file, "tests"));
            config.addEntry("title", "My Site");
            config.addEntry("debug", true);
            config.addEntry("port", 8080);
            config.addSection("empty");
            config.addEntry("db", "host", "localhost");
            config.addEntry("db", "pooled", false);
            config.addEntry("cache", "size", 64);
            Assert.True(config.saveFile(), ElbeRex.ElbeRexFile.getLastError());

            // The second pass reads the file that the first pass saved again, so re-saving must
            // keep integers and booleans as their types.
            for (int pass = 0; pass < 2; pass++)
            {
                ElbeRex.ElbeRexFile read = new ElbeRex.ElbeRexFile(file);
                Assert.True(read.getLoaded(), ElbeRex.ElbeRexFile.getLastError());
                Assert.Equal("My Site", read.getValue("title"));
                Assert.True(read.getEntry("debug").isBoolean());
                Assert.True(read.getBoolValue("debug"));
                Assert.True(read.getEntry("port").isInteger());
                Assert.Equal(8080, read.getIntValue("port"));
                Assert.Equal("localhost", read.getValue("db", "host"));
                Assert.False(read.getBoolValue("db", "pooled"));
                Assert.Equal(64, read.getIntValue("cache", "size"));
                // what was read saves again and reads back the same
                Assert.True(read.saveFile(), ElbeRex.ElbeRexFile.getLastError());
            }
        }

        // The cursor getters with the cursor on the last item of the list.
        [Fact]
        public void XmlDataCursorGettersOnLastItem()
        {
            XMLData data = new XMLData();
            data.addElement("host", "localhost", new ArrayList { new XMLData.Attribute("env", "test") });
            // With a single item, getFirst leaves the cursor on the last item, and the getters
            // read that item.
            Assert.NotNull(data.getFirst());
            Assert.Equal("host", data.getName());
            Assert.Equal("localhost", data.getValue());
            Assert.Equal(XMLData.ItemType.ELEMENT, data.getType());
            Assert.Equal("test", ((XMLData.Attribute)data.getAttributes()[0]).getValue());
        }

        // A built document read back before saving, then saved with its declaration kept and read
        // through MelroDor's parser and through System.Xml.
        [Fact]
        public void XmlDocumentWithDeclarationReadBeforeAndAfterSaving()
        {
            XMLData data = new XMLData();
            data.addRoot("config");
            data.addElement("name", "site");
            data.addClose("config");
            // Default writer settings keep the XML declaration in the output.
            XMLBuilder builder = new XMLBuilder(data, new System.Xml.XmlWriterSettings());
            // getDocument returns the document text before anything is saved.
            Assert.Contains("<name>site</name>", builder.getDocument());
            string file = TempFile("decl.xml");
            builder.saveDocument(file);

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // System.Xml loads the file only if it is well-formed XML, declaration included.
            doc.Load(file);
            Assert.Equal("site", doc.DocumentElement["name"].InnerText);
            XMLParser parser = new XMLParser(new FileInfo(file));
            parser.parse();
            Assert.Equal("site", parser.getXMLData().findFirst("name").getValue());
            parser.close();
        }
    }
}
