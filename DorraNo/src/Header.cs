/*
 * Models one entry of a shared header table, where entry N starts at N * HeaderSize and each field
 * sits at a fixed offset within it. A Header is built either from a DataShare parent, which leaves
 * it unposted, or from an HDR already in the table, which marks it posted. An unposted header
 * keeps every value in the local HDR, and its sizes and item count are copied live from the
 * parent. A posted header reads and writes Users, DateStamp, Dirty and Locked through GlobalMmf at
 * its slot, while ID, Name, Owner, ReadOnly and Private stay local. Global uses
 * getHeaderFieldOffset to write IDs when it allocates slots.
 */
using System;

namespace DorraNo
{
    public class Header
    {
        #region Public Properties
        /// <summary>
        /// Recomputed on every read, so it follows the current DataShare limits. With SIZE_OF_INT
        /// 4, SIZE_OF_LONG 8 and SIZE_OF_CHAR 2, HDR_LENGTH is 12 + 40 + 8 = 60, and name and owner
        /// limits of 32 each give 124.
        /// </summary>
        public static int HeaderSize
        {
            get
            {
                return HDR_LENGTH + DataShare.MaxNameLength + DataShare.MaxOwnerLength;
            }
        }
        #endregion Public Properties
        #region Private Properties

        /// <summary>
        /// Local only. Changing it moves nothing in the mapped area, but it redirects every posted
        /// read and write to another slot.
        /// </summary>
        internal int Slot
        {
            get { return _hdr.Slot; }
            set { _hdr.Slot = value; }
        }
        public long ID
        {
            get { return _hdr.ID; }
            private set { _hdr.ID = value; }
        }
        internal long Repost
        {
            get { return _hdr.Repost; }
            set { _hdr.Repost = value; }
        }
        internal long IndexSize
        {
            // With a parent, the getter copies the parent's current value into _hdr on each read;
            // without a parent, it returns what was last stored.
            get { return (_parent == null) ? _hdr.IndexSize : _hdr.IndexSize = _parent.IndexSize; }
            set { _hdr.IndexSize = value; }
        }
        internal long DataSize
        {
            get { return (_parent == null) ? _hdr.DataSize : _hdr.DataSize = _parent.DataSize; }
            set { _hdr.DataSize = value; }
        }
        public int ItemCount
        {
            get { return (_parent == null) ? _hdr.ItemCount : _hdr.ItemCount = _parent.ItemCount; }
            set { _hdr.ItemCount = value; }
        }
        public int Users
        {
            // These four properties switch on Posted between the local HDR and the slot in the
            // mapped area.
            get { return getUserCount(); }
            set { setUserCount(value); }
        }
        public long DateStamp
        {
            get { return getDatestamp(); }
            set { setDatestamp(value); }
        }
        /// <summary>
        /// Set true only by the HDR constructor or by a caller.
        /// </summary>
        public bool Posted { get; set; } = false;
        public bool Dirty
        {
            get { return getDirtyFlag(); }
            set { setDirtyFlag(value); }
        }
        public bool Locked
        {
            get { return getHeaderLocked(); }
            set { setHeaderLocked(value); }
        }
        public bool ReadOnly
        {
            // ReadOnly, Private, Name and Owner are local only and are never read from the mapped
            // area here.
            get { return _hdr.ReadOnly; }
            set { _hdr.ReadOnly = value; }
        }
        public bool Private
        {
            get { return _hdr.Private; }
            set { _hdr.Private = value; }
        }
        public string Name
        {
            get { return _hdr.Name; }
            internal set { _hdr.Name = value; }
        }
        public string Owner
        {
            get { return _hdr.Owner; }
            internal set { _hdr.Owner = value; }
        }
        #endregion Private Properties

        #region Private Fields

        private HDR _hdr = new HDR();
        /// <summary>
        /// Stays null for headers built from an HDR, which turns off the live parent lookups.
        /// </summary>
        private DataShare _parent = null;

        #endregion Private Fields

        #region Internal Structure
        public struct HDR
        {
            internal int Slot;
            internal long ID;
            internal long Repost;
            internal long IndexSize;
            internal long DataSize;
            internal int ItemCount;
            internal int Users; 
            internal long DateStamp;
            internal bool Dirty;
            internal bool Locked;
            internal bool ReadOnly;
            internal bool Private;
            internal string Name;
            internal string Owner;
        }
        /// <summary>
        /// HDR is a struct, so callers get a copy, and changing that copy does not change this
        /// header.
        /// </summary>
        internal HDR Hdr
        {
            get { return _hdr; }
        }
        #endregion Internal Structure

        #region Internal Fields

        //
        // Header field offsets
        //
        internal static readonly int HDR_SLOT_OFFSET  = 0;
        /// <summary>
        /// Each offset is the previous one plus the previous field's size. With 4, 8 and 2 byte
        /// sizes: ID 4, Repost 12, Index 20, Data 28, Count 36, Users 40, Date 44, Dirty 52, Locked
        /// 54, ReadOnly 56, Private 58, Name 60.
        /// </summary>
        internal static readonly int HDR_ID_OFFSET = HDR_SLOT_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int HDR_REPOST_OFFSET = HDR_ID_OFFSET + Configuration.SIZE_OF_LONG;
        internal static readonly int HDR_INDEX_OFFSET = HDR_REPOST_OFFSET + Configuration.SIZE_OF_LONG;
        internal static readonly int HDR_DATA_OFFSET  = HDR_INDEX_OFFSET + Configuration.SIZE_OF_LONG;
        internal static readonly int HDR_COUNT_OFFSET = HDR_DATA_OFFSET + Configuration.SIZE_OF_LONG;
        internal static readonly int HDR_USERS_OFFSET = HDR_COUNT_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int HDR_DATE_OFFSET  = HDR_USERS_OFFSET + Configuration.SIZE_OF_INT;
        internal static readonly int HDR_DIRTY_OFFSET = HDR_DATE_OFFSET + Configuration.SIZE_OF_LONG;
        internal static readonly int HDR_LOCKED_OFFSET = HDR_DIRTY_OFFSET + Configuration.SIZE_OF_CHAR;
        internal static readonly int HDR_READONLY_OFFSET = HDR_LOCKED_OFFSET + Configuration.SIZE_OF_CHAR;
        internal static readonly int HDR_PRIVATE_OFFSET = HDR_READONLY_OFFSET + Configuration.SIZE_OF_CHAR;
        internal static readonly int HDR_NAME_OFFSET = HDR_PRIVATE_OFFSET + Configuration.SIZE_OF_CHAR;
        /// <summary>
        /// Fixed when the type initializes, using DataShare.MaxNameLength as it is then, whereas
        /// HeaderSize reads it on every call.
        /// </summary>
        internal static readonly int HDR_OWNER_OFFSET = HDR_NAME_OFFSET + DataShare.MaxNameLength;

        #endregion Internal Fields

        #region Private Const Members.

        //
        //  HDR_LENGTH = HeaderSize - (DataShare.MaxNameLength + DataShare.MaxOwnerLength)
        //
        private static readonly int HDR_LENGTH = (Configuration.SIZE_OF_INT * 3) + (Configuration.SIZE_OF_LONG * 5) + (Configuration.SIZE_OF_CHAR * 4);

        #endregion Private Const Members.

        #region public constructors

        //
        // internal constructor
        //
        internal Header(HDR hdr)
        {
            // No parent and Posted true, so the live accessors address slot hdr.Slot.
            _hdr = hdr;
            Posted = true;
        }

        //
        // public constructor
        //
        public Header(DataShare parent)
        {
            if (parent == null)
            {
                throw new Exception("Header Parent cannot be null");
            }

            _parent = parent;
            // Identity fields are copied once, so later changes to the parent's name or flags do
            // not show here. Slot stays 0 and Posted stays false.
            _hdr.ID = _parent.ID;
            _hdr.Name = _parent.Name;
            _hdr.Owner = _parent.Owner;
            _hdr.ReadOnly = _parent.ReadOnly;
            _hdr.Private = _parent.Private;
        }

        #endregion public constructors

        #region General Methods

        internal static int getHeaderFieldOffset(int slot, int offset)
        {
            // Slot 3, a HeaderSize of 124 and HDR_USERS_OFFSET 40 give 412.
            return (HeaderSize * slot) + offset;
        }
        internal int incUserCount()
        {
            // A plain read followed by a write, with no header lock. Because getUserCount clamps
            // negatives to 0, decrementing a count of 0 writes -1 and returns 0.
            return setUserCount(getUserCount() + 1);
        }
        internal int decUserCount()
        {
            return setUserCount(getUserCount() - 1);
        }
        internal long setDatestampToNow()
        {
            long ticks;
            // Takes local time in ticks and returns those ticks, even when a posted write caches a
            // different value.
            DateStamp = ticks = DateTime.Now.Ticks;
            return ticks;
        }
        /// <summary>
        /// Fails for an unposted header. Otherwise GlobalMmf tests and sets the slot's flag under
        /// its lock, and waits while it is held, with waitForever deciding whether to wait without
        /// limit.
        /// </summary>
        internal bool getHeaderLock(bool waitForever = false) {
            if (!Posted) 
                return false; 
            else 
                return _hdr.Locked = GlobalMmf.getHeaderLock(Slot, waitForever);
        }
        /// <summary>
        /// Does nothing when the caller does not hold the lock. After a successful release, Locked
        /// becomes false, so a false return means the lock was either released or never attempted.
        /// </summary>
        internal bool releaseHeaderLock(bool hasLock) {
            if (!hasLock) 
                return false; 
            else 
                return _hdr.Locked = !GlobalMmf.releaseHeaderLock(Slot);
        }
        #endregion General Methods

        #region Private Methods

        private int getUserCount()
        {
            // The unposted path returns the cached count. On both paths a negative count is
            // returned as 0, but the raw value stays in _hdr.
            int i = _hdr.Users;
            if (Posted)
            {
                i = _hdr.Users = GlobalMmf.getHeaderInt(getHeaderFieldOffset(_hdr.Slot, HDR_USERS_OFFSET));
            }
            return (i >= 0) ? i : 0;
        }
        private int setUserCount(int value)
        {
            int i;
            _hdr.Users = i = value;
            if (Posted)
            {
                // Caches whatever setHeaderValue returns rather than the argument.
                _hdr.Users = i = GlobalMmf.setHeaderValue(getHeaderFieldOffset(_hdr.Slot, HDR_USERS_OFFSET), value);
            }
            return (i >= 0) ? i : 0;
        }
        private long getDatestamp()
        {
            // Posted headers reread the slot on every get. Unposted headers use the local copy.
            return (!Posted) ? _hdr.DateStamp : _hdr.DateStamp = GlobalMmf.getHeaderLong(getHeaderFieldOffset(_hdr.Slot, HDR_DATE_OFFSET));
        }
        private long setDatestamp(long value)
        {
            long i;
            if (!Posted)
            {
                _hdr.DateStamp = i = value;
            }
            else
            {
                _hdr.DateStamp = i = GlobalMmf.setHeaderValue(getHeaderFieldOffset(_hdr.Slot, HDR_DATE_OFFSET), value);
            }
            return i;
        }
        private bool getDirtyFlag()
        {
            return (!Posted) ? _hdr.Dirty : _hdr.Dirty = GlobalMmf.getHeaderBool(getHeaderFieldOffset(_hdr.Slot, HDR_DIRTY_OFFSET));
        }
        private bool setDirtyFlag(bool value)
        {
            bool l;
            if (!Posted)
            {
                _hdr.Dirty = l = value;
            }
            else
            {
                _hdr.Dirty = l = GlobalMmf.setHeaderValue(getHeaderFieldOffset(_hdr.Slot, HDR_DIRTY_OFFSET), value);
            }
            return l;
        }
        private bool getHeaderLocked()
        {
            return (!Posted) ? _hdr.Locked : _hdr.Locked = GlobalMmf.getHeaderBool(getHeaderFieldOffset(_hdr.Slot, HDR_LOCKED_OFFSET));
        }
        private bool setHeaderLocked(bool value)
        {
            bool k; 
            if (!Posted)
            {
                _hdr.Locked = k = value;
            }
            else
            {
                // Unlike Dirty, the lock flag is written through setHeaderLock rather than
                // setHeaderValue, and its return value is cached.
                _hdr.Locked = k = GlobalMmf.setHeaderLock(_hdr.Slot, value);
            }
            return k;
        }

        #endregion Private Methods
    }
}
