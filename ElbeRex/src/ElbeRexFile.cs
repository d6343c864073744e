/*
 * Keeps a sectioned name/value configuration in memory in an ElbeRexData object and loads it from,
 * or saves it to, an XML file. Most public methods pass straight through to that data object,
 * which holds the entries and does lookup, iteration and editing. Opening parses the file with
 * XMLParser and rebuilds entries section by section, restoring bool and int values from a type
 * attribute. Saving walks the entries in order, turns each change of section into a node, and
 * writes the result through XMLBuilder after copying any existing file to a .tmp backup. Failures
 * show up as a false return plus a static last-error string that all instances share.
 */
namespace ElbeRex
{   /* Create this object for each config file, you can have any number of config files open in testing or a program.
     * You can load the file in when you create the object or use the different versions of openFile or saveFile.
     * Saving as and new do not clear out data just load up a new name.
     */
    using System;
    using System.IO;
    using System.Xml;
    using System.Collections;
    using System.Linq;
    using MelroDor;
    public class ElbeRexFile
    {
        /// <summary>
        /// Leaves the file name unset and the data empty, so a name must come from openFile,
        /// newFile or saveFileAs before saveFile can succeed.
        /// </summary>
        public ElbeRexFile()
        {
        }
        /// <summary>
        /// Tries to load the named file and, if that fails for any reason, starts empty data under
        /// the same name, so the object can be used either way and getLoaded tells which case
        /// happened. newFile replaces the data object, so any entries a failed read added part-way
        /// are thrown away.
        /// </summary>
        public ElbeRexFile(string filename)
        {
            // setFilename adds the default extension when the name has none, so "settings" becomes
            // "settings.mvc" before the open is tried.
            setFilename(filename);
            // Passing _filename rather than filename keeps the extended name; a null app name
            // leaves _appname unchanged inside openFile.
            _loaded = openFile(_filename, null);
            if (!_loaded)
            {
                newFile(_filename, null);
            }
        }
        /// <summary>
        /// Same as the one-argument constructor, except the app name is later used as the root
        /// element name when the file is saved.
        /// </summary>
        public ElbeRexFile(string filename, string appname)
        {
            setFilename(filename);
            // Set here first because openFile ignores an empty app name, while newFile on the
            // fallback path assigns whatever is passed.
            _appname = appname;
            _loaded = openFile(_filename, appname);
            if (!_loaded)
            {
                newFile(_filename, appname);
            }
        }
        /// <summary>
        /// A null or empty filename keeps the current name, and the call fails only when no name
        /// has ever been set. The data object is replaced rather than cleared, so entries held
        /// before are dropped, and nothing is written to disk until a save. The app name is
        /// assigned unconditionally here, so null or empty makes writeXML fall back to the default
        /// root. _loaded is not changed.
        /// </summary>
        public bool newFile(string filename, string appname)
        {
            if (filename != null)
            {
                if (filename.Length > 0)
                {
                    setFilename(filename); //sets if length>0 
                }
            }
            if (_filename == null || _filename.Length == 0)
            {
                setLastError("No config file name specified");
                return false;
            }
            try
            {
                _data = new ElbeRexData();
                _appname = appname;
                return true;
            }
            catch (Exception exc)
            {
                setLastError("Unable to create new MV Config File. Exception: " + exc.Message);
                return false;
            }
        }
        /// <summary>
        /// Entries read from the file are added to the current data object without clearing it
        /// first, so opening into an object that already holds entries adds to them; how duplicate
        /// names are handled is up to ElbeRexData.addEntry. A missing file returns false before any
        /// data is touched.
        /// </summary>
        public bool openFile(string filename, string appname)
        {
            FileInfo xmlFile = null;
            if (filename != null)
            {
                if (filename.Length > 0)
                {
                    setFilename(filename); //sets if length>0 
                }
            }
            if (_filename == null || _filename.Length == 0)
            {
                setLastError("No config file name specified");
                return false;
            }
            // Unlike newFile, an empty or null app name leaves the existing one in place.
            if (appname != null)
            {
                if (appname.Length > 0)
                {
                    _appname = appname;
                }
            }
            try
            {
                // FileInfo can throw on a malformed path; that exception is caught below and
                // reported as an open failure.
                xmlFile = new FileInfo(getFilename());
                if (xmlFile == null || !xmlFile.Exists)
                {
                    setLastError("Unable to find MV Config file: " + getFilename());
                    return false;
                }
                // Only the constructors record this result in _loaded, so a later successful
                // openFile does not change getLoaded.
                return readXML(xmlFile);
            }
            catch (Exception exc)
            {
                setLastError("Unable to open MV Config File. Exception: " + exc.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes the current data to the current name, replacing any file already there. If the
        /// write fails, the old content is copied back from the .tmp backup. The finally block then
        /// deletes that backup whether the save succeeded or not.
        /// </summary>
        public bool saveFile()
        {
            bool ret = false;
            // backup is set only when this call made the copy, so restore and cleanup never touch
            // a .tmp that an earlier call left behind.
            bool backup = false;
            if (_filename == null || _filename.Length == 0)
            {
                setLastError("No MV Config file name specified");
                return false;
            }
            try
            {
                FileInfo xmlFile = new FileInfo(_filename);
                if (xmlFile.Exists)
                {
                    // The copy lands beside the target as filename.ext.tmp, replacing one left
                    // over from an earlier interrupted save.
                    xmlFile.CopyTo(_filename + TMP, true);
                    // After this delete no file exists under the name until writeXML creates one
                    // or the backup is copied back.
                    xmlFile.Delete();
                    backup = true;
                }
                // writeXML catches its own exceptions and returns false after setting _lasterror.
                // The message here reads that text before setLastError replaces it, so the inner
                // cause stays inside the new message.
                if (!(ret = writeXML(xmlFile)))
                {     // If an error occurs during the create or write then revert
                    setLastError("Unable to save MV Config File " + _filename + ".\n" + _lasterror + ".\nReverting to previous version");
                    // The single & evaluates both operands, so File.Exists runs even when no
                    // backup was made.
                    if ((backup & File.Exists(_filename + TMP)))
                    {
                        File.Copy(_filename + TMP, _filename, true); //TRUE to overwrite file
                    }
                }
                return ret;
            }
            catch (Exception exc)
            {
                // Exceptions from the backup copy, the delete or the restore at the line above
                // land here, because writeXML reports its own errors by returning false.
                setLastError("Unable to save MV Config File " + _filename + ".\nException: " + exc.Message + ".\nReverting to previous version");
                if ((backup & File.Exists(_filename + TMP)))
                {
                    File.Copy(_filename + TMP, _filename, true);
                }
                return false;
            }
            finally
            {
                // Runs after the return in either try or catch, so on the normal paths the backup
                // is removed once the file has been written or restored.
                if ((backup & File.Exists(_filename + TMP)))
                {
                    File.Delete(_filename + TMP);
                }
            }
        }
        /// <summary>
        /// The new name and app name are adopted before anything else, and a null or empty value
        /// keeps the current one. The name change sticks even when the save is refused or fails.
        /// For example, saveFileAs("backup", null) while backup.mvc already exists returns false
        /// with an error, yet getFilename now returns "backup.mvc". After that the flow is the same
        /// as saveFile.
        /// </summary>
        public bool saveFileAs(string filename, string appname, bool overwrite = false)
        {
            bool ret = false;
            bool backup = false;
            if (filename != null)
            {
                if (filename.Length > 0)
                {
                    setFilename(filename); //sets if length>0
                }
            }
            if (_filename == null || _filename.Length == 0)
            {
                setLastError("No config file name specified");
                return false;
            }
            if (appname != null)
            {
                if (appname.Length > 0)
                {
                    _appname = appname; //sets if length>0
                }
            }
            try
            {
                FileInfo xmlFile = new FileInfo(_filename);
                if (xmlFile.Exists)
                {
                    // Returning here happens before any backup is made, so the finally block sees
                    // backup as false and leaves the existing file alone.
                    if (!overwrite)
                    {
                        setLastError("MV Config file already exists and overwrite not specified so aborting save");
                        return false;
                    }
                    xmlFile.CopyTo(_filename + TMP, true);
                    xmlFile.Delete();
                    backup = true;
                }
                if (!(ret = writeXML(xmlFile)))
                {     // If an error occurs during the create or write then revert
                    setLastError("Unable to save MV Config File " + _filename + ".\n " + _lasterror + ".\nReverting to previous version");
                    if ((backup & File.Exists(_filename + TMP)))
                    {
                        File.Copy(_filename + TMP, _filename, true); //TRUE to overwrite file
                    }
                }
                return ret;
            }
            catch (Exception exc)
            {
                setLastError("Unable to save MV Config File " + _filename + ".\nException: " + exc.Message + ".\nReverting to previous version");
                if ((backup & File.Exists(_filename + TMP)))
                {
                    File.Copy(_filename + TMP, _filename, true);
                }
                return false;
            }
            finally
            {
                if ((backup & File.Exists(_filename + TMP)))
                {
                    File.Delete(_filename + TMP);
                }
            }
        }
        /// <summary>
        /// Saves only when the data reports itself dirty. readXML resets that flag after loading,
        /// so opening and then closing without edits writes nothing. The boolean result of saveFile
        /// is ignored, and any failure is available only through getLastError.
        /// </summary>
        public void close() // Save the ElbeRex File state to disk if modified
        {
            try
            {
                if (getDirty())
                {
                    saveFile();
                }
            }
            catch (Exception exc)
            {
                setLastError("Exception closing MV Config File: " + exc.Message);
            }
        }
        /// <summary>
        /// The entry-editing overloads pass their arguments unchanged to the data object. readXML
        /// uses the bool and int forms of the same ElbeRexData overloads to rebuild typed values
        /// from the file.
        /// </summary>
        public bool addEntry(string name, string value, ArrayList attribs = null)
        {
            return (_data.addEntry(name, value, attribs));
        }
        public bool addEntry(string section, string name, string value, ArrayList attribs = null)
        {
            return (_data.addEntry(section, name, value, attribs));
        }
        public bool addEntry(string name, bool value, ArrayList attribs = null)
        {
            return (_data.addEntry(name, value, attribs));
        }
        public bool addEntry(string section, string name, bool value, ArrayList attribs = null)
        {
            return (_data.addEntry(section, name, value, attribs));
        }
        public bool addEntry(string name, int value, ArrayList attribs = null)
        {
            return (_data.addEntry(name, value, attribs));
        }
        public bool addEntry(string section, string name, int value, ArrayList attribs = null)
        {
            return (_data.addEntry(section, name, value, attribs));
        }
        /// <summary>
        /// Success is judged only by whether the data object hands back a non-null result for the
        /// new section.
        /// </summary>
        public bool addSection(string section)
        {
            if (_data.addSection(section) != null) return true;
            return false;
        }
        public void clearEntries()
        {
            _data.clearEntries();
        }
        public void clearSections()
        {
            _data.clearSections();
        }
        public void clearAll()
        {
            _data.clearAll();
        }
        public bool delEntry(string name)
        {
            return (_data.delEntry(name));
        }
        public bool delEntry(string section, string name)
        {
            return (_data.delEntry(section, name));
        }
        public bool delEntry(int index)
        {
            return (_data.delEntry(index));
        }
        public bool delSection(string section)
        {
            return (_data.delSection(section));
        }
        /// <summary>
        /// writeXML also walks the entries through getFirst and getNext on this same data object,
        /// so whatever position those calls keep is also used by saving.
        /// </summary>
        public bool findFirst()
        {
            return (_data.findFirst());
        }
        public bool findFirst(string section)
        {
            return (_data.findFirst(section));
        }
        public bool findFirst(out ElbeRexEntry entry)
        {
            return (_data.findFirst(out entry));
        }
        public bool findFirst(string section, out ElbeRexEntry entry)
        {
            return (_data.findFirst(section, out entry));
        }
        public bool findNext()
        {
            return (_data.findNext());
        }
        public bool findNext(string section)
        {
            return (_data.findNext(section));
        }
        public bool findNext(out ElbeRexEntry entry)
        {
            return (_data.findNext(out entry));
        }
        public bool findNext(string section, out ElbeRexEntry entry)
        {
            return (_data.findNext(section, out entry));
        }
        public string findFirstSection()
        {
            return (_data.findFirstSection());
        }
        public string findNextSection()
        {
            return (_data.findNextSection());
        }
        public bool entryExists(string name)
        {
            return (_data.entryExists(name));
        }
        /// <summary>
        /// Looks the entry up by its Name through the one-argument check; the entry's section is
        /// not passed.
        /// </summary>
        public bool entryExists(ElbeRexEntry entry)
        {
            return (_data.entryExists(entry.Name));
        }
        public bool entryExists(string section, string name)
        {
            return (_data.entryExists(section, name));
        }
        public bool sectionExists(string section)
        {
            return (_data.sectionExists(section));
        }
        public ElbeRexEntry getFirst()
        {
            return (_data.getFirst());
        }
        public ElbeRexEntry getNext()
        {
            return (_data.getNext());
        }
        public ElbeRexEntry[] getEntries()
        {
            return (_data.getEntries());
        }
        public ElbeRexEntry getEntry()
        {
            return (_data.getEntry());
        }
        public ElbeRexEntry getEntry(string name)
        {
            return (_data.getEntry(name));
        }
        public ElbeRexEntry getEntry(string section, string name)
        {
            return (_data.getEntry(section, name));
        }
        public ElbeRexEntry getSectionEntry(string section, string name)
        {
            return (_data.getSectionEntry(section, name));
        }
        public ElbeRexEntry[] getSectionEntries(string section)
        {
            return (_data.getSectionEntries(section));
        }
        public string[] getSectionNames()
        {
            return (_data.getSectionNames());
        }
        public string getSection()
        {
            return (_data.getSection());
        }
        public string getName()
        {
            return (_data.getName());
        }
        public string getValue()
        {
            return (_data.getValue());
        }
        public bool getBoolValue()
        {
            return (_data.getBoolValue());
        }
        public int getIntValue()
        {
            return (_data.getIntValue());
        }
        public string getStringValue()
        {
            return (_data.getStringValue());
        }
        public ArrayList getAttributes()
        {
            return (_data.getAttributes());
        }
        public ElbeRexEntry.EntryType getType()
        {
            return (_data.getType());
        }
        public string getValue(string name)
        {
            return (_data.getValue(name));
        }
        public string getValue(string section, string name)
        {
            return (_data.getValue(section, name));
        }
        public bool getBoolValue(string name)
        {
            return (_data.getBoolValue(name));
        }
        public bool getBoolValue(string section, string name)
        {
            return (_data.getBoolValue(section, name));
        }
        public int getIntValue(string name)
        {
            return (_data.getIntValue(name));
        }
        public int getIntValue(string section, string name)
        {
            return (_data.getIntValue(section, name));
        }
        public string getStringValue(string name)
        {
            return (_data.getStringValue(name));
        }
        public string getStringValue(string section, string name)
        {
            return (_data.getStringValue(section, name));
        }
        public ArrayList getAttributes(string name)
        {
            return (_data.getAttributes(name));
        }
        public ArrayList getAttributes(string section, string name)
        {
            return (_data.getAttributes(section, name));
        }
        public void setEntry(string name, string value, ArrayList attribs = null)
        {
            _data.setEntry(name, value, attribs);
        }
        public void setEntry(string section, string name, string value, ArrayList attribs = null)
        {
            _data.setEntry(section, name, value, attribs);
        }
        public void setEntry(string name, bool value, ArrayList attribs = null)
        {
            _data.setEntry(name, value, attribs);
        }
        public void setEntry(string section, string name, bool value, ArrayList attribs = null)
        {
            _data.setEntry(section, name, value, attribs);
        }
        public void setEntry(string name, int value, ArrayList attribs = null)
        {
            _data.setEntry(name, value, attribs);
        }
        public void setEntry(string section, string name, int value, ArrayList attribs = null)
        {
            _data.setEntry(section, name, value, attribs);
        }
        /// <summary>
        /// Returns the live data object, so changes made through it show up in the next save.
        /// </summary>
        public ElbeRexData getData()
        {
            return _data;
        }
        /// <summary>
        /// Swaps the data object without touching the file or its name. With a null value the
        /// forwarding methods throw NullReferenceException, and writeXML returns false.
        /// </summary>
        public ElbeRexData setData(ElbeRexData value)
        {
            return (_data = value);
        }
        public int getCount()
        {
            return (_data.getCount());
        }
        public bool getDirty()
        {
            return (_data.getDirty());
        }
        /// <summary>
        /// The same VERSION is also written into the leading comment of every saved file.
        /// </summary>
        public static double getVersion()
        {
            return VERSION;
        }
        /// <summary>
        /// True only when the constructor's openFile call succeeded.
        /// </summary>
        public bool getLoaded()
        {
            return _loaded;
        }
        private bool setLoaded(bool value)
        {
            return (_loaded = value);
        }
        public string getFilename()
        {
            return (_filename);
        }
        /// <summary>
        /// A null or empty value leaves the current name in place and returns it. Otherwise the
        /// value is stored, and if Path.HasExtension finds no extension the default one is added.
        /// For example, "config" becomes "config.mvc" while "config.xml" is kept as given. The
        /// return value is always the stored name, which may still be null.
        /// </summary>
        public string setFilename(string value)
        {
            if (value != null)
            {
                if (value.Length > 0)
                {
                    _filename = value;
                    if (!Path.HasExtension(_filename))
                    {
                        _filename = Path.ChangeExtension(_filename, EXT);
                    }
                    return _filename;
                }
            }
            return _filename;
        }
        /// <summary>
        /// The last error is static, so it is shared by every ElbeRexFile in the process and holds
        /// whichever instance wrote last.
        /// </summary>
        public static string getLastError()
        {
            return (_lasterror);
        }
        /// <summary>
        /// Returns the value it stores so that callers can set and use the message in one
        /// expression.
        /// </summary>
        public static string setLastError(string value)
        {
            return (_lasterror = value);
        }
        /// <summary>
        /// Treats null, which is the value before any error, the same as an empty string.
        /// </summary>
        public static bool hasLastError()
        {
            if (_lasterror != null)
            {
                if (_lasterror.Length > 0) return true;
            }
            return false;
        }
        /// <summary>
        /// Clears to an empty string, not null; hasLastError reports false for both.
        /// </summary>
        public static void clearLastError()
        {
            _lasterror = "";
        }
        /// <summary>
        /// Returns the previous message, which is null if no error was ever set, and leaves an
        /// empty string behind.
        /// </summary>
        public static string getAndClearLastError()
        {
            string ret = _lasterror;
            _lasterror = "";
            return ret;
        }
        /// <summary>
        /// A null section means a root-level entry and goes to the overload without a section.
        /// readXML passes null for elements that appear outside any section node.
        /// </summary>
        private void addDataEntry(string section, string name, string value, ArrayList attribs = null)
        {
            if (section == null)
                _data.addEntry(name, value, attribs);
            else
                _data.addEntry(section, name, value, attribs);
        }
        private void addDataEntry(string section, string name, bool value, ArrayList attribs = null)
        {
            if (section == null)
                _data.addEntry(name, value, attribs);
            else
                _data.addEntry(section, name, value, attribs);
        }
        private void addDataEntry(string section, string name, int value, ArrayList attribs = null)
        {
            if (section == null)
                _data.addEntry(name, value, attribs);
            else
                _data.addEntry(section, name, value, attribs);
        }
        /// <summary>
        /// Parses the file with processing instructions, whitespace and comments skipped, then
        /// walks the parsed items in document order and feeds each element into the data object
        /// under the current section. At the end the dirty flag is cleared so the freshly loaded
        /// data counts as unmodified.
        /// </summary>
        private bool readXML(FileInfo input)
        {
            string section = null;
            XMLData xmldata = null;
            XMLData.DataItem item = null;
            XmlReaderSettings settings = new XmlReaderSettings();
            try
            {
                settings.IgnoreProcessingInstructions = true;
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;
                XMLParser xmlparser = new XMLParser(input);
                xmlparser.setXMLReaderSettings(settings);
                xmlparser.parse();
                xmldata = xmlparser.getXMLData();
                // An empty parse result returns false without setting an error message, so the
                // constructor treats it like a missing file and starts empty.
                if (xmldata.getCount() == 0) { return false; }
                xmldata.setDataOnly(false);
                xmldata.setIgnoreComments(true); // This does handle xml comments
                // Only the presence of a root is checked. Its name is not compared with the app
                // name, so a file saved under any root name still loads.
                string root = xmldata.getRoot();
                if (root == null || root.Length == 0)
                {
                    setLastError("The MV Config file does not look like a valid XML File. Aborted");
                    return false;
                }
                item = xmldata.getNext();
                for (; item != null; item = xmldata.getNext())    // Get the next entry in the file and add
                {
                    // A node starts a section; every element after it belongs to that section
                    // until the section is closed.
                    if (item.isNode()) // This is a section name;
                    {
                        section = item.getName();
                    }
                    else if (item.isClose())
                    {
                        // A close returns to root level, not to an outer section. If a second node
                        // opens before a close, it replaces the current section, and its close
                        // then drops straight back to root.
                        section = null;
                    }
                    else if (item.isElement() || item.isEmpty())
                    {
                        // Both elements with content and empty elements become entries; an empty
                        // element's value is whatever getValue returns for it.
                        string key = item.getName();
                        string value = item.getValue();
                        if (item.hasAttributes())
                        {
                            ArrayList attribs = item.Attributes;
                            string type = item.getAttributeValue(TYPE);
                            // writeXML writes the type of a bool or int entry again, so it is not
                            // kept among the entry's own attributes.
                            if (type.Equals(BOOLEAN) || type.Equals(INTEGER))
                                attribs.Remove(attribs.Cast<XMLData.Attribute>().First(a => a.getName().Equals(TYPE)));
                            // Only the exact, case-sensitive text "true" gives true. "True", "1"
                            // or any other value loads as false.
                            if (type.Equals(BOOLEAN))
                            {
                                bool val = false;
                                if (value.Equals(TRUE)) val = true;
                                addDataEntry(section, key, val, attribs);
                                continue;
                            }
                            // Convert.ToInt32 turns "42" into 42 and turns a null value into 0.
                            // "4x" throws FormatException and "99999999999" throws
                            // OverflowException. In both of those cases the catch keeps the text
                            // as a string entry, and its type attribute has already been removed.
                            if (type.Equals(INTEGER))
                            {
                                try
                                {
                                    Int32 val = Convert.ToInt32(value);
                                    addDataEntry(section, key, val, attribs);
                                    continue;
                                }
                                catch
                                {
                                    addDataEntry(section, key, value, attribs);
                                    continue;
                                }
                            }
                            // A type other than bool or int, such as type="double", stays among
                            // the entry's attributes and is written back exactly as it was.
                            addDataEntry(section, key, value, attribs);  // anything with a type we don't recognize ..
                        }
                        else
                        {
                            addDataEntry(section, key, value);
                        }
                    }
                }
                // This sets the dirty bit back to false, in case we want to know if we have modified the file.
                _data.setDirty(false);
                return (true);
            }
            catch (Exception exc)
            {
                // Entries added before the exception stay in the data object, and the dirty flag
                // is not reset.
                setLastError("Exception reading MV Config File: " + exc.Message);
                return false;
            }
        }
        /// <summary>
        /// Builds the whole document in memory as an XMLData and then hands it to XMLBuilder, which
        /// writes it in one step. A change of section closes the open node and starts a new one
        /// with a comment. Grouping follows entry order only, so entries ordered A, B, A produce
        /// two separate A nodes, and readXML later merges them under one section name.
        /// </summary>
        private bool writeXML(FileInfo file)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            XMLBuilder xmlbuilder = null;
            XMLData xmldata = new XMLData();
            string section = null;
            string root = null;
            try
            {
                if (_data == null) return false;
                if (file == null) return false;
                // The leading comment records the library version, for example 1.72.
                xmldata.addComment("Config / Ini file created by the MV Config File Library V:: " + VERSION.ToString());
                // root is still null at this point, so this branch always runs. It picks the app
                // name if it is non-empty, otherwise "ElbeRex".
                if (root == null || root.Length == 0)
                {
                    if (_appname != null)
                    {
                        if (_appname.Length > 0)
                        {
                            root = _appname;
                        }
                        else
                        {
                            root = ROOT1;
                        }
                    }
                    else
                    {
                        root = ROOT1;
                    }
                }
                xmldata.addRoot(root);
                // The order in which getFirst and getNext return entries decides how sections are
                // grouped in the file.
                ElbeRexEntry entry = _data.getFirst();

                while (entry != null)
                {
                    // Entries with no section are written at the root wherever they occur in the
                    // sequence, including between sections, so an open section is closed first.
                    if (entry.Section == null)
                    {   // Add at root if no sections used, no other place to put items
                        if (section != null)
                        {
                            xmldata.addClose(section);
                            section = null;
                        }
                        addEntry(xmldata, entry);
                    }
                    else
                    {
                        if (section == null) //Start the first section, or one after a root entry
                        {
                            xmldata.addComment("Start of Section: " + entry.SafeSection);
                            xmldata.addNode(entry.SafeSection);
                            addEntry(xmldata, entry);
                            section = entry.SafeSection;
                        }
                        else // subsequent sections or elements
                        {
                            // Section names are compared case-sensitively, so "Main" and "main"
                            // become separate nodes.
                            if (entry.SafeSection.Equals(section))
                            {    // add element to existing section
                                addEntry(xmldata, entry);
                            }
                            else
                            {    // close current section then start and add new section
                                xmldata.addClose(section);
                                xmldata.addComment("Start of Section: " + entry.SafeSection);
                                xmldata.addNode(entry.SafeSection);
                                addEntry(xmldata, entry);
                                section = entry.SafeSection;
                            }
                        }
                    }
                    entry = _data.getNext();
                }
                // Indents with tabs and leaves out the XML declaration, so the file starts with
                // the version comment.
                settings.Indent = true;
                settings.IndentChars = "\t";
                settings.OmitXmlDeclaration = true;
                // The build log is opened only in a debug build and is closed only on success.
                XMLLog log = DEBUG_BUILD ? new XMLLog(false, BUILD_LOG + ".log") : null;
                if (DEBUG_BUILD)
                    xmlbuilder = new XMLBuilder(xmldata, settings, log);
                else
                    xmlbuilder = new XMLBuilder(xmldata, settings);
                // FullName is the absolute path behind the stored file name. A failure here is
                // caught below, and the caller then restores the backup.
                xmlbuilder.saveDocument(file.FullName);
                if (log != null) log.close();
                return true;
            }
            catch (Exception exc)
            {
                setLastError("Exception saving MV Config File to disk: " + exc.Message);
                return (false);
            }
        }
        /// <summary>
        /// An entry the data reports as empty is written as an empty element with only its own
        /// attributes and no type. Bool and int entries get type="bool" or type="int" first,
        /// followed by their own attributes. readXML removes that type attribute on load, so saving
        /// the same data again does not add it a second time.
        /// </summary>
        private void addEntry(XMLData data, ElbeRexEntry entry)
        {
            ArrayList attribs = null;
            if (entry.isEmpty())    // nothing to write to the value
            {
                data.addEmpty(entry.SafeName, entry.Attribs);
                return;
            }
            if (entry.isBoolean())
            {
                attribs = new ArrayList();
                attribs.Add(new XMLData.Attribute(TYPE, BOOLEAN));
                if (entry.hasAttributes())
                    attribs.AddRange(entry.Attribs);
                data.addElement(entry.SafeName, entry.Value, attribs);
                return;
            }
            if (entry.isInteger())
            {
                attribs = new ArrayList();
                attribs.Add(new XMLData.Attribute(TYPE, INTEGER));
                if (entry.hasAttributes())
                    attribs.AddRange(entry.Attribs);
                data.addElement(entry.SafeName, entry.Value, attribs);
                return;
            }
            data.addElement(entry.SafeName, entry.Value, entry.Attribs);
        }

        private static double VERSION = 1.72;
        private static bool DEBUG_BUILD = false;
        private static string ROOT1 = "ElbeRex";
        private static string BUILD_LOG = "ElbeRexBuild";
        private static string EXT = "mvc"; //Preferred Ext not used unless no ext in filename
        private static string TMP = ".tmp"; // During saveFile() a backup is made to filename.ext.tmp
        /// <summary>
        /// readXML and the private addEntry must agree on this attribute name, or typed values come
        /// back as plain strings.
        /// </summary>
        private static string TYPE = "type";
        private static string BOOLEAN = "bool"; // This tag in type="bool" etc is helpful but optional
        private static string INTEGER = "int";
        /// <summary>
        /// Compared with the stored text case-sensitively when a bool entry is read.
        /// </summary>
        private static string TRUE = "true";
        /// <summary>
        /// Static, so the last error from any instance overwrites the one before it.
        /// </summary>
        private static string _lasterror = null;
        private bool _loaded = false;
        private string _appname = null; // name of the application being used with this config file
        private string _filename = null; // The name of the file
        /// <summary>
        /// Created at construction so the forwarding methods work right after the default
        /// constructor, before any file has been opened.
        /// </summary>
        private ElbeRexData _data = new ElbeRexData(); // contains all the variables and values for the config file
    }
}
