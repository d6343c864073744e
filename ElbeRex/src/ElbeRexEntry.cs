#pragma warning disable CS1591
using System;
using System.Collections;
namespace ElbeRex
{
    /// <summary>
    /// One setting. The type follows whichever value setter ran last, and Name and Section are
    /// always passed through getXMLSafeString when set.
    /// </summary>
    public class ElbeRexEntry
    {
		string					_section;
		string					_name;
		string					_value;
		ArrayList				_attribs;
		bool					_boolval;
		int						_intval;
		EntryType				_type;
		public enum				EntryType {STRING,INT,BOOL};
		/// <summary>
		/// This is six characters long, and the setters below strip exactly six characters when a
		/// value starts with it.
		/// </summary>
		static string			SAFE_PREFIX = "_MVCF_"; // not intended for human readability

		public ElbeRexEntry()
		{
		}

		public ElbeRexEntry(string name,string value,ArrayList attribs=null)
		{
			SafeName = name;
			Value = value;
			Attribs = attribs;
		}

		public ElbeRexEntry(string section,string name,string value,ArrayList attribs=null)
		{
			SafeSection = section;
			SafeName = name;
			Value = value;
			Attribs = attribs;
		}

		public ElbeRexEntry(string name,bool value,ArrayList attribs=null)
		{
			SafeName = name;
			BoolValue = value;
			Attribs = attribs;
			// The type is set explicitly after the other assignments. String constructors get
			// STRING from the Value setter.
			_type = EntryType.BOOL;
		}

		public ElbeRexEntry(string section,string name,bool value,ArrayList attribs=null)
		{
			SafeSection = section;
			SafeName = name;
			BoolValue = value;
			Attribs = attribs;
			_type = EntryType.BOOL;
		}

		public ElbeRexEntry(string name,int value,ArrayList attribs=null)
		{
			SafeName = name;
			IntValue = value;
			Attribs = attribs;
			_type = EntryType.INT;
		}

		public ElbeRexEntry(string section,string name,int value,ArrayList attribs=null)
		{
			SafeSection = section;
			SafeName = name;
			IntValue = value;
			Attribs = attribs;
			_type = EntryType.INT;
		}


        public string Section
        {
			get
			{ 
				return _section; 
			}
			set
			{
				_section = getXMLSafeString(value); 
			}
        }

		//The SafeSection method allows me to prevent the creation of disallowed XML element names (key names) 
		//- in this case I add some safe characters to digit-leading values -- since digit leading values are
		//not allowed in XML
        public string SafeSection
        {
			get
			{ 
				int i = -1;
				try
				{
					// Takes the first character as a number. A non-digit or null throws and is
					// ignored, which leaves i at -1.
					i = Convert.ToInt32(_section.Substring(0,1));
				}
				catch{}
				// Digit-leading names get the prefix, so "3d" becomes "_MVCF_3d".
				if(i >= 0 && i <= 9)
				{
					return SAFE_PREFIX + _section;
				}
				return _section;
			}
			set
			{
				// Length > 6 means a bare "_MVCF_" is kept as it is and not stripped to an empty
				// string.
				if(value != null && value.Length > 6 && value.Substring(0,6).Equals(SAFE_PREFIX))
				{
					Section = value.Substring(6);
				}
				else
				{
					Section = value;
				}
			}
        }

		//If the section is not "assigned" through an instance of this class but rather directly thru
		//the service provided by the MXMLParser.dll, there will be no way to find out if the section
		//name is XML-safe - however, the names will be checked out here for the "safe" prefix - and
		//stripped if found
		public static string getSafeSection(string value)
		{
			// This repeats the SafeSection getter for a raw string. A null value makes Substring
			// throw, that is caught, and null is returned.
			int i = -1;
			try
			{
				i = Convert.ToInt32(value.Substring(0,1));
			}
			catch{}
			if(i >= 0 && i <= 9)
			{
				return SAFE_PREFIX + value;
			}
			return value;
		}

        public string Name
        {
			get
			{ 
				return _name;
			}
			set
			{
				_name = getXMLSafeString(value);
			}
        }

        public string SafeName
        {
			get
			{ 
				int i = - 1;
				try
				{
					i = Convert.ToInt32(_name.Substring(0,1));
				}
				catch{}
				if(i >= 0 && i <= 9)
				{
					return SAFE_PREFIX + _name;
				}
				return _name;
			}
			set
			{
				if(value != null && value.Length > 6 && value.Substring(0,6).Equals(SAFE_PREFIX))
				{
					Name = value.Substring(6);
				}
				else
				{
					Name = value;
				}
			}
        }

        public string Value
        {
			get
			{ 
				// Bool and int entries render as text, so Value always reflects the live type, for
				// example 42 gives "42" and true gives "true".
				if(isBoolean())
				{
					if(BoolValue)
					{
						return "true";
					}
					return "false";
				}
				if(isInteger())
				{
					string val;
					try
					{
						val = Convert.ToString(IntValue);
					}
					catch
					{
						val = _value;
					}	
					return val;
				}
				return _value;
			}
			set
			{ 
				// Assigning Value turns any entry back into a STRING, whatever type it had before.
				_value = value; 
				_type = EntryType.STRING;
			}
        }

        public bool BoolValue
        {
			get
			{ 
				return _boolval; 
			}
			set
			{
				_boolval = value; 
				_type = EntryType.BOOL;
			}
        }

        public int IntValue
        {
			get
			{ 
				return _intval; 
			}
			set
			{ 
				_intval = value; 
				_type = EntryType.INT;
			}
        }

        public ArrayList Attribs
        {
			get
			{ 
				return _attribs; 
			}
			set
			{ 
				_attribs = value; 
			}
        }

        public EntryType Type
        {
			get
			{
				return _type;
			}
        }

		public bool isString()
		{
			return _type == EntryType.STRING;
		}

		public bool isBoolean()
		{
			return _type == EntryType.BOOL;
		}

		public bool isInteger()
		{
			return _type == EntryType.INT;
		}

		// checks for an instance with null (or no chars in the length) Name and value
		// also assumes various types don't equal null...
		// note: isEmpty means no name, in a section or global data, or no value or an empty value
        public bool isEmpty()
        {
			// Bool and int entries are never empty, and neither is a string entry that has
			// attributes.
			if(_type == EntryType.BOOL)
			{
				return false;  // because "false" is still meaningful
			}
			if(_type == EntryType.INT)
			{
				return false;  // because zero is still meaningful
			}
			if(hasAttributes()) //Might be a script entry - or meaningful by themselves.. true parameter checks contents
			{
				return false;
			}
			if(_value == null || _value.Length == 0)
			{
				return true;  //to be thorough... if value is null or "" then the entry is empty
			}
			return false;
        }

		// checks the integrity of the attribs element -- can be null;d
		public bool hasAttributes()
		{
			if(_attribs == null || _attribs.Count == 0)
			{
				return false;
			}
			return true;
		}

		// Checks for characters that will appear when the value or name are used as XML names
		// And replaces them with underscores.  Does not allow any newline, cr, or tab.
        private string getXMLSafeString(string value)
        {
			if(value == null)
			{
				return null;
			}
			// Characters in the allowed set are replaced only in the local C and stay unchanged in
			// the array. Every other character, including spaces, tabs and newlines, becomes '_',
			// so "a b.c" becomes "a_b_c".
			char[] charray = value.ToCharArray();
			for(int i=0;i < charray.Length;i++)
			{
		   		char C = charray[i];
				if((C >= '0' && C <= '9')
		    		||(C >= 'a' && C <= 'z')
		    		||(C >= 'A' && C <= 'Z')
					||(C == '-')||(C == '_')
		    		)
		    		{  
						C=' ';
		    		}
				else
				{ 
					charray[i]='_';
				}
			}
			return new string(charray);
        }
   }
}
#pragma warning restore CS1591
