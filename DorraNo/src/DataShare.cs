using System;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;

namespace DorraNo
{
    /// <summary>
    /// A named collection of data items that can be posted to shared memory so other processes can
    /// open it by slot, ID or name. Instances that this process has posted or opened are kept in a
    /// static table keyed by ID so CloseAll can reach them.
    /// </summary>
    public class DataShare : DataPack
    {
        public DataHeader DataHeader { get; internal set; } = new DataHeader(null);
        internal bool LocalLock { get; set; } = false;
        
        /// <summary>
        /// Keyed by ID, so posting two DataShares with the same ID would make Dictionary.Add throw;
        /// IDs come from Global.getNextID for locally created shares.
        /// </summary>
        private static Dictionary<long, DataShare> _shares = new Dictionary<long, DataShare>();

        private ShareMmf _shareMmf = null;  // initialize to null.  will create it when shareName is set

        /// <summary>
        /// Used only when opening an existing posted share: it maps the sections described by the
        /// header instead of allocating a new ID. Any failure from ShareMmf is rethrown as a plain
        /// Exception carrying only the message.
        /// </summary>
        internal DataShare(Header header) : base(0)
        {
            Type = TYPE.DATASHARE;

            ID = header.ID;
            Name = header.Name;
            Owner = header.Owner;
            ReadOnly = header.ReadOnly;
            Private = header.Private;

            // create the memory mapped sections with this as the size
            try
            {
                _shareMmf = new ShareMmf(header);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            
            // record the initial Header and create the index and the data area for this DataShare
            this.Header = header;
            this.Index = new Index(this);
            this.DataArea = new DataArea(this);
        }
        
        /// <summary>
        /// Copies name, owner, flags and description from another DataShare but takes a fresh ID,
        /// so the copy is a separate, unposted share. Items are copied only when the source has
        /// any.
        /// </summary>
        public DataShare(DataShare dataShare) : base(0)
        {
            Type = TYPE.DATASHARE;

            if (dataShare == null)
            {
                string msg = "The Data Share used to create another DataShare cannot be null";
                Data.LastError = msg;
                throw new Exception(msg);
            }

            // Lets get a unique ID
            long lid;
            // A non-positive ID means the allocator failed; the reason is left in Data.LastError
            // by that call.
            if ((lid = Global.getNextID()) <= 0)
            {
                string msg = "Unable to get a unique ID for this DataShare. Error = " + Data.LastError;
                Data.LastError = msg;
                throw new Exception(msg);
            }
            ID = lid;

            string name = null;
            string owner = null;

            // these are local strings here so manipulating them will not effect the DataShare passed to us
            name = dataShare.Name;
            owner = dataShare.Owner;

            // Names and owners longer than the global limits are truncated, never rejected. For
            // example, with a limit of 32 a 40-character name keeps its first 32 characters.
            if (!string.IsNullOrEmpty(name))
                if (name.Length > MaxNameLength) name = name.Substring(0, MaxNameLength);
            if (!string.IsNullOrEmpty(owner))
                if (owner.Length > MaxOwnerLength) owner = owner.Substring(0, MaxOwnerLength);

            // copy the values from the DataShare passed to this constructor
            Name = name;
            Owner = owner;
            ReadOnly = dataShare.ReadOnly;
            Private = dataShare.Private;
            CodeDescription = dataShare.CodeDescription;

            // Index and DataArea are created before Header, since the Header is built from this
            // object and may read their sizes.
            this.Index = new Index(this);
            this.DataArea = new DataArea(this);
            this.Header = new Header(this);

            // add the DataStore to this DataShare. only if there is data in the data store to add
            if (dataShare.ItemCount > 0)
            {
                AddRange(dataShare);    // Store will be null.  Continue and build share
            }
        }

        /// <summary>
        /// A private share must have an owner, because Open compares the owner against the current
        /// user; a private share with no owner could never be opened.
        /// </summary>
        public DataShare(string name = null, string owner = null, bool readOnly = false, bool priv = false) : base(0)
        {
            Type = TYPE.DATASHARE;

            if (priv && string.IsNullOrEmpty(owner))
            {
                string msg = "The Owner of the Data Share cannot be blank or null for Private Data Stores";
                Data.LastError = msg;
                throw new Exception(msg);
            }

            // Lets get a unique ID
            long lid;
            if ((lid = Global.getNextID()) <= 0)
            {
                string msg = "Unable to get a unique ID for this DataShare. Error = " + Data.LastError;
                Data.LastError = msg;
                throw new Exception(msg);
            }
            ID = lid;

            if (!string.IsNullOrEmpty(name))
                if (name.Length > MaxNameLength) name = name.Substring(0, MaxNameLength);
            if (!string.IsNullOrEmpty(owner))
                if (owner.Length > MaxOwnerLength) owner = owner.Substring(0, MaxOwnerLength);

            Name = name;
            Owner = owner;
            ReadOnly = readOnly;
            Private = priv;

            this.Index = new Index(this);
            this.DataArea = new DataArea(this);
            this.Header = new Header(this);
        }

        /// <summary>
        /// Same as the name-based constructor but also copies every item of the supplied pack. A
        /// null pack yields an empty share, which cannot be posted until items are added.
        /// </summary>
        public DataShare(DataPack dataPack, string name = null, string owner = null, bool readOnly = false, bool priv = false) : base(0)
        {
            Type = TYPE.DATASHARE;

            if (priv && string.IsNullOrEmpty(owner))
            {
                string msg = "The Owner of the Data Share cannot be blank or null for Private Data Stores";
                Data.LastError = msg;
                throw new Exception(msg);
            }

            // Lets get a unique ID
            long lid;
            if ((lid = Global.getNextID()) <= 0)
            {
                string msg = "Unable to get a unique ID for this DataShare. Error = " + Data.LastError;
                Data.LastError = msg;
                throw new Exception(msg);
            }
            ID = lid;

            if (!string.IsNullOrEmpty(name))
                if (name.Length > MaxNameLength) name = name.Substring(0, MaxNameLength);
            if (!string.IsNullOrEmpty(owner))
                if (owner.Length > MaxOwnerLength) owner = owner.Substring(0, MaxOwnerLength);

            Name = name;
            Owner = owner;
            ReadOnly = readOnly;
            Private = priv;

            this.Index = new Index(this);
            this.DataArea = new DataArea(this);
            this.Header = new Header(this);

            // add the DataStore to this DataShare
            if (dataPack != null)
            {
                AddRange(dataPack);     // Store will be null.  Continue and build share
            }
        }

        // Don't need to worry about locks. Locks are to keep the DataHeader unique which we do not have
        // We do need to worry about User Counts though...
        public bool Close(bool force = false, bool remove = true)
        {
            // make sure this is a Posted DataShare and can be Closed
            if (Posted)
            {
                // Decrements the user count before asking the share list to close, so closeShare
                // sees this user as already gone when it decides whether the share can be removed.
                Header.decUserCount();

                // if this thread had a lock, then release it
                if (LocalLock)
                    releaseLock();

                // This will check the user counts across posed threads and 
                // return true if the share still exists in the Share List
                if (ShareList.closeShare(this.Header, force))
                {
                    // close the memory mapped associated with this share file
                    if (_shareMmf != null)
                    {
                        // The mapping is released only when closeShare returns true; otherwise
                        // this process keeps its mapping open.
                        _shareMmf.Close(force);
                    }

                    // Remove it from the internal DataShares list of open shares;
                    if (remove)
                        _shares.Remove(ID);
                }
            }

            // Always returns true, even when the share was never posted.
            return true;
        }

        /// <summary>
        /// Passes remove=false to each Close because removing from _shares while enumerating it
        /// would invalidate the enumerator; the table is cleared once afterwards. Returns false
        /// only when nothing is open.
        /// </summary>
        public static bool CloseAll(bool force = false)
        {
            if (_shares.Count == 0)
                return false;

            foreach(KeyValuePair<long, DataShare> kp in _shares)
            {
                kp.Value.Close(force, false);
            }

            _shares.Clear();
            
            return true;
        }

        // will only change the Name of this DataShare (not any others)
        // Throws an error if the DataShare has been posted already
        public string setName(string name)
        {
            // Once posted, the name is fixed because other processes find the share by it; the
            // call leaves the name unchanged, sets LastError and returns the current name instead
            // of throwing.
            if (Posted)
            {
                Data.LastError = "Unable to change the name of the DataShare " + this.Header.Name + ". DataShare has been Posted";
                return this.Header.Name;
            }
            else
            { 
                if (!string.IsNullOrEmpty(name))
                {
                    if (name.Length > MaxNameLength) name = name.Substring(0, MaxNameLength);
                }
                return this.Header.Name = name;
            }
        }

        // will only change the Owner of this DataShare (not any others)
        // Throws an error if the DataShare has been posted already
        public string setOwner(string owner)
        {
            // Owner is frozen after posting for the same reason; the current owner is returned and
            // LastError is set.
            if (Posted)
            {
                Data.LastError = "Unable to change the owner / group of the DataShare " + this.Header.Name + ". DataShare has been Posted";
                return  this.Header.Owner;
            }
            else
            {
                if (!string.IsNullOrEmpty(owner))
                {
                    if (owner.Length > MaxOwnerLength) owner = owner.Substring(0, MaxOwnerLength);
                }
                return this.Header.Owner = owner;
            }
        }

        // This will post this DataShare to the other clients
        // Returns the Slot # if successful or a -1 for failure
        public int Post(bool allowRepost = false)
        {
            // Returns the header slot on success and -1 on any failure, with the reason in
            // Data.LastError. A posted share is reposted only when allowRepost is true.
            try
            {
                if (Posted)
                {
                    if (!allowRepost)
                    {
                        Data.LastError = "Data Share has already been posted and reposting is not allowed";
                        return -1;
                    }

                    return Repost(false);
                }

                // Make sure there are some items to save
                if (ItemCount == 0)
                {
                    // An empty share cannot be posted, so ItemCount must be at least one.
                    Data.LastError = "No Items in the Data Share. Posting is not allowed yet";
                    return -1;
                }

                // now build in the DataHeader information
                this.DataHeader = DataHeader.setHeaderData(this);

                // create the memory mapped sections with this as the size
                try
                {
                    // The mapping is sized from the current contents, so it must be created after
                    // DataHeader.setHeaderData has added its entry.
                    _shareMmf = new ShareMmf(this);
                }
                catch (Exception e)
                {
                    Data.LastError = "Unable to Post DataShare: " + e.Message;
                    return -1;
                }

                // Write it to the shared memory area
                if (Write() == -1)
                {
                    Data.LastError = "Post of DataShare failed: " + Data.LastError;
                    _shareMmf.Close(true);
                    this.DataHeader.delHeaderData(this);
                    return -1;
                }

                // Add it to the List of Shares
                if (ShareList.addShare(this.Header) == -1)
                {
                    Data.LastError = "Unable to Post DataShare: " + Data.LastError;
                    _shareMmf.Close(true);
                    this.DataHeader.delHeaderData(this);
                    return -1;
                }

                // Remove the temporary object we created
                this.DataHeader.delHeaderData(this);

                // Added this DataShare to the list of DataShares in DorraNo
                _shares.Add(ID, this);

                // return the Slot where this Data Share was placed
                return this.Header.Slot;
            }
            catch (Exception e)
            {
                Data.LastError = "Exception Posting DataShare " + Name + ": " + e;
                return -1;
            }
        }

        // This will Repost this DataShare to the other clients.
        // 
        // NOTES: 1) if the DataShare has not been Posted, then we will just Post it
        //        2) if DataShare is Read Only, then refuse to Repost
        //        3) if header lock fails, then return error (waitForLock parameter for this)
        //
        // Returns the Slot # of the updated entry if successful or a -1 for failure
        public int Repost(bool waitForLock = false)
        {
            // Takes the header lock unless this instance already holds it, and the finally block
            // always releases it. The mapping is then closed and recreated at the new size before
            // the items are written again.
            try
            {
                // Make sure there are some items to save
                if (ItemCount == 0)
                {
                    Data.LastError = "No Items in the Data Share. Reposting is not allowed yet";
                    return -1;
                }

                if (!Posted)
                {
                    Data.LastError = "Request to Repost DataShare that has not been Posted. A Post will be done instead";
                    // Falls back to a first Post; the notice stays in LastError even when that
                    // Post succeeds.
                    return Post();
                }

                if (ReadOnly)
                {
                    Data.LastError = "DataShare is marked as Read Only so Reposting is not allowed";
                    return -1;
                }

                if (!LocalLock)
                {
                    // With waitForLock false a lock held by another user makes the repost fail at
                    // once instead of blocking.
                    if (!(LocalLock = Header.getHeaderLock(waitForLock)))
                    {
                        Data.LastError = "Unable to Lock the DataShare Header. Aborting Update";
                        return -1;
                    }
                }

                // now build the current DataHeader information
                this.DataHeader = DataHeader.setHeaderData(this);

                // Remove the memory mapped shared file
                try
                {
                    // The old mapping is closed with force=true, because its size no longer fits
                    // the new contents.
                    if (_shareMmf != null)
                        _shareMmf.Close(true);

                    // create the memory mapped sections with this as the size
                    _shareMmf = new ShareMmf(this);
                }
                catch (Exception e)
                {
                    Data.LastError = "Unable to Repost DataShare: " + e.Message;
                    return -1;
                }

                // Write it to the shared memory area
                if (Write() == -1)
                {
                    Data.LastError = "Repost of DataShare failed: " + Data.LastError;
                    return -1;
                }

                // Update it in the List of Shares
                if (!ShareList.updateShare(this))
                {
                    Data.LastError = "Unable to Repost DataShare: " + Data.LastError;
                    return -1;
                }

                // Remove the temporary object we created
                this.DataHeader.delHeaderData(this);

                // return the Slot where this Data Share was placed
                return this.Header.Slot;
            }
            catch (Exception e)
            {
                Data.LastError = "Exception Reposting DataShare " + Name + ": " + e;
                return -1;
            }
            finally
            {
                // Runs on every path, including the early returns, so a lock taken here never
                // outlives the call.
                LocalLock = Header.releaseHeaderLock(LocalLock);
            }
        }

        // This will Update this DataShare to the other clients. 
        // 
        // NOTES: 1) Need to have Posted already as that will create the unique namespace for the Data Share
        //        2) if DataShare is Read Only, then refuse to Update
        //        3) if header lock fails, then return error (waitForLock parameter for this)
        //
        // Returns true for successful update, else return false
        public bool Update(bool waitForLock = false)
        {
            // Performs the same steps as Repost but returns a bool and, unlike Repost, does not
            // post an unposted share.
            try
            {
                // Make sure there are some items to save
                if (ItemCount == 0)
                {
                    Data.LastError = "No Items in the Data Share. Updating is not allowed yet";
                    return false;
                }

                if (!Posted)
                {
                    Data.LastError = "Updating a DataShare that has not been Posted is not allowed";
                    return false;
                }

                if (ReadOnly)
                {
                    Data.LastError = "DataShare is marked as Read Only so Updating it is not allowed";
                    return false;
                }

                if (!LocalLock)
                {
                    if (!(LocalLock = Header.getHeaderLock(waitForLock)))
                    {
                        Data.LastError = "Unable to Lock the DataShare Header. Aborting Update";
                        return false;
                    }
                }

                // now build the DataHeader information
                this.DataHeader = DataHeader.setHeaderData(this);

                // Remove the memory mapped shared file
                try
                {
                    if (_shareMmf != null)
                        _shareMmf.Close(true);

                    // create the memory mapped sections with this as the size
                    _shareMmf = new ShareMmf(this);
                }
                catch (Exception e)
                {
                    Data.LastError = "Unable to Update DataShare: " + e.Message;
                    return false;
                }

                // Write it to the shared memory area
                if (Write() == -1)
                {
                    Data.LastError = "Update of DataShare failed: " + Data.LastError;
                    return false;
                }

                // Update it in the List of Shares
                if (!ShareList.updateShare(this))
                {
                    Data.LastError = "Unable to Update DataShare: " + Data.LastError;
                    return false;
                }

                // Remove the temporary object we created
                this.DataHeader.delHeaderData(this);

                // return success
                return true;
            }
            catch (Exception e)
            {
                Data.LastError = "Exception Updating DataShare " + Name + ": " + e;
                return false;
            }
            finally
            {
                LocalLock = Header.releaseHeaderLock(LocalLock);
            }
        }

        // increments the user count and rewrites the header to update it
        public int incUserCount()
        {
            return Header.incUserCount();
        }

        // decrements the user count and rewrites the header to update it
        public int decUserCount()
        { 
            return Header.decUserCount();
        }

        /// <summary>
        /// Records the result in LocalLock so that Close, Repost, Update and UnPost know whether
        /// this instance holds the header lock.
        /// </summary>
        public bool getLockForEditing(bool waitForever = false)
        {
            return LocalLock = Header.getHeaderLock(waitForever);
        }

        public void releaseLock()
        {
            LocalLock = Header.releaseHeaderLock(LocalLock);
        }

        public static DataShare Open(int slot, bool getLock = false)
        {
            // get the Share Header 
            Header sHeader = ShareList.getShareHeader(slot);
            if (sHeader == null)
            {
                Data.LastError = "Entry not found in Header Share List slot # " + (slot).ToString();
                return null;
            }

            return Open(sHeader, getLock); // internal Open used to create the DataShare from the Header and all other data
        }

        public static DataShare Open(long id, bool getLock = false)
        {
            // get the Share Header 
            Header sHeader = ShareList.getShareHeader(id);
            if (sHeader == null)
            {
                Data.LastError = "Entry not found in Header Share List for ID # " + id.ToString();
                return null;
            }

            return Open(sHeader, getLock); // internal Open used to create the DataShare from the Header and all other data
        }

        public static DataShare Open(string name, bool getLock = false)
        {
            // get the Share Header 
            Header sHeader = ShareList.getShareHeader(name);
            if (sHeader == null)
            {
                Data.LastError = "Entry not found in Header Share List with the Name " + name;
                return null;
            }

            return Open(sHeader, getLock); // internal Open used to create the DataShare from the Header and all other data
        }

        // This is the master Open external method that all other Open external methods call here to create the DataShare
        // Here we create a new mmf - memory mapped file with its own ShareMmf (different from other copies of this 
        // DataShare) and all DataShares hang off that mmf instance.   There may be multiple instances of DataShares 
        // basically but they can be opened and closed independently as a result
        internal static DataShare Open(Header header, bool getLock = false)
        {
            // Every public Open overload ends here. Each Open builds its own mapping, so copies of
            // one share in a process can be closed independently.
            DataShare dataShare = null;

            // Long code but work through the process of actually opening and reading hte DataShare
            try
            {
                // should never come here if this is the case
                if (header == null)
                {
                    Data.LastError =   "Unable to open DataShare - Header is null";
                    return null;
                }
            
                // if this is a private DataShare, then only the owner can open it.
                if (header.Private && !header.Owner.Equals(Data.CurrentOwnerUser))
                {
                    Data.LastError = "Unable to open Data Share as it is marked as Private and your Owner / User values do not match";
                    return null;
                }

                // create a sharememory file object with the supplied Header as a guide for where its senctions are
                dataShare = new DataShare(header);  // initialize the object

                // get the lock so the DataShare cannot be updated underneath us as we go to read it
                if (getLock && !dataShare.ReadOnly)
                    if (!dataShare.getLockForEditing())
                    {
                        Data.LastError = "Unable to get the Lock for the Data Share";
                        dataShare._shareMmf.Close(true);
                        return null;
                    }

                // read the Data Share into the class.  This will fill in the index, DataHeader and the DataItems
                if (dataShare.Read() == -1)  // the Item data should all be here.
                {
                    Data.LastError = "Unable to open and read the DataShare: " + Data.LastError;
                    // The lock taken above and the mapping made for this open are released
                    dataShare.releaseLock();
                    dataShare._shareMmf.Close(true);
                    return null;
                }

                // so this is a Read so treat it just like a local Post... the data is already in the mmf section
                dataShare.DataHeader = DataHeader.getHeaderData(dataShare);
                dataShare.Header.incUserCount();    // have to because opening a DataShare
                // Marked posted only after a successful read, which allows Close to decrement the
                // user count this open added.
                dataShare.Header.Posted = true;

                // register this as the current Data Share
                return Data.CurrentDataShare = dataShare;
            }
            // Too many places to actually do something sensible on exceptions so just set the last error
            catch (Exception e)
            {
                // The header is known to be non-null here because the null case returned before
                // the try block.
                Data.LastError =   "Unable to open DataShare ID # " + header.ID.ToString() +
                                    " Name: " + header.Name + ": " + e.Message;
                return null;
            }
        }

        public static int MaxNameLength { get { return Global.MaxNameLength; } }
        public static int MaxOwnerLength { get { return Global.MaxOwnerLength; } }

        public long ID { get; private set; }
        public bool ReadOnly { get; internal set; }
        public bool Private { get; internal set; }
        public string Name { get; internal set; }
        public string Owner { get; internal set; }
        public bool Posted
        {
            get
            {
                return Header.Posted;
            }
            internal set
            {
                Header.Posted = value;
            }
        }
        public Header Header { get; private set; }

        // Calculate the size from the real data
        internal long IndexSize { get { return this.Header.IndexSize = Index.Size; } }
        internal long DataSize { get { return this.Header.DataSize = DataArea.Size; } }
        internal Index Index { get; private set; }
        internal DataArea DataArea { get; private set; }
        /// <summary>
        /// While the temporary DataHeader item is among the items it is excluded from the count.
        /// For example, 5 items with the header included gives a count of 4.
        /// </summary>
        public int ItemCount { get { return DataHeader != null && DataHeader.Included ? Items.Count - 1 : Items.Count; } }

        // Off the books method to unpost a DataShare. This doesn't take into account other users (clients) that
        // may still have this open.  We need this for Clear & Delete operations on the DataShare at least
        internal void UnPost(bool force)
        {
            // With force true the lock is attempted without waiting. Users is set to zero
            // regardless of other processes so the share list can drop the entry.
            try
            {
                // make sure that others are not updating the header during this time
                if (!LocalLock)
                {
                    if (!(LocalLock = Header.getHeaderLock(!force)))
                    {
                        Data.LastError = "Unable to Lock the DataShare Header. Aborting Unpost";
                        return;
                    }
                }

                // Force the number of user of this Data Share down to zero.  It will be removed now in the 
                // Share List
                Header.Users = 0;
                Posted = false;
                Dirty = false;

                // Remove it from the static list of DataShares locally too
                _shares.Remove(ID);
            }
            catch (Exception e)
            {
                Data.LastError = "Exception Unposting DataShare " + Name + ": " + e;
                return;
            }
            finally
            {
                // release the header lock
                LocalLock = Header.releaseHeaderLock(LocalLock);
            }
        }

        // Read the Index and DataItem areas and populate all the internal stuff.  
        private int Read()
        {
            try
            {
                // Items are read only into an empty share so the contents of the mapping are not
                // appended to existing items.
                if (ItemCount > 0)
                {
                    Data.LastError = "Cannot Read DataShare Items from Memory: " +
                                     "DataShare is already populated. Count = " + ItemCount.ToString();
                    return -1;
                }

                // get all the index entries out of the shared memory file
                List<Index.Entry> entries;
                if ((entries = Index.Read(_shareMmf)) == null)
                {
                    Data.LastError = "Unable to Read the Entries from the Index: " + Data.LastError;
                    return -1;
                }
            
                // now pass the information along to read all the DataItems out of the DataShare
                List<DataItem> items = DataArea.Read(_shareMmf, entries);

                // take all the items and popuilate them into the DataShare
                return AddRange(items);
            }
            catch (Exception e)
            {
                Data.LastError = "Exception Reading DataShare ID # " + ID.ToString() +
                                    " Name: " + Name + ": " + e.Message;
                return -1;
            }

        }

        // Write the Index and DataItem areas from the supplied class.  
        private int Write()
        {
            // The data area is written first because its returned offsets are needed to build the
            // index entries.
            Dictionary<int, DataArea.Entry> offsets = null;
            int utilized = 0;
            int dataItems = 0;
            long start = 0;

            try
            {
                // first write the Data Area since it contains the
                // offsets we need for the Index entries (that we write last)
                if ((offsets = DataArea.Write(_shareMmf, this, ref utilized, ref start)) == null)
                {
                    Data.LastError = "Write of DataShare failed: " + Data.LastError;
                    return -1;
                }

                // now write the index.  the offsets is used to calculate the entries
                if ((dataItems = Index.Write(_shareMmf, offsets)) == -1)
                {
                    Data.LastError = "Write of DataShare failed: " + Data.LastError;
                    return -1;
                }

                // make sure this process knows that the mmf file is populated, etc.
                return dataItems;
            }
            catch (Exception e)
            {
                Data.LastError = "Exception Writing DataShare ID # " + ID.ToString() +
                                    " Name: " + Name + ": " + e.Message;
                return -1;
            }
        }
    }
}
