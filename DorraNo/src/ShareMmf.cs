using ElbeRex;
using System;
using System.IO.MemoryMappedFiles;
using System.Text;

namespace DorraNo {
    /// <summary>
    /// Class containing the methods and variables used to deal with the Memory Mapped Files used in the Shared Data Storage.
    /// </summary>
    internal class ShareMmf {
        /// <summary>
        /// The DataShare identifier
        /// </summary>
        private long _id = 0L;
        /// <summary>
        /// The header slot
        /// </summary>
        private int _slot = 0;
        /// <summary>
        /// The Data MMF size
        /// </summary>
        private long _dataSize = 0L;
        /// <summary>
        /// The Index MMF size
        /// </summary>
        private long _indexSize = 0L;
        /// <summary>
        /// The item count
        /// </summary>
        private int _itemCount = 0;
        /// <summary>
        /// The Data MMF name
        /// </summary>
        private string _dataName = null;
        /// <summary>
        /// The Index MMF name
        /// </summary>
        private string _indexName = null;
        /// <summary>
        /// The share data name prefix
        /// </summary>
        private static string SHARE_DATA_NAME => ShareStore.Name + " Share Data ID ";
        /// <summary>
        /// The share index name prefix
        /// </summary>
        private static string SHARE_INDEX_NAME => ShareStore.Name + " Share Index ID ";
        /// <summary>
        /// The memory mapped Index file
        /// </summary>
        private MemoryMappedFile _indexMmf = null;
        /// <summary>
        /// The memory mapped Index view accessor
        /// </summary>
        private MemoryMappedViewAccessor _indexAcc = null;
        /// <summary>
        /// The memory mapped Data file
        /// </summary>
        private MemoryMappedFile _dataMmf = null;
        /// <summary>
        /// The memory mapped Data view accessor
        /// </summary>
        private MemoryMappedViewAccessor _dataAcc = null;
        /// <summary>
        /// The lock used while creating / opening the Memory Mapped Files
        /// </summary>
        private static object _shareLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="ShareMmf"/> class.
        /// </summary>
        /// <param name="share">The share.</param>
        /// <exception cref="System.Exception">The Memory Mapped Files could not be created or opened</exception>
        internal ShareMmf(DataShare share) {
            // The sizes are copied from the DataShare so that the accessors and the later
            // CreateOrOpen calls use the same lengths.
            _id = share.ID;
            _slot = share.Header.Slot;
            _itemCount = share.ItemCount;
            _dataSize = share.DataSize;
            _indexSize = share.IndexSize;

            // The mapping names are built from a fixed prefix and the share ID, so every process
            // that uses the same ID attaches to the same shared memory.
            _dataName = SHARE_DATA_NAME + _id.ToString();
            _indexName = SHARE_INDEX_NAME + _id.ToString();

            // A zero capacity is not allowed when a mapping is created, so an empty share still
            // gets 1 byte.
            if (_dataSize == 0)
                _dataSize = 1;

            try {
                // The lock keeps the creation of this share's mappings atomic.
                lock (_shareLock) {
                    _dataMmf = GlobalMmf.Mmf(_dataName, _dataSize);
                    _dataAcc = _dataMmf.CreateViewAccessor();
                    _indexMmf = GlobalMmf.Mmf(_indexName, _indexSize);
                    _indexAcc = _indexMmf.CreateViewAccessor();
                }
            }
            catch (Exception ex) {
                Data.LastError = "Exception creating / opening Memory Mapped Data Files for DataShare ID " + _id.ToString() + ": " + ex.Message;
                // The constructor rethrows with the recorded message, so a caller sees the same
                // text that is stored in Data.LastError.
                throw new Exception(Data.LastError);
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ShareMmf"/> class.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <exception cref="System.Exception">The Memory Mapped Files could not be opened</exception>
        internal ShareMmf(Header header) {
            // This constructor only attaches to mappings that already exist; it never creates
            // them, so the share must still be held open by some process.
            _id = header.ID;
            _slot = header.Slot;
            _itemCount = header.ItemCount;
            _dataSize = header.DataSize;
            _indexSize = header.IndexSize;

            _dataName = SHARE_DATA_NAME + _id.ToString();
            _indexName = SHARE_INDEX_NAME + _id.ToString();

            try {
                lock (_shareLock) {
                    // Opening throws when the share's mapping no longer exists, and this is
                    // reported as the share being gone.
                    _dataMmf = GlobalMmf.Mmf(_dataName);
                    _dataAcc = _dataMmf.CreateViewAccessor();
                    _indexMmf = GlobalMmf.Mmf(_indexName);
                    _indexAcc = _indexMmf.CreateViewAccessor();
                }
            }
            catch (Exception) {
                Data.LastError = "Exception opening Memory Mapped Data Files for DataShare ID " + _id.ToString() + ": They may no longer be available";
                throw new Exception(Data.LastError);
            }
        }
        /// <summary>
        /// Close the DataShare and free up the storage.
        /// </summary>
        internal void Close(bool dispose = false) {
            // Called without dispose, this method does nothing. Disposing releases this share's
            // views only.
            try {
                // A null data mapping is taken to mean everything is already closed.
                if (_dataMmf == null)
                    return;
                if (dispose) {
                    if (_dataAcc != null) _dataAcc.Dispose();
                    if (_dataMmf != null) _dataMmf.Dispose();
                    if (_indexAcc != null) _indexAcc.Dispose();
                    if (_indexMmf != null) _indexMmf.Dispose();
                    _indexAcc = null;
                    _dataAcc = null;
                    _indexMmf = null;
                    _dataMmf = null;
                }
            }
            catch (Exception ex) {
                Data.LastError = "Exception closing Memory Mapped Data Files for ID " + _id.ToString() + ": " + ex.Message;
            }

        }

        /// <summary>
        /// Test whether a MMF Share Data file exists
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        internal static bool Exists(long id) {
            // This checks only the data mapping, not the index mapping. Opening and then disposing
            // the mapping at once briefly adds a handle but does not keep the mapping alive.
            MemoryMappedFile workMMF = null;
            try {
                workMMF = GlobalMmf.Mmf(SHARE_DATA_NAME + id.ToString());
                return true;
            }
            catch {
                return false;
            }
            finally {
                if (workMMF != null) {
                    try {
                        workMMF.Dispose();
                        workMMF = null;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Gets the Index MMF Size.
        /// </summary>
        /// <value>
        /// The size of the index.
        /// </value>
        internal long IndexSize { get { return _indexSize; } }
        /// <summary>
        /// Gets the Data MMF Size
        /// </summary>
        /// <value>
        /// The size of the data.
        /// </value>
        internal long DataSize { get { return _dataSize; } }
        /// <summary>
        /// Adds a new entry to the index.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <param name="entry">The entry.</param>
        /// <returns></returns>
        internal bool addIndexEntry(long start, Index.Entry entry) {
            // Layout at start: the Next int comes first, then Type, Size, Offset and Length at
            // their Index.*_OFFSET positions, then the name and code text. Writing stops at the
            // first field that fails.
            try {
                if (entry == null) return false;
                if (!validateIndexOpen()) return false;
                if (!setIndexValue(start, entry.Next)) return false;
                if (!setIndexValue(start + Index.ENTRY_TYPE_OFFSET, (byte)entry.Type)) return false;
                if (!setIndexValue(start + Index.ENTRY_SIZE_OFFSET, entry.Size)) return false;
                if (!setIndexValue(start + Index.ENTRY_OFFSET_OFFSET, entry.Offset)) return false;
                if (!setIndexValue(start + Index.ENTRY_LENGTH_OFFSET, entry.Length)) return false;
                // When the text is empty, nothing is written at the name offset, so any bytes
                // already there remain.
                if (!string.IsNullOrEmpty(entry.NameCode))
                    if (!setIndexValue(start + Index.ENTRY_NAME_OFFSET, entry.NameCode)) return false;
                return true;
            }
            catch(Exception ex) {
                Data.LastError = "Exception setting the Index Entry for ID: " + _id.ToString() + ".Error = " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Gets an entry from the index.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <returns></returns>
        internal Index.Entry getIndexEntry(long start) {
            // Fields that fail to read come back as 0 or -1 from the getters, not as an exception,
            // so a damaged entry can still be returned.
            Index.Entry indexEntry = new Index.Entry();             // Next, Type, Size, Offset, Length, Name and or Code
            try {
                indexEntry.Next = getIndexInt(start);
                indexEntry.Type = (DataType.TYPE)getIndexByte(start + Index.ENTRY_TYPE_OFFSET);
                indexEntry.Size = getIndexInt(start + Index.ENTRY_SIZE_OFFSET);
                indexEntry.Offset = getIndexLong(start + Index.ENTRY_OFFSET_OFFSET);
                indexEntry.Length = getIndexInt(start + Index.ENTRY_LENGTH_OFFSET);
                long extra = 0;
                // A nonzero Next means another entry follows, so the name and code text length is
                // Size minus BASE_ENTRY_LENGTH. For example, with a Size of 40 and a base of 32, 8
                // bytes of text are read.
                if (indexEntry.Next > 0) {                          // If it has a next, calc the trailing bytes
                    if (indexEntry.Size > Index.BASE_ENTRY_LENGTH)
                        extra = indexEntry.Size - Index.BASE_ENTRY_LENGTH;
                }
                else {                                              // Last one, calc up to the end of the index
                    // The last entry has no size bound, so the text is read through to the end of
                    // the index and then cut at the first zero byte.
                    if((start +Index.ENTRY_NAME_OFFSET) < _indexSize)
                        extra = (int)_indexSize - (start + Index.ENTRY_NAME_OFFSET);
                }
                if (extra > 0) {
                    string nameCode = getIndexString(start + Index.ENTRY_NAME_OFFSET, (int)extra);
                    // The text is laid out as Name, CODE_DELIM, Code. With no delimiter it is all
                    // name, and a leading delimiter means it is a code only.
                    int delim = nameCode.IndexOf(Index.CODE_DELIM);
                    if (delim == -1)                                // No delimiter found
                        indexEntry.Name = nameCode;
                    else {
                        // The Code runs to the end of the text as read, which may be shorter than
                        // extra after the cut at a zero byte.
                        if (delim == 0)                              // It was the Code only
                            indexEntry.Code = nameCode.Substring(1);
                        else {
                            indexEntry.Name = nameCode.Substring(0, delim);
                            indexEntry.Code = nameCode.Substring(delim + 1);
                        }
                    }
                }
                return indexEntry;
            }
            catch (Exception ex) {
                Data.LastError = "Exception getting the Index Entry for ID: " + _id.ToString() + ".Error = " + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Gets a byte value from the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal byte getIndexByte(long offset) {
            try {
                return _indexAcc.ReadByte(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the byte value from the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return 0;
            }
        }
        /// <summary>
        /// Gets an integer value from the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal int getIndexInt(long offset) {
            try {
                return _indexAcc.ReadInt32(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the integer value from the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                // A value of -1 stands for a failed read and cannot be told apart from a stored
                // -1.
                return -1;
            }
        }
        /// <summary>
        /// Gets a long value from the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal long getIndexLong(long offset) {
            try {
                return _indexAcc.ReadInt64(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the long value from the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Gets a string from the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="length">The number of bytes to read.</param>
        /// <returns></returns>
        internal string getIndexString(long offset, int length) {
            try {
                // A length of 0 gives null, not an empty string.
                if (length == 0) return null;
                byte[] bArray = new byte[length];
                int index = _indexAcc.ReadArray<byte>(offset, bArray, 0, bArray.Length);
                // Only the bytes actually read are scanned, and the text ends at the first zero
                // byte because unused space in the mapping is zero-filled.
                for (int i = 0; i < index; i++) {
                    if (bArray[i] == 0) {
                        index = i;
                        break;
                    }
                }
                return Encoding.ASCII.GetString(bArray, 0, index);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the string value from the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Sets a byte value in the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setIndexValue(long offset, byte value) {
            try {
                _indexAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the byte value in the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets an integer value in the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setIndexValue(long offset, int value) {
            try {
                _indexAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the integer value in the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets an long value in the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setIndexValue(long offset, long value) {
            try {
                _indexAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the long value in the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a string value in the Index.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setIndexValue(long offset, string value) {
            try {
                byte[] bArray = Encoding.ASCII.GetBytes(value);
                // The write uses the character count as the length, so the text is assumed to be
                // ASCII with exactly one byte per character. No terminator is written.
                _indexAcc.WriteArray<byte>(offset, bArray, 0, value.Length);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the String value in the Indsex for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Validates that the Index is open.
        /// </summary>
        /// <returns></returns>
        private bool validateIndexOpen() {
            try {
                if (_indexMmf == null) {
                    // This recreates the index with the size captured at construction if Close
                    // disposed it.
                    _indexMmf = GlobalMmf.Mmf(_indexName, _indexSize);
                    _indexAcc = _indexMmf.CreateViewAccessor();
                }
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Exception opening the Index for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Gets a data item.
        /// </summary>
        /// <param name="entry">The entry.</param>
        /// <returns></returns>
        internal DataItem getDataItem(Index.Entry entry) {
            DataItem item = null;
            try {
                if (entry == null) return null;

                // A type not listed in the switch leaves item as null, and null is returned with
                // no error recorded.
                switch (entry.Type) {
                    case DataType.TYPE.BOOL: {
                            item = new DataItem(getDataBool(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.BYTE: {
                            item = new DataItem(getDataByte(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.CHAR: {
                            item = new DataItem(getDataChar(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.SHORT: {
                            item = new DataItem(getDataShort(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.INT: {
                            item = new DataItem(getDataInt(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.LONG: {
                            item = new DataItem(getDataLong(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.FLOAT: {
                            item = new DataItem(getDataFloat(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.DOUBLE: {
                            item = new DataItem(getDataDouble(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.DECIMAL: {
                            item = new DataItem(getDataDecimal(entry.Offset), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.STRING: {
                            item = new DataItem(getDataString(entry.Offset, entry.Length), entry.Name, entry.Code);
                            break;
                        }
                    case DataType.TYPE.DATAPACK: {
                            // A DATAPACK item is built with an empty DataPack of entry.Length, and
                            // nothing is read from the data area at entry.Offset.
                            item = new DataItem(new DataPack(entry.Length), entry.Name, entry.Length, entry.Code);
                            break;
                        }
                }
                return item;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get Data Item from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Gets a bool value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal bool getDataBool(long offset) {
            try {
                return _dataAcc.ReadBoolean(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the boolean value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Gets a byte value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal byte getDataByte(long offset) {
            try {
                return _dataAcc.ReadByte(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the byte value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return 0;
            }
        }
        /// <summary>
        /// Gets a char value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal char getDataChar(long offset) {
            try {
                return _dataAcc.ReadChar(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the char value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return char.MinValue;
            }
        }
        /// <summary>
        /// Gets a short value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal short getDataShort(long offset) {
            try {
                return _dataAcc.ReadInt16(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the short value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Gets an int value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal int getDataInt(long offset) {
            try {
                return _dataAcc.ReadInt32(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the integer value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Gets a long value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal long getDataLong(long offset) {
            try {
                return _dataAcc.ReadInt64(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the long value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Gets a float value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal float getDataFloat(long offset) {
            try {
                return _dataAcc.ReadSingle(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the float value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Gets a double value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal double getDataDouble(long offset) {
            try {
                return _dataAcc.ReadDouble(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the double value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Gets a decimal value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns></returns>
        internal decimal getDataDecimal(long offset) {
            try {
                return _dataAcc.ReadDecimal(offset);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the decimal value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Gets a string value from the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="length">The number of bytes to read.</param>
        /// <returns></returns>
        internal string getDataString(long offset, int length) {
            try {
                // A length of 0 gives null, not an empty string.
                if (length == 0) return null;
                byte[] bArray = new byte[length];
                int index = _dataAcc.ReadArray<byte>(offset, bArray, 0, bArray.Length);
                // The text ends at the first zero byte within the bytes read.
                for (int i = 0; i < index; i++) {
                    if (bArray[i] == 0) {
                        index = i;
                        break;
                    }
                }
                return Encoding.ASCII.GetString(bArray, 0, index);
            }
            catch (Exception ex) {
                Data.LastError = "Unable to get the string value from the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return null;
            }
        }
        /// <summary>
        /// Sets a bool value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, bool value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Bool value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a byte value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, byte value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Byte value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a char value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, char value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Char value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a short value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, short value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Short value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets an int value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, int value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Int value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a long value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, long value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Long value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a float value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, float value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Float value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a double value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, double value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Double value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a decimal value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, decimal value) {
            try {
                _dataAcc.Write(offset, value);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the Decimal value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Sets a string value in the Data area.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to save.</param>
        /// <returns></returns>
        internal bool setDataValue(long offset, string value) {
            try {
                // Null is stored as empty text, so zero bytes are written and any old bytes at the
                // offset remain.
                if (value == null) value = "";
                if (value.Length == 0) value = "";
                byte[] bArray = Encoding.ASCII.GetBytes(value);
                // The write uses the character count as the length, so the value must be ASCII. No
                // terminator is written, so reads depend on Length or on a zero byte that follows.
                _dataAcc.WriteArray<byte>(offset, bArray, 0, value.Length);
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Unable to set the String value in the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Validates that the Data Area is open.
        /// </summary>
        /// <returns></returns>
        private bool validateDataOpen() {
            try {
                if (_dataMmf == null) {
                    // This recreates the data mapping with the size captured at construction,
                    // which is at least 1.
                    _dataMmf = GlobalMmf.Mmf(_dataName, _dataSize);
                    _dataAcc = _dataMmf.CreateViewAccessor();
                }
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Exception opening the Data Area for ID: " + _id.ToString() + ". Error: " + ex.Message;
                return false;
            }
        }
    }
}
