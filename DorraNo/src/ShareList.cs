/*
 * Keeps this process's view of the global DataShare header list, a memory-mapped area of
 * fixed-size header slots. The static maps _headers and _names record only the headers this
 * process posted through addShare, keyed by ID and by name, with the slot as value. Lookups try
 * these maps first and fall back to searching the mapped list. GetShareList scans the slots for
 * occupied ones, optionally passing each through a Filters instance and the result through a Sort.
 * Open and Close bracket use of the mapped list, and Close also empties both local maps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorraNo {
  public class ShareList {
    /// <summary>
    /// Settings.MBHeaderMemory megabytes expressed in bytes; a setting of 2 gives 2,097,152.
    /// </summary>
    internal static readonly int HDRLIST_AREA_SIZE = (1024 * 1024) * Settings.MBHeaderMemory;
    /// <summary>
    /// Rebuilt from Global.Name on every read rather than stored.
    /// </summary>
    internal static string HDRLIST_AREA_NAME => Global.Name + " Headers";
    /// <summary>
    /// Holds only the headers added by this process via addShare; LocalShare and removeShare use it
    /// to tell which shares this process posted.
    /// </summary>
    private static Dictionary<long, int> _headers = new Dictionary<long, int>();      // indexed by ShareHeader .ID -> .Slot
    /// <summary>
    /// Headers with an empty name are never entered here.
    /// </summary>
    private static Dictionary<string, int> _names = new Dictionary<string, int>(); // indexed by ShareHeader .Name -> .Slot

    internal static bool Open() {
      return GlobalMmf.OpenHeaderList();
    } // Open

    /// <summary>
    /// Emptying the maps means a later addShare cannot hand back a slot remembered from before the
    /// close.
    /// </summary>
    internal static void Close() {
      GlobalMmf.CloseHeaderList();
      _headers.Clear();
      _names.Clear();
    } // Close

    /// <summary>
    /// A header must satisfy every enabled flag, so PublicOnly with PrivateOnly, or WriteOnly with
    /// ReadOnly, excludes every header; with all defaults every header passes.
    /// </summary>
    public class Filters {      // Different Filters for the Share List, if null all are included
      public bool PublicOnly { get; set; } = false;
      public bool PrivateOnly { get; set; } = false;
      public bool WriteOnly { get; set; } = false;
      public bool ReadOnly { get; set; } = false;
      public bool DirtyOnly { get; set; } = false;
      public bool UnlockedOnly { get; set; } = false;
      public string OwnerOnly { get; set; } = null;
      public string ExcludeOwner { get; set; } = null;

      public Filters(bool publicOnly=false, bool privateOnly = false, bool writeOnly = false, bool readOnly = false,
                     bool dirtyOnly = false, bool unlockedOnly = false, string ownerOnly = null, string excludeOwner = null) {
        PublicOnly = publicOnly;
        PrivateOnly = privateOnly;
        WriteOnly = writeOnly;
        ReadOnly = readOnly;
        DirtyOnly = dirtyOnly;
        UnlockedOnly = unlockedOnly;
        OwnerOnly = ownerOnly;
        ExcludeOwner = excludeOwner;
      } // Filters Constructor

      /// <summary>
      /// Returns null, not an empty list, for null or empty input; otherwise a new list holding the
      /// accepted headers in their input order.
      /// </summary>
      public List<Header> filterList(List<Header> shares) {
        List<Header> sharesFiltered = new List<Header>();

        try {
          if(shares == null || shares.Count == 0)
            return null;

          foreach(Header header in shares) {
            if(includeShare(header))
              sharesFiltered.Add(header);
          } // foreach
          return sharesFiltered;
        } catch(System.Exception eX) {
          Data.LastError = "Exception Filtering Share List: " + eX.Message;
          return null;
        }
      } // filterList

      /// <summary>
      /// Rejects at the first failing flag. The owner tests use exact, case-sensitive string
      /// equality: a null header.Owner fails OwnerOnly but passes ExcludeOwner.
      /// </summary>
      internal bool includeShare(Header header) {    // helper function to determine if a share meets the filter requirements
        if(PublicOnly && header.Private)
          return false;
        else if(PrivateOnly && !header.Private)
          return false;
        else if(WriteOnly && header.ReadOnly)
          return false;
        else if(ReadOnly && !header.ReadOnly)
          return false;
        else if(DirtyOnly && !header.Dirty)
          return false;
        else if(UnlockedOnly && header.Locked)
          return false;
        else {
          if(!String.IsNullOrEmpty(OwnerOnly)) {
            if(!OwnerOnly.Equals(header.Owner))
              return false; // exclude
          } // if
          if(!String.IsNullOrEmpty(ExcludeOwner)) {
            if(ExcludeOwner.Equals(header.Owner))
              return false; // exclude
          } // if
          return true;
        } // if
      } // includeShare
    } // Filters

    /// <summary>
    /// Each sort method maps a key to the header's position in the input through a
    /// SortedDictionary. It then reads the positions back in key order, or from the last key down
    /// when descending.
    /// </summary>
    public class Sort {         // Sort the Shares List
      public enum SORTBY { ID, SLOT, NAME, OWNER, DATESTAMP };

      private bool _descending = false;
      private SORTBY _sortBy = SORTBY.ID;

      public Sort(SORTBY sortBy, bool descending = false) {
        _sortBy = sortBy;
        _descending = descending;
      }

      public SORTBY SortBy {
        get { return _sortBy; }
        set { _sortBy = value; }
      }

      /// <summary>
      /// Returns null for null or empty input. A duplicate key makes SortedDictionary.Add throw
      /// inside a sort method, and that is caught here, so the whole call returns null with
      /// Data.LastError set.
      /// </summary>
      public List<Header> sortList(List<Header> shares) {
        try {
          if(shares == null || shares.Count == 0)
            return null;
          switch(_sortBy) {
            case SORTBY.ID:
              return sortByID(shares);
            case SORTBY.SLOT:
              return sortBySlot(shares);
            case SORTBY.NAME:
              return sortByName(shares);
            case SORTBY.OWNER:
              return sortByOwner(shares);
            case SORTBY.DATESTAMP:
              return sortByDateStamp(shares);
            default:
              return shares;
          } //switch
        } catch(System.Exception eX) {
          Data.LastError = "Exception Sorting Share List by " + _sortBy.ToString() + ": " + eX.Message;
          return null;
        } // try-catch
      } //sortList

      private List<Header> sortByID(List<Header> shares) {
        // The capacity only presizes the new list; the input list itself is not reordered.
        List<Header> sharesSorted = new List<Header>(shares.Capacity);
        SortedDictionary<long, int> sd = new SortedDictionary<long, int>();
        int index = 0;

        foreach(Header header in shares) {
          sd.Add(header.ID, index++);
        } // foreach
        // sd is never empty here because sortList rejects empty input, so the fallback to the
        // original list is not reached for this key.
        if(sd.Count > 0) {
          if(_descending) { // descending
            // Walks the keys from largest to smallest by position; ElementAt counts from the start
            // of the dictionary on each call.
            for(int i = sd.Count - 1; i >= 0; i--)
              sharesSorted.Add(shares[sd.ElementAt(i).Value]);
          } else {  // ascending
            foreach(KeyValuePair<long, int> pair in sd)
              sharesSorted.Add(shares[pair.Value]);
          } // if
        } else   // return original if sorting failed
          sharesSorted = shares;

        return sharesSorted;
      } // sortByID


      private List<Header> sortBySlot(List<Header> shares) {
        List<Header> sharesSorted = new List<Header>(shares.Capacity);
        SortedDictionary<int, int> sd = new SortedDictionary<int, int>();
        int index = 0;

        foreach(Header header in shares) {
          // Any repeated slot number throws on Add and turns the whole sort into null.
          sd.Add(header.Slot, index++);
        } // foreach
        if(sd.Count > 0) {
          if(_descending) { // descending
            for(int i = sd.Count - 1; i >= 0; i--)
              sharesSorted.Add(shares[sd.ElementAt(i).Value]);
          } else { // ascending
            foreach(KeyValuePair<int, int> pair in sd)
              sharesSorted.Add(shares[pair.Value]);
          } // if
        } else  // return original if sorting failed
          sharesSorted = shares;

        return sharesSorted;
      } // sortBySlot

      private List<Header> sortByName(List<Header> shares) {
        List<Header> sharesSorted = new List<Header>(shares.Capacity);
        SortedDictionary<string, int> sd = new SortedDictionary<string, int>();
        int index = 0;

        foreach(Header header in shares) {
          // Nameless headers are left out of the result, but index still advances so later
          // positions stay aligned with shares.
          if(String.IsNullOrEmpty(header.Name)) {
            index++;
            continue;  // only add shares with a name
          }
          sd.Add(header.Name, index++);
        } // foreach
        // If every header was nameless, sd is empty and the unsorted input comes back instead.
        if(sd.Count > 0) {
          if(_descending) { // descending
            for(int i = sd.Count - 1; i >= 0; i--)
              sharesSorted.Add(shares[sd.ElementAt(i).Value]);
          } else { // ascending
            foreach(KeyValuePair<string, int> pair in sd)
              sharesSorted.Add(shares[pair.Value]);
          } // if
        } else   // return original if sorting failed
          sharesSorted = shares;

        return sharesSorted;
      } // sortByName

      private List<Header> sortByOwner(List<Header> shares) {
        List<Header> sharesSorted = new List<Header>(shares.Capacity);
        SortedDictionary<string, int> sd = new SortedDictionary<string, int>();
        int index = 0;

        foreach(Header header in shares) {
          // The key is Owner directly followed by Name: "ann" and "log" give "annlog", so ties on
          // owner fall to the name. Pairs such as "ab"+"c" and "a"+"bc" produce the same key and
          // make the sort return null.
          sd.Add(header.Owner + header.Name, index++);
        } // foreach
        if(sd.Count > 0) {
          if(_descending) { // descending
            for(int i = sd.Count - 1; i >= 0; i--)
              sharesSorted.Add(shares[sd.ElementAt(i).Value]);
          } else { // ascending
            foreach(KeyValuePair<string, int> pair in sd)
              sharesSorted.Add(shares[pair.Value]);
          } // if
        } else  // return original if sorting failed
          sharesSorted = shares;

        return sharesSorted;
      } // sortByOwner

      private List<Header> sortByDateStamp(List<Header> shares) {
        List<Header> sharesSorted = new List<Header>(shares.Capacity);
        SortedDictionary<long, int> sd = new SortedDictionary<long, int>();
        int index = 0;

        foreach(Header header in shares) {
          // DateStamp holds DateTime ticks written by addShare and updateShare, so this orders by
          // last post or update; identical ticks collide and the sort returns null.
          sd.Add(header.DateStamp, index++);
        } // foreach
        if(sd.Count > 0) {
          if(_descending) { // descending
            for(int i = sd.Count - 1; i >= 0; i--)
              sharesSorted.Add(shares[sd.ElementAt(i).Value]);
          } else { // ascending
            foreach(KeyValuePair<long, int> pair in sd)
              sharesSorted.Add(shares[pair.Value]);
          } // if
        } else  // return original if sorting failed
          sharesSorted = shares;

        return sharesSorted;
      } // sortByDateStamp
    } // Sort

    /// <summary>
    /// Slots that fit in the area, less one. For example, a 1,048,576-byte area with 256-byte
    /// headers has 4,096 slots and a capacity of 4,095.
    /// </summary>
    public static int Capacity {
      get {
        int areaSize = ShareList.HDRLIST_AREA_SIZE;
        int headerSize = Header.HeaderSize;
        int slots = areaSize / headerSize;
        return slots - 1;
      }
    } // Capacity

    /// <summary>
    /// Counts only headers this process posted, not every header in the mapped list.
    /// </summary>
    public static int Count {
      get { return _headers.Count; }
    } // Count

    /// <summary>
    /// Each read rescans the mapped list with no filter or sort.
    /// </summary>
    public static List<Header> Shares {
      get { return GetShareList(); }
    }

    /// <summary>
    /// Scans slots from 0 upward, treating an ID above 0 as occupied. It stops after seeing
    /// Global.HdrCount occupied slots, counting ones the filter rejects. Returns an empty list with
    /// Data.LastError when HdrCount is 0, null on an exception, or whatever Sort.sortList returns
    /// when a sort is given.
    /// </summary>
    public static List<Header> GetShareList(Filters filters = null, Sort sortBy = null) {
      int i = 0;
      int hc = Global.HdrCount;
      List<Header> shares = new List<Header>();

      try {
        if(hc == 0) {
          Data.LastError = "No Headers found in the DataShare Header List";
          return shares;
        }
        for(int slot = 0; slot < Capacity; slot++) {
          // Only the ID field is read first, so an empty slot costs one long read instead of a
          // full header read.
          long id = GlobalMmf.getHeaderLong(Header.getHeaderFieldOffset(slot, Header.HDR_ID_OFFSET));
          if(id > 0) {
            if(filters == null)
              shares.Add(GlobalMmf.getHeader(slot));
            else {
              Header header = GlobalMmf.getHeader(slot);
              if(filters.includeShare(header))
                shares.Add(header);
            } // if
            if(++i >= hc) // found all the headers we are aware of so stop
              break;
          } // if
        } // for
        if(sortBy != null)
          return sortBy.sortList(shares);
        else
          return shares;
      } catch(System.Exception eX) {
        Data.LastError = "Exception getting all the DataShare Headers from the Global Header List: " + eX.Message;
        return null;
      }
    } // GetShareList

    /// <summary>
    /// With no filters, an all-false Filters admits every header. With no list, the mapped list is
    /// rescanned and the filter is applied to each slot during the scan.
    /// </summary>
    public static List<Header> FilterShareList(Filters filters, List<Header> shares = null) {
      try {
        if(filters == null)
          filters = new Filters(false, false, false, false, false, false, null, null);
        if(shares == null) {
          return GetShareList(filters);
        } else
          return filters.filterList(shares);
      } catch(System.Exception eX) {
        Data.LastError = "Exception filtering the DataShare Headers in the Global Header List: " + eX.Message;
        return null;
      }
    } // FilterShareList

    /// <summary>
    /// Defaults to ascending by ID; with no list, the mapped list is rescanned unfiltered and the
    /// result is sorted.
    /// </summary>
    public static List<Header> SortShareList(Sort sortBy, List<Header> shares = null) {
      try {
        if(sortBy == null)
          sortBy = new Sort(Sort.SORTBY.ID);
        if(shares == null) {
          return GetShareList(null, sortBy);
        } else
          return sortBy.sortList(shares);
      } catch(System.Exception eX) {
        Data.LastError = "Exception sorting the DataShare Headers in the Global Header List: " + eX.Message;
        return null;
      }
    } // SortShareList

    /// <summary>
    /// Posts a header to the mapped list and the local maps, returning its slot or -1 with
    /// Data.LastError set. An ID or name already posted by this process returns the existing slot
    /// without writing, even if that name belongs to a header with a different ID.
    /// </summary>
    internal static int addShare(Header header) {
      int slot = 0;

      try {
        if(header == null) {
          Data.LastError = "Unable to add DataShare Header to the List as it is null";
          return -1;
        }
        if(_headers.ContainsKey(header.ID)) { // already added - return slot
          return _headers[header.ID];
        }
        if(!String.IsNullOrEmpty(header.Name) && _names.ContainsKey(header.Name)) {
          return _names[header.Name];
        }
        if(!Global.hasFreeHeaderSlots()) {
          Data.LastError = "DataShare Header List is full. Unable to get another Header slot";
          return -1;
        }
        // A -1 here ends the add before anything is written or recorded locally.
        if((slot = Global.getNextHeaderSlot(header.ID)) == -1)
          return -1;
        // Slot, Dirty and DateStamp are set before the write so that the stored copy carries them.
        header.Slot = slot;
        header.Dirty = false;
        header.DateStamp = DateTime.Now.Ticks;
        if(!GlobalMmf.addHeader(header))
          return -1;
        // The local maps are filled only after the write succeeds, so a failed add leaves them
        // unchanged.
        header.Posted = true;  // at this point the Header has been written to the Global Header List
        if(!String.IsNullOrEmpty(header.Name))
          _names.Add(header.Name, slot);
        _headers.Add(header.ID, slot);
        return slot;
      } catch(System.Exception eX) {
        Data.LastError = "Exception adding DataShare Header ID # " + header.ID.ToString() + " to the List: " + eX.Message;
        return -1;
      }
    } // addShare

    /// <summary>
    /// Copies the DataShare's dirty flag, data and index sizes, and item count into its Header,
    /// stamps the time, and rewrites that header. Fails if the ID is found neither locally nor in
    /// the mapped list.
    /// </summary>
    internal static bool updateShare(DataShare dataShare) {
      try {
        if(dataShare == null) {
          Data.LastError = "Unable to update DataShare Header in the List as the DataShare passed is null";
          return false;
        }
        if(!ShareExists(dataShare.ID)) {
          Data.LastError = "Unable to update Share List. Header entry not found";
          return false;
        }
        dataShare.Header.Dirty = dataShare.Dirty;
        dataShare.Header.DataSize = dataShare.DataSize;
        dataShare.Header.IndexSize = dataShare.IndexSize;
        dataShare.Header.ItemCount = dataShare.ItemCount;
        dataShare.Header.DateStamp = DateTime.Now.Ticks;
        return GlobalMmf.updateHeader(dataShare.Header);
      } catch(System.Exception eX) {
        Data.LastError = "Exception updating DataShare ID # " + dataShare.ID.ToString() + " in the List: " + eX.Message;
        return false;
      }
    } // updateShare

    /// <summary>
    /// With remove set, defers to removeShare with force. Otherwise the slot is cleared only when
    /// its mapped users count is 0, and then the local entries and Posted are dropped. When users
    /// remain, the header stays in place and true is still returned.
    /// </summary>
    internal static bool closeShare(Header header, bool remove=false) {
      try {
        if(header == null) {
          Data.LastError = "Unable to close DataShare Header in the List as it is null";
          return false;
        }
        if(remove) {                // it is being closed and removed by the original process that posted it
          return removeShare(header.ID, remove);
        }
        // _headers is indexed directly, so a header this process did not post throws here and the
        // method returns false.
        if(GlobalMmf.getHeaderInt(Header.getHeaderFieldOffset(_headers[header.ID], Header.HDR_USERS_OFFSET)) == 0) {
          if(GlobalMmf.clearHeader(_headers[header.ID], false)) {
            if(_headers.ContainsKey(header.ID))
              _headers.Remove(header.ID);
            if(!String.IsNullOrEmpty(header.Name) && _names.ContainsKey(header.Name))
              _names.Remove(header.Name);
            header.Posted = false;
            return true;
          } // if cleared
        } // if
        return true;
      } catch(System.Exception eX) {
        Data.LastError = "Exception closing DataShare ID # " + header.ID.ToString() + " in the List: " + eX.Message;
        return false;
      }
    } // closeShare

    /// <summary>
    /// Only the process that posted an ID can remove it. It first opens the share and unposts it,
    /// then clears the slot outright when forced, or otherwise only if the users count reads 0.
    /// False means the header is still in place.
    /// </summary>
    internal static bool removeShare(long id, bool force = false) {
      try {
        if(!_headers.ContainsKey(id)) {
          Data.LastError = "Unable to remove the DataShare Header from the Share List because you are not the process that originally posted the Share";
          return false; // don't have access to remove it if we didn't post it
        } // if
        Header header = getShareHeader(id);
        DataShare ds = DataShare.Open(header, false);
        if(ds != null)
          ds.UnPost(force); // forcibly Unpost the share
        // If a forced clear fails, control falls through to the users-count check below.
        if(force) {
          if(GlobalMmf.clearHeader(_headers[id], force)) {
            _headers.Remove(id);
            _names.Remove(header.Name);
            return true;
          }
        }
        if(GlobalMmf.getHeaderInt(Header.getHeaderFieldOffset(_headers[id], Header.HDR_USERS_OFFSET)) == 0) {
          if(GlobalMmf.clearHeader(_headers[id], force)) {
            _headers.Remove(id);
            _names.Remove(header.Name);
            return true;
          } // if cleared
        } // if users ==0
        return false;
      } catch(System.Exception eX) {
        Data.LastError = "Exception clearing DataShare Header from the List: " + eX.Message;
        return false;
      }
    } // removeShare

    /// <summary>
    /// Reads the slot directly without consulting the local maps; a null result sets Data.LastError
    /// but is not treated as an exception.
    /// </summary>
    internal static Header getShareHeader(int slot) {
      try {
        Header header = GlobalMmf.getHeader(slot);
        if(header == null)
          Data.LastError = "A DataShare Header does not exist in slot # " + slot.ToString() + " in the Header List";
        return header;
      } catch(System.Exception eX) {
        Data.LastError = "Exception getting DataShare Header from slot # " + slot.ToString() + " int the List: " + eX.Message;
        return null;
      }
    } // getShareHeader

    /// <summary>
    /// Shares this process posted are found by slot through the local map; any other ID is searched
    /// for in the mapped list.
    /// </summary>
    internal static Header getShareHeader(long id) {
      try {
        if(_headers.ContainsKey(id))
          return GlobalMmf.getHeader(_headers[id]);
        Header header = GlobalMmf.findHeader(id);
        if(header == null)
          Data.LastError = "DataShare Header # " + id.ToString() + " does not exist in the Header List";
        return header;
      } catch(System.Exception eX) {
        Data.LastError = "Exception getting DataShare Header # " + id.ToString() + " from the List: " + eX.Message;
        return null;
      }
    } // getShareHeader

    /// <summary>
    /// Same two-step lookup as by ID, keyed on the share name.
    /// </summary>
    internal static Header getShareHeader(string name) {
      try {
        if(_names.ContainsKey(name))
          return GlobalMmf.getHeader(_names[name]);
        Header header = GlobalMmf.findHeader(name, 0);
        if(header == null)
          Data.LastError = "DataShare Header " + name + " does not exist in the Header List";
        return header;
      } catch(System.Exception eX) {
        Data.LastError = "Exception getting DataShare Header " + name + " from the List: " + eX.Message;
        return null;
      }
    } // getShareHeader

    /// <summary>
    /// True for a share posted here or one found anywhere in the mapped list.
    /// </summary>
    internal static bool ShareExists(long id) {
      if(_headers.ContainsKey(id))
        return true;
      else
        if(GlobalMmf.findHeader(id) != null)
        return true;
      else
        return false;
    } // ShareExists

    internal static bool ShareExists(string name) {
      if(_names.ContainsKey(name))
        return true;
      else
        if(GlobalMmf.findHeader(name, 0) != null)
        return true;
      else
        return false;
    } // ShareExists

    /// <summary>
    /// Unlike ShareExists, checks only the local map, so it is true just for shares this process
    /// posted and has not since closed or removed.
    /// </summary>
    internal static bool LocalShare(long id) {
      if(_headers.ContainsKey(id))
        return true;
      else
        return false;
    } // LocalShare
  } // ShareList
} // DorraNo
