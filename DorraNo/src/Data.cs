using DorraNo.forms;
using System;
using System.Collections.Generic;
using System.Globalization;
using static DorraNo.ShareList;
using static DorraNo.ShareList.Filters;

namespace DorraNo
{
	/// <summary>
	/// Mixed Value Share/Store Data Exchange Package.
	/// Provides a container for storing data items for sharing between applications/systems,
	/// or storing for later use. This library provides the encapsulated capability of
	/// sharing or storing collections of data items in a vendor and architectue independent
	/// way. The DataStore and DataShare are the significant differences between this package
	/// and the MVSrvrDataPackage package, which is a data exchange package with more restrictive
	/// requirements on the producer and consumer, but much less overhead.
	/// <para>
	/// Data Items may be in one of two categories: Mixed Value or MultiValue. Mixed values are
	/// values that have a non-scalar sub-structure to them. These would be items like a bank
	/// account record or an invoice. Multivalues are a specific type of Mixed Value data that
	/// can be easily disassembled into individual elements. Basic mixed value container types
	/// provided here are CSV, TXT and MULTIVALUE. Multivalue (MV) items are delimited collections
	/// of items where there is only one data type in the collection. The individual values are
	/// delimited within the collection of values by specified delimiters, making the separation
	/// of the individual elements easy. A use for this would be to store a list of AccountNnumbers
	/// or a list of TransactionIDs.
	/// </para>
	/// <para>
	/// Container Types are as follows:
	/// <ul>
	/// <li>SCALAR: int32, int64, float, double, DateTime, bool, char, byte</li>
	/// <li>TXT: A generic text data, like JSON, XML, HL7 or FIX messages</li>
	/// <li>MV: Multi-Value, Attribute Marked with only basic type, String or int32, etc.</li>
	/// <li>CSV: Comma Separated Values, records with values comma delimited along API text data enclosure</li>
	/// <li>BINARY: Any binary data structure, requires prior agreement on structure</li>
	/// </ul>
	/// </para>
	/// The DataStore is used to store a DataPack for later recall. Save to a file
	/// </summary>
	public class Data
	{
		/// <summary>
		/// Get the Version of this package structure. This is not the release version
		/// </summary>
		public static string Version { get; } = Properties.Settings.Default.VERSION;		// Lib Version

		/// <summary>
		/// Additional information about this library structure
		/// </summary>
		public static string Info { get; set; } = null;                                 // Extra info if needed
		/*
		* These are static methods not tied to any specific class instance, so they can be called anytime.
		* They are the generic methods that you can use without concern about the specific type of package element
		* that you want to manage:
		*		- Data			Base Data container to pass data around
		*		- DataStore		Data file for permanent data collection
		*		- DataPack		Data payload between elements
		*		- DataShare		Data exchange between applications
		*/

		/// <summary>
		/// Create a new generic data item.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateDataItem(DataType.TYPE type, string value, string name = null, string code = null)
		{
			return DataItem.CreateDataItem(type, value, name, code);
		}

		/// <summary>
		/// Create a new generic data item.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateDataItem(DataType.TYPE type, object value, string name = null, string code = null)
		{
			return DataItem.CreateDataItem(type, value, name, code);
		}

		/// <summary>
		/// Create a data item of a specific type. These methods just pass through to
		/// the DataItem methods.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateBool(string value, string name = null, string code = null)
		{
			return DataItem.CreateBool(value, name, code);
		}
		/// <summary>
		/// Create a Byte data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateByte(string value, string name = null, string code = null)
		{
			return DataItem.CreateByte(value, name, code);
		}
		/// <summary>
		/// Create a Character data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateChar(string value, string name = null, string code = null)
		{
			return DataItem.CreateChar(value, name, code);
		}
		/// <summary>
		/// Create a Short data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateShort(string value, string name = null, string code = null)
		{
			return DataItem.CreateShort(value, name, code);
		}
		/// <summary>
		/// Create an Integer data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateInt(string value, string name = null, string code = null)
		{
			return DataItem.CreateInt(value, name, code);
		}
		/// <summary>
		/// Create a Long data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateLong(string value, string name = null, string code = null)
		{
			return DataItem.CreateLong(value, name, code);
		}
		/// <summary>
		/// Create a Float data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateFloat(string value, string name = null, string code = null)
		{
			return DataItem.CreateFloat(value, name, code);
		}
		/// <summary>
		/// Create a Double data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateDouble(string value, string name = null, string code = null)
		{
			return DataItem.CreateDouble(value, name, code);
		}
		/// <summary>
		/// Create a Decimal data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateDecimal(string value, string name = null, string code = null)
		{
			return DataItem.CreateDecimal(value, name, code);
		}

		/// <summary>
		/// Create a String data item
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateString(string value, string name = null, string code = null)
		{
			return DataItem.CreateString(value, name, code);
		}

		/// <summary>
		/// Create a DataPack data item, nested data packs
		/// </summary>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns>An instance of the requested data item</returns>
		public static DataItem CreateDatapack(DataPack value, string name = null, string code = null)
		{
			return DataItem.CreateDatapack(value, name, code);
		}

		/*
		* DataPack Methods:
		*/
		/// <summary>
		/// Create new DataPack and optionally open the ItemEdit form for this new DataPack
		/// </summary>
		/// <param name="populate">If true, shows edit form. Default is false.</param>
		/// <param name="capacity">The capacity to reserve for the Data Pack. Non-negative number.</param>
		/// <returns></returns>
		public static DataPack CreateDataPack(bool populate = false, int capacity = 0)
        {
			try
			{
				DataPack pack = new DataPack( capacity );

				/*
				* See if we need to populate it.
				*/
				if (populate)
				{
					EditDataItems form = new EditDataItems( pack );
					if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						/*
						* User accepted and possibly made changes to the list.
						*/
						pack = form.DataPack;
					}
				}

				// The new pack becomes current whether or not the edit dialog was accepted. A
				// cancelled dialog still yields the empty pack.
				return CurrentDataPack = pack;
			}
			catch (Exception dpex)
			{
				// Any exception, including one raised from the form, is recorded in LastError and
				// reported as null instead of being thrown.
				LastError = "Exception creating new DataPack: " + dpex.Message;
				return null;
			}
		}

		/// <summary>
		/// Create a CurrentDataPack from an existing DataPack.
		/// If requested, shows edit form to change the contents of the new DataPack.
		/// Current DataPack is completely replaced and all Items are deleted.
		/// </summary>
		/// <param name="dataPack"></param>
		/// <param name="editItems">If true, show edit form for data items, default is false.</param>
		/// <returns></returns>
		public static DataPack CreateDataPack(DataPack dataPack, bool editItems = false)
		{
			// Without editing, a copy of the given pack becomes current. With editing, the dialog
			// gets the original pack object instead of a copy.
			if (!editItems) return CurrentDataPack = new DataPack( dataPack );
			else
			{
				EditDataItems form = new EditDataItems( dataPack );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					/*
					* User accepted and made changes to the list.
					* They are then saved in the DataPack that is returned.
					*/
					dataPack = form.DataPack;
				}

				return CurrentDataPack = dataPack;
			}
		}

		/// <summary>
		/// Create a CurrentDataPack from a list of DataItems
		/// If requested, shows edit form to change the contents of the new DataPack.
		/// Current Data Pack is completely replaced.
		/// </summary>
		/// <param name="dataItems"></param>
		/// <param name="editItems">If true, show edit form for data items, default is false.</param>
		/// <returns></returns>
		public static DataPack CreateDataPack(List<DataItem> dataItems, bool editItems = false)
		{
			if (!editItems) return CurrentDataPack = new DataPack( dataItems );
			else
			{
				DataPack pack = new DataPack( dataItems );
				EditDataItems form = new EditDataItems( pack );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					/*
					* User accepted and possibly made changes to the list.
					*/
					pack = form.DataPack;
				}

				return CurrentDataPack = pack;
			}
		}

		/// <summary>
		/// Create a CurrentDataPack from an array of DataItems
		/// If requested, shows edit form to change the contents of the new DataPack.
		/// Current DataPack is completely replaced.
		/// </summary>
		/// <param name="dataItems">Array of DataItems to build DataPack from</param>
		/// <param name="editItems">If true, show edit form for data items, default is false.</param>
		/// <returns></returns>
		public static DataPack CreateDataPack(DataItem[] dataItems, bool editItems = false)
		{
			if (!editItems) return CurrentDataPack = new DataPack( dataItems );
			else
			{
				DataPack pack = new DataPack( dataItems );
				EditDataItems form = new EditDataItems( pack );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					/*
					* User accepted and possibly made changes to the list.
					*/
					pack = form.DataPack;
				}

				return CurrentDataPack = pack;
			}
		}

		/// <summary>
		/// Edit the Current DataPack if one is open
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataPack EditDataPack(DataPack dataPack = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			// With no pack given and none current, an empty pack is edited, so this method never
			// passes null to the form.
			if (dataPack == null) dataPack = new DataPack( 0 );

			// The edit form works on a copy, so a cancelled session leaves the caller's pack
			// exactly as it was and only an accepted edit replaces CurrentDataPack.
			DataPack duplicate = new DataPack( dataPack );
			EditDataItems form = new EditDataItems( duplicate );
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
			{
				/*
				* User cancelled out of the edit session
				*/
				LastError = "DataPack edit cancelled at user's request";
				// On cancel the untouched original becomes current. When no pack was passed and
				// none was current, that is the empty pack created above.
				return CurrentDataPack = dataPack;
			}   // if (form.ShowDialog()...Cancel

			/*
			* User accepted edits, replace.
			*/
			return CurrentDataPack = duplicate;

		}   // EditCurrentDataPack

		/// <summary>
		/// List Contents of the current DataPack
		/// </summary>
		public static void ListDataPack(DataPack dataPack = null)
		{
            if (dataPack == null) dataPack = CurrentDataPack;
            if (dataPack != null && dataPack.ItemCount > 0)
            {
                ListDataItems form = new ListDataItems( dataPack );
                form.Show();
            }
		}   // ListCurrentDataPack

		/// <summary>
		/// Duplicate the currently active DataPack. 
		/// Optionally show DataPack edit form to change the contents of 
		/// the DataPack as duplicated.
		/// </summary>
		/// <param name="dataPack"></param>
		/// <param name="editItems"></param>
		/// <returns></returns>
		public static DataPack DuplicateDataPack(DataPack dataPack, bool editItems = false)
		{
			DataPack newPack = new DataPack( dataPack );
			if (editItems)
			{
				EditDataItems form = new EditDataItems( newPack );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
				{
					/*
					* Duplication cancelled by user
					*/
					return CurrentDataPack = new DataPack( dataPack );
				} 
				else
				{
					return CurrentDataPack = form.DataPack;
				}

			} else return CurrentDataPack = newPack;
		}	// DuplicateDataPack()

		/// <summary>
		/// Save the provided DataPack to a file
		/// </summary>
		/// <param name="dataPack">DataPack to save. If not provided or null, uses current DataPack</param>
		/// <param name="filename">Name of the file to save the DataPack. Null or empty means prompt for one</param>
		/// <returns></returns>
		public static bool SaveDataPack(DataPack dataPack = null, string filename = null)
        {
            if (dataPack == null) dataPack = CurrentDataPack;
            if (dataPack == null) return false;
            else
            {
                DataStore ds = new DataStore( dataPack, filename );
                // With a null or empty filename the save dialog is forced. A filename that is
                // given saves without a prompt.
                return ds.Save( filename, string.IsNullOrEmpty( filename ) );
            }
        }   // Save DataPack

		/// <summary>
		/// Close the provided DataPack. If not supplied, uses the Current DataPack.
		/// Closing just frees up the resources used by the DataPack.
		/// </summary>
		/// <param name="dataPack"></param>
		public static void CloseDataPack(DataPack dataPack = null)
        {
            if (dataPack == null) dataPack = CurrentDataPack;
            if (dataPack == null) return;
            dataPack.Close();
            if (dataPack == CurrentDataPack) CurrentDataPack = null;
        }

		/// <summary>
		/// Convert the current DataPack to a DataShare (cast it.)
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataShare ConvertDataPackToDataShare( DataPack dataPack = null, bool showCreateDialog = false, string name = null,
			string owner = null, bool readOnly = false, bool priv = false)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			// With the dialog shown, a cancel returns null and CurrentDataShare is set to null.
			if (showCreateDialog) return CurrentDataShare = CreateDataShare( dataPack );
			else return CurrentDataShare = new DataShare(dataPack, name, owner, readOnly, priv);
		}

		/// <summary>
		/// Convert the current DataPack to a DataStore (cast it.)
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataStore ConvertDataPackToDataStore(DataPack dataPack = null, bool showCreateDialog = false, 
			string name = null, string path = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			// With the dialog shown, a cancel sets CurrentDataStore to null.
			if (showCreateDialog) return CurrentDataStore = CreateDataStore( dataPack );
			else return CurrentDataStore = new DataStore( dataPack, name, path );
		}

		/*
		* Add Data Items, as a single item or a container with multiple items. This data will be merged
		* into the currently active DataPack.
		*/
		/// <summary>
		/// Add a DataItem to the currently active DataPack directly
		/// </summary>
		/// <param name="dataItem"></param>
		/// <returns></returns>
		public static int AddDataPackItem(DataItem dataItem)
		{
			// Each add and insert helper starts an empty current pack on demand, so these calls
			// never fail only because no pack is current.
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.Add( dataItem, false );
		}   // Add Data Pack Item

		/// <summary>
		/// Add a DataItem explicitly
		/// </summary>
		/// <param name="type"></param>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public static int AddDataPackItem(DataType.TYPE type, string value, string name = null, string code = null)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.Add( type, value, name, code );
		}	// Add Data Pack Item

		/// <summary>
		/// Add a DataItem producing the DataItem from a SCALAR value
		/// </summary>
		/// <param name="type"></param>
		/// <param name="value"></param>
		/// <param name="name"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public static int AddDataPackItem(DataType.TYPE type, object value, string name = null, string code = null)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.Add( type, value, name, code );
		}	// Add Data Pack Item

		/// <summary>
		/// Add the items across from another datapack
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static int AddDataPackItems(DataPack dataPack)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.Add( dataPack );
		}	// Add Data Pack Items

		/// <summary>
		/// Add more DataItems in bulk, straight across
		/// </summary>
		/// <param name="dataItems"></param>
		/// <returns></returns>
		public static int AddDataPackItems(List<DataItem> dataItems)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.AddRange( dataItems );
		}	// Add Data Pack Items

		/// <summary>
		/// Add more DataItems in bulk from a DataItem Array
		/// </summary>
		/// <param name="dataItems"></param>
		/// <returns></returns>
		public static int AddDataPackItems(DataItem[] dataItems)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.AddRange( dataItems );
		}	// Add Data Pack Items

		/*
		* Insert, edit or delete items in place. This can be done on the item by item basis.
		* We use DataItem to avoid class circular references in DataItem.cs, and pass all the
		* arguments by value.
		*/
		/// <summary>
		/// Insert a new DataItem into the Data Pack in place (in order).
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataItem"></param>
		/// <returns></returns>
		public static int InsertDataPackItem(int index, DataItem dataItem)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack(0);
			return CurrentDataPack.Insert( index, dataItem );
		}	// Insert Data Pack Item

		/*
		* Insert a whole DataPack into the CurrentDataPack at a specific index
		* location. The Data Items in the source DataPack are reindexed when they
		* are moved into the destination. The insertion point will be whatever
		* index value you provide. If the index value is somewhere in the middle
		* of the CurrentDataPack, then they will all be made aware of the into
		* CurrentDataPack.
		*/
		/// <summary>
		/// Insert another DataPack into the Current DataPack in place (in order)
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static int InsertDataPackItems(int index, DataPack dataPack)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.InsertRange( index, dataPack );
		}	// Insert Data Pack Items

		/// <summary>
		/// Insert a List of DataItems into the CurrentDataPack in place (in order)
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataItems"></param>
		/// <returns></returns>
		public static int InsertDataPackItems(int index, List<DataItem> dataItems)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.InsertRange( index, dataItems );
		}	// Insert Data Pack Items

		/// <summary>
		/// Insert an array of DataItems into the CurrentDataPack in place (in order)
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataItems"></param>
		/// <returns></returns>
		public static int InsertDataPackItems(int index, DataItem[] dataItems)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.InsertRange( index, dataItems );
		}	// Insert Data Pack Items

		/*
		* Update a Data Item in place by index with all new values.
		*/
		/// <summary>
		/// Edit (modify) a DataItem in the DataPack by Index
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataItem"></param>
		/// <returns></returns>
		public static DataItem EditDataPackItem(int index, DataItem dataItem)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.Edit( index, dataItem );
		}	// Edit Data Pack Item

		/// <summary>
		/// Edit a DataItem by Name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dataItem"></param>
		/// <returns></returns>
		public static DataItem EditDataPackItem(string name, DataItem dataItem)
		{
			if (CurrentDataPack == null) CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack.Edit( name, dataItem );
		}	// Edit Data Pack Item

		/// <summary>
		/// Delete (remove) a DataItem by Index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public static int DeleteDataPackItem(int index)
        {
			if (CurrentDataPack == null)
			{
				// Deleting does not create a pack. It returns -1 and records the reason in
				// LastError instead.
				LastError = "Unable to delete Data Item. There is no currently active DataPack";
				return -1;
			}
			return CurrentDataPack.RemoveAt( index );
		}   // Delete Data Pack Item

		/// <summary>
		/// Remove a DataItem from the active DataPack by name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static int DeleteDataPackItem(string name)
        {
			if (CurrentDataPack == null)
			{
				LastError = "Unable to delete Data Item. There is no currently active DataPack";
				return -1;
			}
			return CurrentDataPack.Remove( name );
		}   // Delete Data Pack Item

		/// <summary>
		/// Merge the DataItems from one DataPack into another. The new DataItems will be merged into the second 
		/// DataPack provided. The net result is an Union of the two lists of data items.
		/// Be sure to assign the result to a variable or you will lose it and have no idea what just happened.
		/// </summary>
		/// <param name="dataPack1">Source of DataItems to merge</param>
		/// <param name="dataPack2">Destination of merged DataItems</param>
		/// <returns></returns>
		public static DataPack MergeDataPackItems(DataPack dataPack1, DataPack dataPack2)
        {
            // Both packs are required here; there is no fallback to CurrentDataPack.
            if (dataPack1 == null || dataPack2 == null)
            {
                LastError = "Unable to merge DataPacks. No DataPacks to merge passed";
                return null;
            }
            return DataPack.Merge( dataPack1, dataPack2 );
        }	// Merge Data Pack Items

		/// <summary>
		/// Extract a sub DataItem from the currently active DataPack by Name
		/// If the boolean 'remove' is true, then the SubPack is removed from it's current
		/// place in the DataPack, otherwise the original DataPack is just used for the extraction
		/// of the DataItem. This method can extract either a SubPack or a regular DataItem.
		/// One exception is that if the named DataItem is not a Data Package, then it is converted
		/// by replacing all the punctuation in the string with the appropriate delimiter for that
		/// element in the DataPack. These punctuation changes would include: '.' => FM/VM/SVM,
		/// ',' => FM/VM/SVM.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="remove"></param>
		/// <returns></returns>
		public static DataPack ExtractDataPack(string name, bool remove = false)
        {
			if (CurrentDataPack == null)
			{
				LastError = "There is no currently active DataPack to extract from";
				return null;
			}
            return CurrentDataPack.Extract( name, remove );
        }   // Extract DataPack

		/// <summary>
		/// Extract a sub DataItem from the provided DataPack by Name
		/// If the boolean 'remove' is true, then the SubPack is removed from it's current
		/// place in the DataPack, otherwise the original DataPack is just used for the extraction
		/// of the DataItem. This method can extract either a SubPack or a regular DataItem.
		/// One exception is that if the named DataItem is not a Data Package, then it is converted
		/// by replacing all the punctuation in the string with the appropriate delimiter for that
		/// element in the DataPack. These punctuation changes would include: '.' => FM/VM/SVM,
		/// ',' => FM/VM/SVM.
		/// </summary>
		/// <param name="dataPack"></param>
		/// <param name="name"></param>
		/// <param name="remove"></param>
		/// <returns></returns>
		public static DataPack ExtractDataPack(DataPack dataPack, string name, bool remove = false)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null)
			{
				LastError = "There is no DataPack available to extract from";
				return null;
			}
			return dataPack.Extract( name, remove );
		}   // Extract DataPack

		/*
		* Sort all the items in the DataPack based upon Name or Code as the caller directs.
		*/
		/// <summary>
		/// Sort the current DataPack using either Name or Code. If sortByCodeFirst is true, then
		/// the sort by Code is used.
		/// </summary>
		/// <param name="descending">If true, sort descending</param>
		/// <param name="sortByCodeFirst">If true, sort by Code instead of Name</param>
		/// <returns>Number of items sorted</returns>
		public static int SortDataPackItems(bool descending = false, bool sortByCodeFirst = false)
		{
			// The sort runs in place on the current pack, while the overload below returns a
			// result from DataPack.Sort.
			if (CurrentDataPack == null)
			{
				LastError = "Unable to sort the currently active DataPack. There is no currently active DataPack";
				return -1;
			}
			return CurrentDataPack.Sort( descending, sortByCodeFirst );
		}	// Sort DataPack

		/// <summary>
		/// Sort the DataPack provided using either Name or Code. If sortByCodeFirst is true, then
		/// Code is used, otherwise Name is used.
		/// </summary>
		/// <param name="dataPack"></param>
		/// <param name="descending">If true, sort descending</param>
		/// <param name="sortByCodeFirst">If true, sort by Code instead of Name</param>
		/// <returns>Sorted DataPack, or null if no DataPack</returns>
		public static DataPack SortDataPackItems(DataPack dataPack, bool descending = false, bool sortByCodeFirst = false)
        {
			// A null argument falls back to the current pack. The sorted pack that comes back is
			// not assigned to CurrentDataPack.
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null)
			{
				LastError = "No DataPack available to Sort";
				return null;
			}
			return DataPack.Sort( dataPack, descending, sortByCodeFirst );
        }	// Static Sort DataPack

		/// <summary>
		/// Get a DataItem from the CurrentDataPack by it's index
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataPack"></param>
		/// <returns>The DataItem or null</returns>
		public static DataItem GetDataPackItem(int index, DataPack dataPack = null)
        {
            // A supplied pack becomes CurrentDataPack as a lasting side effect, and the lookup
            // runs on it. Without one, the lookup runs on the current pack.
            if (dataPack != null) CurrentDataPack = dataPack;
            if (CurrentDataPack == null)
            {
                LastError = "Unable to find Data Item. There is no currently active DataPack";
                return null;
            }
            return CurrentDataPack.GetItem( index );
        }

		/// <summary>
		/// Get a DataItem from the CurrentDataPack by it's Name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataItem GetDataPackItem(string name, DataPack dataPack = null)
        {
            // The same rule applies here: a supplied pack is used, and it then stays current
            // after the call.
            if (dataPack != null) CurrentDataPack = dataPack;
            if (CurrentDataPack == null)
            {
                LastError = "Unable to find Data Item. There is no currently active DataPack";
                return null;
            }
            return CurrentDataPack.GetItem( name );
        }   // DataPackItem by Name

		/// <summary>
		/// Alias for GetDataPackItem(index), for readability
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataItem FindDataPackItem(int index, DataPack dataPack = null)
        {
            return GetDataPackItem( index, dataPack );
        }

		/// <summary>
		/// Alias for GetDataPackItem(name), for readability
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataItem FindDataPackItem(string name, DataPack dataPack = null)
        {
            return GetDataPackItem( name, dataPack );
        }

		/*
		* DataShare Methods
		* DataShare class allows you to make a data pack available to other applications either to write to
		* or read from. The Shared data can either be Private access to one single application, or Public
		* access to all applications. Magic transformations can be done on behalf of the producing application.
		* Examples would be to transform between mv delimiters. DataShare even provides a basic Header data item
		* that captures the information about what is in the share. Share Access:
		*		Private		Only to one application
		*		Public		Any application in a working group
		*		RO			Read Only
		*		RW			Read Write
		*/

		/// <summary>
		/// Create a new DataShare data file
		/// </summary>
		/// <returns></returns>
		public static DataShare CreateDataShare()
        {
			try
			{
				forms.CreateDataShare form = new forms.CreateDataShare( null );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Only an OK result sets CurrentDataShare. Any other result returns null and
					// leaves it unchanged.
					return CurrentDataShare = form.DataShare;
				}

				return null;
			}
			catch (Exception dpex)
			{
				LastError = "Exception creating new DataShare: " + dpex.Message;
				return null;
			}
		}

		/// <summary>
		/// Create a DataShare with the provided DataPack as the payload
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataShare CreateDataShare(DataPack dataPack)
        {
			try
			{
				forms.CreateDataShare form = new forms.CreateDataShare( dataPack );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return CurrentDataShare = form.DataShare;
				}

				return null;
			}
			catch (Exception dpex)
			{
				LastError = "Exception creating new DataShare: " + dpex.Message;
				return null;
			}
		}

		/// <summary>
		/// Create a DataShare without any data in it. Optionally show the Create form and take
		/// the header information as the parts of the form.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="owner"></param>
		/// <param name="readOnly"></param>
		/// <param name="priv"></param>
		/// <returns></returns>
		public static DataShare CreateDataShare(string name = null, string owner = null, bool readOnly = false, bool priv = false)
        {
			try
			{
				return CurrentDataShare = new DataShare( name, owner, readOnly, priv );
			}
			catch (Exception dpex)
			{
				LastError = "Exception creating new DataShare: " + dpex.Message;
				return null;
			}
		}

		/// <summary>
		/// Create additional DataShares with the provided data pack of payload
		/// </summary>
		/// <param name="dataPack"></param>
		/// <param name="name"></param>
		/// <param name="owner"></param>
		/// <param name="readOnly"></param>
		/// <param name="priv"></param>
		/// <returns></returns>
		public static DataShare CreateDataShare(DataPack dataPack, string name = null, string owner = null, bool readOnly = false, bool priv = false)
		{
			try
			{
				return CurrentDataShare = new DataShare(dataPack, name, owner, readOnly, priv);
			}
			catch (Exception dpex)
			{
				LastError = "Exception creating new DataShare: " + dpex.Message;
				return null;
			}
		}

		/// <summary>
		/// Close a DataShare. This just frees up the resources for that DataShare.
		/// Good thing to do whenever you are done with a DataShare.
		/// </summary>
		/// <param name="dataShare"></param>
		public static bool CloseDataShare(DataShare dataShare = null, bool force = false)
        {
            if (dataShare == null) dataShare = CurrentDataShare;
            if (dataShare == null) return false;
            if (dataShare.Close( force, true ))
            {
				// CurrentDataShare is cleared only when the closed share is the current one,
				// matched by ID, so closing some other share leaves the current one in place.
				if (CurrentDataShare != null && dataShare.ID == CurrentDataShare.ID) CurrentDataShare = null;
				return true;
            }
			return false;
        }	// Close DataShare

		public static bool CloseAllDataShares(bool force = false)
        {
			return DataShare.CloseAll( force );
        }	// Close ALL DataShares

		/// <summary>
		/// Edit the Current DataShare if one is open. This does not include header information, just the DataItems
		/// That header stuf is taken care of within the DataShare class methods and the specific storage class.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataShare EditDataShare(DataShare dataShare = null)
		{
			if (dataShare == null) dataShare = CurrentDataShare;

			DataShare duplicate = new DataShare( dataShare );
			EditDataItems form = new EditDataItems( duplicate );
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
			{
				/*
				* User cancelled out of the edit session
				*/
				LastError = "DataShare edit cancelled at user's request";
				return CurrentDataShare = dataShare;
			}   // if (form.ShowDialog()...Cancel

			/*
			* User accepted edits, replace.
			*/
			return CurrentDataShare = duplicate;
		}   // EditDataShare

		/// <summary>
		/// List Contents of the provided or current DataShare
		/// </summary>
		/// <param name="dataShare"></param>
		public static void ListDataShare(DataShare dataShare = null)
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			if (dataShare != null && dataShare.ItemCount > 0)
			{
				ListDataItems form = new ListDataItems( dataShare );
				form.Show();
			}
		}   // ListCurrentDataShare

		/// <summary>
		/// List Metadata for all the DataShares on the system currently visible to the user. If users
		/// are not emabled, then this is all the DataShares on the system. Otherwise it is all the DataShares
		/// for this username that are marked publicly visible and all the DataShares for the username that they
		/// created and are currently logged in as via ShareStore.
		/// </summary>
		/// <param name="allowEdit"></param>
		/// <param name="showListDialog"></param>
		/// <param name="showSortDialog"></param>
		/// <param name="showFilterDialog"></param>
		/// <returns></returns>
		public static List<Header> ListDataShares(bool allowEdit = false, bool showListDialog = false, 
			bool showFilterDialog = false, bool showSortDialog = false)
        {
			Filters filters = null;
			ShareList.Sort sort = null;
			// The filter dialog is shown before the sort dialog. Cancelling either one leaves that
			// value null, which is passed on as no filter or no sort.
			if (showFilterDialog) filters = ShowSetDataShareFilters();
			if (showSortDialog) sort = ShowSortDataShareList();

			List<Header> headers = GetShareList(filters, sort);
			// A null from GetShareList ends the call before any list form is built.
			if (headers == null) return null;	// No Headers or Stores, probably

			if (showListDialog)
			{
				/*
				* Show them and their metadata. If edit is allowed, can delete them if they are
				* one of the users shares, for open shares probably need to only see the open
				* shares no matter which users.
				*/
				forms.ListDataShares list = new forms.ListDataShares( headers, allowEdit, filters, sort );
				list.Show();
				// The list form is shown modelessly, so Shares is read straight after Show, before
				// the user has done anything in the form.
				return list.Shares;
            } else
            {
				return headers;
			}
		}	// List DataShares

		/// <summary>
		/// Extract a sub DataItem from the provided DataShare by Name
		/// If the boolean 'remove' is true, then the SubPack is removed from it's current
		/// place in the DataPack, otherwise the original DataPack is just used for the extraction
		/// of the DataItem. This method can extract either a SubPack or a regular DataItem.
		/// One exception is that if the named DataItem is not a Data Package, then it is converted
		/// by replacing all the punctuation in the string with the appropriate delimiter for that
		/// element in the DataPack. These punctuation changes would include: '.' => FM/VM/SVM,
		/// ',' => FM/VM/SVM.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <param name="name"></param>
		/// <param name="remove"></param>
		/// <returns></returns>
		public static DataPack ExtractDataPack(DataShare dataShare,	string name, bool remove = false)
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			if (dataShare == null)
			{
				LastError = "There is no DataShare available to extract from";
				return null;
			}
			return dataShare.Extract( name, remove );
		}   // Extract DataPack

		/// <summary>
		/// Save the provided DataShare to a file
		/// </summary>
		/// <param name="dataShare">DataShare to save. If not provided or null, uses current DataShare</param>
		/// <param name="filename">Name of the file to save the DataShare. Null or empty means prompt for one</param>
		/// <returns></returns>
		public static bool SaveDataShare(DataShare dataShare = null, string filename = null, bool showSaveDialog = false)
        {
            if (dataShare == null) dataShare = CurrentDataShare;
            if (dataShare == null) return false;
			else 
			{ 
				DataStore ds = new DataStore(dataShare, filename);
				// Unlike SaveDataPack, a missing filename does not force the dialog here; it
				// depends only on showSaveDialog.
				return ds.Save(filename, showSaveDialog);
			}
		}   // Save DataShare

		/// <summary>
		/// Add more header information to a DataShare before posting it.
		/// Must be the creator to use this.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataShare AddDataShareHeaderData(DataShare dataShare = null)
		{
			if (dataShare == null) dataShare = CurrentDataShare;

			DataHeader header = null;
			if (dataShare != null) header = dataShare.DataHeader;

			AddHeaderItem form = new AddHeaderItem( header );
			// With no share available the answer has nowhere to go, so it is dropped
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK && dataShare != null)
			{
				dataShare.DataHeader = form.DataHeader;	// replaces header
			}

			return CurrentDataShare = dataShare;
		}	// Add Header Data

		/// <summary>
		/// List the contents of the header of the provided or current DataShare
		/// </summary>
		/// <param name="dataShare"></param>
		public static void ListDataShareHeaderData(DataShare dataShare = null)
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			if (dataShare != null)
			{
				DataHeader dh = dataShare.DataHeader;

				/*
				* Give the header it's code description so it is known.
				*/
				if (dh != null && dh.Data != null) dh.Data.CodeDescription = dataShare.CodeDescription;

				if (dh != null && dh.Data != null && dh.HasData)
				{
					ListDataItems form = new ListDataItems( dh.Data );
					form.Show();
				}
                else LastError = "No Header Data Items to list in the DataShare";
            }
		}   // ListDataShareHeaderData

		/// <summary>
		/// Convert the current DataShare to a DataStore (cast it.)
		/// </summary>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataStore ConvertDataShareToDataStore( DataShare dataShare = null, bool showCreateDialog = false,
			string name = null, string path = null )
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			if (showCreateDialog) return CurrentDataStore = CreateDataStore( dataShare );
			else return CurrentDataStore = new DataStore(dataShare, name, path);
		}

		/// <summary>
		/// Post the data in the DataPack payload into the DataShare to make it available to others.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <param name="allowRepost"></param>
		/// <returns></returns>
		public static int PostDataShare(DataShare dataShare = null, bool allowRepost = false)
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			if (dataShare == null)
			{
				LastError = "No Data Share available to Post";
				return -1;
			}
			return dataShare.Post( allowRepost );
		}	// PostDataShare

		/// <summary>
		/// Repost the data in the DataPack payload to the DataShare to update the data in the share.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static int RepostDataShare(DataShare dataShare = null)
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			if (dataShare == null)
			{
				LastError = "No Data Share available to Repost";
				return -1;
			}
			// The repost runs with false, the same flag value that PostDataShare uses for
			// allowRepost by default.
			return dataShare.Repost( false );
		}	// RepostDataShare

		/// <summary>
		/// Update our copy of the Data Share from our File for writing or reading. This does not lock
		/// the share from other writers or reloaders, it is just a synch to get our copy updated.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static bool UpdateDataShare(DataShare dataShare = null)
        {
			if (dataShare == null) dataShare = CurrentDataShare;
			if (dataShare == null)
			{
				LastError = "No Data Share available to Update";
				return false;
			}	
			// Passing false asks for a plain refresh. No lock is taken, so other writers are not
			// held off.
			return dataShare.Update(false);
		}

		/// <summary>
		/// Open and return the DataShare contents in the supplied or current DataShare slot 
		/// for read or write by the current user.
		/// </summary>
		/// <param name="slot"></param>
		/// <param name="getLock"></param>
		/// <returns></returns>
		public static DataShare OpenDataShare(int slot, bool getLock = false)
        {
            return CurrentDataShare = DataShare.Open(slot, getLock);
        }	// OpenDataShare

		public static DataShare OpenDataShare(long id, bool getLock = false)
		{
			return CurrentDataShare = DataShare.Open( id, getLock );
		}	// OpenDataShare

		public static DataShare OpenDataShare(string name, bool getLock = false)
		{
			return CurrentDataShare = DataShare.Open( name, getLock );
		}	// OpenDataShare

		/// <summary>
		/// Get a DataItem from the CurrentDataShare by it's index
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataItem getDataShareItem(int index, DataShare dataShare = null)
        {
            // A supplied share is used and becomes CurrentDataShare for later calls.
            if (dataShare != null) CurrentDataShare = dataShare;
            if (CurrentDataShare == null)
            {
                LastError = "Unable to find Data Item. There is no currently active DataShare";
                return null;
            }
            return CurrentDataShare.GetItem( index );
        }

		/// <summary>
		/// Get a DataItem from the CurrentDataShare by it's Name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataItem getDataShareItem(string name, DataShare dataShare = null)
        {
            // A supplied share takes precedence over an already-current one and replaces it.
            if (dataShare != null) CurrentDataShare = dataShare;
            if (CurrentDataShare == null)
            {
                LastError = "Unable to find Data Item. There is no currently active DataShare";
                return null;
            }
            return CurrentDataShare.GetItem( name );
        }   // DataShareItem by Name

		/// <summary>
		/// Alias for getDataShareItem(index), for readability
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataItem findDataShareItem(int index, DataShare dataShare = null)
        {
            return getDataShareItem( index, dataShare );
        }

		/// <summary>
		/// Alias for getDataShareItem(name), for readability
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataItem findDataShareItem(string name, DataShare dataShare = null)
        {
            return getDataShareItem( name, dataShare );
        }

		/*
		* DataStore Methods permit storing a Data Packet to permanent storage.
		* DataStore derives from DataShare, so the Share methods available above are available
		* for use on a DataStore.
		*/
		/// <summary>
		/// Create a new DataStore, showing the form for input of the information. If you give
		/// won't show the form, so use the other methods in that case.
		/// </summary>
		/// <returns></returns>
		public static DataStore CreateDataStore()
		{
			try
			{
				forms.CreateDataStore form = new forms.CreateDataStore( null, false);
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Only an OK result sets CurrentDataStore. Cancelling returns null and leaves
					// it unchanged.
					return CurrentDataStore = form.DataStore;
				}

				return null;
			}
			catch (Exception dpex)
			{
				LastError = "Exception creating new DataStore: " + dpex.Message;
				return null;
			}
		}

		/// <summary>
		/// Create a new DataStore with the Create form, using the provided DataPack as the
		/// payload for the store, but showing the Create form first.
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataStore CreateDataStore(DataPack dataPack)
		{
			try
			{
				forms.CreateDataStore form = new forms.CreateDataStore( dataPack, false );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return CurrentDataStore = form.DataStore;
				}

				return null;
			}
			catch (Exception dpex)
			{
				LastError = "Exception creating new DataStore: " + dpex.Message;
				return null;
			}
		}   // Create New DataStore from a Datapack

		/// <summary>
		/// Create a DataStore setting up the Header using the Create form, and including
		/// the DataItems from the DataShare provided as the contents of the DataStore.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataStore CreateDataStore(DataShare dataShare)
		{
			try
			{
				forms.CreateDataStore form = new forms.CreateDataStore( dataShare, false );
				if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return CurrentDataStore = form.DataStore;
				}

				return null;
			}
			catch (Exception dpex)
			{
				LastError = "Exception creating new DataStore: " + dpex.Message;
				return null;
			}
		}   // Create New DataStore from a DataShare

		/// <summary>
		/// Create a new DataStore without showing a form - you supply the parameters.
		/// The new store is set as the 'current' store for the Data Exchange Library.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static DataStore CreateDataStore(string name = null, string path = null)
        {
			return CurrentDataStore = new DataStore( name, path );
        }

		/// <summary>
		/// Create a DataStore with the provided DataPack as the payload, assumig 
		/// that if they are not blank, that the name and/or path are correct.
		/// The new store is set as the 'current' store for the Data Exchange Library.
		/// </summary>
		/// <param name="dataPack"></param>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static DataStore CreateDataStore(DataPack dataPack, string name = null, string path = null)
		{
			// A null pack falls back to CurrentDataPack, which may itself be null and is passed on
			// as it is.
			if (dataPack == null) dataPack = CurrentDataPack;
			return CurrentDataStore = new DataStore( dataPack, name, path );
		}

		/// <summary>
		/// Create a DataStore with a DataSHare as the payload. Assume that the 
		/// name and path have been correctly supplied.
		/// The new store is set as the 'current' store for the Data Exchange Library.
		/// </summary>
		/// <param name="dataShare"></param>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static DataStore CreateDataStore(DataShare dataShare, string name = null, string path = null)
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			return CurrentDataStore = new DataStore( dataShare, name, path );
		}

		/// <summary>
		/// Edit the Current DataStore if one is open. This does not include header information, just the DataItems
		/// That header stuf is taken care of within the DataStore and DataShare class methods where required.
		/// That means it will do Post calls when needed.
		/// </summary>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static DataStore EditDataStore(DataStore dataStore = null)
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			// As in EditDataPack, with no store given and none current an empty one is edited
			if (dataStore == null) dataStore = new DataStore( new DataPack( 0 ) );

			// The store is copied through its DataPack view with a null path, so the copy keeps
			// the name but not the file location.
			DataStore duplicate = new DataStore( (DataPack)dataStore, dataStore.Name, null );
			EditDataItems form = new EditDataItems( duplicate );
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
			{
				/*
				* User cancelled out of the edit session
				*/
				LastError = "DataStore edit cancelled at user's request";
				return CurrentDataStore = dataStore;
			}   // if (form.ShowDialog()...Cancel

			/*
			* User accepted edits, replace.
			*/
			return CurrentDataStore = duplicate;

		}   // EditCurrentDataStore

		/// <summary>
		/// List Contents of the current DataStore
		/// </summary>
		public static void ListDataStore( DataStore dataStore = null )
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			if (dataStore != null && dataStore.ItemCount > 0)
			{
				ListDataItems form = new ListDataItems( dataStore );
				form.Show();
			}
		}   // ListCurrentDataStore

		/// <summary>
		/// Extract a sub DataItem from the provided DataStore by Name
		/// If the boolean 'remove' is true, then the SubPack is removed from it's current
		/// place in the DataPack, otherwise the original DataPack is just used for the extraction
		/// of the DataItem. This method can extract either a SubPack or a regular DataItem.
		/// One exception is that if the named DataItem is not a Data Package, then it is converted
		/// by replacing all the punctuation in the string with the appropriate delimiter for that
		/// element in the DataPack. These punctuation changes would include: '.' => FM/VM/SVM,
		/// ',' => FM/VM/SVM.
		/// </summary>
		/// <param name="dataStore"></param>
		/// <param name="name"></param>
		/// <param name="remove"></param>
		/// <returns></returns>
		public static DataPack ExtractDataPack(DataStore dataStore,
		string name, bool remove = false)
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			if (dataStore == null)
			{
				LastError = "There is no DataStore available to extract from";
				return null;
			}
			return dataStore.Extract( name, remove );
		}   // Extract DataPack

		/// <summary>
		/// Add more header information to a DataStore before saving it.
		/// May require you to be the creator.
		/// </summary>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static DataStore AddDataStoreHeaderData(DataStore dataStore = null)
		{
			if (dataStore == null) dataStore = CurrentDataStore;

			DataHeader header = null;
			if (dataStore != null) header = dataStore.DataHeader;

			AddHeaderItem form = new AddHeaderItem( header );
			// As above, with no store available the answer is dropped
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK && dataStore != null)
			{
				dataStore.DataHeader = form.DataHeader;
			}

			return CurrentDataStore = dataStore;
		}	// Add Header Data

		/// <summary>
		/// List the contents of the header of the provided or current DataStore
		/// </summary>
		/// <param name="dataStore"></param>
		public static void ListDataStoreHeaderData(DataStore dataStore = null)
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			if (dataStore != null)
			{
				DataHeader dh = dataStore.DataHeader;

				/*
				* Give the header it's code description so it is known.
				*/
				if (dh != null && dh.Data != null) dh.Data.CodeDescription = dataStore.CodeDescription;

				if (dh != null && dh.Data != null && dh.HasData)
				{
					ListDataItems form = new ListDataItems( dh.Data );
					form.Show();
				}
				else LastError = "No Header Data Items to list in the DataStore";
			}
		}   // ListDataStoreHeaderData

		public static bool CloseDataStore(DataStore dataStore = null, bool save = true, bool showDialog = true)
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			if (dataStore == null) return false;
			bool ok = dataStore.Close( save, showDialog );
			if (ok)
			{
				// CurrentDataStore is cleared only when the closed store is the current one, so
				// closing some other store leaves the current one in place.
				if (dataStore == CurrentDataStore) CurrentDataStore = null;
			}
			return ok;
		}

		/// <summary>
		/// Delete the DataStore file the the CurrentDataStore or the one pointed to by
		/// the provided DataStore object.
		/// </summary>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static bool DeleteDataStore(DataStore dataStore = null)
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			if (dataStore == null) return false;
			bool ok = dataStore.Delete();
			if (ok)
			{
				// CurrentDataStore is cleared only when the deleted store is the current one.
				if (dataStore == CurrentDataStore) CurrentDataStore = null;
			}
			return ok;
		}

		/// <summary>
		/// Convert the current DataStore to a DataShare (cast it.)
		/// </summary>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static DataShare ConvertDataStoreToDataShare( DataStore dataStore = null, bool showCreateDialog = false, 
			string name = null, string owner = null, bool readOnly = false, bool priv = false)
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			if (showCreateDialog) return CurrentDataShare = CreateDataShare( dataStore );
			else return CurrentDataShare = new DataShare(dataStore, name, owner, readOnly, priv);
		}

		/// <summary>
		/// Open the DataStore file indicated by path and name
		/// </summary>
		/// <param name="path"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public static DataStore OpenDataStore(string name = null, string path = null )
        {
            DataStore ds = new DataStore( name, path );
			// A store with no items is treated as not opened. It returns null and CurrentDataStore
			// keeps its previous value.
			if (ds.ItemCount == 0)
			{
				return null;
			} else return CurrentDataStore = ds;
		}	// OpenDatastore

		/// <summary>
		/// Load a DataStore into the DataPack in place. This is really just and 'as' cast. It returns
		/// a DataPack containing all the contents of the requested DataStore.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public static DataPack OpenAsDataPack(string name = null, string path = null)
        {
			// The current pack is closed before the load is attempted, so it is closed even when
			// the load then returns null.
			if (CurrentDataPack != null) CloseDataPack();
			DataStore ds = new DataStore( name, path );
			// A constructor never yields null, so in practice the ItemCount test is the only check
			// that stops the load.
			if (ds == null) return null;
			else if (ds.ItemCount == 0) return null;
			else return CurrentDataPack = new DataPack( ds );
		}	// OpenAsDataPack

		/// <summary>
		/// Load a DataStore and copy it to a DataShare. Similar as a load as DataPack, but then casting
		/// it into a DataShare. This is really just an 'as' DataShare cast.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="path"></param>
		/// <param name="showCreateDialog"></param>
		/// <returns></returns>
		public static DataShare OpenAsDataShare( string name = null, string path = null, bool showCreateDialog = false )
		{
			DataStore ds = new DataStore( name, path );
			if (ds.ItemCount == 0) return null;
			else
			{
				// When no name is given, the share takes the name the loaded store reports.
				if (string.IsNullOrEmpty( name )) name = ds.Name;
				// The result is assigned to CurrentDataShare both here and inside the conversion
				// call.
				return CurrentDataShare = ConvertDataStoreToDataShare( ds, showCreateDialog, name, null, false, false );
			}

		}	// OpenAsDataShare

		/// <summary>
		/// Save the provided DataStore to a file
		/// </summary>
		/// <param name="dataStore">DataStore to save. If not provided or null, uses current DataStore</param>
		/// <param name="filename">Name of the file to save the DataStore. Null or empty means prompt for one</param>
		/// <returns></returns>
		public static bool SaveDataStore(DataStore dataStore = null, string filename = null, bool showSaveDialog = false)
		{
			if (dataStore == null) dataStore = CurrentDataStore;
			if (dataStore == null) return false;
			return dataStore.Save( filename, showSaveDialog  );
		}   // Save DataStore

		/// <summary>
		/// Get a DataItem from the CurrentDataStore by it's index
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataStore"></param>
		/// <returns>The DataItem or null</returns>
		public static DataItem getDataStoreItem(int index, DataStore dataStore = null)
		{
			// A supplied store is used and becomes CurrentDataStore for later calls.
			if (dataStore != null) CurrentDataStore = dataStore;
			if (CurrentDataStore == null)
			{
				LastError = "Unable to find Data Item. There is no currently active DataStore";
				return null;
			}
			return CurrentDataStore.GetItem( index );
		}

		/// <summary>
		/// Get a DataItem from the CurrentDataStore by it's Name
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static DataItem getDataStoreItem(string name, DataStore dataStore = null)
		{
			// A supplied store takes precedence over an already-current one and replaces it.
			if (dataStore != null) CurrentDataStore = dataStore;
			if (CurrentDataStore == null)
			{
				LastError = "Unable to find Data Item. There is no currently active DataStore";
				return null;
			}
			return CurrentDataStore.GetItem( name );
		}   // DataStoreItem by Name

		/// <summary>
		/// Alias for getDataStoreItem(index), for readability
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static DataItem findDataStoreItem(int index, DataStore dataStore = null)
		{
			return getDataStoreItem( index, dataStore );
		}

		/// <summary>
		/// Alias for getDataStoreItem(name), for readability
		/// </summary>
		/// <param name="name"></param>
		/// <param name="dataStore"></param>
		/// <returns></returns>
		public static DataItem findDataStoreItem(string name, DataStore dataStore = null)
		{
			return getDataStoreItem( name, dataStore );
		}

		/* Display static Forms for standardized use */

		/// <summary>
		/// Show the Create DataShare Form instead of the method call
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataShare ShowCreateDataShareForm(DataPack dataPack = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			// An empty pack is created and made current, so the create dialog always gets a pack.
			if (dataPack == null) dataPack = CurrentDataPack = new DataPack( 0 );
			return CurrentDataShare = CreateDataShare( dataPack );
		}   // ShowCreateDataShareForm

		/// <summary>
		/// Show the Create DataStore Form instead of the method call
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataStore ShowCreateDataStoreForm(DataPack dataPack = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null) dataPack = CurrentDataPack = new DataPack( 0 );
			return CurrentDataStore = CreateDataStore( dataPack );
		}   // ShowCreateDataStoreForm

		/// <summary>
		/// Show the Data Item Edit Form instead of the method call
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataPack ShowEditDataItemsForm(DataPack dataPack = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null) dataPack = CurrentDataPack = new DataPack( 0 );
			return CurrentDataPack = EditDataPack(dataPack);
		}   // ShowEditDataItemsForm

		/// <summary>
		/// Show the DataItem List Form instead of the method call
		/// </summary>
		/// <param name="dataPack"></param>
		public static void ShowListDataItemsForm(DataPack dataPack = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack != null)
			{
				ListDataItems form = new ListDataItems( dataPack );
				form.Show();
			}
		}   // ShowListDataItemsForm

		/// <summary>
		/// Show the Add DataItems Form instead of the method call
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataPack ShowAddDataItemsForm(DataPack dataPack = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null) dataPack = CurrentDataPack = new DataPack( 0 );

			// An index of -1 tells the form this is an append. The insert variant passes the real
			// index instead.
			AddDataItem form = new AddDataItem( dataPack, null, -1 );
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				dataPack.AddRange( form.DataItems );
			}

			return CurrentDataPack = dataPack;
        }   // ShowAddDataItemsForm

		/// <summary>
		/// Show the Insert DataItems Form instead of the method
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataPack ShowInsertDataItemsForm(int index, DataPack dataPack = null)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null) dataPack = CurrentDataPack = new DataPack( 0 );

			AddDataItem form = new AddDataItem( dataPack, null, index );
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				dataPack.InsertRange( index, form.DataItems );
			}

			return CurrentDataPack = dataPack;
		}   // ShowInsertDataItemsForm

		/// <summary>
		/// Show the Edit DataItem Form for a specific DataItem in the DataPack
		/// </summary>
		/// <param name="index"></param>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataPack ShowEditDataItemForm(int index, DataPack dataPack = null)
        {
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null)
			{
				LastError = "Data Pack is null, unable to show form to edit";
				return null;
			} else if (index < 0 || index >= dataPack.ItemCount)
            {
				LastError = "Index " + index + " is invalid, unable to find the Data Item to edit";
				return null;
			}
			DataItem di = dataPack.Items[index];

			AddDataItem form = new AddDataItem( dataPack, di, -1 );
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// The edited item replaces the entry at the same position, so the pack's order is
				// kept.
				dataPack.Items[index] = form.DataItem;
			}

			return CurrentDataPack = dataPack;
		}   // ShowEditDataItemForm

		/// <summary>
		/// Show the Merge Form for a DataPack/Store/Share
		/// </summary>
		/// <param name="dataPack"></param>
		/// <returns></returns>
		public static DataPack ShowMergeDataItemsForm(DataPack dataPack)
		{
			if (dataPack == null) dataPack = CurrentDataPack;
			if (dataPack == null)
			{
				LastError = "Data Pack is null, unable to show form to merge";
				return null;
			}

			MergeSelect form = new MergeSelect( dataPack);
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				dataPack = form.DataPack;
			}

			// Unlike the other form wrappers, this result is not assigned to CurrentDataPack.
			return dataPack;
		}   // ShowMergeDataItemsForm

		/// <summary>
		/// List the provided DataShare/Store headers in a list form. This is the same as calling List Shares without
		/// the dialog option selected. It returns the number of shares presented in the list.
		/// </summary>
		/// <param name="shares"></param>
		/// <param name="allowEdit"></param>
		/// <param name="showFilterDialog"></param>
		/// <param name="showSortDialog"></param>
		/// <returns>The number of shares in the list, or 0 if none listed.</returns>
		public static int ShowListDataSharesForm(List<Header> shares = null, bool allowEdit = false,
			bool showFilterDialog = false, bool showSortDialog = false)
		{
			Filters filters = null;
			ShareList.Sort sort = null;
			if (showFilterDialog) filters = ShowSetDataShareFilters();
			if (showSortDialog) sort = ShowSortDataShareList();

			forms.ListDataShares list = new forms.ListDataShares( shares, allowEdit, filters, sort );
			list.Show();
			// Shares is read right after the modeless Show, and a null list counts as zero.
			if (list.Shares == null) return 0;
			return list.Shares.Count;
		}   // ShowListDataSharesForm

		/// <summary>
		/// Show the form to set filters for the share list directly
		/// </summary>
		/// <param name="filters"></param>
		/// <returns></returns>
		public static Filters ShowSetDataShareFilters(Filters filters = null)
		{
			SetShareFilters sdsf = new SetShareFilters( filters );
			if (sdsf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return sdsf.Filters;
			}

			return null;
		}	// ShowSetDataShareFilters

		/// <summary>
		/// Show the SOrt DataShare form
		/// </summary>
		/// <param name="sort"></param>
		/// <returns></returns>
		public static ShareList.Sort ShowSortDataShareList(ShareList.Sort sort = null)
		{
			SortShareList slsf = new SortShareList( sort );
			if (slsf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return slsf.Sort;
			}

			return null;
		}	// ShowSortDataShareList

		/// <summary>
		/// Show the form to list the error messages
		/// </summary>
		public static void ShowListErrorMessagesForm()
		{
			ListErrorMessages elf = new ListErrorMessages( Errors );
			elf.Show();
		}	// ShowListErrorMessagesForm

		/// <summary>
		/// Show the Add DataItem to the Header form instead of directly using the method
		/// </summary>
		/// <param name="dataShare"></param>
		/// <returns></returns>
		public static DataShare ShowAddDataHeaderItemsForm(DataShare dataShare = null)
		{
			if (dataShare == null) dataShare = CurrentDataShare;
			// With no share available, an empty share is created and made current before the
			// header form opens.
			if (dataShare == null) dataShare = CurrentDataShare =  new DataShare();

			AddHeaderItem form = new AddHeaderItem( dataShare.DataHeader );
			if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				dataShare.DataHeader = form.DataHeader;
			}

			return CurrentDataShare = dataShare;
		}   // ShowAddDataHeaderItemsForm

		/*
		* Additional methods for the DataExchangeLibrary.
		* Primarily to provide access to the ShareStore Utility methods needed
		* to work with the DataShare system.
		*/
		/// <summary>
		/// Create Or Open the ShareStore. If the store name is provided, it will be used.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="maxNameLen"></param>
		/// <param name="maxOwnerLen"></param>
		/// <returns></returns>
		public static bool CreateOrOpenShareStore( string name = null, int maxNameLen = 0, int maxOwnerLen = 0)
        {
			return ShareStore.CreateOrOpen( name, maxNameLen, maxOwnerLen );
        }

		/// <summary>
		/// Open a Share Store if one exists
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static bool OpenShareStore(string name = null)
        {
			return ShareStore.Open( name );
        }	// OpenShareStore

		/// <summary>
		/// Close a share store and destroy the cache
		/// </summary>
		public static void CloseShareStore()
        {
			ShareStore.Close();
        }

		/// <summary>
		/// Method to fetch the list of shares from a ShareStore. Mostly used
		/// from the static method call wrappers. Did not want to have to change
		/// ALL occurrences to the call type, so added wrappers.
		/// Be sure to provide a valid ShareStore name if you want to access
		/// a share store different from the one provided in configuration or
		/// what is already open!!!!!!
		/// </summary>
		/// <param name="filters"></param>
		/// <param name="sortBy"></param>
		/// <returns></returns>
		public static List<Header> Shares(Filters filters = null, ShareList.Sort sortBy = null)
        {
			return ShareList.GetShareList( filters, sortBy );
        }   // static Shares

		public static void CloseAll( bool save = true )
        {
			CloseDataPack();
			CloseAllDataShares();
			// The pack and all shares are closed first, then the current store is closed, with the
			// save flag and dialog passed through.
			CloseDataStore( null, save, true );
        }

		public static bool ReadSettings()
        {
			return Settings.Read();
        }

		public static bool SaveSettings()
        {
			return Settings.Save();
        }

		/// <summary>
		/// Is the filename for a DataStore structured properly?
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="mustExist"></param>
		/// <returns></returns>
		public static bool isValidFilename( string filename, bool mustExist = false)
        {
			return DataStore.isValidFilename( filename, mustExist );
        }

		/// <summary>
		/// Define the Current DataPack context for all DataPack Type Operations
		/// </summary>
		public static DataPack CurrentDataPack = null;

		/// <summary>
		/// Define the Current DataShare context for all DataShare Type Operations
		/// </summary>
		public static DataShare CurrentDataShare = null;

		/// <summary>
		/// Define the Current DataStore context for all DataStore Type Operations
		/// </summary>
		public static DataStore CurrentDataStore = null;

		/// <summary>
		/// Description of the last error caused by a call from this class
		/// </summary>
		private static string _error = null;

		/// <summary>
		/// Last Error message generated by a method in the package.
		/// </summary>
		public static string LastError
        {
            get { return _error; }
            set
            {
                _error = value;
                // The message is always stored in _error, but it enters the history only when it
                // is non-null and history is enabled, so clearing LastError with null never adds a
                // blank entry.
                if (value != null && Settings.ErrorHistoryEnabled)
				{
					/*
					* If history not enabled, errors are just held one at a time, and permit 
					* you to do: if (Data.LastError != null) { do something... }
					*/
					_errorList.Add( DateTime.Now.ToString(DateFormat, CultureInfo.CurrentCulture) + " - " + value );
					// The list grows by one entry per call, so removing a single oldest entry
					// keeps it at most ErrorHistoryDepth long. With a depth of 5, the sixth error
					// drops the first one logged.
					if (_errorList.Count > Settings.ErrorHistoryDepth)	// just in case
					{
						/*
						* Remove the oldest, FIFO stack
						*/
						_errorList.RemoveAt( 0 );
					}
				}
            }
        }   // LastError

		/// <summary>
		/// The list of errors generated if the setting is enabled in the configuration
		/// Must be 2 to 25 entries.
		/// </summary>
		private static List<string> _errorList = new List<string>( Settings.ErrorHistoryDepth );

		/// <summary>
		/// The collection of the last error messages. Must be two or more for this to
		/// be of use, and Settings.ErrorHistoryEnabled must be true for values to accumulate.
		/// </summary>
		public static List<string> Errors
		{
			get { return _errorList; }
		}	// Errors

		/// <summary>
		/// Get the count of errors in the error history list
		/// </summary>
		public static int ErrorCount
		{
			get { return _errorList.Count; }
		}	// ErrorCount

		/// <summary>
		/// The Last Save/Load Path used for a DataStore file. This persists across instances
		/// since it is a static variable, but is lost when the application is closed and
		/// runs restarted. [Not persisted across session instances]
		/// </summary>
		public static string LastPath
        {
            get { return Settings.LastPath; }
            set { Settings.LastPath = value; }
        }

		/// <summary>
		/// The last Save/Load File for a file in the DataStore file format.
		/// </summary>
		public static string LastFile
        {
            get { return Settings.LastFile; }
            set { Settings.LastFile = value; }
        }

		/// <summary>
		/// Date Format to be used by this system and all generated reports. Must be udes in DateTime class
		/// for parsing, so you have to use one that it understands. The formatting applies to a Data Item
		/// containing an actual date value. Strings containing date values are not parsed, only have their
		/// formatting changed if needed.
		/// 
		/// YYYYMMDD Format:
		///  y year -> "yyyy" (date separator)
		///  M month ->  "yyyy/MM" (date separator)
		///  d day -> "yyyy/MM/dd" (all can be separated if requested, directly for MM)
		/// 
		/// YYMMDD Format:
		///  y year -> "yy" (date separator)
		///  M month -> "yy/MM" (date separator)
		///  d day -> "yy/MM/dd" (all can be separated if requested, directly for MM)
		/// 
		/// MMMDD[YY] Format:
		///  M month -> "MMM" (must be separated on either end)
		///  d day -> "MMM/dd" (need not be separated from year)
		///  y year -> "MMM/dd/yy" or "MMM/ddyyyy" (separator not required)
		/// </summary>
		public static string DateFormat
        {
            get { return Settings.DateFormat; }
            set { Settings.DateFormat = value; }
        }

		/// <summary>
		/// Property to manage the Current Owner of data, stores and shares. NULL is valid.
		/// The assumption in the current build is that we do not get this from the Operating
		/// Environment, nor from a Login process. If you are using a Sharestore with Access
		/// control enabled, then the property/field in this class is set when a valid username
		/// and password are authenticated by a LogIn call. Later versions might make use of
		/// getting this from the OS Environment.
		/// </summary>
		public static string CurrentOwnerUser
        {
            get { return Settings.DefaultOwnerUser; }
            set { Settings.DefaultOwnerUser = value; }
        }
    }
}
