/*
 * Writes the items of a DataPack one after another into a memory-mapped share, and rebuilds them
 * from index entries with their nesting restored. Write passes each value to ShareMmf at a running
 * byte offset and returns an Entry for every item, keyed by a running index. A DATAPACK item gets
 * an entry holding its member count and takes no bytes. Read walks the entries in order and asks
 * ShareMmf for each item, treating the entries after an opened pack as that pack's members. Both
 * methods report failure by setting Data.LastError and returning null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorraNo
{
    internal class DataArea
    {
        /// <summary>
        /// Location of one item in the Data Area, held in an ENTRY struct. Write stores the byte
        /// size in Length for value items but the member count for DATAPACK items, so Length is not
        /// always a byte count.
        /// </summary>
        internal class Entry
        {
            private ENTRY _entry = new ENTRY();

            public Entry ()
            {

            }

            public Entry (long offset, int length)
            {
                _entry.Offset = offset;
                _entry.Length = length;
            }

            public long Offset {
                get {
                    return _entry.Offset;
                }
                set {
                    _entry.Offset = value;
                }
            }

            public int Length {
                get {
                    return _entry.Length;
                }
                set {
                    _entry.Length = value;
                }
            }

            internal struct ENTRY
            {
                internal long Offset; // data offset in the Data Area in bytes
                internal int Length; // number of bytes in the Data Area
            }
        }

        /// <summary>
        /// Used only to put the parent's ID and Name into error messages and to answer Size.
        /// </summary>
        private DataShare _parent = null;

        internal DataArea (DataShare parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// index and offset are passed by ref, so the caller sees where numbering and placement
        /// stopped and can continue with them. Example: starting at index 0 and offset 0, items of
        /// Size 4 and 8 give entries {0: (0,4), 1: (4,8)} and leave index 2 and offset 12. When a
        /// write fails, null is returned, but index and offset keep the values they reached.
        /// </summary>
        internal Dictionary<int, Entry> Write (
            ShareMmf shareMmf,
            DataPack dataPack,
            ref int index,
            ref long offset
        )
        {
            // The null check on dataPack happens here because this capacity is computed before the
            // guard clauses below; a null pack gives 0 instead of throwing.
            Dictionary<int, Entry> list = new Dictionary<int, Entry> (dataPack == null ? 0 : dataPack.ItemCount);

            try {

                if (shareMmf == null) {
                    Data.LastError = "No " +
                        "Memory Mapped File instance available to write Data Area to";
                    return null;
                }

                if (dataPack == null) {
                    Data.LastError = "No DataPack available " +
                        "to write to the Data Area";
                    return null;
                }

                foreach (DataItem item in dataPack.AllItems) {
                
                    bool success = false;

                    // Each case passes the item's typed field, which selects the matching
                    // setDataValue overload. A type with no case leaves success false, so the
                    // whole write fails.
                    switch (item.Type) {
                    case DataType.TYPE.BOOL: {
                            success = shareMmf.setDataValue (offset, item.BoolValue);
                        }
                        break;

                    case DataType.TYPE.BYTE: {
                            success = shareMmf.setDataValue (offset, item.ByteValue);
                        } 
                        break;

                    case DataType.TYPE.CHAR: {
                            success = shareMmf.setDataValue (offset, item.CharValue);
                        } 
                        break;

                    case DataType.TYPE.SHORT: {
                            success = shareMmf.setDataValue (offset, item.ShortValue);
                        }
                        break;

                    case DataType.TYPE.INT: {
                            success = shareMmf.setDataValue (offset, item.IntValue);
                        }
                        break;

                    case DataType.TYPE.LONG: {
                            success = shareMmf.setDataValue (offset, item.LongValue);
                        }
                        break;

                    case DataType.TYPE.FLOAT: {
                            success = shareMmf.setDataValue (offset, item.FloatValue);
                        }
                        break;

                    case DataType.TYPE.DOUBLE: {
                            success = shareMmf.setDataValue (offset, item.DoubleValue);
                        }
                        break;

                    case DataType.TYPE.DECIMAL: {
                            success = shareMmf.setDataValue (offset, item.DecimalValue);
                        } 
                        break;

                    case DataType.TYPE.STRING: {
                            success = shareMmf.setDataValue (offset, item.StringValue);
                        } 
                        break;

                    // A nested pack is recorded at the current offset with its member count as
                    // Length, and offset does not move, so its first member starts at the same
                    // byte. continue skips the success check and the Size-based entry below.
                    case DataType.TYPE.DATAPACK: {
                            list.Add (index, new Entry (offset, item.Count));
                            index++;
                            continue;
                        }
                    }

                    // The new text goes in front of the LastError that setDataValue left, so the
                    // lower-level reason is kept.
                    if (!success) {
                        Data.LastError = "Exception " +
                            "writing a Data Item to the Data Area for DataShare ID " +
                            _parent.ID.ToString () +
                            " - " +
                            _parent.Name +
                            ": " +
                            Data.LastError;
                        return null;
                    }

                    list.Add (index, new Entry (offset, item.Size));
                    offset += item.Size;
                    index++;
                }

                return list;

            } catch (Exception e) {
                Data.LastError = "Exception " +
                    "writing the Data Area for DataShare ID " +
                    _parent.ID.ToString () +
                    " - " +
                    _parent.Name +
                    ": " +
                    e.Message;
                return null;
            }
        }

        /// <summary>
        /// Example: entries P(2), A, Q(1), B, C give [P{A, Q{B}}, C]. P opens and takes A. Q opens
        /// and P goes on the stack. B fills Q, Q's item then fills P, P goes to the result, and C
        /// stays at top level.
        /// </summary>
        internal List<DataItem> Read (
            ShareMmf shareMmf,
            List<Index.Entry> entries
        )
        {
            List<DataItem> dataItems = new List<DataItem> (entries == null ? 0 : entries.Count);

            Stack<DatapackItem> stack = new Stack<DatapackItem> ();
            DatapackItem pack = null;
            
            try {

                if (shareMmf == null) {
                    Data.LastError = "No " +
                        "Memory Mapped File instance available to read Data Area from";
                    return null;
                }
           
                if (entries == null || entries.Count == 0) {
                    Data.LastError = "No " +
                        "Data Item Entries found to read";
                    return null;
                }

                foreach (Index.Entry entry in entries) {

                    DataItem item = shareMmf.getDataItem (entry);

                    // A DATAPACK entry whose Count is 0 opens nothing and falls through, so it is
                    // stored as an ordinary item.
                    if (entry.Type == DataType.TYPE.DATAPACK) {
                        if (pack == null) {
                            if (item.Count > 0) {
                                pack = new DatapackItem (
                                    item.Count,
                                    item.Name,
                                    item.Code
                                );
                                continue;
                            }
                        } else {
                            if (item.Count > 0) {
                                stack.Push (pack);
                                pack = new DatapackItem (
                                    item.Count,
                                    item.Name,
                                    item.Code
                                );
                                continue;
                            }
                        }    
                    }

                    if (pack != null) {
                        // Each filled pack hands its item to the enclosing pack, which may fill in
                        // turn. This goes on until a pack still needs members or the outermost
                        // pack is finished and emitted.
                        while (pack.AddDataItem (item)) {
                    
                            if (stack.Count > 0) {
                                item = pack.Item;
                                pack = stack.Pop ();
                            } else {
                                dataItems.Add (pack.Item);
                                pack = null;
                                break;
                            }
                        }
                    } else
                        dataItems.Add (item);
                }

                // If the entries run out while packs still lack members, the open pack and then
                // each enclosing pack, from inner to outer, are added as separate top-level items
                // holding only what they received.
                if (pack != null) {

                    dataItems.Add (pack.Item);

                    while (stack.Count > 0) {
                        pack = stack.Pop ();
                        dataItems.Add (pack.Item);
                    }
                }

                return dataItems;

            } catch (Exception e) {
                Data.LastError = "Exception " +
                    "reading the Data Area for DataShare ID " +
                    _parent.ID.ToString () +
                    " - " +
                    _parent.Name +
                    ": " +
                    e.Message;
                return null;
            }
        }

        internal long Size {
            get {
                return _parent.TotalSize;
            }
        }

        /// <summary>
        /// Item is the DATAPACK DataItem that wraps Pack. Left counts the members still expected,
        /// starting from the entry's count.
        /// </summary>
        private class DatapackItem
        {
            internal DataItem Item { get; set; } = null;

            internal DataPack Pack { get; set; } = null;

            internal int Left { get; set; } = 0;

            internal DatapackItem (int count, string name, string code)
            {
                Left = count;
                Pack = new DataPack (count);
                Item = DataItem.CreateDataItem (
                    DataType.TYPE.DATAPACK,
                    Pack,
                    name,
                    count,
                    code
                );
            }

            /// <summary>
            /// Returning true tells Read to close this pack. A null item is not added and returns
            /// false, so it never counts toward Left. A pack whose Left is already 0 returns true
            /// without adding anything.
            /// </summary>
            internal bool AddDataItem (DataItem item)
            {
                if (item == null)
                    return false;

                if (Left == 0) {
                    return true;
                }

                Pack.Add (item, false);

                if (--Left > 0)
                    return false;

                return true;
            }

        }
    }

}
