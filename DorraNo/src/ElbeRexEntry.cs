using System;
using System.Collections;

namespace DorraNo
{
    /// <summary>
    /// Wraps one DataItem with its section name. Every getter tolerates a missing item and falls
    /// back to "", false, 0 or STRING, except SafeName, which reads the item without a null check.
    /// </summary>
    public class ElbeRexEntry
    {
        private string _section = null;
        private DataItem _entry = null;

        public enum EntryType
        {
            STRING, // default base type
            INT, // integer type
            BOOL, // boolean type
        }

        /// <summary>
        /// Constructor - Default
        /// </summary>
        public ElbeRexEntry()
        {
        }

        /// <summary>
        /// Constructor - Name, Value & Attributes(if any - ignored) - STRING value
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public ElbeRexEntry(string name, string value, ArrayList attribs = null)
        {
            // The null section leaves the entry without a section.
            _entry = new DataItem(value, name, null);
        }

        /// <summary>
        /// Constructor - Section, Name, Value & Attributes(if any - ignored) - STRING value
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public ElbeRexEntry(string section, string name, string value, ArrayList attribs = null)
        {
            _section = section;
            // The section is kept both here and inside the DataItem. Setting Section afterwards
            // changes only this copy, not the one held by the item.
            _entry = new DataItem(value, name, section);
        }

        /// <summary>
        /// Constructor - Name, Value & Attributes(if any - ignored) - BOOL value
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public ElbeRexEntry(string name, bool value, ArrayList attribs = null)
        {
            _entry = new DataItem(value, name, null);
        }

        /// <summary>
        /// Constructor - Section, Name, Value & Attributes(if any - ignored) - BOOL value
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public ElbeRexEntry(string section, string name, bool value, ArrayList attribs = null)
        {
            _section = section;
            _entry = new DataItem(value, name, section);
        }

        /// <summary>
        /// Constructor - Name, Value & Attributes(if any - ignored) - INT value
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public ElbeRexEntry(string name, int value, ArrayList attribs = null)
        {
            _entry = new DataItem(value, name, null);
        }

        /// <summary>
        /// Constructor - Section, Name, Value & Attributes(if any - ignored) - INT value
        /// </summary>
        /// <param name="section"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public ElbeRexEntry(string section, string name, int value, ArrayList attribs = null)
        {
            _section = section;
            _entry = new DataItem(value, name, section);
        }

        public string Section { get { return _section; } set { _section = value; } }
        /// <summary>
        /// Reads and writes the same field as Section, with no extra handling.
        /// </summary>
        public string SafeSection { get { return _section; } set { _section = value; } }

        /// <summary>
        /// Returns its argument unchanged, so null and "" come back as they went in.
        /// </summary>
        public static string getSafeSection(string value)
        {
            return value;
        }

        /// <summary>
        /// Return the data item Name value
        /// A blank value ("") will be returned if not set
        /// </summary>
        public string Name { get { return _entry != null ? _entry.Name : "";  } }

        /// <summary>
        /// Return the data item Name value
        /// No SafeName - must be specified.
        /// </summary>
        public string SafeName { get { return _entry.Name; } }

        /// <summary>
        /// Return the data item Value value (as a string?)
        /// A blank value ("") will be returned if not set
        /// </summary>
        public string Value { get { return _entry != null ? _entry.AsStringValue : ""; } }

        /// <summary>
        /// Return the data item BoolValue
        /// A true or false value will be returned
        /// </summary>
        public bool BoolValue
        {
            get
            {
                // A non-BOOL entry reads as false rather than converting its stored value, so a
                // stored text of "true" still gives false here.
                return _entry != null && _entry.Type == DataType.TYPE.BOOL ? _entry.BoolValue : false;
            }
        }

        /// <summary>
        /// Return the data item Value - Zero (0) if not an Int or not set
        /// </summary>
        public int IntValue
        {
            get
            {
                // A non-INT entry reads as 0 even if its text holds digits. A real 0 and "not an
                // integer" look the same, so check isInteger() first.
                return _entry != null && _entry.Type == DataType.TYPE.INT ? _entry.IntValue : 0;
            }
        }

        /// <summary>
        /// Get the Attributes collection.
        /// NOT supported in ElbeRexFile any longer.
        /// Always returns null now.
        /// </summary>
        public ArrayList Attribs { get { return null; } }

        /// <summary>
        /// Return the EntryType as an enum
        /// </summary>
        public EntryType Type
        {
            get
            {
                // Any DataItem type other than BOOL or INT is reported as STRING, as is a missing
                // item.
                if (_entry == null)
                    return EntryType.STRING;
                else
                    if (_entry.Type == DataType.TYPE.BOOL)
                        return EntryType.BOOL;
                    else
                        if (_entry.Type == DataType.TYPE.INT)
                            return EntryType.INT;
                        else
                            return EntryType.STRING;
            }
        }

        public bool isString()
        {
            return (_entry != null && _entry.Type == DataType.TYPE.STRING) ? true : false;
        }

        public bool isBoolean()
        {
            return (_entry != null && _entry.Type == DataType.TYPE.BOOL) ? true : false;
        }

        public bool isInteger()
        {
            return (_entry != null && _entry.Type == DataType.TYPE.INT) ? true : false;
        }

        /// <summary>
        /// A missing item counts as not empty, and BOOL and INT items never count as empty. Only a
        /// STRING item with null or "" text is empty.
        /// </summary>
        public bool isEmpty()
        {
            if (_entry != null)
                if (_entry.Type == DataType.TYPE.BOOL || _entry.Type == DataType.TYPE.INT)
                    return false;
                else
                    return string.IsNullOrEmpty(_entry.StringValue) ? true : false;
            else
                return false;
        }

        public bool hasAttributes()
        {
            return false;       // no attributes supported
        }

        /// <summary>
        /// Currently does NOT Clone anything so cross-references back to the Data Item will persist.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static ElbeRexEntry toConfigEntry(DataItem item)
        {
            // Failures here go to the shared Data.LastError instead of throwing, so callers must
            // test for a null result.
            if (item == null)
            {
                Data.LastError = "Cannot convert Data Item to Config Entry. No DataItem provided";
                return null;
            }
            else
                if (item.Type == DataType.TYPE.BOOL)
                {
                    // The item's code holds its section, as toDataItem writes it, so the entry
                    // keeps the section and a later toDataItem gives it back.
                    return new ElbeRexEntry(item.Code, item.Name, item.BoolValue);
                }
                else
                    if (item.Type == DataType.TYPE.INT)
                    {
                        return new ElbeRexEntry(item.Code, item.Name, item.IntValue);
                    }
                    else
                    {
                        return new ElbeRexEntry(item.Code, item.Name, item.AsStringValue);
                    }
        }

        /// <summary>
        /// Rebuilds a DataItem from the public getters. A missing inner item comes back as a STRING
        /// item with "" for both name and value.
        /// </summary>
        public static DataItem toDataItem(ElbeRexEntry entry)
        {
            if (entry == null)
            {
                Data.LastError = "Cannot convert Config Entry to Data Item. No Config Entry provided";
                return null;
            }
            else
                if (entry.Type == ElbeRexEntry.EntryType.BOOL)
                {
                    return new DataItem(entry.BoolValue, entry.Name, entry.Section);
                }
                else
                    if (entry.Type == ElbeRexEntry.EntryType.INT)
                    {
                        return new DataItem(entry.IntValue, entry.Name, entry.Section);
                    }
                    else
                    {
                        return new DataItem(entry.Value, entry.Name, entry.Section);
                    }
        }
    }
}
