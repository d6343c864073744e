using System;
using System.Text;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace DorraNo
{
	public class DataPack : IEnumerable
	{
        #region PUBLIC Methods
        /// <summary>
        ///     DataPack Constructor
        /// </summary>
        /// <param name="capacity"></param>
		public DataPack(int capacity = 0)
		{
			// Zero takes the default sizing path. A negative capacity is passed through, and List
			// rejects it with ArgumentOutOfRangeException.
			if (capacity == 0)
			{
                _dataItems = new List<DataItem>();
                _names = new Dictionary<string, int>();
            }
			else
			{
                _dataItems = new List<DataItem>(capacity);
                _names = new Dictionary<string, int>(capacity);
            }
		}

        /// <summary>
        ///     DataPack Constructor - based on another DataPack
        /// </summary>
        /// <param name="DataPack">DataPack to clone</param>
        public DataPack(DataPack dataPack)
        {
            // A null argument leaves _dataItems and _names null; every later member access then
            // throws NullReferenceException. The same applies to the array and list constructors.
            if (dataPack != null)
            {
                _dataItems = new List<DataItem>(dataPack._dataItems.Count);
                _names = new Dictionary<string, int>(dataPack._names.Count);

                foreach (DataItem dataItem in dataPack._dataItems)
                {
                    // Items are shared by reference with the source pack, so changing a value
                    // through one pack also changes it in the other.
                    Add(dataItem);
                }
                // Set the correct Description
                CodeDescription = dataPack.CodeDescription;
            }
        }

        /// <summary>
        ///     DataPack Constructor - from a list of Data Items 
        /// </summary>
        /// <param name="List of dataItems">List of DataItemStore to add</param>
        public DataPack(DataItem[] dataItems)
        {
            if (dataItems != null)
            {
                _dataItems = new List<DataItem>(dataItems.Length);
                _names = new Dictionary<string, int>(dataItems.Length); 

                foreach (DataItem dataItem in dataItems)
                {
                    Add(dataItem);
                }
            }
        }

        /// <summary>
        ///     DataPack Constructor - from a list of Data Items 
        /// </summary>
        /// <param name="List of dataItems">List of DataItemStore to add</param>
        public DataPack(List<DataItem> dataItems)
        {
            if (dataItems != null)
            {
                _dataItems = new List<DataItem>(dataItems.Count);
                _names = new Dictionary<string, int>(dataItems.Count);

                foreach (DataItem dataItem in dataItems)
                {
                    Add(dataItem);
                }
            }
        }

        #region DataPack Methods

        /// <summary>
        /// Closes the data pack by deleting all items in it
        /// </summary>
        public void Close()
		{
            Clear();
		}

        #region ADD new Data Item(s)

        /// <summary>
        ///    Adds a specific DataItem to the DataPack
        /// </summary>
        /// <param name="DataItem"></param>
        public int Add(DataItem dataItem, bool ignoreDups = false)
        {

            if (dataItem == null)
            {
                Data.LastError = "Tried to add null DataItem into a DataPack";
                return -1;
            }
            else
            {
                // Check for duplicates
                if (!validateName(dataItem.Name, ignoreDups)) return -1;
                // Collection has changed
                Dirty = true;
                _current = dataItem;
                _dataItems.Add(dataItem);
                return _dataItems.Count - 1;
            }
        }

        /// <summary>
        /// Adds a new generic DataItemStore to the DataPack
        /// </summary>
        /// <param name="type - Data type"></param>
        /// <param name="value - Object - the value passed will be cast as the required type"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns></returns> DataItemStore index
        public int Add(DataType.TYPE type, string value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            // Collection has changed
            Dirty = true;
            // If CreateDataItem throws, the name has already been registered by validateName with
            // no matching item, so _names points past the end of the list.
            _dataItems.Add(_current = DataItem.CreateDataItem(type, value, name,  code));
            return  _dataItems.Count - 1;
        }

        /// <summary>
        /// Adds a new generic DataItemStore to the DataPack
        /// </summary>
        /// <param name="type - Data type"></param>
        /// <param name="value - Object - the value passed will be cast as the required type"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(DataType.TYPE type, object value, string name = null, string code = null)
		{
            // Check for duplicates
            if (!validateName(name)) return -1;
            // Collection has changed
            Dirty = true;
            _dataItems.Add(_current = DataItem.CreateDataItem(type, value, name, code));
            return  _dataItems.Count - 1;
		}

        /// <summary>
        /// Add new Boolean Data Item to DataPack
        /// </summary>
        /// <param name="value - Boolean"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(bool value, string name = null, string code = null)
		{
            // Check for duplicates
            if (!validateName(name)) return -1;
            // From here on, Dirty is set after the append, while the two DataType.TYPE overloads
            // above set it before; either way validateName has already registered the name.
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return  _dataItems.Count - 1;
		}

        /// <summary>
        /// Add new Byte Data Item to DataPack
        /// </summary>
        /// <param name="value - Byte"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(byte value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new Char Data Item to DataPack
        /// </summary>
        /// <param name="value - Char"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(char value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new Short Data Item to DataPack
        /// </summary>
        /// <param name="value - Short"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(short value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new Integer Data Item to DataPack
        /// </summary>
        /// <param name="value - Integer"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(int value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new Long Data Item to DataPack
        /// </summary>
        /// <param name="value - Long"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(long value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new Float Data Item to DataPack
        /// </summary>
        /// <param name="value - Float"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(float value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new Double Data Item to DataPack
        /// </summary>
        /// <param name="value - Double"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(double value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new Decimal Data Item to DataPack
        /// </summary>
        /// <param name="value - Decimal"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(decimal value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current =  new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Add new string Data Item to DataPack
        /// </summary>
        /// <param name="value - string"></param>
        /// <param name="name - optional name of DataItemStore"></param>
        /// <param name="code - optional Data Code of DataItemStore"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(string  value, string name = null, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(value, name, -1, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        ///     Adds a specific nested DataPack item to the DataPack
        /// </summary>
        /// <param name="DataPack > DataPack To store as a nested datapack inside the DataPack">DataPack >DataPack to store</param>
        /// <param name="name - optional name of the nested DataPack"></param>
        /// <param name="count - optional count of the nested DataPack items"></param>
        /// <param name="code - optional code in the nested datapack"></param>
        /// <returns>DataItemStore index</returns>
        public int Add(DataPack dataPack, string name = null, int count = 0, string code = null)
        {
            // Check for duplicates
            if (!validateName(name)) return -1;
            _dataItems.Add(_current = new DataItem(dataPack, name, count, code));
            // Collection has changed
            Dirty = true;
            return _dataItems.Count - 1;
        }

        /// <summary>
        /// Adds a range of Data Items from a DataPack - i.e. merges the two DataPacks
        /// </summary>
        /// <param name="DataPack"></param>
        /// <returns>Number of DataItemStore added</returns>
        public int AddRange(DataPack dataPack)
        {
            if (dataPack == null)
            {
                Data.LastError = "Cannot add Items from a null DataPack to a DataPack";
                return -1;
            }
            // Add the DataItemStore to the end of the array
            int count = 0; 
            foreach (DataItem item in dataPack._dataItems)
            {
                // Items are shared by reference and not copied; an item rejected for a duplicate
                // name is skipped and only successful additions are counted.
                if (Add(item) > -1) count++;
            }
            // Collection has changed
            Dirty = true;
            return count;
        }

        /// <summary>
        /// Adds a range of Data Items from a List of DataItems
        /// </summary>
        /// <param name="List of Data Items"></param>
        /// <returns>Number of DataItemStore added</returns>
        public int AddRange(List<DataItem> dataItems)
        {
            if (dataItems == null)
            {
                Data.LastError = "Cannot add Items from a null List of Data Items to a DataPack";
                return -1;
            }
            // Add the DataItemStore to the end of the array
            int count = 0;
            foreach (DataItem item in dataItems)
            {
                if (Add(item) > -1) count++;
            }
            // Collection has changed
            Dirty = true;
            return count;
        }

        /// <summary>
        /// Adds a range of Data Items from an Array of DataItems
        /// </summary>
        /// <param name="array of Data Items"></param>
        /// <returns>Number of DataItemStore added</returns>
        public int AddRange(DataItem[] dataItems)
        {
            if (dataItems == null)
            {
                Data.LastError = "Cannot add Items from a null array of Data Items to a DataPack";
                return -1;
            }
            // Add the DataItemStore to the end of the array
            int count = 0;
            foreach (DataItem item in dataItems)
            {
                if (Add(item) > -1) count++;
            }
            // Collection has changed
            Dirty = true;
            return count;
        }

        /// <summary>
        /// Adds or sets a DataItemStore
        /// </summary>
        /// <param name="Named value pair">NVP to add or set</param>
        public bool AddOrSet(string name, DataItem value)
        {
            if (string.IsNullOrEmpty(name)) { return false; }

            // The name argument decides whether to replace or add. When adding, the item's own
            // Name is used, so a different or empty Name there is what actually gets indexed.
            return (_names.ContainsKey(name)) ? Set(_names[name], value) : Add(value) > -1;
        }

        /// <summary>
        /// Adds or sets a boolean DataItemStore
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="Boolean value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, Boolean value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            // The typed Set overloads refuse an existing item of another type, so this returns
            // false rather than changing that item's type.
            return (_names.ContainsKey(name)) ? Set(_names[name],value, code) : Add(value, name, code) > -1 ;
        }

        /// <summary>
        /// Adds or sets a byte DataItemStore
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="Byte value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, Byte value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a Multi-Byte Character (Unicode) DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="Unicode / Multi-Byte Character value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, Char value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a short (16-bit) DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="16-bit signed integer value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, Int16 value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a 32-bit signed integer DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="32-bit signed integer value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, Int32 value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a Long (64-bit) DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="64-bit signed integer value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, Int64 value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a float DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="float value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, float value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a Double DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="Double value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, double value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a DotNet Decimal DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="Decimal value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, decimal value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a string DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="string value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, string value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, code) > -1;
        }

        /// <summary>
        /// Adds or sets a DataPack DataItemStore 
        /// </summary>
        /// <param name="name of Data Item"></param>
        /// <param name="DataPack value"></param>
        /// <param name="optional Data Item code"></param>
        public bool AddOrSet(string name, DataPack value, string code = null)
        {
            if (string.IsNullOrEmpty(name)) { return false; }
            return (_names.ContainsKey(name)) ? Set(_names[name], value, code) : Add(value, name, 0, code) > -1;
        }

        #endregion

        #region SET an existing Data Item
        /// <summary>
        ///     Sets (Replaces) a Store Data Item
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="DataItem - The Data Item"></param>
        public bool Set(int index, DataItem value)
        {
            if (value == null) return false;
            DataItem dataItem = GetItem(index);
            if (dataItem == null)
            {
                return false;
            }
            else
            {
                // Edit replaces the whole item and moves its name in _names when value carries
                // a different name.
                return Edit(index, value) != null;
            }
        }

        /// <summary>
        ///     Sets (Replaces) a Store Data Item
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="DataItem - The Data Item"></param>
        public bool Set(string name, DataItem value)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name +" not found";
                return false;
            }
            return Set(_names[name], value);
        }

        /// <summary>
        /// Sets a 'Boolean' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Boolean data value - bool true/false"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, Boolean value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.BOOL)
            {
                return false;
            }
            else
            {
                dataItem.BoolValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Boolean' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Boolean data value - bool true/false"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, Boolean value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Byte' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Byte data value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, Byte value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.BYTE)
            {
                return false;
            }
            else
            {
                dataItem.ByteValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Byte' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Byte data value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, Byte value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Char' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="UniCode data character value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, Char value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.CHAR)
            {
                return false;
            }
            else
            {
                dataItem.CharValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Char' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="UniCode data character value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, Char value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Short' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="16-bit Signed Integer value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, Int16 value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.SHORT)
            {
                return false;
            }
            else
            {
                dataItem.ShortValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Short' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="16-bit Signed Integer value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, Int16 value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Integer' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="32-bit Signed Integer value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, Int32 value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.INT)
            {
                return false;
            }
            else
            {
                dataItem.IntValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Integer' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="32-bit Signed Integer value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, Int32 value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Long' / 'Int64' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-base d"></param>
        /// <param name="64-bit Signed Integer value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, Int64 value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.LONG)
            {
                return false;
            }
            else
            {
                dataItem.LongValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Long' / 'Int64' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-base d"></param>
        /// <param name="64-bit Signed Integer value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, Int64 value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Float' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="float Value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, Single value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.FLOAT)
            {
                return false;
            }
            else
            {
                dataItem.FloatValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Float' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="float Value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, float value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Double' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Double Value "></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, double value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.DOUBLE)
            {
                return false;
            }
            else
            {
                dataItem.DoubleValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Double' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Double Value "></param>
        /// <param name="opbool Data Item code"></param>
        public bool Set(string name, double value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'Decimal' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Decimal value '29 decimal places on left & right"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, decimal value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.DECIMAL)
            {
                return false;
            }
            else
            {
                dataItem.DecimalValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'Decimal' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="Decimal value "></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, decimal value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'String' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="String Data Value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, String value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.STRING)
            {
                return false;
            }
            else
            {
                dataItem.StringValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'String' Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="String Data Value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, String value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets a 'DataPack' (or embedded DataPack) Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="DataPack (or embedded DataPack) Data Value"></param>
        /// <param name="optional DataItemStore code"></param>
        public bool Set(int index, DataPack value, string code = null)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return false;
            }
            else if (dataItem.Type != DataType.TYPE.DATAPACK)
            {
                return false;
            }
            else
            {
                dataItem.DatapackValue = value;
                dataItem.Code = code;
                _current = dataItem;
                // Collection has changed
                return Dirty = true;
            }
        }

        /// <summary>
        /// Sets a 'DataPack' (or embedded DataPack) Data Item in the DataPack
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="DataPack (or embedded DataPack) Data Value"></param>
        /// <param name="optional Data Item code"></param>
        public bool Set(string name, DataPack value, string code = null)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return false;
            }
            return Set(_names[name], value, code);
        }

        /// <summary>
        /// Sets the Data Code of a DataPack Item
        /// </summary>
        /// <param name="index, 0-based"></param>
        /// <param name="DataPack (or embedded DataPack) Data Value"></param>
        /// <param name="optional DataItemStore code"></param>
        public DataItem SetCode(int index, string code)
        {
            DataItem dataItem = GetItem(index);

            if (dataItem == null)
            {
                return null;
            }
            else
            {
                dataItem.Code = code;
                _current = dataItem;
                return dataItem;
            }
        }

        /// <summary>
        /// Sets the Data Code of a DataPack nested DataPack
        /// </summary>
        /// <param name="name, of nested DataPack Item"></param>
        /// <param name="DataPack (or embedded DataPack) Data Value"></param>
        /// <param name="optional DataItemStore code"></param>
        public DataItem SetCode(string name, string code)
        {
            if (!_names.ContainsKey(name))
            {
                Data.LastError = "Data Item " + name + " not found";
                return null;
            }
            return SetCode(_names[name], code);
        }

        #endregion

        #region GET a Data item

        /// <summary>
        /// Get a Data Item from the DataPack
        /// </summary>
        /// <param name="index of DataItemStore to get"></param>
        /// <returns>The Data item</returns>
        public DataItem GetItem(int index)
        {
            if (ItemCount == 0)
            {
                Data.LastError = "No Data Items found";
                return null;
            }
            else if (index < 0 || index >= ItemCount)
            {
                Data.LastError = "No Data Items found at index " + index.ToString();
                return null;
            }
            // Every successful GetItem, and so every Get, Set and Find that goes through it, moves
            // CurrentItem to the item returned.
            return _current = Items[index];
        }

        /// <summary>
        /// Gets a DataItemStore in the DataPack
        /// </summary>
        /// <returns>The DataItemStore</returns>
        public DataItem GetItem(string name)
        {
            if (ItemCount == 0)
            {
                Data.LastError = "No Data Items found";
                return null;
            }

            int index = IndexOf(name);

            // IndexOf returns -1 for a missing or empty name; the upper bound is a guard in case
            // _names has drifted from the list.
            if (index < 0 || index >= ItemCount)
            {
                Data.LastError = "Data Item " + name + " not found";
                return null;
            }
                
            return _current = Items[index];
        }

        #region GET Direct Data Item Values
        /// <summary>
        /// Gets a boolean DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>boolean Data Item value</returns>
        public bool GetBool(int index, bool defValue = false)
        {
            DataItem dataItem = GetItem(index);
            // The typed property is read whatever the item's Type is; only a missing item falls
            // back to defValue.
            return dataItem != null ? dataItem.BoolValue : defValue;
        }

        /// <summary>
        /// Gets a Boolean DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Boolean Data Item value</returns>
        public bool GetBool(string name, bool defValue = false)
        {
            // Exists is checked first because GetItem(name) returns null when the name is missing.
            // A null name makes ContainsKey throw.
            return (Exists(name)) ? GetItem(name).BoolValue : defValue;
        }

        /// <summary>
        /// Gets a byte DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>Byte Data Item value</returns>
        public byte GetByte(int index, byte defValue = 0)
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.ByteValue : defValue;
        }

        /// <summary>
        /// Gets a Byte DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Byte Data Item value</returns>
        public byte GetByte(string name, byte defValue = 0)
        {
            return (Exists(name)) ? GetItem(name).ByteValue : defValue;
        }

        /// <summary>
        /// Gets a char DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>Unicode Multi-Byte Character Data Item value</returns>
        public char GetChar(int index, char defValue = ' ')
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.CharValue : defValue;
        }

        /// <summary>
        /// Gets a Multi-Byte / Unicode Character DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Character Data Item value</returns>
        public char GetChar(string name, char defValue = ' ')
        {
            return (Exists(name)) ? GetItem(name).CharValue : defValue;
        }

        /// <summary>
        /// Gets a Int16 / Short DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>Short Data Item value</returns>
        public short GetShort(int index, short defValue = 0)
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.ShortValue : defValue;
        }

        /// <summary>
        /// Gets an Int16 / Short DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Short Data Item value</returns>
        public short GetShort(string name, short defValue = 0)
        {
            return (Exists(name)) ? GetItem(name).ShortValue : defValue;
        }

        /// <summary>
        /// Gets an Int32 DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>Int32 Data Item value</returns>
        public int GetInt(int index, int defValue = 0)
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.IntValue : defValue;
        }

        /// <summary>
        /// Gets an Int32 DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Int32 Data Item value</returns>
        public int GetInt(string name, int defValue = 0)
        {
            return (Exists(name)) ? GetItem(name).IntValue : defValue;
        }

        /// <summary>
        /// Gets an Int64 / Long DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>Int64 Data Item value</returns>
        public long GetLong(int index, long defValue = 0)
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.LongValue : defValue;
        }

        /// <summary>
        /// Gets an Int64 / Long DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Int64 Data Item value</returns>
        public long GetLong(string name, long defValue = 0)
        {
            return (Exists(name)) ? GetItem(name).LongValue : defValue;
        }

        /// <summary>
        /// Gets a float DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>float Data Item value</returns>
        public float GetFloat(int index, float defValue = 0.0f)
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.FloatValue : defValue;
        }

        /// <summary>
        /// Gets an Float DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Float Data Item value</returns>
        public float GetFloat(string name, float defValue = 0.0f)
        {
            return (Exists(name)) ? GetItem(name).FloatValue : defValue;
        }

        /// <summary>
        /// Gets a Double DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>Double Super-Precision Data Item value</returns>
        public double GetDouble(int index, double defValue = 0.0)
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.DoubleValue : defValue;
        }

        /// <summary>
        /// Gets an Double DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Double Data Item value</returns>
        public double GetDouble(string name, double defValue = 0.0)
        {
            return (Exists(name)) ? GetItem(name).DoubleValue : defValue;
        }

        /// <summary>
        /// Gets a Decimal DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>Decimal Super-Precision Data Item value</returns>
        public decimal GetDecimal(int index, decimal defValue = 0)
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.DecimalValue : defValue;
        }

        /// <summary>
        /// Gets an Decimal DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Decimal Data Item value</returns>
        public decimal GetDecimal(string name, decimal defValue = 0)
        {
            return (Exists(name)) ? GetItem(name).DecimalValue : defValue;
        }

        /// <summary>
        /// Gets a String DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>string Data Item value</returns>
        public String GetString(int index, string defValue = "")
        {
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.StringValue : defValue;
        }

        /// <summary>
        /// Gets an String DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>String Data Item value</returns>
        public String GetString(string name, string defValue = "")
        {
            return (Exists(name)) ? GetItem(name).StringValue : defValue;
        }

        /// <summary>
        /// Gets a DataPack DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>DataPack Data Item value</returns>
        public DataPack GetDatapack(int index, DataPack defValue = null)
        {
            // A fresh empty DataPack replaces a null default, so callers never get null for a
            // missing item. A found item whose DatapackValue is null still returns null.
            if (defValue == null) defValue = new DataPack();
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.DatapackValue : defValue;
        }

        /// <summary>
        /// Gets an DataPack DataItemStore from the DataPack + its Value
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>DataPack Data Item value</returns>
        public DataPack GetDatapack(string name, DataPack defValue = null)
        {
            if (defValue == null) defValue = new DataPack();
            return (Exists(name)) ? GetItem(name).DatapackValue : defValue;
        }

        /// <summary>
        /// Gets a Data Item's Value 
        /// </summary>
        /// <param name="index of DataItemStore"></param>
        /// <returns>object Data Item value</returns>
        public Object GetValue(int index, object defValue = null)
        {
            // A missing item yields a new plain object rather than null, so a null check cannot
            // detect absence; compare with a known default instead.
            if (defValue == null) defValue = new Object();
            DataItem dataItem = GetItem(index);
            return dataItem != null ? dataItem.Value : defValue;
        }

        /// <summary>
        /// Gets a Data Item's Value 
        /// </summary>
        /// <param name="name">Name of DataItemStore to get</param>
        /// <returns>Data Item value</returns>
        public Object GetValue(string name, object defValue = null)
        {
            if (defValue == null) defValue = new Object();
            return (Exists(name)) ? GetItem(name).Value : defValue;
        }

        #endregion
        #endregion

        #region GET Multiple Data Items...

        /// <summary>
        /// Gets the first Data Item in the Data Pack
        /// </summary>
        /// <returns>The DataItemStore</returns>
        public DataItem GetFirst()
        {
            // Resets the cursor used by HasNext and GetNext; this cursor is separate from
            // CurrentItem.
            return GetItem(_index = 0);
        }

        /// <summary>
        /// Checks if there are any more Data Items in the DataPack
        /// </summary>
        /// <returns>Boolean</returns>
        public bool HasNext()
        {
            // True while another item exists after _index, e.g. with 3 items, true at _index 0 and
            // 1 and false at 2.
            return ((_index + 1) < ItemCount);
        }

        /// <summary>
        /// Gets the Next Data Item from the Data Pack
        /// </summary>
        /// <returns>The next DataItemStore</returns>
        public DataItem GetNext()
        {
            // Pre-increment moves the cursor before reading. Calling this without HasNext past the
            // end returns null and leaves _index beyond the range.
            return GetItem(++_index);
        }

        #endregion

        #region FIND

        /// <summary>
        /// Locates a DataItemStore in the DataPack - similar to GetItem()
        /// </summary>
        /// <returns>The DataItemStore</returns>
        public DataItem Find(int index)
        {
            return GetItem(index);
        }

        /// <summary>
        /// Locates a DataItemStore in the DataPack - similar to GetItem()
        /// </summary>
        /// <returns>The DataItemStore</returns>
        public DataItem Find(string name)
        {
            DataItem dataItem = null;
            if (string.IsNullOrEmpty(name))
            {
                Data.LastError = "The name of the DataPack DataItem to extract must be specified";
                return null;
            }
            else if (!hasPathChar(name)) // Quick if no path exists
            {
                return GetItem(name);
            }
            else // path detected so locate progressively
            {
                // Set Search DataPack as WHOLE DataPack
                DataPack searchDataPack = this;
                string path = name;
                // Each pass takes the text before the first '/', looks it up in the current pack,
                // then descends into that nested pack. For "a/b/c": find a, then b inside a, then
                // c inside b.
                while (!string.IsNullOrEmpty(path))
                {
                    // Take the next node of the path as the name to look for
                    name = getNextPathNode(path);

                    if ((dataItem = searchDataPack.GetItem(name)) == null)
                        return null;

                    // Check If no path is left then this is the Data Item to extract
                    if (!hasPathChar(path))
                    {
                        return dataItem;
                    }

                    // Ok So next lets now find the DataPack
                    if (dataItem.Type != DataType.TYPE.DATAPACK)
                    {
                        Data.LastError = "DataPack Data Item " + name + " is not a DataPack Item";
                        return null;
                    }

                    // Crop the path up to next node and go up another rung on the ladder
                    path = cropPath(path);
                    // Make the DataPack we want the place we go search for the next node to extract from
                    searchDataPack = dataItem.DatapackValue;
                }
                // fall through just means not found
                Data.LastError = "DataPack Data Item " + name + " not found in this DataPack";
                // Reached only if a path ends in '/', e.g. "a/", where cropping leaves an empty
                // remainder after a nested pack.
                return null;

            }
        }

        /// <summary>
        /// Locates a DataPack in the DataPack using a Path - Useful for Data Pack Trees
        ///  e.g.    products/cosmetics/lipsticks/saddlebrown"   products == the Top Level DataPack name))
        ///          Returns null on error and sets Lasterror
        /// </summary>
        /// <returns>The DataItemStore</returns>
        public DataPack FindDataPack(string name, string path = null)
        {
            DataItem dataItem = null;
            if (string.IsNullOrEmpty(name))
            {
                Data.LastError = "The name of the DataPack DataItem to return must be specified";
                return null;
            }
            else if (string.IsNullOrEmpty(path)) // Quick if no path exists
            {
                if ((dataItem = GetItem(name)) == null) return null;
                // Check if the DataItemStore is a DataPack Type
                if (dataItem.Type != DataType.TYPE.DATAPACK)
                {
                    Data.LastError = "DataPack Data Item " + name + " is not a DataPack Item";
                    return null;
                }
                return dataItem.DatapackValue;
            }
            else // path detected so locate progressively
            {
                // Set Search DataPack as WHOLE DataPack
                DataPack searchDataPack = this;
                // path holds the whole route including the final node; the name argument only acts
                // as a guard against empty and is replaced on the first pass.
                while (!string.IsNullOrEmpty(path))
                {
                    // Take the next node of the path as the name to look for
                    name = getNextPathNode(path);

                    if ((dataItem = searchDataPack.GetItem(name)) == null)
                        return null;

                    // DataItemStore is not a Datapack
                    if (dataItem.Type != DataType.TYPE.DATAPACK)
                    {
                        Data.LastError = "DataPack Data Item " + name + " is not a DataPack Item";
                        return null;
                    }

                    // Check If no path was specified then name becomes DataPack Name to extract
                    if (!hasPathChar(path)) // No Path found after node crop
                    {
                        // Looks up the same name again in the same pack, so it returns the item
                        // already found one step above.
                        if ((dataItem = searchDataPack.GetItem(name)) == null)
                            return null;
                        // Double check - actually should never get hit
                        if (dataItem.Type != DataType.TYPE.DATAPACK)
                        {
                            Data.LastError = "DataPack Data Item " + name + " is not a DataPack Item";
                            return null;
                        }
                        return dataItem.DatapackValue;
                    }

                    // Crop the path up to next node and go up another rung on the ladder
                    path = cropPath(path);
                    // Make the DataPack we want the place we go search for the next node to extract from
                    searchDataPack = dataItem.DatapackValue;
                }
                // fall through just means not found
                Data.LastError = "DataPack Data Item " + name + " not found in this DataPack";
                return null;
            }
        }

        #endregion

        #region INSERT Data Item(s)

        /// <summary>
        /// Inserts a specified Data Item at a named or numbered index in the Data Pack
        /// </summary>
        /// <param name="index">Named or numbered index value to insert at</param>
        /// <param name="dataItem">The Data Item to insert</param>
        public int Insert(int index, DataItem dataItem)
        {
            try
            {
                 if (dataItem == null)
                 {
                     Data.LastError = "Cannot insert Data Item at index # " + index.ToString() +  ". Null or invalid Data Item supplied";
                     return -1;
                 }

                if (index < 0)
                {
                    Data.LastError = "Invalid index # " + index.ToString() + " passed when trying to insert Data Item into the Data Pack / Data Share";
                    return -1;
                }

                // Check if its at the end
                if (index >= Items.Count)
                {
                    Data.LastError = "The supplied insertion Index # " + index.ToString() + " does not exist in this Data Pack / Data Share. Adding Data Item instead";
                    // Past the end, the item is appended and the return value is its new index,
                    // which equals Items.Count before the call, not the requested index.
                    return Add(dataItem);
                }

                // Check for an existing Data Item with the same name
                if (!string.IsNullOrEmpty(dataItem.Name))
                {
                    // Check for existing Data Item with the same name
                    if (_names.ContainsKey(dataItem.Name))
                    {
                        Data.LastError = "Cannot add Data Item. A Data Item with the Name " + dataItem.Name + " already exists in this Data Pack / Data Share.";
                        return -1;
                    }

                    // Add a new Name/Index to the Names Dictionary
                    _names.Add(dataItem.Name, index);
                }

                // Collection has changed
                Dirty = true;
                _current = dataItem;
                _dataItems.Insert(index, dataItem);

                // if not doing a range insertion then adjust the names index to account for the insert
                if (!_multiEdit) adjustNamesIndex(index);
                
                return index;
            }
            catch (Exception eX)
            {
                Data.LastError = "Unable to insert Data Item at index # " + index.ToString() + " - " + eX.Message;
                return -1;
            }
        }


        /// <summary>
        /// Inserts a specified Data Item at a named or numbered index in the Data Pack
        /// </summary>
        /// <param name="index">Named or numbered index value to insert declare Items at</param>
        /// <param name="dataPack">The Data Pack to insert</param>
        public int InsertRange(int index, DataPack dataPack)
        {
            try
            {
                if (dataPack == null)
                {
                    Data.LastError = "Cannot insert Data Items at index # " + index.ToString() + ". Null or invalid Data Pack supplied";
                    return -1;
                }

                if (index < 0)
                {
                    Data.LastError = "Invalid index # " + index.ToString() + " passed when trying to insert Data Items into the Data Pack / Data Share";
                    return -1;
                }

                // Check if its at the end
                if (index >= Items.Count)
                {
                    Data.LastError = "The supplied insertion index # " + index.ToString() + " does not exist in this Data Pack / Data Share. Adding Data Items instead";
                    // Past the end, the range is appended, so the return value is AddRange's count
                    // of items added, not an index.
                    return AddRange(dataPack);
                }

                // Add the Items from the dataPack in there place
                int count = 0;
                // This is done to ensure the names index array is not rebuilt after each insert
                _multiEdit = true; 
                foreach (DataItem item in dataPack.Items)
                {
                    // index advances only past inserted items, so the final adjustNamesIndex
                    // call starts at the first original item after them. Items rejected for
                    // duplicate names return -1 and take no slot.
                    if (Insert(index, item) > -1) { index++; count++; }
                }
                // Collection has changed
                Dirty = true;
                // Now fix the names Array 
                adjustNamesIndex(index);
             
                return count;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to insert Data Items at index # " + index.ToString() + " - " + ex.Message;
                return -1;
            }
            finally
            {
                // Resume Normal operation
                _multiEdit = false;
            }

        }

        /// <summary>
        /// Inserts a range of Data Items from a List of DataItems
        /// </summary>
        /// <param name="List of Data Items"></param>
        /// <returns>Number of DataItemStore added</returns>
        public int InsertRange(int index, List<DataItem> dataItems)
        {
            if (dataItems == null)
            {
                Data.LastError = "Cannot insert Items from a null List of Data Items to a DataPack";
                return -1;
            }
            else
                return InsertRange(index, new DataPack(dataItems));
        }

        /// <summary>
        /// Inserts a range of Data Items from an Array of DataItems
        /// </summary>
        /// <param name="array of Data Items"></param>
        /// <returns>Number of DataItemStore added</returns>
        public int InsertRange(int index, DataItem[] dataItems)
        {
            if (dataItems == null)
            {
                Data.LastError = "Cannot insert Items from a null array of Data Items to a DataPack";
                return -1;
            }
            else
                return InsertRange(index, new DataPack(dataItems));
        }

        #endregion

        #region Edit Data Items

        /// <summary>
        ///     Edits a specific Data Item at a given index in the Datapack
        /// </summary>
        /// <param name="index">The index of the Data Item to edit 0-max index of the Item</param>
        /// <param name="DataItem">The Data Item to edit 0-max index of the Item</param>
        public DataItem Edit(int index, DataItem dataItem)
        {
            try
            {
                if (index >= Items.Count || index < 0)
                {
                    Data.LastError = "Data Item at index # " + index.ToString() + " does not exist in this DataPack / DataShare";
                    return null;
                }

                if (dataItem == null)
                {
                    Data.LastError = "Cannot edit Data Item at index # " + index.ToString() + ". Null or invalid Data Item supplied";
                    return null;
                }

                DataItem itemToEdit = Items[index];

                // move the name in the names index (either item may be unnamed);
                if (itemToEdit.Name != dataItem.Name)
                {
                    // Check for existing Data Item with the same name
                    if (!string.IsNullOrEmpty(dataItem.Name) && _names.ContainsKey(dataItem.Name))
                    {
                        Data.LastError = "Unable to edit Data Item " + itemToEdit.Name + " at index # " + index.ToString() + ". The name " + dataItem.Name + " already exists in this DataPack / DataShare";
                        return null;
                    }
                    if (!string.IsNullOrEmpty(itemToEdit.Name))
                        _names.Remove(itemToEdit.Name);
                    if (!string.IsNullOrEmpty(dataItem.Name))
                        _names.Add(dataItem.Name, index);
                }

                // Collection has changed
                Dirty = true;
                // The old item is replaced outright and not mutated, so callers holding the old
                // reference keep the old values.
                Items[index] = dataItem;
                return _current = dataItem;
            }
            catch (Exception eX)
            {
                Data.LastError = "Unable to edit Data Item at index # " + index.ToString() + " - " + eX.Message;
                return null;
            }
        }

        /// <summary>
        ///     Edits a specific Data Item at a given index in the Datapack
        /// </summary>
        /// <param name="name">The name of the Data Item to edit</param>
        /// <param name="DataItem">The Data Item to edit</param>
        public DataItem Edit(string name, DataItem dataItem)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                {
                    Data.LastError = "Cannot edit Data Item. Null or empty Name specified";
                    return null;
                }

                if (dataItem == null)
                {
                    Data.LastError = "Cannot edit Data Item " + name + ". Null or invalid Data Item supplied";
                    return null;
                }

                // Check for existing Data Item with the same name
                if (!_names.ContainsKey(name) && name.Equals(dataItem.Name))
                {
                    Data.LastError = "Data Item " + name + " not found in this DataPack / DataShare";
                    return null;
                }

                int index = _names[name];

                // if we are changing a Data Item name, remove the old one and add the new
                if (!name.Equals(dataItem.Name))
                {
                    // Check for existing Data Item with the same name
                    if (_names.ContainsKey(dataItem.Name))
                    {
                        Data.LastError = "Unable to edit Data Item " + name + ". The name " + dataItem.Name + " already exists in this DataPack / DataShare";
                        return null;
                    }
                    _names.Remove(name);
                    if (!string.IsNullOrEmpty(dataItem.Name))
                        _names.Add(dataItem.Name, index);
                }

                // Collection has changed
                Dirty = true;
                Items[index] = dataItem;
                return _current = dataItem;
            }
            catch (Exception eX)
            {
                Data.LastError = "Unable to edit Data Item " + name + " - " + eX.Message;
                return null;
            }
        }

        #endregion

        #region DELETE Data Item(s)

        /// <summary>
        /// Deletes a specified Data Item at an index
        /// </summary>
        /// <param name="index">The index of the Data Item 0-max</param>
        public int RemoveAt(int index)
        {
            try
            {
                if (index >= Items.Count || index < 0)
                {
                    Data.LastError = "Data Item at index # " + index.ToString() + " does not exist in this DataPack / DataShare";
                    return -1;
                }
                DataItem itemToDelete = Items[index];
                if (!string.IsNullOrEmpty(itemToDelete.Name))
                {
                    _names.Remove(itemToDelete.Name);
                }
                // Collection has changed
                Dirty = true;
                Items.RemoveAt(index);

                // Removing an item shifts every later item down by one, so their _names entries
                // are renumbered from the removed position. For example, removing index 2 of 5
                // moves the items at 3 and 4 to 2 and 3.
                adjustNamesIndex(index);
                // Returns the remaining item count, not the removed index; 0 is a success result
                // when the last item goes.
                return ItemCount;
            }
            catch (Exception eX)
            {
                Data.LastError = "Unable to delete Data Item at index # " + index.ToString() + " - " + eX.Message;
                return -1;
            }
        }

        /// <summary>
        /// Deletes a specified Data Item Named
        /// </summary>
        /// <param name="the Data Item name"></param>
        public int Remove(string name)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                {
                    Data.LastError = "Cannot delete Data Item. Null or empty Name specified";
                    return -1;
                }
                if (!_names.ContainsKey(name))
                {
                    Data.LastError = "Data Item " + name + " not found in this DataPack / DataShare";
                    return -1;
                }
                 
                // Collection will change
                Dirty = true;
                int index = _names[name];
                _names.Remove(name);
                Items.RemoveAt(index);
                // The name is dropped before RemoveAt so adjustNamesIndex never rewrites the
                // deleted entry.
                adjustNamesIndex(index);
                return ItemCount;
            }
            catch (Exception eX)
            {
                Data.LastError = "Unable to delete Data Item " + name + " - " + eX.Message;
                return -1;
            }
        }

        /// <summary>
        /// Deletes all Data Items in DataPack
        /// </summary>
        public void Clear()
        {
            // Clear does not set Dirty or reset _current and _index, so CurrentItem can still
            // refer to a removed item.
            _dataItems.Clear();
            _names.Clear();
        }

        #endregion

        #region MERGE

        /// <summary>
        /// Merges the second data pack into the first one.
        /// </summary>
        /// <param name="DataPack"></param>
        /// <param name="DataPack"></param>
        public static DataPack Merge (DataPack dataPack1, DataPack dataPack2)
        {
            if (dataPack1 == null || dataPack2 == null)
            {
                Data.LastError = "Cannot merge null DataPacks";
                return null;
            }
            // dataPack1 is modified in place and returned; no new pack is created.
            dataPack1.AddRange(dataPack2);
            return dataPack1;
        }
        /// <summary>
        /// Merges two data packs - the current one and the one to merge
        /// </summary>
        /// <param name="DataPack"></param>
        public int Merge(DataPack dataPack)
        {
           if (dataPack == null)
            {
                Data.LastError = "Cannot merge DataPacks, DataPack to merge is null";
                return -1;
            }
            // Items are appended by reference, and items whose names already exist here are
            // skipped.
            return AddRange(dataPack);
        }

        #endregion

        #region Extract & Edit nested DataPack
        /// <summary>
        ///     Extracts a DataPack (usually a nested DataPack) from the DataPack
        /// </summary>
        /// <param name="name">The name of the DataPack to extract (no name  = top level)</param>
        /// <param name="remove">If true ... removes the DataPack</param>
        public DataPack Extract(string name, bool remove = false)
        {
            if (string.IsNullOrEmpty(name))
            {
                Data.LastError = " A DataPack name is required to extract a DataPack";
                return null;
            }
            DataItem dataItem = Find(name);
            if (dataItem == null) return null;
            if (dataItem.Type != DataType.TYPE.DATAPACK)
            {
                Data.LastError = "DataPack Data Item " + dataItem.Name + " is not a DataPack Item";
                return null;
            }
            if (remove)
            {
                // Another Hack - otherwise you only delete return pack
                if (!hasPathChar(name))
                {
                    if (Remove(dataItem.Name) == -1)
                    {
                        Data.LastError = "Unable to find DataPack Data Item " + getName(name) + " in ths DataPack";
                        return null;
                    }
                }
                else
                {
                    // getPath drops the last node and getName keeps it. For "x/y/z",
                    // FindDataPack("z", "x/y") walks x then y and returns pack y, whose
                    // Remove("z") deletes the nested item.
                    DataPack subDataPack = FindDataPack(getName(name), getPath(name));
                    if (subDataPack == null || subDataPack.Remove(dataItem.Name) == -1)
                    {
                        Data.LastError = "Unable to find DataPack Data Item " + getName(name) + " on path " + getPath(name) + " in ths DataPack";
                        return null;
                    }
                }
            }
            // The nested pack object is returned after removal, so it remains usable even though
            // its parent no longer holds it.
            return dataItem.DatapackValue;
        }
        #endregion

        #region Sorting

        /// <summary>
        /// Sorts a passed DataPack
        /// </summary>
        /// <param name="Data Pack to Sort"></param>
        /// <param name="Sort in reverse order - Descending - default = Ascending"></param>
        /// <param name="Sorts by Code first - then by Name"></param>
        public static DataPack Sort(DataPack dataPack, bool descending = false, bool sortByCodeFirst = false)
        {
            try
            {
                if (dataPack == null || dataPack.ItemCount == 0)
                {
                    Data.LastError = "Cannot Sort - the DataPack supplied was null or has no items";
                    return dataPack;
                }
                List<DataItem> sortedDataItems = dataPack.sortDataItems(dataPack.Items, descending, sortByCodeFirst);
                if (sortedDataItems.Count > 0)
                {
                    // Clear also empties _names; AddRange then rebuilds names and indices in
                    // sorted order. Dirty is set by the AddRange calls, and a duplicate name in
                    // the source would be dropped here.
                    dataPack.Clear();
                    dataPack.AddRange(sortedDataItems);
                }
                return dataPack;
            }
            catch (Exception eX)
            {
                Data.LastError = "Exception Sorting Data Items: " + eX.Message;
                return null;
            }
        }

        /// <summary>
        /// Sorts a DataPack
        /// </summary>
        /// <param name="Sort in reverse order - Descending - default = Ascending"></param>
        /// <param name="Sorts by Code first - then by Name"></param>
        public int Sort(bool descending = false, bool sortByCodeFirst = false)
        {
            try
            {
                if (ItemCount == 0)
                {
                    Data.LastError = "Cannot Sort - there are no items in the DataPack to sort";
                    return -1;
                }
                List<DataItem> sortedDataItems = sortDataItems(Items, descending, sortByCodeFirst);
                if (sortedDataItems.Count > 0)
                {
                    Clear();
                    AddRange(sortedDataItems);
                }
                return ItemCount;
            }
            catch (Exception eX)
            {
                Data.LastError = "Exception Sorting Data Items: " + eX.Message;
                return -1;
            }
        }


        #endregion

        #region Utility Functions - Index, Search,  etc.
        /// <summary>
        /// Gets the numeric index of a given DataItemStore in the Data Pack
        /// </summary>
        /// <param name="dataItemStore name"></param>
        /// <returns>Returns the index of a Data Item based on its name</returns>
        public int IndexOf(string  name)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                {
                    Data.LastError = "Cannot find Data Item. Null or empty Name specified";
                    return -1;
                }
                if (!_names.ContainsKey(name))
                {
                    Data.LastError = "Data Item " + name + " not found in this DataPack / DataShare / DataStore";
                    return -1;
                }
                return _names[name];
            }
            catch (Exception eX)
            {
                Data.LastError = "Unable to find Data Item " + name + " - " + eX.Message;
                return -1;
            }

        }

        ///<summary>
        ///Checks if a DataItemStore name exists in the data store
        /// </summary>
        public Boolean Exists(string name) { return _names.ContainsKey(name); }

        /// <summary>
        ///Checks if a Data item name exists in the data store
        /// </summary>
        public Boolean Contains(string name) { return _names.ContainsKey(name); }

        #endregion

        #region Alternative Method Names

        public int addDataItem(DataItem dataItem, bool ignoreDups = false) { return Add(dataItem, ignoreDups); }
        public int addDataItem(DataType.TYPE type, string value, string name = null, string code = null) { return Add(type, value, name, code); }
        public int addDataItem(DataType.TYPE type, object value, string name = null, string code = null) { return Add(type, value, name, code); }
        public int addDataItem(bool value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(byte value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(char value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(short value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(int value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(long value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(float value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(double value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(decimal value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(string value, string name = null, string code = null) { return Add(value, name, code); }
        public int addDataItem(DataPack value, string name = null, int count = 0, string code = null) { return Add(value, name, count, code); }

        public int addDataItems(DataPack dataPack) { return AddRange(dataPack); }
        public int addDataItems(List<DataItem> dataItems) { return AddRange(dataItems); }
        public int addDataItems(DataItem[] dataItems) { return AddRange(dataItems); }

        public bool addOrSetDataItem(string name, DataItem value) { return AddOrSet(name, value); }
        public bool addOrSetDataItem(string name, bool value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, byte value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, char value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, short value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, int value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, long value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, float value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, double value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, decimal value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, string value, string code = null) { return AddOrSet(name, value, code); }
        public bool addOrSetDataItem(string name, DataPack value, string code = null) { return AddOrSet(name, value, code); }

        public bool setDataItem(int index, DataItem value) { return Set(index, value); }
        public bool setDataItem(string name, DataItem value) { return Set(name, value); }
        public bool setDataItem(int index, bool value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, bool value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, byte value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, byte value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, char value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, char value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, short value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, short value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, int value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, int value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, long value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, long value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, float value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, float value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, double value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, double value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, decimal value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, decimal value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, string value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, string value, string code = null) { return Set(name, value, code); }
        public bool setDataItem(int index, DataPack value, string code = null) { return Set(index, value, code); }
        public bool setDataItem(string name, DataPack value, string code = null) { return Set(name, value, code); }

        public DataItem getDataItem(int index) { return GetItem(index); }
        public DataItem getDataItem(string name) { return GetItem(name); }

        public bool getBoolValue(int index, bool defValue = false) { return GetBool(index, defValue); }
        public bool getBoolValue(string name, bool defValue = false) { return GetBool(name, defValue); }
        public byte getByteValue(int index, byte defValue = 0) { return GetByte(index, defValue); }
        public byte getByteValue(string name, byte defValue = 0) { return GetByte(name, defValue); }
        public char getCharValue(int index, char defValue = ' ') { return GetChar(index, defValue); }
        public char getCharValue(string name, char defValue = ' ') { return GetChar(name, defValue); }
        public short getShortValue(int index, short defValue = 0) { return GetShort(index, defValue); }
        public short getShortValue(string name, short defValue = 0) { return GetShort(name, defValue); }
        public int getIntValue(int index, int defValue = 0) { return GetInt(index, defValue); }
        public int getIntValue(string name, int defValue = 0) { return GetInt(name, defValue); }
        public long getLongValue(int index, long defValue = 0) { return GetLong(index, defValue); }
        public long getLongValue(string name, long defValue = 0) { return GetLong(name, defValue); }
        public float getFloatValue(int index, float defValue = 0.0f) { return GetFloat(index, defValue); }
        public float getFloatValue(string name, float defValue = 0.0f) { return GetFloat(name, defValue); }
        public double getDoubleValue(int index, double defValue = 0.0) { return GetDouble(index, defValue); }
        public double getDoubleValue(string name, double defValue = 0.0) { return GetDouble(name, defValue); }
        public decimal getDecimalValue(int index, decimal defValue = 0) { return GetDecimal(index, defValue); }
        public decimal getDecimalValue(string name, decimal defValue = 0) { return GetDecimal(name, defValue); }
        public string getStringValue(int index, string defValue = "") { return GetString(index, defValue); }
        public string getStringValue(string name, string defValue = "") { return GetString(name, defValue); }
        public DataPack getDatapackValue(int index, DataPack defValue = null) { return GetDatapack(index, defValue); }
        public DataPack getDatapackValue(string name, DataPack defValue = null) { return GetDatapack(name, defValue); }
        public object getValue(int index, object defValue = null) { return GetValue(index, defValue); }
        public object getValue(string name, object defValue = null) { return GetValue(name, defValue); }

        public DataItem getFirst() { return GetFirst(); }
        public bool hasNext() { return HasNext(); }
        public DataItem getNext() { return GetNext(); }

        public DataItem findDataItem(int index) { return Find(index); }
        public DataItem findDataItem(string name) { return Find(name); }
        public DataPack findDataPack(string name, string path = null) { return FindDataPack(name, path); }

        public int insertDataItem(int index, DataItem dataItem) { return Insert(index, dataItem); }
        public int insertDataItems(int index, DataPack dataPack) { return InsertRange(index, dataPack); }
        public int insertDataItems(int index, List<DataItem> dataItems) { return InsertRange(index, dataItems); }
        public int insertDataItems(int index, DataItem[] dataItems) { return InsertRange(index, dataItems); }

        public DataItem editDataItem(int index, DataItem dataItem) { return Edit(index, dataItem); }
        public DataItem editDataItem(string name, DataItem dataItem) { return Edit(name, dataItem); }

        public int deleteDataItem(int index) { return RemoveAt(index); }
        public int deleteDataItem(string name) { return Remove(name); }

        /// <summary>
        /// Deletes all Data Items in DataPack
        /// </summary>
        /// <returns>The number of Data Items that were deleted</returns>
        public int clearDataItems()
        {
            int count = ItemCount;
            Clear();
            return count;
        }

        public static DataPack MergeDataItems(DataPack dataPack1, DataPack dataPack2) { return Merge(dataPack1, dataPack2); }
        public int mergeDataItems(DataPack dataPack) { return Merge(dataPack); }

        public DataPack extractDataPack(string name, bool remove = false) { return Extract(name, remove); }

        public static DataPack SortDataItems(DataPack dataPack, bool descending = false, bool sortByCodeFirst = false) { return Sort(dataPack, descending, sortByCodeFirst); }
        public int sortDataItems(bool descending = false, bool sortByCodeFirst = false) { return Sort(descending, sortByCodeFirst); }

        public int getIndex(string name) { return IndexOf(name); }

        #endregion

        #endregion

        #endregion

        #region PUBLIC Properties

        #region Standard IEnumerable Functions
        /// <summary>
        /// Enumerable version of all data items in the DataPack
        /// </summary>
        public IEnumerable AllDataItems
        {
            get
            {
                foreach (var item in AllItems)
                {
                    yield return item;
                }
            }
        }
        #endregion

        /// <summary>
        /// Dirty flag - set if the DataPack has had any modifications made to it since loading or last saving
        /// </summary>
        public Boolean Dirty
        {
            get;
            set;
        } = false;

        public string CodeDescription
        {
            get;
            set;
        } = CODE_DESC;
        internal static readonly string CODE_DESC = "Code";
        /// <summary>
        /// Type of Data Pack
        /// </summary>
        public enum TYPE { DATAPACK, DATASHARE, DATASTORE, CONFIGDATA}
        private TYPE _type = TYPE.DATAPACK;
        private int _index = 0;
        private Boolean _multiEdit = false;
        private DataItem _current = null;
        private List<DataItem> _dataItems = null;
        private Dictionary<string, int> _names = null;
        public TYPE Type { get { return _type; } internal set { _type = value; } }
        /// <summary>
        /// Count and ItemCount both give the top-level item count only; use TotalCount to include
        /// nested items.
        /// </summary>
        public int Count { get { return _dataItems.Count; } }
        public int ItemCount { get { return _dataItems.Count; } }

        /// <summary>  
        /// Counts all data items including items in a nested DataPack
        /// </summary>
        public int TotalCount
        {
            get
            {
                int count = 0;
                foreach (DataItem item in _dataItems)
                {
                    count++;
                    if (item.Type == DataType.TYPE.DATAPACK)
                    {
                        // Counts each nested pack item itself plus everything inside it,
                        // recursively. For example, a pack holding 2 plain items and a nested pack
                        // of 3 gives 6.
                        if (item.DatapackValue != null) count += item.DatapackValue.TotalCount;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// The total size of all the values of the items 
        /// </summary>
        public int Size
        {
            get
            {
                int size = 0;
                foreach(DataItem item in _dataItems)
                {
                    size += item.Size;
                }
                return size;
            }
        }

        /// <summary>
        /// The total size of all the values of the nested items
        /// </summary>
        public int TotalSize
        {
            get
            {
                int size = 0;
                foreach (DataItem item in _dataItems)
                {
                    size+= item.Size;
                    if (item.Type == DataType.TYPE.DATAPACK)
                    {
                        // The nested pack item's own Size is added as well as the sizes of its
                        // contents, so TotalSize is Size plus the contents of every level of
                        // nesting.
                        if (item.DatapackValue != null) size += item.DatapackValue.TotalSize;
                    }
                }
                return size;
            }
        }

        public DataItem CurrentItem { get { return _current; } }
        public List<DataItem> Items { get { return _dataItems; } }
        public List<DataItem> AllItems
        {
            get
            {
                int index = 0;
                return unpackDataItems(Items, ref index);
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates only top-level items in their current order; changing the pack while
            // enumerating makes the List enumerator throw.
            return Items.GetEnumerator();
        }

        /// <summary>
        /// Enumerable version of the top level data items in the DataPack
        /// </summary>
        public IEnumerable  GetItems
        {
            get
            {
                foreach (var item in Items)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Enumerable version of flat view (unpacked) all data items in the DataPack
        /// </summary>
        public IEnumerable GetAllItems
        {
            get
            {
                foreach (var item in AllItems)
                {
                    yield return item;
                }
            }
        }

        public Boolean HasCodes
        {
            get
            {
                foreach (DataItem item in _dataItems)
                {
                    if (!string.IsNullOrEmpty(item.Code))
                        return true;
                }
                return false;
            }
        }
        #endregion

        #region Overridden methods

        public override string ToString()
        {
            return "Item Count = " + ItemCount.ToString() + 
                    " Item Size = " + Size.ToString() + 
                    " Total Count = " + TotalCount.ToString() +
                    " Total Size = " + TotalSize.ToString();
        }

        internal string ToString(int indent)
        {
            StringBuilder sB = new StringBuilder();
            string spacer = string.Empty;

            // An empty nested pack prints this text inline after its name and then a line break.
            if (ItemCount == 0) return "Empty DataPack";

            // Prepend tabs
            if (indent > 0)
            {
                for (int i = 0; i < indent; i++)
                {
                    spacer += "\t";
                }
            }

            foreach (DataItem item in Items)
            {
                sB.Append(spacer);
                if (!string.IsNullOrEmpty(item.Name))
                {
                    sB.Append(item.Name + "=");
                }
                if (item.Type == DataType.TYPE.DATAPACK) // Its a nested DataPack so recurse
                {
                    // ++indent changes the local value for this call only, and the decrement
                    // restores it for later siblings. A nested item with a null value throws here.
                    sB.AppendLine(((DataPack)item.Value).ToString(++indent));
                    --indent;
                    continue;
                }
                sB.AppendLine(item.AsStringValue);
            }
            return sB.ToString();

        }
        #endregion

        #region Copying
        /// <summary>
        /// Converts a DataPack to an Array
        /// </summary>
        /// <param name="False - return only outer DataItems
        /// True returns a copy of all Data Items in the DataPack)"></param>
        public DataItem[] ToArray (bool incNested = false)
        {
            if (!incNested)
            {
                DataItem[] items = new DataItem[Items.Count];
                int index = 0;
                while (index < Items.Count)
                {
                    items[index] = Items[index];
                    index++;
                }
                return items;
            }
            else
            {
                // AllItems builds a new flattened list on each access, so this loop rebuilds it on
                // every pass and rewrites leaf Index values each time.
                DataItem[] items = new DataItem[AllItems.Count];
                int index = 0;
                while (index < AllItems.Count)
                {
                    items[index] = AllItems[index];
                    index++;
                }
                return items;
            }
        }

        #endregion

        #region Sub Methods

        #region Capacity Management
        public int Capacity
        {
            get
            {
                return _dataItems.Capacity;
            }
            set
            {
                // Capacity is passed to List; setting it below Count throws
                // ArgumentOutOfRangeException.
                _dataItems.Capacity = value;
            }
        }

        #endregion

        #region Sorting
        /// <summary>
        /// Sorts a passed DataPack
        /// </summary>
        /// <param name="List of items to Sort"></param>
        /// <param name="Sort in reverse order - Descending - default = Ascending"></param>
        /// <param name="Sorts by Code first - then by Name"></param>
        private List<DataItem> sortDataItems(List<DataItem> items, bool descending = false, bool sortByCode = false)
        {
            List<DataItem> returnItems = new List<DataItem>(ItemCount);
            List<DataItem> noNameItems = new List<DataItem>(ItemCount);
            // Keys are ordinal-compared strings. Named items use their name, or "code|name" when
            // sorting by code. Unnamed items with a code use "code.index", so equal codes keep
            // their original order, e.g. "B.3" then "B.7".
            SortedDictionary<string, int> nameIndex = new SortedDictionary<string, int>();

            int index = 0;

            // Create an Index of names to dataItem in the DataPack
            foreach (DataItem dataItem in items)
            {
                if (string.IsNullOrEmpty(dataItem.Name))
                {
                    if (sortByCode && !string.IsNullOrEmpty(dataItem.Code))
                        nameIndex.Add(dataItem.Code + "." + index.ToString(), index);
                    else
                        noNameItems.Add(dataItem);
                }
                else
                {
                    if (sortByCode && !string.IsNullOrEmpty(dataItem.Code))
                        nameIndex.Add(dataItem.Code + "|" + dataItem.Name, index);
                    else
                        nameIndex.Add(dataItem.Name, index);
                }
                index++;
            }
            // Now create a new ordered List of Data Items from the Names Dictionary
            if (descending)
            {
                if (nameIndex.Count > 0)
                {
                    for (int i = nameIndex.Count - 1; i >= 0; i--)
                    {
                        // ElementAt on a SortedDictionary walks from the start each time, so a
                        // descending sort takes time quadratic in the item count.
                        returnItems.Add(Items[nameIndex.ElementAt(i).Value]);
                    }
                }
                // Just copy no name items at the end of the array
                if (noNameItems.Count > 0)
                {
                    // Unnamed items without a usable code keep their original relative order:
                    // placed after sorted items when descending, before them when ascending.
                    returnItems.AddRange(noNameItems);
                }
            }
            else // Order Ascending
            {
                // Just copy no name items at the start of the array
                if (noNameItems.Count > 0)
                {
                    returnItems.AddRange(noNameItems);
                }

                if (nameIndex.Count > 0)
                {// Now create a new ordered List of Data Items from the Names Dictionary
                    foreach (var item in nameIndex)
                    {
                        returnItems.Add(Items[item.Value]);
                    }
                }
            }
            // All done.
            return returnItems;
        }

        #endregion

        #region Unpacking a DataPack

        private List<DataItem> unpackDataItems(List<DataItem> dataItems, ref int index)
        {
            List<DataItem> unpackedList = new List<DataItem>();
            foreach (DataItem item in dataItems)
            {
                if (item.Type == DataType.TYPE.DATAPACK)
                {
                    // item.Count, not the nested pack's own item count, decides whether children
                    // are flattened, so a nested pack added with count 0 is listed without its
                    // contents.
                    if (item.Count == 0)
                    {
                        // Nested packs appear in the flat view as fresh placeholder items with a
                        // null value, followed by their children. Only ordinary items are the
                        // originals.
                        unpackedList.Add(DataItem.CreateDatapack(null, item.Name, 0, index++, item.Code));
                    }
                    else
                    {
                        unpackedList.Add(DataItem.CreateDatapack(null, item.Name, item.Count, index++, item.Code));
                        unpackedList.AddRange(unpackDataItems(item.DatapackValue.Items, ref index));
                    }
                }
                else
                {
                    // This writes the flat position into the stored item itself, so reading
                    // AllItems renumbers the Index of leaf items in this pack and in every nested
                    // pack.
                    item.Index = index++;
                    unpackedList.Add(item);
                }
            }
            return unpackedList;
        }

        #endregion

        #region Nested DataPacks and Data Item names, and paths

        /// <summary>
        ///     Checks the Data Item name that will be entered into the Names index for duplicates
        ///     and invalid characters
        /// </summary>
        private Boolean validateName(String name, Boolean ignoreDups = false)
        {
            // Names are case-sensitive keys in _names, so "Total" and "total" may both be added.
            if (!ignoreDups && !string.IsNullOrEmpty(name))
            {
                if (_names.ContainsKey(name.Replace('/', '_')))
                {
                    Data.LastError = "Cannot add Data Item. A Data Item with the Name " + name + " already exists in this Data Pack / Data Share / DataStore.";
                    return false;
                }
                // Check for special characters - replace any path characters with _
                if (!string.IsNullOrEmpty(name))
                {
                    if (name.IndexOf("/") > -1) // Path characters not allowed should be reserved for paths
                    {
                        Data.LastError = "All / characters in the name changed to _";
                        // The name is registered as the item's own Name holds it, with '_' for '/'.
                        name = name.Replace('/', '_');
                    }
                }            
                // Names are registered at _dataItems.Count, so every Add overload must append its
                // item right after validateName returns true; any other order leaves the name
                // pointing at the wrong slot. A true return with ignoreDups set, or with a null or
                // empty name, registers nothing, so that item can be reached only by index.
                _names.Add(name, _dataItems.Count);
            }
            return true;
        }

        private int adjustNamesIndex(int startIndex)
        {
            int index = startIndex;
            // Adjust Score Names Index
            for (index = startIndex; index < _dataItems.Count; index++)
            {
                DataItem item = _dataItems[index];
                if (!string.IsNullOrEmpty(item.Name))
                {
                    _names[item.Name] = index;
                }
            }
            return index;
        }

        private Boolean hasPathChar(string name)
        {
            if (string.IsNullOrEmpty(name)) return false;
            return (name.IndexOf("/") > -1);
        }

        private string getNextPathNode(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (!hasPathChar(name)) return name;
            return name.Substring(0, name.IndexOf("/"));
        }

        private string cropPath(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (!hasPathChar(name)) return name;
            return name.Substring(name.IndexOf("/") + 1);
        }

        private string getPath(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (!hasPathChar(path)) return path;
            return path.Substring(0, path.LastIndexOf("/"));
        }

        private string getName(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (!hasPathChar(path)) return path;
            return path.Substring(path.LastIndexOf("/") + 1);
        }
        #endregion

        #endregion
    }

}
