using System;
using System.Collections;
//
// A C# wrapper for MelroDor -- Not a XML parser.
//

namespace ElbeRex
{
    /// <summary>
    /// Holds global entries in one list and sections as two parallel lists, section names and their
    /// entry lists, which must stay index-aligned. Lookups, deletes and the enumerators update the
    /// shared cursor fields _current, _section, _secindex and _items as a side effect.
    /// </summary>
    public class ElbeRexData
    {
        private bool                _dirty;
		private ArrayList           _globals        = new ArrayList();
		private ArrayList           _secnames       = new ArrayList();
		private ArrayList           _secdata        = new ArrayList();

		/// <summary>
		/// _glbcount and _seccount are kept by hand alongside the lists, and getCount returns their
		/// sum. clearEntries and clearSections reset them without touching the dirty flag.
		/// </summary>
		private int                 _glbcount       = 0;
		private int                 _seccount       = 0;
		private int                 _gindex         = 0;
		private int                 _sindex         = 0;
		private int                 _secindex		= 0;
		private string              _secname        = null;
		private ElbeRexEntry		_current		= null;
		private ElbeRexEntry[]     _items	        = null;
		private ArrayList           _section        = null;



        public ElbeRexData()
        {

        }

        // Add an entry to either the globals or the sections
        public bool addEntry(string name,string value,ArrayList attribs=null)
        {
			return addGlobalEntry(new ElbeRexEntry(name,value,attribs));  //performs validity check
        }

        public bool addEntry(string section,string name,string value,ArrayList attribs=null)
        {
			return addSectionEntry(new ElbeRexEntry(section,name,value,attribs)); //performs validity check
        }

		public bool addEntry(string name,bool value,ArrayList attribs=null)
		{
			return addGlobalEntry(new ElbeRexEntry(name,value,attribs));  //performs validity check
		}

		public bool addEntry(string section,string name,bool value,ArrayList attribs=null)
		{
			return addSectionEntry(new ElbeRexEntry(section,name,value,attribs)); //performs validity check
		}

		public bool addEntry(string name,int value,ArrayList attribs=null)
		{
			return addGlobalEntry(new ElbeRexEntry(name,value,attribs));  //performs validity check
		}

		public bool addEntry(string section,string name,int value,ArrayList attribs=null)
		{
			return addSectionEntry(new ElbeRexEntry(section,name,value,attribs)); //performs validity check
		}



		// adds a new section if it doesn't exist -- returns existing section if it already does
		public ArrayList addSection(string section)
		{
			if(section == null)
			{
				return null;  //lousy parameter and may be a call from an internal method
			}
            // Section names match case-insensitively, so "Main" and "MAIN" share one section, and
            // the spelling first added is the one kept.
            _section = getSection(section);
			if(_section != null)
			{
				return _section;
			}
			// ArrayList.Add returns the new index, and the entry list is added at the same index
			// so _secnames and _secdata stay aligned.
			_secindex = _secnames.Add(section);
			_secdata.Add(new ArrayList());
			return (ArrayList)_secdata[_secindex];
		}

		//Clears the current global entries
		public void clearEntries()
		{
			_glbcount = 0;
			_globals.Clear();
		}

		//Clears the current section entries (not the global entries)
		public void clearSections()
		{
			_seccount = 0;
			_secnames.Clear();
			_secdata.Clear();
		}

		//clears all the data from the class.  For most user programs this should NEVER be necessary
		public void clearAll()
		{
			_glbcount = _seccount = 0;
			_globals.Clear();
			_secnames.Clear();
			_secdata.Clear();
		}

		//deletes a global entry by name
		public bool delEntry(string name)
		{
			if(name == null)
			{
				return false;
			}
			int index = getIndex(name);
			if(index > -1)
			{
				_globals.RemoveAt(index);
				_current = null;
				decCount();
				return true;
			}
			return false;
		}

		//deletes a section entry by name
		public bool delEntry(string section,string name)
		{
			if(section == null)
			{
				return false;
			}
			if(name == null)
			{
				return false;
			}
			_section = getSection(section);
			if(_section == null)
			{
				return false;
			}
			int index = getIndex(name,_section);
			if(index > -1)
			{
				_section.RemoveAt(index);
				_current = null;
				decSecCount();
				return true;
			}
			return false;
		}

		//deletes a global entry by index
		public bool delEntry(int index)
		{
			// Only the upper bound is checked, so a negative index reaches RemoveAt.
			if(index < _globals.Count)
			{
				_globals.RemoveAt(index);
				_current = null;
				decCount();
				return true;
			}
			return false;
		}

		public bool delSection(string section)
		{
			if(section == null)
			{
				return false;
			}
			if(_secnames.Count == 0)
			{
				return false;
			}
			for(int i = 0;i < _secnames.Count;i++)
			{
				// Case-insensitive, matching getSection.
				if(((string)_secnames[i]).ToUpper().Equals(section.ToUpper()))
				{
					// Subtract the whole section's entry count before removing it so getCount
					// stays equal to the entries still held.
					decSecCount(((ArrayList)_secdata[i]).Count);
					_secnames.RemoveAt(i);
					_secdata.RemoveAt(i);
					return true;
				}
			}
			return false;
		}

		//sets the global enumerator to the first (global) entry and places it in the current entry
		public bool findFirst()
		{
			return findFirst(out _current);
		}

		//sets the global enumerator to the first (global) entry and returns the entry in the out object
		public bool findFirst(out ElbeRexEntry entry)
		{
			// update the section name
			if(_globals.Count == 0) // global count is zero, whatever section an earlier walk stopped in
			{
				_secname = findFirstSection(); //this function can return null if there are no existing sections
				if(_secname == null)  //so if there are no sections, set entry=null and return false (not found)
				{
					entry = null;
					return false;
				}
				while(!findFirst(_secname,out entry))  // an empty section is passed over
				{
					if((_secname = findNextSection())==null)  // no section has entries
					{
						return false;
					}
				}
				return true;
			}
			// The enumerator walks a snapshot array, so entries added or removed after findFirst
			// are not seen until findFirst is called again.
			_items = new ElbeRexEntry[_globals.Count];
			_globals.CopyTo(_items);
			entry = _items[_gindex = 0];
			_current = entry;
			return true;
		}
		//Sets the section enumerator to the section named in the parameter and places the first entry in the current member.
		public bool findFirst(string section)
		{
			return findFirst(section,out _current);
		}
		//Sets the section enumerator to the section named in the parameter and returns the first entry in the out object.
		public bool findFirst(string section,out ElbeRexEntry entry)
		{
			if(_secnames.Count == 0)
			{
				entry = null;
				return false;
			}
			_section = getSection(section);
			if(_section == null || _section.Count == 0)
			{
				entry = null;
				return false;
			} 
			_items = new ElbeRexEntry[_section.Count];
			_section.CopyTo(_items);
			entry = _items[_sindex = 0];
			_current = entry;
			return true;
		}
		public bool findNext()
		{
			return findNext(out _current);
		}
		public bool findNext(out ElbeRexEntry entry)
		{
			// The index is advanced before the bounds check. Once past the end it keeps growing on
			// each further call, and the method keeps returning false. The bound is the snapshot's,
			// so entries added or deleted during the walk neither overrun nor shorten it; a section's
			// snapshot holds no global entries and ends it.
			if(_items != null && (_items.Length <= ++_gindex || _items[_gindex].Section != null))
			{
				entry = null;
				return false;
			}
			if(_items == null)
			{
				return findFirst(out entry);
			}
			entry = _items[_gindex];
			_current = entry;
			return true;
		}
		public bool findNext(string section)
		{
			return findNext(section,out _current);
		}
		public bool findNext(string section,out ElbeRexEntry entry)
		{
			// This relies on _section and _items still holding the snapshot from
			// findFirst(section). Any lookup in between that calls getSection or rebuilds _items
			// repositions it. Entries added during the walk are not indexed past the snapshot.
			if(_section == null || _section.Count <= ++_sindex || _items != null && _items.Length <= _sindex)
			{
				entry = null;
				return false;
			}	
			if(_items == null)
			{
				return findFirst(section,out entry);
			}
			entry = _items[_sindex];
			_current = entry;
			return true;
		}
		public string findFirstSection()
		{
			if(_secnames.Count == 0)
			{
				return null;
			}
			_secindex = 0;
			return (string)_secnames[_secindex];
		}
		public string findNextSection()
		{
			if(_section == null)
			{
				return findFirstSection();
			}
			// There must be another name after _secindex. For example, with 3 sections and
			// _secindex 2, 2 + 2 > 3, so the result is null.
			if(_secindex + 2 > _secnames.Count)
			{
				return null;
			}
			return (string)_secnames[++_secindex];
		}

		//Checks for the existence of an entry.  Returns true if the entry exists, false if not.
		public bool entryExists(string name)
		{
			if(getIndex(name)==-1)
			{
				return false;
			}
			return true;
		}

		public bool entryExists(string section,string name)
		{
			if(getSectionEntry(section,name)==null)
			{
				return false;
			}
			return true;
		}

		public bool sectionExists(string section)
		{
			if(getSection(section)==null)
			{
				return false;
			}
			return true;
		}

		//Sets the global enumerator to the first (global) entry and returns the entry in the out object.
		public ElbeRexEntry getFirst()
		{
			if(findFirst(out _current))
			{
				// Records which section this walk is in. For a global entry this is null, so
				// getNext later switches to the first section.
				_secname = _current.Section; //saves the (possibly empty) section name of the current enumerator
				return _current;
			}
			return null;
		}
		//Sets and returns the next global entry; the current entry will be the same as the one that is returned.
		public ElbeRexEntry getNext()
		{
			if(findNext(out _current)) //try to find next global entry
			{
				return _current;
			}

			// at the end of the current section or the current section is empty
			if(_secname == null) //the current section default value is null - suggests no sections previously existed
			{
				//There are no (more) globals and there are no sections (yet)  - return null
				if((_secname = findFirstSection())==null)
				{
					return null;
				}
				// there are existing sections though; an empty first one falls through to the next section
				if(findFirst(_secname,out _current))
					return _current;
			}
			//normal situation - this is an existing section as determined by the saved value in _secname
			if(findNext(_secname,out _current))  //try to find next section entry 
			{
				return _current;
			}

			//Oops - there are no more entries in the current section (or it's empty) 
			do
			{
				if((_secname = findNextSection())==null)  //try to set the next section  --- at the end of the sections!
				{
					return null;  //no more! done! Nothing left! - return null
				}
			} while(!findFirst(_secname,out _current));   // another existing section; an empty one is passed over
			return _current;
		}

		//returns a complete list of ALL the global entries
		public ElbeRexEntry[] getEntries()
		{
			_items = new ElbeRexEntry[_globals.Count];
			_globals.CopyTo(_items);
			return _items;
		}

		//returns a single (global) entry based on the current global enumerator
		public ElbeRexEntry getEntry()
		{
			return _current;
		}

		//returns a single global entry based on its name
		public ElbeRexEntry getEntry(string name)
		{
			return getEntry(name,_globals);
		}

		//returns a single section entry when the section name and entry name are explicit
		public ElbeRexEntry getEntry(string section,string name)
		{
			return getSectionEntry(section,name);
		}

		//returns a single section entry when the section name and entry name are explicit
		public ElbeRexEntry getSectionEntry(string section,string name)
		{
			ArrayList secptr = getSection(section);
			if(secptr == null)
			{
				return null;
			}
			return getEntry(name,secptr);
		}

		//returns a collection of all the entries under a particular section
		public ElbeRexEntry[] getSectionEntries(string section)
		{
			ArrayList secptr = getSection(section);
			if(secptr == null)
			{
				return null;
			}
			_items = new ElbeRexEntry[secptr.Count];
			secptr.CopyTo(_items);
			return _items;
		}

		//returns a collection of all the section names
		public string[] getSectionNames()
		{
			int i = 0;
			if(_secnames.Count == 0)
			{
				return null;
			}
			string[] sa;
			sa = new string[_secnames.Count];
			foreach(string s in _secnames)
			{
				sa[i] = s;
				i++;
			}
			return sa;
		}

		//returns the section name of the current entry
		public string getSection()
		{
			return _current == null ? null : _current.Section;
		}

		//returns the entry name of the current entry
		public string getName()
		{
			return _current == null ? null : _current.Name;
		}

        //gets the string value of the current entry
        public string getValue()
        {
			return _current == null ? null : _current.Value;
        }

        //gets the boolean value of the current entry
        public bool getBoolValue()
        {
			return _current == null ? false : _current.BoolValue;
        }

        //gets the integer value of the current entry
        public int getIntValue()
        {
			return _current == null ? 0 : _current.IntValue;
        }

        //gets the string value of the current entry
        public string getStringValue()
        {
			return _current == null ? null : getValue();
        }

		//gets the XML attributes of the current entry
		public ArrayList getAttributes()
		{
			return _current == null ? null : _current.Attribs;
		}

		//Determines the type of the current enumerator
		public ElbeRexEntry.EntryType getType()
		{
			// With no current entry this reports STRING, which cannot be told apart from a real
			// string entry.
			return _current == null ? ElbeRexEntry.EntryType.STRING : _current.Type;
		}

		//The return value is a string that could potentially be changed 
		//by subsequent calls to the getValue() method overload.  That's why
		//the current entry is set - it can then be used to make alterations
		//to the entry

		//gets a (global) string value by entry name
		public string getValue(string name)
		{
			return getString(name);
		}

		//gets a section string value by entry name
		public string getValue(string section,string name)
		{
			return getString(section,name);
		}

		//gets a (global) boolean value by entry name
		public bool getBoolValue(string name)
		{
			return getBoolean(name);
		}

		//gets a section boolean value by entry name
		public bool getBoolValue(string section,string name)
		{
			return getBoolean(section,name);
		}

		//gets a (global) integer value by entry name
		public int getIntValue(string name)
		{
			return getInteger(name);
		}

		//gets a section integer value by entry name
		public int getIntValue(string section,string name)
		{
			return getInteger(section,name);
		}

		//gets a (global) string value by entry name
		public string getStringValue(string name)
		{
			return getString(name);
		}

		//gets a section string value by entry name
		public string getStringValue(string section,string name)
		{
			return getString(section,name);
		}

		//gets a (global) XML attrib (string) collection by entry name
		public ArrayList getAttributes(string name)
		{
			return getAttribs(name);
		}

		//gets a section XML attrib (string) collection by entry name
		public ArrayList getAttributes(string section,string name)
		{
			return getAttribs(section,name);
		}

		// Adds a new global entry if it doesn't exist - overwrites it if it does
		public void setEntry(string name,string value,ArrayList attribs = null)
		{
			setString(name,value,attribs); 
		}

		// Adds a new section entry if it doesn't exist - overwrites it if it does
		public void setEntry(string section,string name,string value,ArrayList attribs = null)
		{
			setString(section,name,value,attribs); 
		}


		public void setEntry(string name,bool value,ArrayList attribs = null)
		{
			setBoolean(name,value,attribs); 
		}


		public void setEntry(string section,string name,bool value,ArrayList attribs = null)
		{
			setBoolean(section,name,value,attribs); 
		}


		public void setEntry(string name,int value,ArrayList attribs = null)
		{
			setInteger(name,value,attribs); 
		}


		public void setEntry(string section,string name,int value,ArrayList attribs = null)
		{
			setInteger(section,name,value,attribs); 
		}


        //Get the current count of ALL data properties
        public int getCount()
        {
			return _glbcount + _seccount;
        }

        //Get the dirty flag status of the MVCF object
        public bool getDirty()
        {
			return _dirty;
        }

		// Set the dirty flag
        public bool setDirty(bool value)
        {
			return _dirty = value;
        }
        
        /// <summary>
        /// Every count change also marks the data dirty.
        /// </summary>
        private int incCount()
        {
			setDirty(true);
			return ++_glbcount;
        }
        
        private int decCount()
        {
			setDirty(true);
			return --_glbcount;
        }
        
        private int incSecCount()
        {	
			setDirty(true);
			return ++_seccount;
        }

        private int decSecCount()
        {
			setDirty(true);
			return --_seccount;
        }

        private int decSecCount(int count)
        {
			setDirty(true);
			return _seccount-=count;
        }

		/// <summary>
		/// Duplicate names are rejected. Global name comparison is case-sensitive, unlike section
		/// names.
		/// </summary>
		private bool addGlobalEntry(ElbeRexEntry value)
		{
			if(value.Name == null)
			{
				return false;
			}
			if(value == null)
			{
				return false;
			}
			if(entryExists(value.Name,_globals))
			{
				return false;
			}
			_globals.Add(value);
			_current = value;
			incCount();
			return true;
		}

		private bool entryExists(string name,ArrayList list)
		{
			if(name == null)
			{
				return false;
			}
			if(list == null)
			{
				return false;
			}
			foreach(ElbeRexEntry entry in list)
			{
				// Besides reporting a match, this moves _current to the found entry.
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return true;
				}
			}
			return false;
		}

		private ElbeRexEntry getEntry(string name,ArrayList list)
		{
			if(name == null)
			{
				return null;
			}
			if(list == null)
			{
				return null;
			}
			foreach(ElbeRexEntry entry in list)
			{
				if(entry.Name.Equals(name))
				{
					return _current = entry;
				}
			}
			return null;
		}

		/// <summary>
		/// Section entries are not checked for duplicate names here. setString, setInteger and
		/// setBoolean search the section first to avoid duplicates.
		/// </summary>
		private bool addSectionEntry(ElbeRexEntry value)
		{
			if(value.Section == null)
			{
				return false;
			}
			if(value.Name == null)
			{
				return false;
			}
			if(value == null)
			{
				return false;
			}
			_section = addSection(value.Section);
			if(_section == null)
			{
				return false;
			}
			_section.Add(value);
			// addSection or getSection has just set _secindex to this section, so writing back
			// keeps the same list at the same index.
			_secdata[_secindex] = _section;
			_current = value;
			incSecCount();
			return true;
		}

		private ArrayList getSection(string section)
		{
			int i = 0;
			if(section == null)
			{
				return null;
			}
			foreach(string s in _secnames)
			{
				if(s.ToUpper().Equals(section.ToUpper()))
				{
					// Matching remembers the index and list in _secindex and _section, which
					// addSectionEntry and findNextSection depend on.
					_secindex = i;
					_section = (ArrayList)_secdata[_secindex];
					return _section;
				}
				i++;
			}
			return null;
		}

		private string getString(string name)
		{
			if(name == null)
			{
				return null;
			}
			foreach(ElbeRexEntry entry in _globals)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.Value;
				}
			}
			return null;
		}

		private string getString(string section,string name)
		{
			if(section == null)
			{
				return null;
			}
			if(name == null)
			{
				return null;
			}
			_section = getSection(section);
			if(_section == null)
			{
				return null;
			}
			foreach(ElbeRexEntry entry in _section)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.Value;
				}
			}
			return null;
		}

		private bool getBoolean(string name)
		{
			if(name == null)
			{
				return false;
			}
			foreach(ElbeRexEntry entry in _globals)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.BoolValue;
				}
			}
			return false;
		}

		private bool getBoolean(string section,string name)
		{
			if(section == null)
			{
				return false;
			}
			if(name == null)
			{
				return false;
			}
			_section = getSection(section);
			if(_section == null)
			{
				return false;
			}
			foreach(ElbeRexEntry entry in _section)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.BoolValue;
				}
			}
			return false;
		}

		private int getInteger(string name)
		{
			if(name == null)
			{
				return 0;
			}
			foreach(ElbeRexEntry entry in _globals)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.IntValue;
				}
			}
			return 0;
		}

		private int getInteger(string section,string name)
		{
			if(section == null)
			{
				return 0;
			}
			if(name == null)
			{
				return 0;
			}
			_section = getSection(section);
			if(_section == null)
			{
				return 0;
			}
			foreach(ElbeRexEntry entry in _section)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.IntValue;
				}
			}
			return 0;
		}

		private ArrayList getAttribs(string name)
		{
			if(name == null)
			{
				return null;
			}
		    foreach(ElbeRexEntry entry in _globals)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.Attribs;
				}
			}
			return null;
		}

		private ArrayList getAttribs(string section,string name)
		{
			if(section == null)
			{
				return null;
			}
			if(name == null)
			{
				return null;
			}
			_section = getSection(section);
			if(_section == null)
			{
				return null;
			}
			foreach(ElbeRexEntry entry in _section)
			{
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return entry.Attribs;
				}
			}
			return null;
		}

		private int getIndex(string name)
		{
			// The counter starts at -1 and is bumped before the compare, so it equals the position
			// of the matching entry.
			int count = -1;
			if(name == null)
			{
				return -1;
			}
			foreach(ElbeRexEntry entry in _globals)
			{
				count++;
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return count;
				}
			}
			return -1;
		}

		private int getIndex(string name,ArrayList list)
		{
			if(name == null)
			{
				return -1;
			}
			if(list == null)
			{
				return -1;
			}
			int count = -1;
			foreach(ElbeRexEntry entry in list)
			{
				count++;
				if(entry.Name.Equals(name))
				{
					_current = entry;
					return count;
				}
			}
			return -1;
		}

		private string setString(string name,string value,ArrayList attribs=null)
		{
			if(name == null)
			{
				return null;
			}
			int index = getIndex(name);
			if(index > -1)
			{
				// _current was set by getIndex to the matched entry, so the entry is updated in
				// place. Attribs are replaced, and a null here clears them.
				_current.Value = value;
				_current.Attribs = attribs;
				_globals[index] = _current;
				setDirty(true);
			}
			else 
			{
				addEntry(name,value,attribs);
			}
			return value;
		}

		private string setString(string section,string name, string value,ArrayList attribs=null)
		{
			if(section == null)
			{
				return null;
			}
			if(name == null)
			{
				return null;
			}
			_section = getSection(section);
			if(_section == null)
			{
				// A section missing from the lookup is created first, so setting a section value
				// never fails because the section does not exist.
				_section = addSection(section);
			}
			if(_section.Count == 0) //_section may be empty..
			{
				addEntry(section,name,value,attribs);
			}
			else //search the entries to see if the requested entry exists
			{
				for(int i=0;i < _section.Count;i++)
				{
					ElbeRexEntry entry = (ElbeRexEntry)_section[i];
					if(entry.Name.Equals(name))
					{
						entry.Value = value;
						entry.Attribs = attribs;
						_current = entry;
						_section[i] = _current;
						setDirty(true);
						return value;
					}
				}
				//it wasn't found in this section if we get here
				addEntry(section,name,value,attribs); //so create it
			}
			return value;
		}

		private int setInteger(string name,int value,ArrayList attribs=null)
		{
			if(name == null)
			{
				return 0;
			}
			int index = getIndex(name);
			if(index > -1)
			{
				_current.IntValue = value;
				_current.Attribs = attribs;
				_globals[index] = _current;
				setDirty(true);
			}
			else 
			{
				addEntry(name,value, attribs);
			}
			return value;
		}

		private int setInteger(string section,string name, int value,ArrayList attribs=null)
		{
			if(section == null)
			{
				return 0;
			}
			if(name == null)
			{
				return 0;
			}
			_section = getSection(section);
			if(_section == null)
			{
				_section = addSection(section);
			}
			if(_section.Count == 0) //_section may be empty..
			{
				addEntry(section,name,value,attribs);
			}
			else //search the entries to see if the requested entry exists
			{
				for(int i=0;i < _section.Count;i++)
				{
					ElbeRexEntry entry = (ElbeRexEntry)_section[i];
					if(entry.Name.Equals(name))
					{
						entry.IntValue = value;
						entry.Attribs = attribs;
						_current = entry;
						_section[i] = _current;
						setDirty(true);
						return value;
					}
				}
				//it wasn't found in this section if we get here
				addEntry(section,name,value,attribs); //so create it
			}
			return value;
		}


		private bool setBoolean(string name,bool value,ArrayList attribs=null)
		{
			if(name == null)
			{
				return false;
			}
			int index = getIndex(name);
			if(index > -1)
			{
				_current.BoolValue = value;
				_current.Attribs = attribs;
				_globals[index] = _current;
				setDirty(true);
			}
			else 
			{
				addEntry(name,value,attribs);
			}
			return value;
		}

		private bool setBoolean(string section, string name, bool value, ArrayList attribs=null)
		{
			if(section == null)
			{
				return false;
			}
			if(name == null)
			{
				return false;
			}
			_section = getSection(section);
			if(_section == null)
			{
				_section = addSection(section);
			}
			if(_section.Count == 0) //_section may be empty..
			{
				addEntry(section,name,value,attribs);
			}
			else //search the entries to see if the requested entry exists
			{
				for(int i=0;i < _section.Count;i++)
				{
					ElbeRexEntry entry = (ElbeRexEntry)_section[i];
					if(entry.Name.Equals(name))
					{
						entry.BoolValue = value;
						entry.Attribs = attribs;
						_current = entry;
						_section[i] = _current;
						setDirty(true);
						return value;
					}
				}
				//it wasn't found in this section if we get here
				addEntry(section,name,value,attribs); //so create it
			}
			return value;
		}
    }
}
