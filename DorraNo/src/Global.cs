/*
 * Keeps a process-local copy (_glb) of one shared global record and moves it to and from a
 * memory-mapped global area through GlobalMmf. The record holds the last issued ID, a user count,
 * the header and catalogue counts, the next free slots, two field length limits and a lock flag.
 * The allocation methods share one sequence: open the area if isOpen is false, take _glbLock, take
 * the global lock, read the whole record into _glb, change it, write it back, and call
 * releaseGlobalLock in finally. The property accessors instead read or write a single field at its
 * byte offset and refresh the matching _glb field, without taking either lock. Close resets the
 * copy but keeps the two length limits.
 */
using System;
using System.Collections.Generic;

namespace DorraNo
{
    internal class Global
    {
        #region internal Fields
        /// <summary>
        /// CreateOrOpen and Open replace this default only when they are given a non-empty name.
        /// </summary>
        internal static string Name { get; set; } = ShareStore.DEFAULT_NAME;
        /// <summary>
        /// Set from the result of the create or open call and cleared by Close. Each allocation
        /// method checks it and opens the area itself when it is false.
        /// </summary>
        internal static bool isOpen { get; set; } = false;
        #endregion internal Fields

        #region Private Fields

        /// <summary>
        /// Passed by ref to GlobalMmf, so a read fills it and a write takes its values from it.
        /// Between calls it can lag behind the mapped area.
        /// </summary>
        private static GLB _glb = new GLB();
        /// <summary>
        /// Serializes only the threads of this process around _glb. Each allocation method takes it
        /// before asking GlobalMmf for the global lock.
        /// </summary>
        private static object _glbLock = new object();

        /// <summary>
        /// Field order matches the GLB_*_OFFSET chain below: LastID, then seven ints, then Locked.
        /// </summary>
        internal struct GLB
        {
            internal long LastID;
            internal int Users;
            internal int HdrCount;
            internal int CatCount;
            internal int NextHdrSlot;
            internal int NextCatSlot;
            internal int MaxNameLength;
            internal int MaxOwnerLength;
            internal bool Locked;
        }
        #endregion Private Fields

        #region internal Properties
        /// <summary>
        /// One long, seven ints and one char. If SIZE_OF_LONG is 8, SIZE_OF_INT is 4 and
        /// SIZE_OF_CHAR is 2, the size is 8 + 20 + 8 + 2 = 38.
        /// </summary>
        internal static readonly int GLB_SIZE = Configuration.SIZE_OF_LONG + (Configuration.SIZE_OF_INT * 5) + (Configuration.SIZE_OF_INT * 2) + Configuration.SIZE_OF_CHAR;
        //
        // GLB offsets 
        internal static readonly int GLB_LASTID_OFFSET = 0;
        /// <summary>
        /// Each offset is the previous offset plus the previous field's size. With the same sizes,
        /// Users is at 8 and HdrCount at 12, stepping by 4 up to OwnerLen at 32 and Locked at 36,
        /// ending at 38 = GLB_SIZE.
        /// </summary>
        internal static readonly int GLB_USERS_OFFSET = GLB_LASTID_OFFSET + Configuration.SIZE_OF_LONG;
        internal static readonly int GLB_HDRCOUNT_OFFSET = GLB_USERS_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int GLB_CATCOUNT_OFFSET = GLB_HDRCOUNT_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int GLB_HDRSLOT_OFFSET = GLB_CATCOUNT_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int GLB_CATSLOT_OFFSET = GLB_HDRSLOT_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int GLB_NAMELEN_OFFSET = GLB_CATSLOT_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int GLB_OWNERLEN_OFFSET = GLB_NAMELEN_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int GLB_LOCKED_OFFSET = GLB_OWNERLEN_OFFSET + Configuration.SIZE_OF_INT;
        #endregion internal Properties

        #region Global Properties

        /// <summary>
        /// Reads the shared value and caches it. There is no setter, so IDs advance only through
        /// getNextID.
        /// </summary>
        internal static long LastID => getLastID();

        /// <summary>
        /// These properties go straight to one field in the mapped area and cache the result. They
        /// take neither _glbLock nor the global lock that the allocation methods use.
        /// </summary>
        internal static int Users
        {
            get { return getUsers(); }
            set { setUsers(value); }
        }
        internal static int HdrCount
        {
            get { return getHdrCount(); }
            set { setHdrCount(value); }
        }
        internal static int CatCount
        {
            get { return getCatCount(); }
            set { setCatCount(value); }
        }
        internal static int NextHdrSlot
        {
            get { return getNextHdrSlot(); }
            set { setNextHdrSlot(value); }
        }
        internal static int NextCatSlot
        {
            get { return getNextCatSlot(); }
            set { setNextCatSlot(value); }
        }
        internal static int MaxNameLength
        {
            get
            {
                // Works on _glb only, not on the mapped area. A cached value of zero or less is
                // replaced by Settings.MaxNameLength and stored, so later reads return that value.
                return (_glb.MaxNameLength <= 0) ? _glb.MaxNameLength = Settings.MaxNameLength : _glb.MaxNameLength;
            }
            private set { _glb.MaxNameLength = value; }
        }
        internal static int MaxOwnerLength
        {
            get
            {
                // Same rule as MaxNameLength, with Settings.MaxOwnerLength as the fallback.
                return (_glb.MaxOwnerLength <= 0) ? _glb.MaxOwnerLength = Settings.MaxOwnerLength : _glb.MaxOwnerLength;
            }
            private set { _glb.MaxOwnerLength = value; }
        }
        internal static bool Locked
        {
            // The getter reads the flag from the mapped area. The setter passes the value to
            // GlobalMmf.setGlobalLock, but the cached flag ends up as the requested value whatever
            // that call returns.
            get { return getGlobalLock(); }
            set { setGlobalLock(value); }
        }

        #endregion Global Properties

        #region internal Methods

        // Create or open the Global area - the global MemoryMappedFile and all related resources
        //
        internal static bool CreateOrOpen(string name = null, int maxNameLen = 0, int maxOwnerLen = 0)
        {
            // A second open in the same process is refused, with the reason left in Data.LastError
            // instead of an exception.
            if (isOpen)
            {
                Data.LastError = "The Global area for this ShareStore already exists and is open so it is not possible to open it again";
                return false;
            }

            if (!string.IsNullOrEmpty(name)) Name = name;
            // Limits above zero are put in _glb before the call, so CreateOrOpenGlobalArea
            // receives them through the ref. A zero keeps whatever is cached.
            if (maxNameLen > 0) _glb.MaxNameLength = maxNameLen;
            if (maxOwnerLen > 0) _glb.MaxOwnerLength = maxOwnerLen;
            // A failed create leaves isOpen false, so the next allocation call tries again.
            return isOpen = GlobalMmf.CreateOrOpenGlobalArea(ref _glb);
        }

        // Open the Global area - the global MemoryMappedFile and all related resources
        //
        internal static bool Open(string name = null)
        {
            if (isOpen)
            {
                Data.LastError = "The Global area for this ShareStore already exists and is open so it is not possible to open it again";
                return false;
            }

            if (!string.IsNullOrEmpty(name)) Name = name;
            // Open takes no length limits; whatever _glb holds is passed to OpenGlobalArea.
            return isOpen = GlobalMmf.OpenGlobalArea(ref _glb);
        }

        // Close the Global area resources - the global MemoryMappedFile and all related resources
        //
        internal static void Close()
        {
            if (isOpen)
            {
                // Does nothing when the area is not open.
                GlobalMmf.CloseGlobalArea(ref _glb);
                // The field lengths in use stay, so Settings.Save still writes them after the close
                _glb = new GLB { MaxNameLength = _glb.MaxNameLength, MaxOwnerLength = _glb.MaxOwnerLength };
                isOpen = false;
            }
        }

        // Getter and Setter Methods
        //
        //
        internal static long getNextID()
        {
            try
            {
                if (!isOpen)
                {
                    // The assignment inside the condition records success in isOpen, and failure
                    // returns -1 before any lock is taken.
                    if (!(isOpen = GlobalMmf.CreateOrOpenGlobalArea(ref _glb))) return -1;
                }

                lock (_glbLock)
                {
                    // When the global lock is not obtained, nothing is read or written and -1 is
                    // returned, so an ID handed out before is not handed out again.
                    if (GlobalMmf.getGlobalLock())
                    {
                        // The record is read first so the increment starts from the shared value,
                        // not from a stale local copy. For example, shared LastID 41 becomes 42,
                        // is written back and is returned.
                        if (!GlobalMmf.ReadGlobalArea(ref _glb)) return -1;

                        _glb.LastID++;

                        if (!GlobalMmf.WriteGlobalArea(ref _glb)) return -1;
                    }
                    else return -1;
                }

                return _glb.LastID;
            }
            catch (Exception e)
            {
                ShareStore.LastError = e.Message;
                return -1;
            }
            finally
            {
                // Runs on every exit, including the early -1 returns and the path where the global
                // lock was not obtained.
                GlobalMmf.releaseGlobalLock();
            }
        }

        // Header and Catalogue Slot management
        //
        internal static bool hasFreeHeaderSlots()
        {
            // Reads the count straight from the mapped area, not from _glb, and takes no lock.
            int count = GlobalMmf.getGlobalInt(GLB_HDRCOUNT_OFFSET);

            return count < ShareList.Capacity;
        }
        /// <summary>
        /// Claims the slot in NextHdrSlot, writes id into that slot's ID field, then scans for the
        /// next free slot. When the global lock is not obtained, the block is skipped and slot
        /// keeps its starting -1.
        /// </summary>
        internal static int getNextHeaderSlot(long id)
        {
            int slot = -1;
            int next = -1;

            try
            {
                if (!isOpen)
                {
                    if (!(isOpen = GlobalMmf.CreateOrOpenGlobalArea(ref _glb))) return -1;
                }

                // Ensure that a free header slot is available - ShareStore should handle this
                //
                if (!hasFreeHeaderSlots())
                {
                    Data.LastError = "Header List is full. Unable to get another Header slot";
                    return -1;
                }

                lock (_glbLock)
                {
                    if (GlobalMmf.getGlobalLock())
                    {
                        if (!GlobalMmf.ReadGlobalArea(ref _glb)) return -1;
                        slot = _glb.NextHdrSlot;
                        // The slot is marked by its ID field, and getNextFreeHdrSlot treats an ID
                        // of 0 as free. Passing an id of 0 therefore leaves the slot looking free
                        // to later scans.
                        GlobalMmf.setHeaderValue(Header.getHeaderFieldOffset(slot, Header.HDR_ID_OFFSET), id);
                        // The scan starts above the slot just taken, so gaps below it are reached
                        // only through freeHeaderSlot pulling NextHdrSlot back. For example, with
                        // slots 0 to 3 in use and NextHdrSlot 4, the caller gets 4 and the scan
                        // from 5 returns the first slot whose ID is 0.
                        next = getNextFreeHdrSlot(slot + 1);
                        // HdrCount counts the slot just taken. When the list fills up,
                        // NextHdrSlot becomes -1.
                        _glb.HdrCount++;

                        _glb.NextHdrSlot = next;

                        if (!GlobalMmf.WriteGlobalArea(ref _glb)) return -1;
                    }
                }
                return slot;
            }
            catch (Exception e)
            {
                ShareStore.LastError = e.Message;
                return -1;
            }
            finally
            {
                GlobalMmf.releaseGlobalLock();
            }
        }
        /// <summary>
        /// Returns the slot to the pool. NextHdrSlot is pulled back to the lowest freed slot, or set
        /// to it when the list was full, so that later allocations fill gaps first. Clearing the
        /// slot's ID field is not done here.
        /// </summary>
        internal static int freeHeaderSlot(int slot)
        {
            try
            {
                if (!isOpen)
                {
                    if (!(isOpen = GlobalMmf.CreateOrOpenGlobalArea(ref _glb))) return -1;
                }

                lock (_glbLock)
                {
                    if (GlobalMmf.getGlobalLock())
                    {
                        if (!GlobalMmf.ReadGlobalArea(ref _glb)) return -1;
                        // NextHdrSlot 5 and freeing 2 gives 2. Freeing 7 keeps 5. NextHdrSlot -1
                        // (list full) and freeing 7 gives 7.
                        if (_glb.NextHdrSlot > slot || _glb.NextHdrSlot < 0) _glb.NextHdrSlot = slot;
                        // Nothing checks that the slot was in use, so each slot must be freed once
                        // only or HdrCount drifts below the real count.
                        _glb.HdrCount--;

                        if (!GlobalMmf.WriteGlobalArea(ref _glb)) return -1;
                    }
                }
                // Returns the slot number even when the global lock was not obtained and nothing
                // changed. It returns -1 only for a failed open, read or write, or an exception.
                return slot;
            }
            catch (Exception e)
            {
                ShareStore.LastError = e.Message; 
                return -1;
            }
            finally
            {
                GlobalMmf.releaseGlobalLock();
            }
        }
        internal static bool hasFreeCatalogueSlots()
        {
            int count = GlobalMmf.getGlobalInt(GLB_CATCOUNT_OFFSET);

            // The catalogue counts as full once CatCount reaches Catalogue.CATALOGUE_MAX_ENTRIES.
            return count < Catalogue.CATALOGUE_MAX_ENTRIES;
        }
        /// <summary>
        /// Only reads NextCatSlot under the locks and writes the record back unchanged. Neither
        /// NextCatSlot nor CatCount is advanced here.
        /// </summary>
        internal static int getNextCatalogueSlot()
        {
            int slot = 0;

            try
            {
                if (!isOpen)
                {
                    if (!(isOpen = GlobalMmf.CreateOrOpenGlobalArea(ref _glb))) return -1;
                }

                lock (_glbLock)
                {
                    if (GlobalMmf.getGlobalLock())
                    {
                        if (!GlobalMmf.ReadGlobalArea(ref _glb)) return -1;
                        slot = _glb.NextCatSlot;
                        if (!GlobalMmf.WriteGlobalArea(ref _glb)) return -1;
                    }
                }
                return slot;
            }
            catch (Exception e)
            {
                ShareStore.LastError = e.Message;
                return -1;
            }
            finally
            {
                GlobalMmf.releaseGlobalLock();
            }
        }


        #endregion internal Methods

        #region Private Methods

        /// <summary>
        /// Each private getter reads one field at its offset and stores it in _glb, so the copy
        /// holds the last value seen.
        /// </summary>
        private static long getLastID()
        {
            return _glb.LastID = GlobalMmf.getGlobalLong(GLB_LASTID_OFFSET);
        }

        private static int getUsers()
        {
            return _glb.Users = GlobalMmf.getGlobalInt(GLB_USERS_OFFSET);
        }
        private static int setUsers(int value)
        {
            // Each private setter caches whatever setGlobalValue returns, not the argument.
            return _glb.Users = GlobalMmf.setGlobalValue(GLB_USERS_OFFSET, value);
        }
        private static int getHdrCount()
        {
            return _glb.HdrCount = GlobalMmf.getGlobalInt(GLB_HDRCOUNT_OFFSET);
        }
        private static int setHdrCount(int value)
        {
            return _glb.HdrCount = GlobalMmf.setGlobalValue(GLB_HDRCOUNT_OFFSET, value);
        }
        private static int getCatCount()
        {
            return _glb.CatCount = GlobalMmf.getGlobalInt(GLB_CATCOUNT_OFFSET);
        }
        private static int setCatCount(int value)
        {
            return _glb.CatCount = GlobalMmf.setGlobalValue(GLB_CATCOUNT_OFFSET, value);
        }
        private static int getNextHdrSlot()
        {
            return _glb.NextHdrSlot = GlobalMmf.getGlobalInt(GLB_HDRSLOT_OFFSET);
        }
        private static int setNextHdrSlot(int value)
        {
            return _glb.NextHdrSlot = GlobalMmf.setGlobalValue(GLB_HDRSLOT_OFFSET, value);
        }
        private static int getNextCatSlot()
        {
            return _glb.NextCatSlot = GlobalMmf.getGlobalInt(GLB_CATSLOT_OFFSET);
        }
        private static int setNextCatSlot(int value)
        {
            return _glb.NextCatSlot = GlobalMmf.setGlobalValue(GLB_CATSLOT_OFFSET, value);
        }
        /// <summary>
        /// These read and write the limits in the mapped area, whereas the MaxNameLength and
        /// MaxOwnerLength properties work only on _glb.
        /// </summary>
        private static int getMaxNameLength()
        {
            return _glb.MaxNameLength = GlobalMmf.getGlobalInt(GLB_NAMELEN_OFFSET);
        }
        private static int setMaxNameLength(int value)
        {
            return _glb.MaxNameLength = GlobalMmf.setGlobalValue(GLB_NAMELEN_OFFSET, value);
        }
        private static int getMaxOwnerLength()
        {
            return _glb.MaxOwnerLength = GlobalMmf.getGlobalInt(GLB_OWNERLEN_OFFSET);
        }
        private static int setMaxOwnerLength(int value)
        {
            return _glb.MaxOwnerLength = GlobalMmf.setGlobalValue(GLB_OWNERLEN_OFFSET, value);
        }
        private static bool getGlobalLock()
        {
            return _glb.Locked = GlobalMmf.getGlobalLockValue();
        }
        private static bool setGlobalLock(bool value)
        {
            // The result of setGlobalLock is stored and then immediately overwritten by the
            // requested value.
            _glb.Locked = GlobalMmf.setGlobalLock(value);
            return _glb.Locked = value;
        }
        /// <summary>
        /// These helpers read the count from the mapped area, change it by one, write it back and
        /// return the new value. They take neither _glbLock nor the global lock.
        /// </summary>
        private static int incHdrCount()
        {
            _glb.HdrCount = GlobalMmf.getGlobalInt(GLB_HDRCOUNT_OFFSET);
            _glb.HdrCount++;
            GlobalMmf.setGlobalValue(GLB_HDRCOUNT_OFFSET, _glb.HdrCount);
            return _glb.HdrCount;
        }
        private static int decHdrCount()
        {
            _glb.HdrCount = GlobalMmf.getGlobalInt(GLB_HDRCOUNT_OFFSET);
            _glb.HdrCount--;
            GlobalMmf.setGlobalValue(GLB_HDRCOUNT_OFFSET, _glb.HdrCount);
            return _glb.HdrCount;
        }
        private static int incCatCount()
        {
            _glb.CatCount = GlobalMmf.getGlobalInt(GLB_CATCOUNT_OFFSET);
            _glb.CatCount++;
            GlobalMmf.setGlobalValue(GLB_CATCOUNT_OFFSET, _glb.CatCount);
            return _glb.CatCount;
        }
        private static int decCatCount()
        {
            _glb.CatCount = GlobalMmf.getGlobalInt(GLB_CATCOUNT_OFFSET);
            _glb.CatCount--;
            GlobalMmf.setGlobalValue(GLB_CATCOUNT_OFFSET, _glb.CatCount);
            return _glb.CatCount;
        }

        /// <summary>
        /// Linear scan from start up to ShareList.Capacity - 1 for the first slot whose ID field is
        /// 0. If start is at or past Capacity, no slot is tested and -1 is returned. For example,
        /// with start 4 and Capacity 6, if slot 4 has an ID and slot 5 has none, the result is 5.
        /// </summary>
        private static int getNextFreeHdrSlot(int start)
        {
            if (!hasFreeHeaderSlots())
            {
                Data.LastError = "Error finding the next free Header slot: No more Header slots available";
                return -1;
            }

            try
            {
                for (int i = start; i < ShareList.Capacity; i++)
                {
                    long id = GlobalMmf.getHeaderLong(Header.getHeaderFieldOffset(i, Header.HDR_ID_OFFSET));
                    if (id == 0) return i;
                }
                Data.LastError = "Error finding the next free Header slot: No more Header slots available";
                return -1;
            }
            catch (Exception e)
            {
                // Unlike the public methods, which use ShareStore.LastError, this reports to
                // Data.LastError, and the concatenation adds the whole exception text rather than
                // only its message.
                Data.LastError = "Exception finding the next free Header slot: " + e;
                return -1;
            }
        }
        #endregion Private Methods
    }
}
