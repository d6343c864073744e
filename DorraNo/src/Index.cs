/*
 * Builds and reads a DataShare's index. The index holds one variable-length entry per data item,
 * packed back to back from offset 0 and chained by each entry's Next offset. Write sizes each
 * entry from the item's name and code. It pairs the entry by position with a data-area entry for
 * the data offset and length, and passes it to ShareMmf to store. Read starts at offset 0 and
 * follows Next until an entry reports 0. Size uses the same per-entry rule as Write, so the two
 * agree on the index's total length.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorraNo {
  internal class Index {
    internal static readonly int ENTRY_NEXT_OFFSET = 0                         ; //  4 : next entry offset
    internal static readonly int ENTRY_TYPE_OFFSET = ENTRY_NEXT_OFFSET + Configuration.SIZE_OF_INT; //  1 : entry type
    internal static readonly int ENTRY_SIZE_OFFSET = ENTRY_TYPE_OFFSET + Configuration.SIZE_OF_CHAR; //  4 : size of entry including name / code
    internal static readonly int ENTRY_OFFSET_OFFSET = ENTRY_SIZE_OFFSET + Configuration.SIZE_OF_INT; //  8 : offset to entry data
    internal static readonly int ENTRY_LENGTH_OFFSET = ENTRY_OFFSET_OFFSET + Configuration.SIZE_OF_LONG; //  4 : length of entry data
    internal static readonly int ENTRY_NAME_OFFSET = ENTRY_LENGTH_OFFSET + Configuration.SIZE_OF_INT; //  string name/code, code separated by delimiter '/'
    /// <summary>
    /// Equals the position where the name begins, so it is the size of an entry with no name or
    /// code; getEntrySize adds the name and code characters to it.
    /// </summary>
    internal static readonly int BASE_ENTRY_LENGTH = Configuration.SIZE_OF_INT + Configuration.SIZE_OF_CHAR + Configuration.SIZE_OF_INT + Configuration.SIZE_OF_LONG + Configuration.SIZE_OF_INT; // minimum entry size

    /// <summary>
    /// Joins name and code in NameCode, and counts as one extra character in getEntrySize whenever
    /// a code is present.
    /// </summary>
    internal static readonly char CODE_DELIM = '/';                              // delimiter for Name/Code

    /// <summary>
    /// In-memory form of one index entry; its fields follow the offsets above, with Name and Code
    /// held apart rather than delimited.
    /// </summary>
    internal class Entry {
      internal struct ENTRY {
        internal int Next;
        internal DataType.TYPE Type;
        internal int Size;
        internal long Offset;
        internal int Length;
        internal string Name;
        internal string Code;
      } // ENTRY struct

      private ENTRY _entry = new ENTRY();

      public Entry() { }

      public Entry(int next, DataType.TYPE type, int size, long offset, int length, string name=null, string code=null) {
        _entry.Next = next;
        _entry.Type = type;
        _entry.Size = size;
        _entry.Offset = offset;
        _entry.Length = length;
        _entry.Name = name;
        _entry.Code = code;
      } // Entry Constructor

      public int Next {
        get { return _entry.Next; }
        set { _entry.Next = value; }
      } // Next

      public DataType.TYPE Type {
        get { return _entry.Type; }
        set { _entry.Type = value; }
      } // Type

      public int Size {
        get { return _entry.Size; }
        set { _entry.Size = value; }
      } // Size

      public long Offset {
        get { return _entry.Offset; }
        set { _entry.Offset = value; }
      } // Offset

      public int Length {
        get { return _entry.Length; }
        set { _entry.Length = value; }
      } // Length

      public string Name {
        get { return _entry.Name; }
        set { _entry.Name = value; }
      } // Name

      public string Code {
        get { return _entry.Code; }
        set { _entry.Code = value; }
      } // Code

      /// <summary>
      /// Name "Temp" and Code "C1" give "Temp/C1"; a code alone gives "/C1", since appending to a
      /// null string treats it as empty; with neither set the result is null.
      /// </summary>
      public string NameCode {
        get {
          string nameCode = null;
          if(!String.IsNullOrEmpty(Name))
            nameCode = Name;
          if(!String.IsNullOrEmpty(Code))
            nameCode += CODE_DELIM.ToString() + Code;
          return nameCode;
        }
      }
    } // Entry

    private DataShare _parent = null;

    internal Index(DataShare parent) {
      _parent = parent;
    } // Index Constructor

    /// <summary>
    /// Returns the number of entries written, 0 when the DataShare has no items, or -1 with
    /// Data.LastError set. A failure part-way leaves earlier entries already stored in the map.
    /// </summary>
    internal int Write(ShareMmf shareMmf, Dictionary<int, DataArea.Entry> entries) {
      long dataOffset = 0;
      long entryOffset = 0;
      int entrySeq = 0;
      int shareIndex = 0;
      int entrySize = 0;
      int nextOffset = 0;
      int entryLength = 0;
      int numItems = _parent.AllItems.Count;

      Dictionary<int, long> offsets = new Dictionary<int, long>(numItems);

      try {
        if(shareMmf == null) {
          Data.LastError = "No Memory Mapped File instance available to write the Index to";
          return -1;
        }
        foreach(DataItem item in _parent.AllItems) {
          // Items are matched to data-area entries purely by position, so entries must enumerate
          // in the same order as AllItems; too few entries makes ElementAt throw, which ends in
          // -1.
          KeyValuePair<int, DataArea.Entry> pair = entries.ElementAt(shareIndex);
          dataOffset = pair.Value.Offset;
          entryLength = pair.Value.Length;
          entrySize = getEntrySize(item);

          // Entries sit end to end. Sizes 30, 25 and 40 give offsets 0, 30 and 55, with Next
          // values 30, 55 and 0.
          entryOffset = nextOffset;
          nextOffset += entrySize;

          if(++entrySeq == numItems)   // if last one then offset -> 0 to mean the last entry
            nextOffset = 0;

          Entry entry = new Entry(nextOffset, item.Type, entrySize, dataOffset, entryLength, item.Name, item.Code);

          if(!shareMmf.addIndexEntry(entryOffset, entry)) {
            Data.LastError = "Unable to enter Index Entry " + entry.NameCode + " : " + Data.LastError;
            return -1;
          }
          offsets.Add(shareIndex++, entryOffset);
        } // foreach
        return entrySeq;
      } catch(Exception eX) {
        Data.LastError = "Exception Writing the Index for DataShare ID " + _parent.ID.ToString() + " - " + _parent.Name + ": " + eX.Message;
        return -1;
      }
    } // Write

    /// <summary>
    /// Follows the Next chain from the first entry at offset 0. A Next of 0 cannot point back to
    /// the first entry, so it marks the last one. Any unreadable entry discards the whole list and
    /// returns null.
    /// </summary>
    internal List<Entry> Read(ShareMmf shareMmf) {
      List<Entry> list = new List<Entry>();
      Entry entry = null;

      try {
        if(shareMmf == null) {
          Data.LastError = "No Memory Mapped File instance available to read the Index from";
          return null;
        }
        long offset = 0;
        do {
          if((entry = shareMmf.getIndexEntry(offset)) == null)
            return null;
          list.Add(entry);
          offset = entry.Next;
        }
        while(entry.Next > 0);
        return list;
      } catch(Exception eX) {
        Data.LastError = "Exception Reading the Index for DataShare ID " + _parent.ID.ToString() + " - " + _parent.Name + ": " + eX.Message;
        return null;
      }
    } // Read

    internal long Size {
      get { return getIndexSize(); }
    }

    /// <summary>
    /// Recomputed on every call by summing entry sizes; 0 when there are no items and -1 on an
    /// exception.
    /// </summary>
    private long getIndexSize() {
      long size = 0;

      try {
        if(_parent.ItemCount == 0)
          return 0;

        foreach(DataItem item in _parent.AllItems) {
          size += getEntrySize(item);
        }
        return size;
      } catch(Exception eX) {
        Data.LastError = "Unable to calculate the size of the Index for DataShare ID " + _parent.ID.ToString() + " - " + _parent.Name + ": " + eX.Message;
        return -1;
      }
    } // getIndexSize

    /// <summary>
    /// Counts characters, not encoded bytes: name "Temp" with code "C1" adds 4 + 2 + 1 for the
    /// delimiter to BASE_ENTRY_LENGTH.
    /// </summary>
    private int getEntrySize(DataItem item) {
      int size = BASE_ENTRY_LENGTH;
      if(!String.IsNullOrEmpty(item.Name))
        size += item.Name.Length;
      if(!String.IsNullOrEmpty(item.Code))
        size += item.Code.Length + 1;
      return size;
    }
  } // Index
} // DorraNo
