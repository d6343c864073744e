using System;

namespace DorraNo
{
	/// <summary>
	/// Contains the definition for the MasterCatalogue and its operations
	/// </summary>
	internal class Catalogue
	{
		/// <summary>
		/// Size of the Catalogue MMF Area. If more is requuried, the area will have to be extended
		/// </summary>
		internal static readonly int CATALOGUE_AREA_SIZE = 1048576;
		/// <summary>
		/// Name of the MMF Share Store Catalogue Area
		/// </summary>
		internal static string CATALOGUE_AREA_NAME => Global.Name + " Catalogue";
		/// <summary>
		/// Maximum number of entries that the single area can hold
		/// </summary>
		internal static readonly int CATALOGUE_MAX_ENTRIES = CATALOGUE_AREA_SIZE / Entry.ENTRY_SIZE - 1;

		#region Entry Structure Definition ***************************************************************************
		/// <summary>
		/// This defines the Entry structure. It is laid out to be compatible with all other language structures (C#, C++, VB.Net, etc) since we will use byte level access.
		/// </summary>
		internal class Entry		// this structure must be compatible with Catalogue Entry Structures in other modules/languages
		{
			/// <summary>
			/// Field order and widths here must match the Catalogue entry layouts used by the other
			/// modules, because the area is read and written at byte level.
			/// </summary>
			internal struct ENTRY
			{
				/// <summary>
				/// Position of this entry within the Catalogue area.
				/// </summary>
				internal Int32		Index;			// This is the index of this entry in the Catalogue
				/// <summary>
				/// Key supplied by the caller and used to look up the data for this entry.
				/// </summary>
				internal long		ID;				// This is the unique ID (key), provided by the user, that will be used to locate the data associated with the entry
				internal string		Name;			// This is an optional Name associated with the data - may be used as a secondary key
				/// <summary>
				/// Index of the HEADER instance that holds the data for this entry.
				/// </summary>
				internal Int32		HeaderIndex;	// This is the index of the HEADER instance associated with the data
			}
			/// <summary>
			/// Fixed byte size of one entry in the Catalogue area: 16 bytes for the numeric fields
			/// plus room for a name of up to DataShare.MaxNameLength. Other modules rely on the
			/// same size to step through the area, so changing it breaks byte-level compatibility.
			/// </summary>
			internal static readonly int ENTRY_SIZE = 16 + DataShare.MaxNameLength;

			public Int32 Index
			{
				get
				{
					return _entry.Index;
				}
				set
				{
					_entry.Index = value;
				}
			}
			public long ID
			{
				get
				{
					return _entry.ID;
				}
				set
				{
					_entry.ID = value;
				}
			}
			public string Name
			{
				get
				{
					return _entry.Name;
				}
				set
				{
					_entry.Name = value;
				}
			}
			internal Int32 HeaderIndex
			{
				get
				{
					return _entry.HeaderIndex;
				}
				set
				{
					_entry.HeaderIndex = value;
				}
			}

			#region Private Variables
			/// <summary>
			/// Underlying structure used by this class
			/// </summary>
			private ENTRY _entry = new ENTRY();
			#endregion
		}
		#endregion



		#region Catalogue Public Methods *****************************************************************************
		/// <summary>
		/// Opens up the Master Catalogue for access. If it does not exist, creates it
		/// </summary>
		/// <returns>False if an error - see LastError</returns>
		internal static bool Open()
		{
			// Returns false on failure, with the reason left in LastError; the area is created if
			// it does not exist yet.
			return GlobalMmf.OpenCatalogue();
		}

		/// <summary>
		/// Closes the Master Catalogue
		/// </summary>
		internal static void Close()
		{
			GlobalMmf.CloseCatalogue();
		}

		/// <summary>
		/// Always returns true at present because nothing inside the try can throw; the catch only
		/// matters once work is added to it.
		/// </summary>
		internal static bool AddToCatalogue(Entry entry)
		{
			try
			{
				return true;		// success!
			}
			catch (Exception e)
			{
				// Failures are reported through Data.LastError and a false return rather than by
				// throwing.
				Data.LastError = "Exception adding a new entry into the Share Store Catalogue: " + e.Message;
				return false;
			}
		}

		/// <summary>
		/// Like AddToCatalogue, this always returns true at present; the id argument is not used
		/// yet.
		/// </summary>
		internal static bool RemoveFromCatalogue(long id)
		{
			try
			{
				return true;		// success!
			}
			catch (Exception e)
			{
				Data.LastError = "Exception removing an entry from the Share Store Catalogue: " + e.Message;
				return false;
			}
		}
		#endregion
	}
}
