using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorraNo;
using ElbeRex;

namespace DorraNo
{
	/// <summary>
	/// Contains the ElbeRex Data that is associatd with Config/XML Files
	/// </summary>
	public class ElbeRexData : DataStore
	{
		private ElbeRex.ElbeRexFile		_xmlConfig = null;
		private ElbeRexEntry		_current = null;
		private string[]			_xmlLines = null;
		/// <summary>
		/// Index of the section packs by name. It has to be kept in step with the top-level
		/// DATAPACK items, because lookups check here first and then call GetItem.
		/// </summary>
		private Dictionary<string, DataPack>	_sections = new Dictionary<string, DataPack>();
		private DataPack					_section = null;
		private string						_sectionName = null;
		/// <summary>
		/// Position of the section-name enumeration inside _sections.
		/// </summary>
		private int							_secIndex = 0;
		/// <summary>
		/// Position of the entry scan inside the current section pack (_section).
		/// </summary>
		private int							_sindex = 0;
		/// <summary>
		/// Position of the top-level entry scan. getEntries, getSectionEntries and getSectionNames
		/// also use it as a counter, so calling any of them resets a findNext in progress.
		/// </summary>
		private int							_index = 0;
		private bool						_loaded = false;
		private string						_appname = null;
		#region MVCConfigData Constructors/Destructors ****************************************************************
		/// <summary>
		/// Ctor.  Default with no parameters
		/// </summary>
		public ElbeRexData() 
		{
			Type = DataPack.TYPE.DATASTORE;
		}

		/// <summary>
		/// Ctor.  Takes as a parameter an instance of the underlying format used for storing all these values - so cast it before sending
		/// </summary>
		/// <param name="pack"></param>
		public ElbeRexData(DataPack pack)
		{
			Type = DataPack.TYPE.DATASTORE;
			// A null or empty pack leaves the object empty, with Loaded false.
			if (pack != null && pack.ItemCount > 0)
			{
				AddRange(pack);
				foreach (DataItem item in pack)
				{
					if (item.Type == DataType.TYPE.DATAPACK)
					{
						_sections.Add(item.Name, item.DatapackValue);
					}
				}
				// Marked dirty so that content built from a pack is written out on the next save.
				Dirty = wasXMLConfigFile = _loaded = true;
			}
		}

		/// <summary>
		/// Ctor.  Builds a new Data Config object based on the filename provided (ElbeRex/Ini file)
		/// </summary>
		public ElbeRexData(string filename, string appname = null)
		{
			Type = DataPack.TYPE.DATASTORE;
			DataStore store = null;
			_appname = appname;
			try
			{
				if (validFile(filename))
				{
					// An older XML config is read through ElbeRexFile. Path, Name and FileName
					// then point at the new CONFIG_EXT file, so the next save writes the converted
					// format next to the XML file and does not overwrite it.
					if (ConvertRequired(filename))
					{
						store = ReadXMLFile(filename);
						Path = System.IO.Path.GetDirectoryName(filename);
						Name = System.IO.Path.ChangeExtension(System.IO.Path.GetFileName(filename), CONFIG_EXT);
						FileName = System.IO.Path.ChangeExtension(filename, CONFIG_EXT);
					}
					else
					{
						// Files that are already in store format are opened directly.
						store = Open(filename);
					}
					if (store != null && store.ItemCount > 0)
					{
						AddRange(store);
						foreach (DataItem item in store)
						{
							if (item.Type == DataType.TYPE.DATAPACK)
							{
								_sections.Add(item.Name, item.DatapackValue);
							}
						}
						// Marked dirty after loading so that a converted file is written out on
						// the next save.
						Dirty = wasXMLConfigFile = _loaded = true;
					}
					else
						MessageBox.Show("Unable to load Config file: " + Data.LastError);
				}
				else
					throw new Exception("Config file " + filename + " not found");
			}
			catch(Exception ex)
			{
				string err = "Problem creating new ConfigData instance for " + filename + " : " + ex.Message;
				Data.LastError = err;
				// The exception is rethrown after the message is recorded in LastError; OpenFile
				// catches it and returns null.
				throw new Exception(err);
			}
		}
		#endregion DATASTORE_CTORS - MVCConfig Section

		#region ElbeRex Methods API *****************************************************************************
		/// <summary>
		/// Creates a new MV Config File instance and then returns it
		/// </summary>
		/// <returns></returns>
		public static ElbeRexData NewFile()
		{
			ElbeRexFile conf = new ElbeRexFile();
			if (conf == null)
			{
				Data.LastError = "Unable to create new Config File: " + Data.LastError;
				return null;
			}
			return conf.getData();
		}

		/// <summary>
		/// Opens a ElbeRex File and returns a new instance of the file data
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		public static ElbeRexData OpenFile(string filename, string appname = null)
		{
			// OpenFile does not throw: every failure becomes a null return, with the reason in
			// Data.LastError.
			if (String.IsNullOrEmpty(filename))
			{
				Data.LastError = "No config file name specified";
				return null;
			}
			try
			{
				ElbeRexData conf = new ElbeRexData(filename, appname);
				if (conf == null)
				{
					Data.LastError = "Unable to open Config File: " + Data.LastError;
					return null;
				}
				return conf;
			}
			catch(Exception ex)
			{
				Data.LastError = "Unable to open MV Config File. Exception: " + ex.Message;
				return null;
			}
		}

		/// <summary>
		/// Saves the current instance config file to disk IF the dirty bit is set
		/// </summary>
		/// <returns></returns>
		public bool saveFile()
		{
			if (String.IsNullOrEmpty(FileName))
			{
				// If no file name has been set yet, the second argument of Save is passed as true.
				return Save(null, true);
			}
			else
				return Save(null);
		}

		/// <summary>
		/// Adds an entry to the current section or no section
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		/// <param name="attribs"></param>
		/// <returns></returns>
		public bool addEntry(string name, string value, ArrayList attribs = null)
		{
			// Adds at the top level, not inside a section. A negative result from Add means
			// failure.
			return Add(value, name) < 0 ? false : true;
		}
		public bool addEntry(string section, string name, string value, ArrayList attribs = null)
		{
			// If no DATAPACK item has this name, getSection creates the section. If the name is
			// empty or an entry (not a section) already has it, getSection returns null and this fails.
			DataItem item = GetItem(section);
			if (item != null && item.Type == DataType.TYPE.DATAPACK)
			{
				return item.DatapackValue.Add(value, name) < 0 ? false : true;
			}
			else
			{
				DataPack pack = getSection(section);
				return pack == null || pack.Add(value, name) < 0 ? false : true;
			}
		}
		public bool addEntry(string name, bool value, ArrayList attribs = null)
		{
			return Add(value, name) < 0 ? false : true;
		}
		public bool addEntry(string section, string name, bool value, ArrayList attribs = null)
		{
			DataItem item = GetItem(section);
			if (item != null && item.Type == DataType.TYPE.DATAPACK)
			{
				return item.DatapackValue.Add(value, name) < 0 ? false : true;
			}
			else
			{
				DataPack pack = getSection(section);
				return pack == null || pack.Add(value, name) < 0 ? false : true;
			}
		}
		public bool addEntry(string name, int value, ArrayList attribs = null)
		{
			return Add(value, name) < 0 ? false : true;
		}
		public bool addEntry(string section, string name, int value, ArrayList attribs = null)
		{
			DataItem item = GetItem(section);
			if (item != null && item.Type == DataType.TYPE.DATAPACK)
			{
				return item.DatapackValue.Add(value, name) < 0 ? false : true;
			}
			else
			{
				DataPack pack = getSection(section);
				return pack == null || pack.Add(value, name) < 0 ? false : true;
			}
		}

		/// <summary>
		/// Adds a new section to the current config
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public DataPack addSection(string section)
		{
			if (String.IsNullOrEmpty(section))
			{
				Data.LastError = "The Section name must be specified";
				return null;
			}
			DataItem item = GetItem(section);
			if (item != null)
			{
				Data.LastError = "The Section " + section + " already exists in this Config File";
				return null;
			}
			DataPack pack = new DataPack();
			// The pack is returned even when Add fails, but it is only registered in _sections on
			// success.
			if (Add(pack, section) > -1)
				_sections.Add(section, pack);
			return pack;
		}

		/// <summary>
		/// Clears all entries out of the config file - no sections
		/// </summary>
		/// <returns></returns>
		public int clearEntries()
		{
			// The whole list is rebuilt instead of removing items inside the loop, which would
			// change Items while it is being enumerated. The sections are kept in their original
			// order.
			int removed = 0;
			List<DataItem> items = new List<DataItem>();
			foreach(DataItem item in Items) 
			{
				if (item.Type == DataType.TYPE.DATAPACK)
					items.Add(item);
				else
					removed++;
			}
			Clear();
			AddRange(items);
			return removed;
		}

		/// <summary>
		/// Clears all sections out (and their entries) out of the config file
		/// </summary>
		/// <returns></returns>
		public int clearSections()
		{
			int removed = 0;
			List<DataItem> items = new List<DataItem>();
			foreach(DataItem item in Items) 
			{
				if (item.Type != DataType.TYPE.DATAPACK)
					items.Add(item);
				else
					removed++;
			}
			Clear();
			_sections.Clear();
			AddRange(items);
			return removed;
		}

		/// <summary>
		/// Clears all entries and sections out of the config file
		/// </summary>
		/// <returns></returns>
		public int clearAll()
		{
			// The return value is always 0 instead of a count of what was removed.
			Clear();
			_sections.Clear();
			return 0;
		}

		/// <summary>
		/// Deletes the entry if it exists from the current section or none
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool delEntry(string name)
		{
			DataItem item = GetItem(name);
			// Refuses to delete a section through this call; delSection must be used for that.
			if (item == null || item.Type == DataType.TYPE.DATAPACK)
			{
				Data.LastError = "Entry " + name + " not found";
				return false;
			}

			return Remove(name) > -1 ? true : false;
		}
		public bool delEntry(string section, string name)
		{
			DataItem item = GetItem(section);
			if (item == null || item.Type != DataType.TYPE.DATAPACK)
			{
				Data.LastError = "Section " + section + " not found";
				return false;
			}
			DataPack pack = item.DatapackValue;
			item = pack.GetItem(name);
			if (item == null || item.Type == DataType.TYPE.DATAPACK)
			{
				Data.LastError = "Entry " + name + " not found in Section " + section;
				return false;
			}

			return pack.Remove(name) > -1 ? true : false;
		}

		/// <summary>
		/// Deletes the entry whose index is provided - only in no sections
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool delEntry(int index)
		{
			DataItem item = GetItem(index);
			if (item == null || item.Type == DataType.TYPE.DATAPACK)
			{
				Data.LastError = "Entry # " + index.ToString() + " not found";
				return false;
			}

			return RemoveAt(index) > -1 ? true : false;
		}

		/// <summary>
		/// Finds and deletes the Section in the Config File
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public bool delSection(string section)
		{
			DataItem item = GetItem(section);
			if (item == null || item.Type != DataType.TYPE.DATAPACK)
			{
				Data.LastError = "Section " + section + " not found";
				return false;
			}
			// Removed from _sections first so that the index and the item list stay in step.
			_sections.Remove(section);
			return Remove(section) > -1 ? true : false;
		}

		/// <summary>
		/// Finds the first entry in the Config File
		/// </summary>
		/// <returns></returns>
		public bool findFirst()
		{
			return findFirst(out _current);
		}
		public bool findFirst(out ElbeRexEntry entry)
		{
			// Starts the top-level scan. _index ends up on the matching item, which findNext then
			// moves past.
			_index = 0;
			if (Items == null || Items.Count == 0)
			{
				entry = null;
				return false;
			}
			foreach (DataItem item in Items)
			{
				if (item.Type != DataType.TYPE.DATAPACK)
				{
					entry = _current = ElbeRexEntry.toConfigEntry(item);
					return true;
				}
				_index++;
			}
			entry = null;
			return false;
		}

		/// <summary>
		/// Finds the first entry in the provided Section of the Config File
		/// </summary>
		/// <returns></returns>
		public bool findFirst(string section)
		{
			return findFirst(section, out _current);
		}
		public bool findFirst(string section, out ElbeRexEntry entry)
		{
			_sindex = 0;
			// Unlike findFirst, this needs the section to already be in _sections; it never
			// creates one.
			if (_sections.ContainsKey(section) == false)
			{
				Data.LastError = "Section " + section + " not found";
				entry = null;
				return false;
			}
			
			if (_sections.TryGetValue(section, out _section))
			{
				// The field is set, not CurrentSection, so the entry found last keeps its Section.
				_sectionName = section;
				foreach (DataItem item in _section)
				{
					if (item.Type != DataType.TYPE.DATAPACK)
					{
						entry = _current = ElbeRexEntry.toConfigEntry(item);
						CurrentSection = section;
						return true;
					}
					_sindex++;
				}
			}
			entry = null;
			return false;
		}

		/// <summary>
		/// Finds the next entry in the Config File
		/// </summary>
		/// <returns></returns>
		public bool findNext()
		{
			return findNext(out _current);
		}
		public bool findNext(out ElbeRexEntry entry)
		{
			// The pre-increment moves past the item found last time. The scan then skips section
			// packs until it reaches the next plain entry.
			if (Items == null || ++_index >= Items.Count)
			{
				entry = null;
				return false;
			}
			for (int x = _index; x < ItemCount; x++)
			{
				DataItem item = Items[x];
				if (item.Type != DataType.TYPE.DATAPACK)
				{
					entry = _current = ElbeRexEntry.toConfigEntry(item);
					_index = x;
					return true;
				}
			}
			entry = null;
			return false;
		}

		/// <summary>
		/// Finds the next entry in the provided Section of the Config File
		/// </summary>
		/// <returns></returns>
		public bool findNext(string section)
		{
			return findNext(section, out _current);
		}
		public bool findNext(string section, out ElbeRexEntry entry)
		{
			// When _section is null, the increment is skipped and findFirst is called instead,
			// below.
			if (_section != null && ++_sindex >= _section.ItemCount)
			{
				entry = null;
				return false;
			}

			// Throws NullReferenceException if no section has been selected yet, because
			// CurrentSection is then null.
			if (CurrentSection.Equals(section) == false)
			{
				Data.LastError = "Section " + section + " is not the current Section being searched through";
				entry = null;
				return false;
			}
			if (_section == null)
			{
				return findFirst(section, out entry);
			}
			for (int x = _sindex; x < _section.ItemCount; x++)
			{
				DataItem item = _section.Items[x];
				if (item.Type != DataType.TYPE.DATAPACK)
				{
					entry = _current = ElbeRexEntry.toConfigEntry(item);
					_sindex = x;
					return true;
				}
			}
			entry = null;
			return false;
		}

		/// <summary>
		/// Locates the first Section in the Config File
		/// </summary>
		/// <returns></returns>
		public string findFirstSection()
		{
			if (_sections.Count == 0)
			{
				Data.LastError = "No Sections found";
				return null;
			}

			_secIndex = 0;
			// ElementAt gives Dictionary enumeration order, which in practice follows insertion
			// order when there are no removals. After delSection, the order is not guaranteed.
			CurrentSection = _sections.ElementAt(_secIndex).Key;
			return CurrentSection;
		}

		/// <summary>
		/// Locates the next Section in the Config File
		/// </summary>
		/// <returns></returns>
		public string findNextSection()
		{
			if (_sections.Count == 0)
			{
				Data.LastError = "No Sections found";
				return null;
			}

			if (++_secIndex >= _sections.Count)
			{
				Data.LastError = "No more Sections found";
				return null;
			}
			CurrentSection = _sections.ElementAt(_secIndex).Key;
			return CurrentSection;
		}

		/// <summary>
		/// Locates the specified Section in the Config File
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public DataPack findSection(string section)
		{
			if (String.IsNullOrEmpty(section))
			{
				Data.LastError = "The name of the Section to find must be specified";
				return null;
			}

			if (_sections.ContainsKey(section))
			{
				CurrentSection = section;
				return GetItem(section).DatapackValue;
			}
			Data.LastError = "Section " + section + " not found";
			return null;
		}

		/// <summary>
		/// Gets the first ElbeRexEntry in the entire Config File
		/// </summary>
		/// <returns></returns>
		public ElbeRexEntry getFirst()
		{
			// Resets both the section scan and the top-level scan, so getNext starts again from
			// the top.
			_section = null;
			_sectionName = null;

			if (findFirst(out _current))
			{
			    return _current;
			}
			return null;
		}

		/// <summary>
		/// Gets the next ElbeRexEntry in the entire Config File
		/// </summary>
		/// <returns></returns>
		public ElbeRexEntry getNext()
		{
			// The order is: all top-level entries, then each section in _sections order, and
			// within each section its entries in order.
			if (findNext(out _current))
				return _current;

			if (_sectionName == null)
			{
				if ((_sectionName = findFirstSection()) == null)
					return null;
				findFirst(_sectionName, out _current);
			}
			else
			{
				if (findNext(_sectionName, out _current))
					return _current;
				if ((_sectionName = findNextSection()) == null)
					return null;
				findFirst(_sectionName, out _current);
			}
			// A section with no entries leaves _current null, so the walk goes on to the next section.
			return _current ?? getNext();
		}

		/// <summary>
		/// Returns an array of ElbeRexEntry objects with entry data for the entire config file
		/// This includes ALL sections - but you have access to the section anyway, so use it...
		/// </summary>
		/// <returns>An array of ElbeRexEntry objects</returns>
		public ElbeRexEntry[] getEntries()
		{
			// Contains every item, including section packs, so it has one slot per top-level item.
			ElbeRexEntry[] entries = new ElbeRexEntry[ItemCount];
			_index = 0;
			foreach (DataItem item in Items)
			{
				entries[_index++] = ElbeRexEntry.toConfigEntry(item);
			}
			return entries;
		}

		/// <summary>
		/// Return the current ElbeRex entry
		/// </summary>
		/// <returns></returns>
		public ElbeRexEntry getEntry()
		{
			return _current;
		}

		/// <summary>
		/// Finds and returns an ElbeRex entry - with all its section information
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public ElbeRexEntry getEntry(string name)
		{
			// Looks only at the top level; an entry inside a section is not found by name here.
			return ElbeRexEntry.toConfigEntry(GetItem(name));
		}

		/// <summary>
		/// Finds the Config Section requested - see Data.LastError if it is not found and returns a new one
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public DataPack getSection(string section)
		{
			// Unlike findSection, this creates the section when it does not exist. It is the path
			// that addEntry and setEntry rely on.
			if (String.IsNullOrEmpty(section))
			{
				Data.LastError = "The Section name must be specified";
				return null;
			}

			DataItem item = GetItem(section);
			if (item != null)
			{
				// A plain entry that already has this name blocks the creation of a section with
				// the same name.
				if (item.Type != DataType.TYPE.DATAPACK)
				{
					Data.LastError = "An Entry called " + section + " already exists in this Config File but it is not a Section";
					return null;
				}
				CurrentSection = section;
				return item.DatapackValue;
			}
			DataPack pack = new DataPack();
			if (Add(pack, section) > -1)
			{
				_sections.Add(section, pack);
				CurrentSection = section;
			}
			return pack;
		}

		/// <summary>
		/// Fetches the entry from the Current Section being worked on
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public DataItem getSectionEntry(string section, string name)
		{

			if (String.IsNullOrEmpty(section))
			{
				Data.LastError = "The Section name must be specified";
				return null;
			}

			if (String.IsNullOrEmpty(name))
			{
				Data.LastError = "The name to find in the section must be specified";
				return null;
			}

			DataPack pack = findSection(section);
			if (pack != null)
			{
				CurrentSection = section;
				// Returns null when the name is not in the pack; in that case LastError is not set
				// for the missing entry.
				return pack.Find(name);
			}
			Data.LastError = "Config Entry " + name + " not found in Section " + section;
			return null;
		}

		/// <summary>
		/// Gets all entries in the specified section
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public ElbeRexEntry[] getSectionEntries(string section)
		{
			// The section must be known to _sections; a missing one gives null, not an empty
			// array.
			if (!_sections.ContainsKey(section))
				return null;
			DataPack pack = GetItem(section).DatapackValue;
			ElbeRexEntry[] entries = new ElbeRexEntry[pack.ItemCount];
			_index = 0;
			foreach (DataItem item in pack.Items)
			{
				entries[_index++] = ElbeRexEntry.toConfigEntry(item);
			}
			return entries;
		}

		/// <summary>
		/// Gets an array of all section names
		/// </summary>
		/// <returns></returns>
		public string[] getSectionNames()
		{
			string[] names = new string[_sections.Count];
			_index = 0;
			foreach(KeyValuePair<string, DataPack> pair in _sections) 
			{
				names[_index++] = pair.Key;
			}
			return names;

		}

		/// <summary>
		/// Return the current section name
		/// </summary>
		/// <returns></returns>
		public string getSection()
		{
			if (_current == null)
				return null;
			return _current.Section;
		}

		/// <summary>
		/// Returns the Entry name of the current item in the search
		/// </summary>
		/// <returns></returns>
		public string getName()
		{
			if (_current == null)
				return null;
			return _current.Name;
		}

		/// <summary>
		/// Return the current value of the current entry in the search
		/// </summary>
		public string getValue()
		{
			if (_current == null)
				return null;
			return _current.Value;
		}
		public bool getBoolValue()
		{
			if (CurrentItem == null)
				return false;
			// These overloads use CurrentItem from the base store, not _current, so they can
			// disagree with getValue().
			return GetBool(CurrentItem.Index, false);
		}
		public int getIntValue()
		{
			if (CurrentItem == null)
				return 0;
			return GetInt(CurrentItem.Index, 0);
		}
		public string getStringValue()
		{
			if (CurrentItem == null)
				return null;
			return GetString(CurrentItem.Index, "");
		}

		/// <summary>
		/// Return the current attribs of the current entry in the search
		/// </summary>
		/// <returns></returns>
		public ArrayList getAttributes()
		{
			return null;
		}

		/// <summary>
		/// Return the current type of the current entry in the search
		/// </summary>
		/// <returns></returns>
		public ElbeRexEntry.EntryType getType()
		{
			if (_current == null)
				return ElbeRexEntry.EntryType.STRING;
			return _current.Type;
		}

		/// <summary>
		/// Gets the calue of the entry in the section of the config file
		/// </summary>
		/// <param name="section"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public string getValue(string name)
		{
			// A name that is not found gives null (false or 0 in the typed overloads), as a missing
			// section does.
			return GetItem(name)?.AsStringValue;
		}
		public string getValue(string section, string name)
		{
			if (!_sections.ContainsKey(section))
				return null;
			DataPack pack = null;
			if (_sections.TryGetValue(section, out pack))
			{
				CurrentSection = section;
				return pack.GetItem(name)?.AsStringValue;
			}
			return null;
		}
		public bool getBoolValue(string name)
		{
			return GetItem(name)?.BoolValue ?? false;
		}
		public bool getBoolValue(string section, string name)
		{
			if (!_sections.ContainsKey(section))
				return false;
			DataPack pack = null;
			if (_sections.TryGetValue(section, out pack))
			{
				CurrentSection = section;
				return pack.GetItem(name)?.BoolValue ?? false;
			}
			return false;
		}
		public int getIntValue(string name)
		{
			return GetItem(name)?.IntValue ?? 0;
		}
		public int getIntValue(string section, string name)
		{
			if (!_sections.ContainsKey(section))
				return 0;
			DataPack pack = null;
			if (_sections.TryGetValue(section, out pack))
			{
				CurrentSection = section;
				return pack.GetItem(name)?.IntValue ?? 0;
			}
			return 0;
		}
		public string getStringValue(string name)
		{
			return GetItem(name)?.StringValue;
		}
		public string getStringValue(string section, string name)
		{
			if (!_sections.ContainsKey(section))
				return null;
			DataPack pack = null;
			if (_sections.TryGetValue(section, out pack))
			{
				CurrentSection = section;
				return pack.GetItem(name)?.StringValue;
			}
			return null;
		}
		/// <summary>
		/// Gets the attribs of the entry in the section of the config file
		/// </summary>
		/// <param name="section"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public ArrayList getAttributes(string name)
		{
			return null;
		}
		public ArrayList getAttributes(string section, string name)
		{
			return null;
		}

		/// <summary>
		/// Sets the value and/or attrigs of the entry in the config file
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		/// <param name="attribs"></param>
		public void setEntry(string name, string value, ArrayList attribs = null)
		{
			// Entries and sections share one name space, so setting a name that is already used by
			// a section changes that section item.
			AddOrSet(name, value);
		}
		public void setEntry(string section, string name, string value, ArrayList attribs = null)
		{
			// Creates the section if it is missing; if a non-section entry already has that name,
			// nothing is stored.
			DataPack pack = getSection(section);
			if (pack != null)
			{
				pack.AddOrSet(name, value, section); 
			}
		}
		public void setEntry(string name, bool value, ArrayList attribs = null)
		{
			AddOrSet(name, value);
		}
		public void setEntry(string section, string name, bool value, ArrayList attribs = null)
		{
			DataPack pack = getSection(section);
			if (pack != null)
			{
				pack.AddOrSet(name, value, section);
			}
		}
		public void setEntry(string name, int value, ArrayList attribs = null)
		{
			AddOrSet(name, value);
		}
		public void setEntry(string section, string name, int value, ArrayList attribs = null)
		{
			DataPack pack = getSection(section);
			if (pack != null)
			{
				pack.AddOrSet(name, value, section);
			}
		}

		/// <summary>
		/// Tests for the existance of the provided entry in the config file
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool entryExists(string name)
		{
			if (!Exists(name))
				return false;
			return true;
		}
		public bool entryExists(string section, string name)
		{
			// Also sets CurrentSection when the section exists.
			if (getSectionEntry(section, name) == null)
				return false;
			return true;
		}

		/// <summary>
		/// Tess for the existance of the Section instance in the config file - does not check for entries
		/// </summary>
		/// <param name="section"></param>
		/// <returns></returns>
		public bool sectionExists(string section)
		{
			if (findSection(section) == null)
				return false;
			return true;
		}
		#endregion

		#region ElbeRex Properties API **************************************************************************
		#region CurrentSection
		/// <summary>
		/// Defines the current section being focused on
		/// </summary>
		public string CurrentSection
		{
			get
			{
				return _sectionName;
			}
			set
			{
				// Also moves the current entry into the new section label. This is why
				// findFirst(section) sets it only after _current has been updated.
				_sectionName = value;
				if (_current != null)
					_current.Section = value;
			}
		}
		#endregion

		#region XMLConfig
		/// <summary>
		/// If this config object is based on a ElbeRexFile, access it here
		/// </summary>
		public ElbeRex.ElbeRexFile XMLConfig
		{
			get
			{
				return _xmlConfig;
			}
		}
		#endregion XMLConfig

		internal bool Loaded
		{
			get
			{
				return _loaded;
			}
		}
		#endregion
		#region PRIVATES *****************************************************************************************

		/// <summary>
		/// Checks to see whether the config file is an XML file that needs converting to a config store file
		/// </summary>
		/// <returns></returns>
		private bool ConvertRequired(string filename)
		{
			try
			{
				if (String.IsNullOrWhiteSpace(filename))
				{
					Data.LastError = "No Config file name specified for file conversion check";
					return false;
				}
				if (!System.IO.File.Exists(filename))
				{
					Data.LastError = "Config file " + filename + " not found for file conversion check";
					return false;
				}
				string[] lines = System.IO.File.ReadAllLines(filename);
				// Only the first line is checked for the XML header marker. An empty file makes
				// lines[0] throw, and the catch then reports "no conversion".
				if (lines[0].IndexOf(XML_CONFIG_HEADER) > -1)
				{
					// Keeps the lines that were read; nothing in this class reads _xmlLines again.
					_xmlLines = lines;
					return true;
				}

				return false;
			}
			catch (Exception ex)
			{
				Data.LastError = "Exception checking to see if a conversion is required for XML Config File: " + filename + ": " + ex.Message;
				return false;
			}
		}

		private DataStore ReadXMLFile(string filename)
		{
			DataStore store = new DataStore();
			try
			{
				_xmlConfig = new ElbeRex.ElbeRexFile(filename);
				// A file that loads but has no entries counts as a failure and gives null.
				if (_xmlConfig == null || (_xmlConfig.getLoaded() == false || _xmlConfig.getCount() == 0))
				{
					Data.LastError = "Unable to read ElbeRex XML file: " + ElbeRex.ElbeRexFile.getLastError();
					return null;
				}

				// Get the entries and convert to a DataStore:DataItem
				ElbeRex.ElbeRexEntry[] entries = _xmlConfig.getEntries();
				if (entries != null && entries.Length > 0)
				{
					foreach (ElbeRex.ElbeRexEntry entry in entries)
					{
						// Only top-level entries are added here; each section is then added as one
						// nested pack, named after the section.
						store = addConfigEntry(store, entry);
					}
				}

				// Now do the sections
				string[] sections = _xmlConfig.getSectionNames();
				if (sections == null || sections.Length == 0)
					return store;
				foreach (string section in sections)
				{
					entries = _xmlConfig.getSectionEntries(section);
					if (entries != null && entries.Length > 0)
					{
						DataStore pack = new DataStore();
						foreach (ElbeRex.ElbeRexEntry entry in entries)
						{
							pack = addConfigEntry(pack, entry);
						}
						// The final false argument keeps the section pack at the top level of the
						// store.
						store.Add(new DataItem(pack, section, section), false);	// always at top level
					}
				}
				return store;
			}
			catch (Exception ex)
			{
				Data.LastError = "Exception reading the XML Config File: " + filename + ": " + ex.Message;
				return null;
			}
		}

		private DataStore addConfigEntry(DataStore store, ElbeRex.ElbeRexEntry entry)
		{
			DataItem item = null;
			if (store == null || entry == null)
				return null;
			// An entry whose type is none of string, bool or int leaves item as null, and that
			// null is still passed to Add.
			if (entry.isString())
				item = new DataItem(entry.Value, entry.Name, entry.Section);
			else if (entry.isBoolean())
				item = new DataItem(entry.BoolValue, entry.Name, entry.Section);
			else if (entry.isInteger())
				item = new DataItem(entry.IntValue, entry.Name, entry.Section);

			store.Add(item);
			return store;
		}

		private bool validFile(string filename)
		{
			if (String.IsNullOrEmpty(filename))
				return false;
			// The extension is added only for the existence check; the caller goes on using the
			// name without an extension.
			if (System.IO.Path.HasExtension(filename) == false)
				filename = System.IO.Path.ChangeExtension(filename, CONFIG_EXT);
			if (System.IO.File.Exists(filename) == false)
				return false;
			return true;
		}
		#endregion
		/// <summary>
		/// A file counts as XML to be converted when its first line contains this text anywhere.
		/// </summary>
		private static readonly string XML_CONFIG_HEADER = "<!--Config / Ini file created by the MV Config File Library V::";
	}
}
