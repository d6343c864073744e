using System;
using System.Collections;

namespace DorraNo
{
    /// <summary>
    /// Front end for one working ElbeRexData. Nearly every member calls straight through to _data
    /// without a null check, so an instance whose _data is null or was replaced through
    /// setData(null) throws NullReferenceException on those calls.
    /// </summary>
    public class ElbeRexFile
    {
        public static readonly string CONFIG_EXT = "mvc";

        private string _appname = null;

        private ElbeRexData _data = null;    // working data area

        /// <summary>
        /// Constructor - Default
        /// </summary>
        public ElbeRexFile()
        {
            _data = new ElbeRexData();
        }

        /// <summary>
        /// Constructor
        /// 
        /// This is for use by an ElbeRexData constructor
        /// </summary>
        /// <param name="pack"></param>
        public ElbeRexFile(DataPack pack)
        {
            _data = new ElbeRexData(pack);
        }

        /// <summary>
        /// Constructor
        /// signature # 1
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="appname"></param>
        public ElbeRexFile(string filename, string appname = null)
        {
            try
            {
                _appname = appname;

                // XMLFile will created a DataPack and populate it
                // when successful.
                _data = new ElbeRexData(filename, appname);
            }
            catch (Exception)
            {
                // Any failure is thrown again as a plain Exception carrying only Data.LastError,
                // so the original exception and its stack are lost. If nothing set LastError, the
                // message may be empty.
                throw new Exception(Data.LastError);
            }
        }

        /// <summary>
        /// Create a new XML File - make it the current working file
        /// If an open file exists it will be closed but not saved.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="appname"></param>
        /// <returns></returns>
        public bool newFile(string filename, string appname = null)
        {
            try
            {
                // An empty name only records LastError and falls through to return false, and the
                // current data is left untouched.
                if (String.IsNullOrEmpty(filename))
                {
                    Data.LastError = "No config file name specified";
                }
                else
                {
                    // Unsaved changes are written to the current file without asking before the
                    // data is replaced, although the summary says otherwise. A failed save is not
                    // checked, and the switch goes ahead.
                    if (_data != null && _data.Dirty)
                    {
                        // save what we have no confirm
                        // index will be left at end 
                        _data.Save(/* new filename */ null, /* confirm */ false);
                    }

                    // The old data is replaced before the null check, so if NewFile returns null
                    // the previous data is gone and _data stays null.
                    _data = ElbeRexData.NewFile();
                    if (_data != null)
                    {
                        // Only the name is stored. Nothing is written to disk until a save.
                        _data.FileName = filename;
                        _appname = appname;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to create new MV Config File. Exception: " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Open an existing config XML file and make it the current working file.
        /// If an open file exists it will be closed but not saved.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="appname"></param>
        /// <returns></returns>
        public bool openFile(string filename, string appname = null)
        {
            try
            {
                if (_data != null && _data.Dirty)
                {
                    // save what we have no confirm
                    // index will be left at end 
                    _data.Save(/* new filename */ null, /* confirm */ false);
                }

                // A null result leaves the previous data in place.
                ElbeRexData data = ElbeRexData.OpenFile(filename, appname);
                if (data != null)
                {
                    _data = data;
                    _appname = appname;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // This message reads "create" although it reports a failed open.
                Data.LastError = "Unable to create new MV Config File. Exception: " + ex.Message;
            }
            return false;
        }

        /// <summary>
        /// Save the open file 
        /// </summary>
        /// <returns></returns>
        public bool saveFile()
        {
            try
            {
                // A file with no items is refused rather than written, so an emptied configuration
                // cannot be saved this way.
                if (_data != null && _data.ItemCount > 0)
                {
                    return _data.saveFile();
                }
                else
                    Data.LastError = "No Config file data available to save";
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to save MV Config File. Exception: " + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Save the open file 
        /// </summary>
        /// <returns></returns>
        public bool saveFileAs(string filename, string appname = null, bool overwrite = false)
        {
            try
            {
                if (_data != null && _data.ItemCount > 0)
                {
                    // File.Exists is checked only when overwrite is false. With overwrite true an
                    // existing file is replaced without a prompt.
                    if (!overwrite && System.IO.File.Exists(filename))
                    {
                        Data.LastError = "Unable to Save As: Overwrite has not been specified and the file " + filename + " already exists";
                        return false;
                    }

                    // The application name changes before the save is tried, so it stays changed
                    // even if Save fails.
                    _appname = appname;

                    return _data.Save(filename, /*confirm*/ false);
                }
                else
                    Data.LastError = "No Config file data available to save";
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to save MV Config File. Exception: " + ex.Message;
            }

            return false;
        }

        /// <summary>
        /// Close the open File
        /// Content will NOT be saved but turn off autowrite to save automatically.
        /// Content will be cleared, and kept only if saving changes fails.
        /// </summary>
        public void close()
        {
            // The arguments are passed without names. The summary says content is cleared and not
            // saved unless autowrite is on.
            _data.Close(true, false);
        }

        /// <summary>
        /// Adds the CONFIG_EXT extension only when the name has none. For example "settings"
        /// becomes "settings.mvc", while "settings.xml" and null or "" come back unchanged.
        /// </summary>
        public static string setFilename(string filename)
        {
            if (filename != null && filename.Length > 0)
            {
                if (!System.IO.Path.HasExtension(filename))
                    return System.IO.Path.ChangeExtension(filename, CONFIG_EXT);
            }
            return filename;
        }

        /// <summary>
        /// Sets an entry in the open configuration file. If the entry already exists, then the existing 
        /// value is replaced with the new value. Unnamed attributes are ignored.
        /// If the last section in the open file is not the same as the given Section, then a new Section 
        /// is created using the given Section name        
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="attribs"></param>
        public bool addEntry(string name, string value, ArrayList attribs = null)
        {
            // The overloads without a section reject a null _data or an empty name and return
            // false. The section overloads do no such checks and pass everything to _data.
            if (_data == null)
                return false;
            else
                if (string.IsNullOrEmpty(name))
                    return false;
                else
                    return _data.addEntry(name, value, attribs);
        }

        /// <summary>
        /// Sets an entry in the open configuration file. If the entry already exists, then the existing 
        /// value is replaced with the new value. Unnamed attributes are ignored.
        /// If the last section in the open file is not the same as the given Section, then a new Section 
        /// is created using the given Section name        
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="attribs"></param>
        public bool addEntry(string section, string name, string value, ArrayList attribs = null)
        {
            return _data.addEntry(section, name, value, attribs);
        }

        /// <summary>
        /// Sets an entry in the open configuration file. If the entry already exists, then the existing 
        /// value is replaced with the new value. Unnamed attributes are ignored.
        /// If the last section in the open file is not the same as the given Section, then a new Section 
        /// is created using the given Section name        
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="attribs"></param>
        public bool addEntry(string name, bool value, ArrayList attribs = null)
        {
            if (_data == null)
                return false;
            else
                if (string.IsNullOrEmpty(name))
                    return false;
                else
                    return _data.addEntry(name, value, attribs);
        }

        /// <summary>
        /// Sets an entry in the open configuration file. If the entry already exists, then the existing 
        /// value is replaced with the new value. Unnamed attributes are ignored.
        /// If the last section in the open file is not the same as the given Section, then a new Section 
        /// is created using the given Section name        
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="attribs"></param>
        public bool addEntry(string section, string name, bool value, ArrayList attribs = null)
        {
            return _data.addEntry(section, name, value, attribs);
        }


        /// <summary>
        /// Sets an entry in the open configuration file. If the entry already exists, then the existing 
        /// value is replaced with the new value. Unnamed attributes are ignored.
        /// If the last section in the open file is not the same as the given Section, then a new Section 
        /// is created using the given Section name        
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="attribs"></param>
        public bool addEntry(string name, int value, ArrayList attribs = null)
        {
            if (_data == null)
                return false;
            else
                if (string.IsNullOrEmpty(name))
                    return false;
                else
                    return _data.addEntry(name, value, attribs);
        }

        /// <summary>
        /// Sets an entry in the open configuration file. If the entry already exists, then the existing 
        /// value is replaced with the new value. Unnamed attributes are ignored.
        /// If the last section in the open file is not the same as the given Section, then a new Section 
        /// is created using the given Section name        
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="attribs"></param>
        public bool addEntry(string section, string name, int value, ArrayList attribs = null)
        {
            return _data.addEntry(section, name, value, attribs);
        }

        /// <summary>
        /// Add a new Section to the open Config File.
        /// Takes the same input as addEntry.
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public bool addSection(string section)
        {
            // Only whether a section object came back is reported. The object itself is dropped.
            return (_data.addSection(section) != null) ? true : false;
        }

        /// <summary>
        /// Clear all entries from a Config File
        /// </summary>
        /// <returns></returns>
        public int clearEntries()
        {
            return _data.clearEntries();
        }

        /// <summary>
        /// Clear all sections from a Config File
        /// </summary>
        /// <returns></returns>
        public int clearSections()
        {
            return _data.clearSections();
        }

        /// <summary>
        /// Clear Content from a Config File
        /// </summary>
        /// <returns></returns>
        public int clearAll()
        {
            return _data.clearAll();
        }

        /// <summary>
        /// Delete an entry from the current working data.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool delEntry(string name)
        {
            return _data.delEntry(name);
        }

        /// <summary>
        /// Delete an entry from the current working data.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool delEntry(string section, string name)
        {
            return _data.delEntry(section, name);
        }

        /// <summary>
        /// Delete an entry from the current working data.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool delEntry(int index)
        {
            return _data.delEntry(index);
        }

        /// <summary>
        /// Delete a section and all of its elements
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public bool delSection(string section)
        {
            return _data.delSection(section);
        }

        /// <summary>
        /// Starting at the beginning of the whole config file
        /// scan for the first entry and set it to the current one.
        /// </summary>
        /// <returns>Bool (T/F) if located</returns>
        public bool findFirst()
        {
            return _data.findFirst();
        }

        /// <summary>
        /// Starting at the beginning of the whole config file
        /// scan for the first entry and set it to the current one.
        /// </summary>
        /// <param name="entry" out></param>
        /// <returns>Bool (T/F) if located</returns>
        public bool findFirst(out ElbeRexEntry entry)
        {
            return _data.findFirst(out entry);
        }

        /// <summary>
        /// Starting at the beginning of the Section specified
        /// scan for the first entry and set it to the current one.
        /// </summary>
        /// <param name="section"></param>
        /// <returns>Bool (T/F) if located</returns>
        public bool findFirst(string section)
        {
            return _data.findFirst(section);
        }

        /// <summary>
        /// Starting at the beginning of the Section specified
        /// scan for the first entry and set it to the current one.
        /// </summary>
        /// <param name="section"></param>
        /// <param name="entry" out></param>
        /// <returns>Bool (T/F) if located</returns>
        public bool findFirst(string section, out ElbeRexEntry entry)
        {
            return _data.findFirst(section, out entry);
        }

        /// <summary>
        /// Starting at the NEXT position after the current index
        /// if NOT at the start position already scan until the end
        /// of the Config data
        /// </summary>
        /// <returns>Bool (T/F) if located</returns>
        public bool findNext()
        {
            return _data.findNext();
        }

        /// <summary>
        /// Starting at the NEXT position after the current index
        /// if NOT at the start position already scan until the end
        /// of the Config data
        /// </summary>
        /// <param name="entry out"></param>
        /// <returns>Bool (T/F) if located</returns>
        public bool findNext(out ElbeRexEntry entry)
        {
            return _data.findNext(out entry);
        }

        /// <summary>
        /// Starting at the NEXT position after the current index
        /// if NOT at the start position already scan until the end
        /// of the Section specified.
        /// Section moves to the next section if current one is empty.
        /// </summary>
        /// <param name="section"></param>
        /// <returns>Bool (T/F) if located</returns>
        public bool findNext(string section)
        {
            return _data.findNext(section);
        }

        /// <summary>
        /// Starting at the NEXT position after the current index
        /// if NOT at the start position already scan until the end
        /// of the Section specified.
        /// Section moves to the next section if current one is empty.
        /// </summary>
        /// <param name="entry out"></param>
        /// <returns>Bool (T/F) if located</returns>
        public bool findNext(string section, out ElbeRexEntry entry)
        {
            return _data.findNext(section, out entry);
        }

        /// <summary>
        /// Starting at the beginning of the XML Data
        /// scan for the first data section and set it to the current one.
        /// </summary>
        /// <returns>Section name (if found)</returns>
        public string findFirstSection()
        {
            return _data.findFirstSection();
        }

        /// <summary>
        /// Starting at the Named Section 
        /// scan for the next data section and set it to the current one.
        /// </summary>
        /// <returns>Section name (if found)</returns>
        public string findNextSection()
        {
            return _data.findNextSection();
        }

        /// <summary>
        /// Starting at the beginning of the Data
        /// scan for the named data section and set it to the current one.
        /// </summary>
        /// <returns>Bool (T/F) if located</returns>
        public DataPack findSection(string section)
        {
            return _data.findSection(section);
        }

        public ElbeRexEntry getFirst()
        {
            return _data.getFirst();
        }

        public ElbeRexEntry getNext()
        {
            return _data.getNext();
        }

        public ElbeRexEntry[] getEntries()
        {
            return _data.getEntries();
        }

        public ElbeRexEntry getEntry()
        {
            return _data.getEntry();
        }

        public ElbeRexEntry getEntry(string name)
        {
            return _data.getEntry(name);
        }

        public ElbeRexEntry getEntry(string section, string name)
        {
            // This goes through toConfigEntry, so a missing entry gives null with Data.LastError set.
            return ElbeRexEntry.toConfigEntry(_data.getSectionEntry(section, name));
        }

        public ElbeRexEntry getSectionEntry(string section, string name)
        {
            // Same as getEntry(section, name).
            return ElbeRexEntry.toConfigEntry(_data.getSectionEntry(section, name));
        }

        public ElbeRexEntry[] getSectionEntries(string section)
        {
            return _data.getSectionEntries(section);
        }

        public string[] getSectionNames()
        {
            return _data.getSectionNames();
        }

        public string getSection()
        {
            return _data.getSection();
        }

        public string getName()
        {
            return _data.getName();
        }

        public string getValue()
        {
            return _data.getValue();
        }

        public bool getBoolValue()
        {
            return _data.getBoolValue();
        }

        public int getIntValue()
        {
            return _data.getIntValue();
        }

        public string getStringValue()
        {
            return _data.getStringValue();
        }

        /// <summary>
        /// Attributes are not supported, so all getAttributes overloads always return null.
        /// </summary>
        public ArrayList getAttributes()
        {
            return null;
        }

        public ElbeRexEntry.EntryType getType()
        {
            return _data.getType();
        }

        public string getValue(string name)
        {
            return _data.getValue(name);
        }

        public string getValue(string section, string name)
        {
            return _data.getValue(section, name);
        }

        public bool getBoolValue(string name)
        {
            return _data.getBoolValue(name);
        }

        public bool getBoolValue(string section, string name)
        {
            return _data.getBoolValue(section, name);
        }

        public string getStringValue(string name)
        {
            return _data.getStringValue(name);
        }

        public string getStringValue(string section, string name)
        {
            return _data.getStringValue(section, name);
        }


        public ArrayList getAttributes(string name)
        {
            return null;
        }

        public ArrayList getAttributes(string section, string name)
        {
            return null;
        }

        public void setEntry(string name, string value, ArrayList attribs = null)
        {
            // Any attributes passed in are ignored, and null is always sent in their place.
            _data.setEntry(name, value, /* NO MULTI-VALUE */ null);
        }

        public void setEntry(string section, string name, string value, ArrayList attribs = null)
        {
            _data.setEntry(section, name, value, /* NO MULTI-VALUE */ null);
        }

        public void setEntry(string name, bool value, ArrayList attribs = null)
        {
            _data.setEntry(name, value, /* NO MULTI-VALUE */ null);
        }

        public void setEntry(string section, string name, bool value, ArrayList attribs = null)
        {
            _data.setEntry(section, name, value, /* NO MULTI-VALUE */ null);
        }

        public void setEntry(string name, int value, ArrayList attribs = null)
        {
            _data.setEntry(name, value, /* NO MULTI-VALUE */ null);
        }

        public void setEntry(string section, string name, int value, ArrayList attribs = null)
        {
            _data.setEntry(section, name, value, /* NO MULTI-VALUE */ null);
        }

        public bool entryExists(string name)
        {
            return _data.entryExists(name);
        }

        /// <summary>
        /// A null entry throws on entry.Section. An entry whose Section is null or "" is looked up
        /// by name only, without a section.
        /// </summary>
        public bool entryExists(ElbeRexEntry entry)
        {
            if (!string.IsNullOrEmpty(entry.Section))
                return _data.entryExists(entry.Section, entry.Name);
            else
                return _data.entryExists(entry.Name);
        }

        public bool entryExists(string section, string name)
        {
            return _data.entryExists(section, name);
        }

        public bool sectionExists(string section)
        {
            return _data.sectionExists(section);
        }

        public ElbeRexData getData()
        {
            return _data;
        }

        /// <summary>
        /// Replaces the working data without saving the old data. Passing null makes most later
        /// calls throw.
        /// </summary>
        public ElbeRexData setData(ElbeRexData value)
        {
            return _data = value;
        }

        public bool getLoaded()
        {
            return _data.Loaded;
        }

        public int getCount()
        {
            return _data.ItemCount;
        }

        public bool getDirty()
        {
            return _data.Dirty;
        }

        public static string getVersion()
        {
            // The version comes from application settings, not from the open file.
            return Properties.Settings.Default.VERSION;
        }

        public string getFilename()
        {
            return _data.FileName;
        }
    }
}
