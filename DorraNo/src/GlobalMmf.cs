/*
 * Manages one process's access to three named shared-memory areas that several processes map at
 * once: a Global Area read as a Global.GLB struct, which holds a user count, a lock flag and
 * counters; a Header List of fixed-size slots; and a Catalogue. Each area is mapped lazily through
 * Mmf, and inside the process each has its own monitor object. Across processes, exclusion rests
 * on lock flags stored in the maps and polled with sleeps. Global helpers call validateGlobalOpen
 * and Header List helpers call validateHeaderListOpen, so a first access opens the area on demand.
 * Errors go to Data.LastError and come back as false, -1 or null rather than being thrown.
 */
using System;
using System.Text;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;

namespace DorraNo
{
    /// <summary>
    /// Every member is static, so a process holds at most one mapping and one accessor per area,
    /// and all its threads share them.
    /// </summary>
    class GlobalMmf
    {
        /// <summary>
        /// Global lock polling sleeps 1000 ms between tries and allows 30 retries. The counter is
        /// checked only after each sleep, so a flag that never clears is forced on the 31st check,
        /// about 31 seconds in.
        /// </summary>
        private static readonly int GLOBAL_LOCK_INTERVAL    = 1000;
        private static readonly int GLOBAL_LOCK_MAX_COUNT   = 30;
        /// <summary>
        /// These are the same two limits for the per-slot header lock flag in getHeaderLock, which
        /// skips the retry limit when waitForever is true.
        /// </summary>
        private static readonly int HEADER_LOCK_INTERVAL    = 1000;
        private static readonly int HEADER_LOCK_MAX_COUNT   = 30;

        //---Global Memory Mapped File
        private static MemoryMappedFile         _globalMmf  = null;
        /// <summary>
        /// This view covers the whole Global map. It is read and written as a Global.GLB at offset
        /// 0 and as single fields at Global's offsets, and it is null while this process has the
        /// area closed.
        /// </summary>
        private static MemoryMappedViewAccessor _globalAcc  = null;
        //--Global Area Object for locking the shared memory area
        private static Object _globalLock                   = new Object();

        //---HeaderList Memory Mapped File
        private static MemoryMappedFile         _headersMmf = null;
        /// <summary>
        /// This view covers the Header List map. Each slot field is addressed through
        /// Header.getHeaderFieldOffset(slot, field).
        /// </summary>
        private static MemoryMappedViewAccessor _headersAcc = null;
        //--HeaderList Area Object for locking the shared memory area
        private static Object _headersLock                  = new Object();

        //---Catalogue Memory Mapped File
        private static MemoryMappedFile         _catalogueMmf = null;
        /// <summary>
        /// In this class only OpenCatalogue and CloseCatalogue touch the catalogue mapping and its
        /// accessor.
        /// </summary>
        private static MemoryMappedViewAccessor _catalogueAcc = null;
        //--Catalogue Area Object for locking the shared memory area
        private static Object _catalogueLock                  = new Object();

        //---On Unix the folder of the files that back the maps
        private static readonly string SHM_DIR = "/dev/shm/";

        /// <summary>
        /// Mono keeps a named map inside the process that made it, so on Unix each map is backed by
        /// a file under /dev/shm named after the map, which every process opens; elsewhere it is the
        /// named map. A capacity of 0 opens an existing map only; otherwise the map is created or
        /// opened, and a file is grown to the capacity but never cut or cleared.
        /// </summary>
        internal static MemoryMappedFile Mmf(string name, long capacity = 0)
        {
            // Off Unix, OpenExisting throws when no map of that name exists, and that exception is
            // how Exists detects absence.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return capacity == 0 ? MemoryMappedFile.OpenExisting(name) : MemoryMappedFile.CreateOrOpen(name, capacity);
            // With capacity 0 the mode is FileMode.Open, which throws for a missing file, so
            // Exists also reports false on Unix. FileShare.ReadWrite lets other processes keep the
            // same file open at the same time.
            FileStream fs = new FileStream(SHM_DIR + name, capacity == 0 ? FileMode.Open : FileMode.OpenOrCreate,
                FileAccess.ReadWrite, FileShare.ReadWrite);
            // For example, a fresh 0-byte file opened with a capacity of 4096 is extended to 4096
            // bytes before it is mapped, while a larger existing file keeps its length.
            if (fs.Length < capacity) fs.SetLength(capacity);
            // A null map name and a capacity of 0 map the whole file at its current length.
            // Passing leaveOpen as false hands the stream to the map, so disposing the map also
            // closes the file.
            return MemoryMappedFile.CreateFromFile(fs, null, 0, MemoryMappedFileAccess.ReadWrite, HandleInheritability.None, false);
        }

        //=============================================================
        //========      Global Area Logic
        //=============================================================
        internal static bool Exists(string name)
        {
            // Exists opens the map with capacity 0, which never creates it, so success means some
            // process has already created it. Any exception, such as a missing map or file, gives
            // false. The probe mapping is separate from this process's own fields and is disposed
            // at once.
            MemoryMappedFile mmfile = null;
            try
            {
                mmfile = Mmf(name);
                return true;
            }
            catch
            { return false; }
            finally
            {
                // Errors from disposal are swallowed so they cannot replace an already decided
                // result with an exception.
                if (mmfile != null)
                    try { mmfile.Dispose(); mmfile = null; }
                    catch { }
            }
        }

        //---Create or re-open the Global Area Logic
        internal static bool CreateOrOpenGlobalArea(ref Global.GLB glb)
        {
            // On success the area is mapped, this process counts as one more user, and glb holds
            // exactly what was last written to the area.
            bool exists;

            try
            {
                lock (_globalLock)
                {
                    // Existence must be tested before Mmf runs, because Mmf with a capacity
                    // creates the map, after which it would always appear to exist.
                    exists = Exists(Global.Name);

                    // A process that already holds the mapping reuses it, but the code below still
                    // counts it as another user.
                    if (_globalMmf == null)
                    {
                        _globalMmf = Mmf(Global.Name, Global.GLB_SIZE);
                        _globalAcc = _globalMmf.CreateViewAccessor();
                    }

                    // The first process writes the caller's glb as the initial area, with Users
                    // set to 1. A later process discards the caller's values: it reads the shared
                    // struct into glb, adds one user and writes it back. For example, with 2 users
                    // recorded, the third caller gets glb.Users 3, and the area holds 3.
                    if (!exists)
                    {
                        glb.Users = 1;
                        _globalAcc.Write<Global.GLB>(0, ref glb);
                    }
                    else
                    {
                        _globalAcc.Read<Global.GLB>(0, out glb);
                        glb.Users++;
                        _globalAcc.Write<Global.GLB>(0, ref glb);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to open the Global Area " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        //---Open only an existing Global Area Logic
        internal static bool OpenGlobalArea(ref Global.GLB glb)
        {
            // Unlike CreateOrOpenGlobalArea, this method never creates the area. A missing area
            // sets LastError and returns false, and an existing one is mapped with capacity 0 at
            // its current size.
            try
            {
                lock (_globalLock)
                {
                    if (!Exists(Global.Name))
                    {
                        Data.LastError = "Unable to open ShareStore Global Area " +
                            Global.Name + ". It does not exist";
                        return false;
                    }

                    if (_globalMmf == null)
                    {
                        _globalMmf = Mmf(Global.Name);
                        _globalAcc = _globalMmf.CreateViewAccessor();
                    }

                    // The caller's glb is replaced by the shared values before the user count is
                    // raised, so glb.Users comes back holding the new count.
                    _globalAcc.Read<Global.GLB>(0, out glb);
                    glb.Users++;
                    _globalAcc.Write<Global.GLB>(0, ref glb);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to open the Global Area " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        //---Close the Global Area Logic
        internal static void CloseGlobalArea(ref Global.GLB glb)
        {
            try
            {
                // The method returns quietly when this process has no mapping. A second Close
                // after a first one therefore does not lower the shared count again.
                if (_globalMmf == null) return;
                lock (_globalLock)
                {
                    // The count is taken from the shared area rather than the caller's glb,
                    // because other processes may have joined or left since glb was read. The
                    // decremented value is both written back and left in glb.Users.
                    glb.Users = getGlobalInt(Global.GLB_USERS_OFFSET);
                    setGlobalValue(Global.GLB_USERS_OFFSET, --glb.Users);
                    // This process's view and mapping are disposed; the area stays for the other
                    // users, and only the last user removes its files.
                    if (_globalAcc != null) _globalAcc.Dispose();
                    if (_globalMmf != null) _globalMmf.Dispose();
                    // Deletion depends on the count just written, so it happens only in the
                    // process whose close took the count to 0. Off Unix this branch deletes
                    // nothing.
                    if (glb.Users == 0)
                    {
                        // On Unix the files behind the store's maps go with its last user
                        if (Environment.OSVersion.Platform == PlatformID.Unix)
                        {
                            File.Delete(SHM_DIR + Global.Name);
                            // The search pattern matches any file whose name is the store name
                            // followed by a space and further text.
                            foreach (string file in Directory.GetFiles(SHM_DIR, Global.Name + " *")) File.Delete(file);
                        }
                    }
                    // The fields are cleared after disposal so that validateGlobalOpen and the
                    // null checks above treat the area as closed. A later access then maps it
                    // again.
                    _globalAcc = null; _globalMmf = null;
                }
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception closing the Global Area. Error: " + ex.Message;
            }
        }

        /*******************************************************************
         * 
         * Methods to read and write to the global shared memory area
         * 
         * *****************************************************************/
        internal static bool ReadGlobalArea(ref Global.GLB glb)
        {
            try
            {
                // validateGlobalOpen passes glb along. If the area has to be created here, the
                // caller's glb seeds it and is then replaced by the read below. The read itself
                // takes no monitor.
                if (!validateGlobalOpen(ref glb)) return false;

                _globalAcc.Read<Global.GLB>(0, out glb);

                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to read the Global Area " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// This method overwrites the whole shared struct, including the user count and the lock
        /// flag, with the caller's copy. The monitor only orders writers inside this process.
        /// </summary>
        internal static bool WriteGlobalArea(ref Global.GLB glb)
        {
            try
            {
                if (!validateGlobalOpen(ref glb)) return false;

                lock (_globalLock)
                {
                    _globalAcc.Write<Global.GLB>(0, ref glb);
                }
                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to write to the Global Area " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The method claims the cross-process lock flag in the Global Area. It returns true once
        /// this process has set the flag, either because it found the flag clear or because it
        /// waited past the limit and set it anyway. It returns false only when the area cannot be
        /// opened or an access throws.
        /// </summary>
        internal static bool getGlobalLock()
        {
            bool lck = false;

            try
            {
                if (!validateGlobalOpen()) return false;

                lock (_globalLock)
                {
                    // Reading and setting the flag inside one monitor section stops two threads of
                    // this process from both seeing it clear and both claiming it.
                    lck = _globalAcc.ReadBoolean(Global.GLB_LOCKED_OFFSET);

                    if (!lck)
                    {
                        _globalAcc.Write(Global.GLB_LOCKED_OFFSET, true);
                        return true;
                    }
                }

                /**********************************************************
                 * 
                 * Attempt to lock the global area again
                 * 
                **********************************************************/
                int Count = 0;
                // Polling sleeps outside _globalLock so other threads of this process are not
                // blocked for up to about 30 seconds; each test and set is made under it.
                while (lck)
                {
                    Thread.Sleep(GLOBAL_LOCK_INTERVAL);
                    // The counter rises after each sleep. With the defaults, the break comes on
                    // the 31st check, with the flag still set by another holder.
                    if (++Count > GLOBAL_LOCK_MAX_COUNT)
                    {
                        Data.LastError = "Global Lock was forcibly waited for and set. " +
                            "It was assumed the Process that had previously set it " +
                            "must have aborted";
                        break;
                    }
                    lock (_globalLock)
                    {
                        lck = _globalAcc.ReadBoolean(Global.GLB_LOCKED_OFFSET);
                        // The flag is claimed in the same monitor section that found it clear. lck
                        // then reads false, which ends the loop.
                        if (!lck) _globalAcc.Write(Global.GLB_LOCKED_OFFSET, true);
                    }
                }

                //---Set the lock
                _globalAcc.Write(Global.GLB_LOCKED_OFFSET, true);

                // By this point the flag is set whichever way the loop ended, so the caller acts
                // as the holder and must call releaseGlobalLock.
                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the Global Area Lock " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// This method reads the flag without opening the area. If this process has no accessor,
        /// the null access throws and false comes back, the same result as an unlocked area.
        /// </summary>
        internal static bool getGlobalLockValue()
        {
            try
            {
                return _globalAcc.ReadBoolean(Global.GLB_LOCKED_OFFSET);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the Global Area Lock " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The flag is written directly, with no test and no monitor, so releasing clears it no
        /// matter which process set it.
        /// </summary>
        internal static bool setGlobalLock(bool value)
        {
            try
            {
                if (!validateGlobalOpen()) return false;

                _globalAcc.Write(Global.GLB_LOCKED_OFFSET, value);

                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to set or reset the Global Area Lock " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// addHeader and updateHeader call this in their finally blocks, on every exit path.
        /// </summary>
        internal static bool releaseGlobalLock()
        { if (!setGlobalLock(false)) return false; else return true; }

        /// <summary>
        /// -1 is the failure result, so a stored -1 reads the same as an error.
        /// </summary>
        internal static long getGlobalLong(long offset)
        {
            try
            {
                if (!validateGlobalOpen()) return -1;

                return _globalAcc.ReadInt64(offset);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the long value from the Global Area " +
                    Global.Name + ". Error: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// This method reads counters such as the user and header counts, and returns -1 when the
        /// area cannot be opened or the read throws.
        /// </summary>
        internal static int getGlobalInt(long offset)
        {
            try
            {
                if (!validateGlobalOpen()) return -1;

                return _globalAcc.ReadInt32(offset);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the integer value from the Global Area " +
                    Global.Name + ". Error: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// It returns the value written, or -1 on failure. It takes no monitor, so a
        /// read-modify-write such as the one in CloseGlobalArea holds _globalLock around both
        /// steps.
        /// </summary>
        internal static int setGlobalValue(long offset, int value)
        {
            try
            {
                if (!validateGlobalOpen()) return -1;
                _globalAcc.Write(offset, value);
                return value;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to set the integer value in the Global Area " +
                    Global.Name + ". Error: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// This overload uses a throwaway default struct. If the area has to be created here, it
        /// starts as a default Global.GLB with Users set to 1.
        /// </summary>
        private static bool validateGlobalOpen()
        {
            Global.GLB glb = new Global.GLB();
            return validateGlobalOpen(ref glb);
        }

        /// <summary>
        /// Only this process's mapping field is checked. An area closed by CloseGlobalArea is
        /// therefore reopened on the next access, which counts this process as a user again. isOpen
        /// is set to true on every successful check.
        /// </summary>
        private static bool validateGlobalOpen(ref Global.GLB glb)
        {
            //---Global.Name should be set

            if (_globalMmf == null)
            {
                if (!CreateOrOpenGlobalArea(ref glb)) return false;
            }

            Global.isOpen = true;
            return true;
        }

        //=============================================================
        //========      Header List Area Logic
        //=============================================================

        //---Create or re-open the DataStore Header List Area
        internal static bool OpenHeaderList()
        {
            // The Header List is mapped at its full size and created if needed. The Global Area's
            // header and catalogue counters are then reset or read.
            bool exists;

            try
            {
                lock (_headersLock)
                {
                    // The test is on the Global Area's name, not the Header List's. The counters
                    // are zeroed only when no Global Area exists at this point.
                    exists = Exists(Global.Name);

                    if (_headersMmf == null)
                    {
                        _headersMmf = Mmf(ShareList.HDRLIST_AREA_NAME, ShareList.HDRLIST_AREA_SIZE);
                        _headersAcc = _headersMmf.CreateViewAccessor();
                    }

                    if (!exists)
                    {
                        // setGlobalValue goes through validateGlobalOpen, so this branch can
                        // itself create and join the Global Area.
                        setGlobalValue(Global.GLB_HDRCOUNT_OFFSET, 0);
                        setGlobalValue(Global.GLB_CATCOUNT_OFFSET, 0);
                        setGlobalValue(Global.GLB_HDRSLOT_OFFSET, 0);
                        setGlobalValue(Global.GLB_CATSLOT_OFFSET, 0);
                    }
                    else
                    {
                        // The counts read from the shared area refresh the fields this process
                        // keeps in Global. The two slot counters are not read back here.
                        Global.HdrCount = getGlobalInt(Global.GLB_HDRCOUNT_OFFSET);
                        Global.CatCount = getGlobalInt(Global.GLB_CATCOUNT_OFFSET);
                    }

                }
                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to open the Header List Area " +
                    ShareList.HDRLIST_AREA_NAME + ". Error: " + ex.Message;
                return false;
            }
        }

        //---Close the Header List Area Logic
        internal static void CloseHeaderList()
        {
            try
            {
                // The method returns quietly when the list was never opened in this process. The
                // shared slots themselves are not changed.
                if (_headersMmf == null) return;
                lock (_headersLock)
                {
                    // This process's view and mapping of the list are disposed; other users keep
                    // their own. Call this before CloseGlobalArea.
                    if (_headersAcc != null) _headersAcc.Dispose();
                    if (_headersMmf != null) _headersMmf.Dispose();
                    _headersAcc = null; _headersMmf = null;
                }
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception closing the Header List Area. Error: " + ex.Message;
            }
        }

        /**********************************************************************
         * 
         * Methods to read and write to the Header List area
         * 
         * ********************************************************************/
        internal static bool addHeader(Header header)
        {
            // Every field of the header is written into its slot while both _headersLock and the
            // Global Area's lock flag are held. The flag orders writers across processes, and the
            // monitor orders threads within this one.
            try
            {
                if (!validateHeaderListOpen()) return false;

                lock (_headersLock)
                {
                    // When getGlobalLock fails, nothing is written. The finally block clears the
                    // flag on every path out, including the early return for an ID mismatch.
                    if (getGlobalLock())
                    {
                        //---Double-check the slot holds this Header's ID
                        long slotID = getHeaderLong(Header.getHeaderFieldOffset(
                                             header.Slot, Header.HDR_ID_OFFSET));
                        // The slot must already carry header.ID. If it holds any other ID,
                        // including 0 for an empty slot, nothing is written. For example,
                        // header.Slot 4 with ID 17, where slot 4 reads 12, gives an error naming
                        // 17, 4 and 12.
                        if (slotID != header.ID)
                        {
                            Data.LastError = "Cannot add Header to the Header List. " +
                                "Header ID " + header.ID.ToString() + " expected in " +
                                "Header List slot # " + header.Slot.ToString() + ". " +
                                "Header ID " + slotID.ToString() + " found instead";
                            return false;
                        }

                        // Unlike updateHeader, this method also writes the Slot, ID, Users,
                        // ReadOnly, Private, Name and Owner fields.
                        int slot = header.Slot;

                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_SLOT_OFFSET), slot);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_ID_OFFSET), header.ID);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_REPOST_OFFSET), header.Repost);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_INDEX_OFFSET), header.IndexSize);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DATA_OFFSET), header.DataSize);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_COUNT_OFFSET), header.ItemCount);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_USERS_OFFSET), header.Users);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DATE_OFFSET), header.DateStamp);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DIRTY_OFFSET), header.Dirty);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_LOCKED_OFFSET), header.Locked);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_READONLY_OFFSET), header.ReadOnly);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_PRIVATE_OFFSET), header.Private);
                        // An empty Name or Owner writes nothing, because the string overload of
                        // setHeaderValue returns early for null or empty text.
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_NAME_OFFSET), header.Name);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_OWNER_OFFSET), header.Owner);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception adding this Header (ID = " +
                    header.ID.ToString() + ") to the Header List Area slot # " +
                    header.Slot.ToString() + ". Error: " + ex.Message;
                return false;
            }
            finally { releaseGlobalLock(); }
        }

        /// <summary>
        /// Only the changing fields of a slot are rewritten: repost, sizes, item count, date, and
        /// the dirty and locked flags. The same ID check and locks as addHeader apply. Slot, ID,
        /// Users, ReadOnly, Private, Name and Owner keep their stored values.
        /// </summary>
        internal static bool updateHeader(Header header)
        {
            try
            {
                if (!validateHeaderListOpen()) return false;

                lock (_headersLock)
                {
                    if (getGlobalLock())
                    {
                        //---Double-check the slot holds this Header's ID
                        long slotID = getHeaderLong(Header.getHeaderFieldOffset(
                                                 header.Slot, Header.HDR_ID_OFFSET));
                        if (slotID != header.ID)
                        {
                            Data.LastError = "Cannot update the Header in the Header List. " +
                                "Header ID " + header.ID.ToString() + " expected in " +
                                "Header List slot # " + header.Slot.ToString() + ". " +
                                "Header ID " + slotID.ToString() + " found instead";
                            return false;
                        }

                        int slot = header.Slot;

                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_REPOST_OFFSET), header.Repost);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_INDEX_OFFSET), header.IndexSize);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DATA_OFFSET), header.DataSize);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_COUNT_OFFSET), header.ItemCount);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DATE_OFFSET), header.DateStamp);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DIRTY_OFFSET), header.Dirty);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_LOCKED_OFFSET), header.Locked);
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception updating this Header (ID = " +
                    header.ID.ToString() + ") in the Header List Area slot # " +
                    header.Slot.ToString() + ". Error: " + ex.Message;
                return false;
            }
            finally { releaseGlobalLock(); }
        }

        /// <summary>
        /// A Header is built from the slot's fields without any lock. An empty slot yields a Header
        /// with ID 0 and empty strings, not null. null comes only when the list cannot be opened or
        /// building the Header throws. A failed field read leaves -1, false or null in that field
        /// instead. Name and Owner are read over their full configured widths.
        /// </summary>
        internal static Header getHeader(int slot)
        {
            try
            {
                if (!validateHeaderListOpen()) return null;

                return new Header(new Header.HDR
                {
                    Slot = slot,

                    ID = getHeaderLong(Header.getHeaderFieldOffset(
                        slot, Header.HDR_ID_OFFSET)),
                    Repost = getHeaderLong(Header.getHeaderFieldOffset(
                        slot, Header.HDR_REPOST_OFFSET)),
                    IndexSize = getHeaderInt(Header.getHeaderFieldOffset(
                        slot, Header.HDR_INDEX_OFFSET)),
                    DataSize = getHeaderInt(Header.getHeaderFieldOffset(
                        slot, Header.HDR_DATA_OFFSET)),
                    ItemCount = getHeaderInt(Header.getHeaderFieldOffset(
                        slot, Header.HDR_COUNT_OFFSET)),
                    Users = getHeaderInt(Header.getHeaderFieldOffset(
                        slot, Header.HDR_USERS_OFFSET)),
                    DateStamp = getHeaderLong(Header.getHeaderFieldOffset(
                        slot, Header.HDR_DATE_OFFSET)),
                    Dirty = getHeaderBool(Header.getHeaderFieldOffset(
                        slot, Header.HDR_DIRTY_OFFSET)),
                    Locked = getHeaderBool(Header.getHeaderFieldOffset(
                        slot, Header.HDR_LOCKED_OFFSET)),
                    ReadOnly = getHeaderBool(Header.getHeaderFieldOffset(
                        slot, Header.HDR_READONLY_OFFSET)),
                    Private = getHeaderBool(Header.getHeaderFieldOffset(
                        slot, Header.HDR_PRIVATE_OFFSET)),
                    Name = getHeaderString(Header.getHeaderFieldOffset(slot,
                        Header.HDR_NAME_OFFSET), DataShare.MaxNameLength),
                    Owner = getHeaderString(Header.getHeaderFieldOffset(slot,
                        Header.HDR_OWNER_OFFSET), DataShare.MaxOwnerLength)
                });
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception finding the Header in slot # " +
                    slot.ToString() + ". Error: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Drops one user from the slot. When the last user goes, or force is true, the whole slot
        /// is zeroed and returned to Global's free slots. The user count is read and written under
        /// the lock.
        /// </summary>
        internal static bool clearHeader(int slot, bool force = false)
        {
            try
            {
                if (!validateHeaderListOpen()) return false;

                lock (_headersLock)
                {
                    // With users at 3, the count drops to 2 and the slot stays. With users at 1 or
                    // below, or with force true, every field is zeroed. A failed read returns -1,
                    // which also takes the clearing branch.
                    int users = getHeaderInt(Header.getHeaderFieldOffset(
                        slot, Header.HDR_USERS_OFFSET));
                    if (force || users <= 1)
                    {
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_SLOT_OFFSET), 0);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_ID_OFFSET), 0L);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_REPOST_OFFSET), 0L);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_INDEX_OFFSET), 0);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DATA_OFFSET), 0);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_COUNT_OFFSET), 0);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_USERS_OFFSET), 0);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DATE_OFFSET), 0L);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_DIRTY_OFFSET), false);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_LOCKED_OFFSET), false);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_READONLY_OFFSET), false);
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_PRIVATE_OFFSET), false);
                        // Name and Owner are overwritten with full-width runs of zero characters,
                        // which encode to zero bytes, so getHeaderString afterwards reads empty
                        // strings. An empty string would write nothing at all.
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_NAME_OFFSET), new String('\0',
                                DataShare.MaxNameLength));
                        setHeaderValue(Header.getHeaderFieldOffset(slot,
                            Header.HDR_OWNER_OFFSET), new String('\0',
                                DataShare.MaxOwnerLength));

                        // The slot is handed back to Global while _headersLock is still held.
                        Global.freeHeaderSlot(slot);
                    }
                    else
                    {
                        setHeaderValue(Header.getHeaderFieldOffset(
                            slot, Header.HDR_USERS_OFFSET), --users);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception deleting the DataShare Header " +
                    "in slot " + slot.ToString() + " of the Header List Area. Error: " +
                    ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Slots are scanned in order, skipping empty ones with ID 0, and the scan stops once it
        /// has passed as many occupied slots as the Global header count. For example, with a count
        /// of 2 and slots 1 and 6 in use, a search for an ID held in slot 9 breaks after slot 6 and
        /// returns null.
        /// </summary>
        internal static Header findHeader(long id)
        {
            int Count = 0;
            // The count is read before the try block and before validation. A failed read gives
            // -1, and a count of 0 or -1 stops the loop after the first occupied slot that does
            // not match.
            int HeaderCount = getGlobalInt(Global.GLB_HDRCOUNT_OFFSET);

            try
            {
                if (!validateHeaderListOpen()) return null;

                for (int i = 0; i < ShareList.Capacity; i++)
                {
                    long slotID = getHeaderLong(Header.getHeaderFieldOffset(
                        i, Header.HDR_ID_OFFSET));

                    if (slotID == 0) continue;
                    // A match is returned through getHeader, which reads every field of that slot
                    // again.
                    if (slotID == id) return getHeader(i);

                    if (++Count >= HeaderCount) break;
                }

                return null;
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception finding the Header " + id.ToString() +
                    " in the List. Error: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The method returns the (ignore + 1)th occupied slot, in slot order, whose stored name
        /// equals name under an ordinal, case-sensitive comparison. For example, ignore 1 with
        /// matches in slots 2 and 7 returns slot 7.
        /// </summary>
        internal static Header findHeader(string name, int ignore = 0)
        {
            int Count = 0;
            int Matches = 0;
            int HeaderCount = getGlobalInt(Global.GLB_HDRCOUNT_OFFSET);

            try
            {
                if (String.IsNullOrEmpty(name))
                {
                    Data.LastError = "Error finding Header. A valid Name " +
                        "value must be supplied";
                    return null;
                }

                if (!validateHeaderListOpen()) return null;

                for (int i = 0; i < ShareList.Capacity; i++)
                {
                    long slotID = getHeaderLong(Header.getHeaderFieldOffset(
                        i, Header.HDR_ID_OFFSET));

                    if (slotID == 0) continue;

                    string sname = getHeaderString(Header.getHeaderFieldOffset(
                        i, Header.HDR_NAME_OFFSET), DataShare.MaxNameLength);

                    // getHeaderString returns null on a read error. Calling Equals on null then
                    // throws, and the catch below returns null.
                    if (sname.Equals(name))
                        if (++Matches > ignore) return getHeader(i);

                    // Count covers every occupied slot, matching or not, so the scan still ends at
                    // the header count.
                    if (++Count >= HeaderCount) break;
                }

                return null;
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception finding the Header " + name +
                    " in the List. Error: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// This is the per-slot counterpart of getGlobalLock. Polling sleeps outside _headersLock;
        /// each test and set is made under it.
        /// After about 30 seconds the flag is forced, unless waitForever is true, in which case it
        /// waits until the flag clears.
        /// </summary>
        internal static bool getHeaderLock(int slot, bool waitForever = false)
        {
            bool lck = false;

            try
            {
                if (!validateHeaderListOpen()) return false;

                lock (_headersLock)
                {
                    lck = getHeaderBool(Header.getHeaderFieldOffset(
                        slot, Header.HDR_LOCKED_OFFSET));

                    // setHeaderValue returns the bool it wrote. A successful claim therefore
                    // returns true, and a failed write returns false.
                    if (!lck)
                        return setHeaderValue(Header.getHeaderFieldOffset(
                            slot, Header.HDR_LOCKED_OFFSET), true);
                }

                /**********************************************************
                 * 
                 * Attempt to lock the header again
                 * 
                **********************************************************/
                int Count = 0;
                while (lck)
                {
                    Thread.Sleep(HEADER_LOCK_INTERVAL);
                    // With waitForever, the counter never advances, and the loop ends only when a
                    // retry finds the flag clear and claims it.
                    if (!waitForever)
                        if (++Count > HEADER_LOCK_MAX_COUNT)
                        {
                            Data.LastError = "Header Lock was forcibly waited for and set. " +
                                "It was assumed the Process that had previously set it " +
                                "must have aborted";
                            break;
                        }
                    lock (_headersLock)
                    {
                        lck = getHeaderBool(Header.getHeaderFieldOffset(
                            slot, Header.HDR_LOCKED_OFFSET));
                        if (!lck) setHeaderValue(Header.getHeaderFieldOffset(
                            slot, Header.HDR_LOCKED_OFFSET), true);
                    }
                }

                //---Set the lock
                return setHeaderValue(Header.getHeaderFieldOffset(
                    slot, Header.HDR_LOCKED_OFFSET), true);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the Header Lock for slot # " + slot.ToString() +
                    ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Unlike getHeaderLock, this method writes the flag without reading it first. It refuses
        /// only slots whose stored ID is 0, and a failed ID read returns -1, which passes that
        /// check.
        /// </summary>
        internal static bool setHeaderLock(int slot, bool value)
        {
            try
            {
                //---Validate
                if (!validateHeaderListOpen()) return false;

                if (getHeaderLong(Header.getHeaderFieldOffset(
                        slot, Header.HDR_ID_OFFSET)) == 0)
                {
                    Data.LastError = "No Header found in Slot # " + slot.ToString() +
                        " to Lock or Unlock";
                    return false;
                }

                // setHeaderValue catches its own errors and its result is ignored here, so true
                // follows whenever the ID check passes.
                setHeaderValue(Header.getHeaderFieldOffset(
                        slot, Header.HDR_LOCKED_OFFSET), value);
                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to set or reset the Header Lock for slot # " +
                    slot.ToString() +
                    ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// This clears the slot's flag whoever set it, and returns false for an empty slot.
        /// </summary>
        internal static bool releaseHeaderLock(int slot)
        { if (!setHeaderLock(slot, false)) return false; else return true; }

        /// <summary>
        /// false is both the error result and the value of a stored false.
        /// </summary>
        internal static bool getHeaderBool(long offset)
        {
            try
            {
                if (!validateHeaderListOpen()) return false;

                return _headersAcc.ReadBoolean(offset);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the boolean value from the Header List " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// It returns -1 when the list cannot be opened or the read throws.
        /// </summary>
        internal static int getHeaderInt(long offset)
        {
            try
            {
                if (!validateHeaderListOpen()) return -1;

                return _headersAcc.ReadInt32(offset);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the integer value from the Header List " +
                    Global.Name + ". Error: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// -1 is the failure result here as well, and an empty slot's ID reads 0, which the callers
        /// treat as empty.
        /// </summary>
        internal static long getHeaderLong(long offset)
        {
            try
            {
                if (!validateHeaderListOpen()) return -1;

                return _headersAcc.ReadInt64(offset);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the long value from the Header List " +
                    Global.Name + ". Error: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// length bytes are read, and those before the first zero byte are kept and decoded as
        /// ASCII. For example, a 20-byte field holding "abc" and then zeros gives "abc", and a
        /// field with no zero byte gives all 20 characters.
        /// </summary>
        internal static string getHeaderString(long offset, int length)
        {
            try
            {
                if (!validateHeaderListOpen()) return null;

                byte[] buffer = new byte[length];
                // ReadArray returns the number of bytes it actually read, and the scan for a zero
                // byte is limited to that count.
                int size = _headersAcc.ReadArray(offset, buffer, 0, buffer.Length);

                for (int i = 0; i < size; i++)
                    if (buffer[i] == 0) { size = i; break; }

                return Encoding.ASCII.GetString(buffer, 0, size);
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to get the string value from the Header List " +
                    Global.Name + ". Error: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// The method returns the value written, not a success flag. Writing false returns false
        /// even when the write succeeds, and getHeaderLock relies on the true case.
        /// </summary>
        internal static bool setHeaderValue(long offset, bool value)
        {
            try
            {
                if (!validateHeaderListOpen()) return false;

                _headersAcc.Write(offset, value);

                return value;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to set the bool value in the Header List Area " +
                    Global.Name + ". Error: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// It returns the value written, or -1 if the list cannot be opened or the write throws.
        /// </summary>
        internal static int setHeaderValue(long offset, int value)
        {
            try
            {
                if (!validateHeaderListOpen()) return -1;

                _headersAcc.Write(offset, value);

                return value;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to set the integer value in the Header List Area " +
                    Global.Name + ". Error: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// The long overload follows the same rule: the value written on success, -1 on failure.
        /// </summary>
        internal static long setHeaderValue(long offset, long value)
        {
            try
            {
                if (!validateHeaderListOpen()) return -1;

                _headersAcc.Write(offset, value);

                return value;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to set the long value in the Header List Area " +
                    Global.Name + ". Error: " + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// The ASCII bytes of value are written with no terminator and no padding, starting at
        /// offset. null or empty writes nothing and returns null, the same result as a failure.
        /// </summary>
        internal static string setHeaderValue(long offset, string value)
        {
            try
            {
                if (!validateHeaderListOpen()) return null;

                if (String.IsNullOrEmpty(value)) return null;

                byte[] buffer = Encoding.ASCII.GetBytes(value);

                // The count comes from value.Length, which equals the byte count for ASCII text.
                _headersAcc.WriteArray(offset, buffer, 0, value.Length);

                return value;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to set the string value in the Header List Area " +
                    Global.Name + ". Error: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// This opens the Header List on first use. It does not check the Global Area, although
        /// OpenHeaderList's counter calls open that area too.
        /// </summary>
        private static bool validateHeaderListOpen()
        {
            if (_headersMmf == null)
            {
                if (!OpenHeaderList()) return false;
            }

            return true;
        }

        /************************* CATALOGUE ******************************/

        //---Create or re-open the DataStore Catalogue Area
        internal static bool OpenCatalogue()
        {
            // The Catalogue is mapped at its full size and created if needed. Unlike
            // OpenHeaderList, it touches no Global counters, and a second call in the same process
            // reuses the existing mapping.
            try
            {
                lock (_catalogueLock)
                {
                    if (_catalogueMmf == null)
                    {
                        _catalogueMmf = Mmf(Catalogue.CATALOGUE_AREA_NAME, Catalogue.CATALOGUE_AREA_SIZE);
                        _catalogueAcc = _catalogueMmf.CreateViewAccessor();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Data.LastError = "Unable to open the Catalogue Area " +
                    Catalogue.CATALOGUE_AREA_NAME + ". Error: " + ex.Message;
                return false;
            }
        }

        //---Close the Catalogue Area Logic
        internal static void CloseCatalogue()
        {
            try
            {
                // The method returns quietly when the Catalogue was never opened here. Only this
                // process's view and mapping are released.
                if (_catalogueMmf == null) return;
                lock (_catalogueLock)
                {
                    if (_catalogueAcc != null) _catalogueAcc.Dispose();
                    if (_catalogueMmf != null) _catalogueMmf.Dispose();
                    _catalogueAcc = null; _catalogueMmf = null;
                }
            }
            catch (Exception ex)
            {
                Data.LastError = "Exception closing the Catalogue Area. Error: " + ex.Message;
            }
        }
    }
}
