/*
 * Main window of the server, built from a menu bar and a status label. Shared state lives in
 * Data.CurrentDataPack, Data.CurrentDataShare and Data.CurrentDataStore, in ShareStore and
 * DataCom, and in Settings. Each menu's DropDownOpening handler first disables its conditional
 * items, then enables those whose current object exists, so every opening reflects the present
 * state. Click handlers pass this form to helpers on DataPack, DataShare, DataStore, ShareStore,
 * DataSend or Help. MouseEnter handlers put a hint in the status bar through setStatusBar, and
 * MainMenu_MouseLeave puts the version text back. Shutdown runs through Main_FormClosing, which is
 * also reached from File > Exit.
 */
using System;
using System.Windows.Forms;
using DorraNo;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace MVDataServer {
	public partial class Main : Form {
		/// <summary>
		/// InitializeComponent must run first, because the next steps use the menu items and the
		/// status strip it creates. Settings must then be read before the Hide Notifications check
		/// mark is copied from them.
		/// </summary>
		public Main() {
			InitializeComponent();
			// When settings cannot be read, the error is also shown in a box, because the version
			// text below overwrites the status bar.
			if( ! Data.ReadSettings() ) {
				// setStatusBar returns the text it has just set. The same error string is
				// therefore written to the status bar and also shown in the message box.
				MessageBox.Show( setStatusBar( Data.LastError ), "Reading Server Settings", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			// The check mark takes the value loaded from Settings and from then on is the live
			// source for showNotifications. It must follow ReadSettings, or it would show the
			// value from before loading.
			HelpHideNotificationsMenuItem.Checked = Settings.HideNotifications;
			// This is the same text that MainMenu_MouseLeave writes. It joins the server version
			// from the application settings with the library's Data.Version.
			setStatusBar( "MV Share Store Server Version: " + Properties.Settings.Default.VERSION + ". Library Version: " + Data.Version );
		}

		/// <summary>
		/// Runs on every close path, including the this.Close() call at the end of
		/// FileExitMenuItem_Click. e.Cancel is never set, so the form always closes, whatever the
		/// save answer or any settings error.
		/// </summary>
		private void Main_FormClosing( object sender, FormClosingEventArgs e ) {
			bool SaveChanges = true;
			// The prompt only appears when a Data Store exists and has unsaved changes,
			// otherwise SaveChanges stays true and CloseAll is asked to save.
			if( Data.CurrentDataStore != null && Data.CurrentDataStore.Dirty ) {
				SaveChanges = MessageBox.Show( "The currently active Data Store " + Data.CurrentDataStore.Name + " has been modified. Do you want to save it to disk before closing the server?",
						"Close DorraNo Server", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes;
			}
			// Settings are saved before the data objects and the ShareStore are closed. A failed
			// save only shows its error, and shutdown continues.
			if( ! Data.SaveSettings() ) {
				MessageBox.Show( Data.LastError, "Saving Server Settings", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			// CloseAll receives the user's answer, or true when no prompt was shown. The
			// ShareStore is closed after the data objects.
			Data.CloseAll( SaveChanges );
			ShareStore.CloseShareStore( this );
		}

		// LAST ERROR DISPLAY
		internal string setStatusBar( string status ) {
			// Items[0] is MainStatusLabel, the only item the designer adds to StatusBar. The
			// chained assignment returns the string, so callers can use the call inline, as the
			// constructor does inside MessageBox.Show.
			return StatusBar.Items[0].Text = status;
		}

		/// <summary>
		/// True while the Hide Notifications item is unchecked. It is internal, so other classes in
		/// the assembly can read it from this form.
		/// </summary>
		internal bool showNotifications => ! HelpHideNotificationsMenuItem.Checked;


		// FILE MENU
		private void FileMenu_DropDownOpening( object sender, EventArgs e ) {
			// The visibility of the config-file item is read again from the application setting
			// ENABLE_ELBEREX_SUPPORT each time the menu opens. The designer starts it hidden.
			FileOpenConfigFileAsDataStoreMenuItem.Visible = Properties.Settings.Default.ENABLE_ELBEREX_SUPPORT;
			// Open and Close Share Store are opposites: exactly one of them is enabled, depending
			// on ShareStore.isOpen.
			FileCloseShareStoreMenuItem.Enabled = DorraNo.ShareStore.isOpen;
			FileOpenShareStoreMenuItem.Enabled = ! DorraNo.ShareStore.isOpen;
			// Both save items are reset before the checks. If a pack or share has gone since the
			// last opening, its save item does not stay enabled.
			FileSaveDataPackMenuItem.Enabled = FileSaveDataShareMenuItem.Enabled = false;
			if( Data.CurrentDataPack != null ) FileSaveDataPackMenuItem.Enabled = true;
			if( Data.CurrentDataShare != null ) FileSaveDataShareMenuItem.Enabled = true;
		}

		/// <summary>
		/// The top-level New item has its own click handler, and it creates a Data Store, just as
		/// New Data Store below does.
		/// </summary>
		private void FileNewMenuItem_Click( object sender, EventArgs e ) { DataStore.CreateDataStore( this ); }

		private void FileNewMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataStore and make it the currently active Data Store" );
		}

		private void FileNewDataPackMenuItem_Click( object sender, EventArgs e ) { DataPack.CreateDataPack( this ); }

		private void FileNewDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataPack and make it the currently active Data Pack" );
		}

		private void FileNewDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.CreateDataShare( this ); }

		private void FileNewDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataShare and make it the currently active Data Share" );
		}

		private void FileNewDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.CreateDataStore( this ); }

		private void FileNewDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataStore and make it the currently active Data Store" );
		}

		/// <summary>
		/// The top-level Open item opens a Data Store file. Its two submenu items open the same
		/// kind of file as a pack or as a share.
		/// </summary>
		private void FileOpenMenuItem_Click( object sender, EventArgs e ) { DataStore.OpenDataStore( this ); }

		private void FileOpenMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Open a saved DataStore and make it the currently active DataStore from a file on disk" );
		}

		private void FileOpenAsDataPackMenuItem_Click( object sender, EventArgs e ) { DataStore.OpenAsDataPack( this ); }

		private void FileOpenAsDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Open a saved DataStore as the currently active DataPack from a file on disk" );
		}

		private void FileOpenAsDataShareMenuItem_Click( object sender, EventArgs e ) { DataStore.OpenAsDataShare( this ); }

		private void FileOpenAsDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Open a saved DataStore as the currently active DataShare from a file on disk" );
		}

		/// <summary>
		/// This handler is reachable only when FileMenu_DropDownOpening has made the item visible
		/// through the ElbeRex setting.
		/// </summary>
		private void FileOpenConfigFileAsDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.OpenConfigFile( this ); }

		private void FileOpenConfigFileAsDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Open an ElbeRex XML format configuration file and load it as a DataStore" );
		}

		private void FileSaveMenuItem_Click( object sender, EventArgs e ) { DataStore.SaveDataStore( this ); }

		private void FileSaveMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Save the currently active DataStore to a file on disk (optionally creating a new DataStore first if it does not already exist)" );
		}

		/// <summary>
		/// Saving a pack or a share also goes through DataStore helpers. The status text for the
		/// share save says it is written as a DataStore.
		/// </summary>
		private void FileSaveDataPackMenuItem_Click( object sender, EventArgs e ) { DataStore.SaveDataPack( this ); }

		private void FileSaveDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Save the currently active DataPack to a file on disk (optionally creating a new DataStore first if it does not already exist)" );
		}

		private void FileSaveDataShareMenuItem_Click( object sender, EventArgs e ) { DataStore.SaveDataShare( this ); }

		private void FileSaveDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Save the currently active DataShare as a DataStore to a file on disk" );
		}

		/// <summary>
		/// The change is handled by ShareStore.ChangeOwner. Per the tooltip, the owner decides
		/// which private Data Shares can be opened.
		/// </summary>
		private void ChangeOwnerMenuItem_Click( object sender, EventArgs e ) {
			ShareStore.ChangeOwner( this );
		}

		private void ChangeOwnerMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Change the default Owner / User for this Server" );
		}

		private void FileOpenShareStoreMenuItem_Click( object sender, EventArgs e ) { ShareStore.OpenShareStore( this ); }

		private void FileOpenShareStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Open a new ShareStore (as long as one is not already open) and optionally specify a different name for it" );
		}

		/// <summary>
		/// Enabled only while ShareStore.isOpen is true, as set in FileMenu_DropDownOpening.
		/// </summary>
		private void FileCloseShareStoreMenuItem_Click( object sender, EventArgs e ) { ShareStore.CloseShareStore( this ); }

		private void FileCloseShareStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			// ShareStore.Users is read when the mouse enters the item. The count shown is the one
			// at that moment and does not update while the pointer stays there.
			setStatusBar( "Close the currently open ShareStore. Number of current users = " + DorraNo.ShareStore.Users.ToString() );
		}

		/// <summary>
		/// Prompts and closes in the same order as Main_FormClosing, then calls this.Close(). That
		/// call raises FormClosing, and only that handler saves the server settings.
		/// </summary>
		private void FileExitMenuItem_Click( object sender, EventArgs e ) {
			bool SaveChanges = true;
			// A prompt appears only when a Data Store exists and is Dirty. Otherwise SaveChanges
			// stays true.
			if( Data.CurrentDataStore != null && Data.CurrentDataStore.Dirty ) {
				SaveChanges = MessageBox.Show( "The currently active Data Store " + Data.CurrentDataStore.Name + " has been modified. Do you want to save it to disk before closing the server?",
						"Close DorraNo Server", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes;
			}
			Data.CloseAll( SaveChanges );
			ShareStore.CloseShareStore( this );
			this.Close();
		}

		private void FileExitMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Close the MV Share Store Server and exit" );
		}

		// DATA MENU
		private void DataMenu_DropDownOpening( object sender, EventArgs e ) {
			// The eleven Data items other than Create New Data Pack are all disabled here. The
			// designer also starts them disabled.
			DataEditDataPackMenuItem.Enabled = DataListDataPackMenuItem.Enabled = DataSortDataPackMenuItem.Enabled = DataMergeDataPackMenuItem.Enabled = DataExtractDataPackMenuItem.Enabled = false;
			DataFindDataItemMenuItem.Enabled = DataEditDataItemMenuItem.Enabled = DataDeleteDataPackMenuItem.Enabled = false;
			DataConvertDataPackToShareMenuItem.Enabled = DataConvertDataPackToStoreMenuItem.Enabled = DataSetCodeFieldDescriptionMenuItem.Enabled = false;
			// All eleven are enabled together only when a pack is current. For example, with no
			// current pack, only Create New Data Pack can be clicked.
			if( Data.CurrentDataPack != null ) {
				DataEditDataPackMenuItem.Enabled = DataListDataPackMenuItem.Enabled = DataSortDataPackMenuItem.Enabled = DataMergeDataPackMenuItem.Enabled = DataExtractDataPackMenuItem.Enabled = true;
				DataFindDataItemMenuItem.Enabled = DataEditDataItemMenuItem.Enabled = DataDeleteDataPackMenuItem.Enabled = true;
				DataConvertDataPackToShareMenuItem.Enabled = DataConvertDataPackToStoreMenuItem.Enabled = DataSetCodeFieldDescriptionMenuItem.Enabled = true;
			}
		}

		/// <summary>
		/// Same call as File &gt; New &gt; New Data Pack.
		/// </summary>
		private void DataCreateDataPackMenuItem_Click( object sender, EventArgs e ) { DataPack.CreateDataPack( this ); }

		private void DataCreateDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataPack and optionally populate it with data items" );
		}

		private void DataEditDataPackMenuItem_Click( object sender, EventArgs e ) { DataPack.EditDataPack( this ); }

		private void DataEditDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			// Reads Data.CurrentDataPack.ItemCount, so it assumes a current pack. That is the same
			// condition DataMenu_DropDownOpening uses to enable this item.
			setStatusBar( "Edit (add, insert, delete) the data items in the currently active Data Pack. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataListDataPackMenuItem_Click( object sender, EventArgs e ) { DataPack.ListDataPack( this ); }

		private void DataListDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "List the data items in the currently active DataPack. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataSortDataPackMenuItem_Click( object sender, EventArgs e ) { DataPack.SortDataPack( this ); }

		private void DataSortDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Sort the data items in the currently active DataPack. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataMergeDataPackMenuItem_Click( object sender, EventArgs e ) { DataPack.MergeDataPack( this ); }

		private void DataMergeDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Merge the data items in the currently active DataPack with another set of Data Items. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		/// <summary>
		/// The _1 suffix is the name under which the designer wires this handler to
		/// DataExtractDataPackMenuItem.
		/// </summary>
		private void DataExtractDataPackMenuItem_Click_1( object sender, EventArgs e ) {
			DataPack.ExtractDataPack( this );
		}

		private void DataExtractDataPackMenuItem_MouseEnter_1( object sender, EventArgs e ) {
			setStatusBar( "Extract and optionally edit an embedded DataPack from the currently active DataPack, optionally removing it in the process. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataFindDataItemMenuItem_Click( object sender, EventArgs e ) {
			// false asks DataPack.FindDataItem only to find the item. Edit Data Item calls the
			// same helper with true.
			DataPack.FindDataItem( this, false );
		}

		private void DataFindDataItemMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Find a particular Data Item in the currently active DataPack using its name or index. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataEditDataItemMenuItem_Click( object sender, EventArgs e ) {
			// true selects the find-then-edit path of the same helper that Find Data Item calls
			// with false.
			DataPack.FindDataItem( this, true );
		}

		private void DataEditDataItemMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Find and edit a particular Data Item in the currently active DataPack using its name or index. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		/// <summary>
		/// The tooltip says closing the pack also leaves no current Data Pack until a new one is
		/// created. That in turn disables the Data items at the next menu opening.
		/// </summary>
		private void DataDeleteDataPackMenuItem_Click( object sender, EventArgs e ) { DataPack.DeleteDataPack( this ); }

		private void DataDeleteDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Close / delete the currently active DataPack. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataConvertDataPackToShareMenuItem_Click( object sender, EventArgs e ) { DataPack.ConvertDataPackToShare( this ); }

		private void DataConvertDataPackToShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Convert the currently active DataPack into a DataShare so it can optionally be shared with other applications. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataConvertDataPackToStoreMenuItem_Click( object sender, EventArgs e ) { DataPack.ConvertDataPackToStore( this ); }

		private void DataConvertDataPackToStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Convert the currently active DataPack into a DataStore so that it can be optionally saved to disk. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		private void DataSetCodeFieldDescriptionMenuItem_Click( object sender, EventArgs e ) { DataPack.SetDataPackCodeDescription( this ); }

		private void DataSetCodeFieldDescriptionMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Set a Header / Description detailing the purpose / use of the Code Field in this DataPack. Current item count = " + Data.CurrentDataPack.ItemCount.ToString() );
		}

		// SHARE MENU
		private void ShareMenu_DropDownOpening( object sender, EventArgs e ) {
			// Every conditional Share item is reset here. Create New Data Share and List Available
			// Data Shares are never touched, so they stay enabled.
			SharePostDataShareMenuItem.Enabled = ShareRepostDataShareMenuItem.Enabled = ShareOpenDataShareMenuItem.Enabled = false;
			ShareEditDataShareMenuItem.Enabled = ShareListDataShareMenuItem.Enabled = ShareSortDataShareMenuItem.Enabled = ShareMergeDataShareMenuItem.Enabled = ShareExtractDataPackMenuItem.Enabled = false;
			ShareFindDataItemMenuItem.Enabled = ShareEditDataItemMenuItem.Enabled = false;
			ShareAddDataHeaderItemsMenuItem.Enabled = ShareListDataHeaderItemsMenuItem.Enabled = false;
			ShareCloseDataShareMenuItem.Enabled = ShareConvertDataShareToStoreMenuItem.Enabled = ShareSetCodeFieldDescriptionMenuItem.Enabled = false;
			ShareCreateUsingDataPackMenuItem.Enabled = ShareCreateUsingDataShareMenuItem.Enabled = ShareCreateUsingDataStoreMenuItem.Enabled = false;
			// Open Existing Data Share is enabled only when ShareList holds at least one entry.
			if( ShareList.Count > 0 ) ShareOpenDataShareMenuItem.Enabled = true;
			// Each Create Using item is tied to its own source: the current pack, the current
			// share or the current store.
			if( Data.CurrentDataPack != null ) ShareCreateUsingDataPackMenuItem.Enabled = true;
			if( Data.CurrentDataShare != null ) {
				ShareCreateUsingDataShareMenuItem.Enabled = true;
				ShareEditDataShareMenuItem.Enabled = ShareListDataShareMenuItem.Enabled = ShareSortDataShareMenuItem.Enabled = ShareMergeDataShareMenuItem.Enabled = ShareExtractDataPackMenuItem.Enabled = true;
				ShareFindDataItemMenuItem.Enabled = ShareEditDataItemMenuItem.Enabled = true;
				SharePostDataShareMenuItem.Enabled = ShareAddDataHeaderItemsMenuItem.Enabled = ShareListDataHeaderItemsMenuItem.Enabled = true;
				ShareCloseDataShareMenuItem.Enabled = ShareConvertDataShareToStoreMenuItem.Enabled = ShareSetCodeFieldDescriptionMenuItem.Enabled = true;
				// Post is enabled whenever a share is current, posted or not. Repost also requires
				// that share's Posted flag.
				if( Data.CurrentDataShare.Posted ) ShareRepostDataShareMenuItem.Enabled = true;
			}
			if( Data.CurrentDataStore != null ) ShareCreateUsingDataStoreMenuItem.Enabled = true;
		}

		private void ShareCreateDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.CreateDataShare( this ); }

		private void ShareCreateDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataShare, optionally populating it with data items" );
		}

		/// <summary>
		/// The current Data Pack is passed in as the source of the new share. The menu enables this
		/// item only when that pack is not null.
		/// </summary>
		private void ShareCreateUsingDataPackMenuItem_Click( object sender, EventArgs e ) { DataShare.CreateDataShare( this, Data.CurrentDataPack ); }

		private void ShareCreateUsingDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataShare using the currently active Data Pack and optionally editing its data items" );
		}

		/// <summary>
		/// The current share itself is the source, so the new share starts from its items.
		/// </summary>
		private void ShareCreateUsingDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.CreateDataShare( this, Data.CurrentDataShare ); }

		private void ShareCreateUsingDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataShare using the currently active Data Share and optionally editing its data items" );
		}

		private void ShareCreateUsingDataStoreMenuItem_Click( object sender, EventArgs e ) { DataShare.CreateDataShare( this, Data.CurrentDataStore ); }

		private void ShareCreateUsingDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataShare using the currently active Data Store and optionally editing its data items" );
		}

		/// <summary>
		/// Enabled only when ShareList is not empty.
		/// </summary>
		private void ShareOpenDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.OpenDataShare( this ); }

		private void ShareOpenDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Open an existing DataShare using its ID or Name" );
		}

		private void ShareListDataSharesMenuItem_Click( object sender, EventArgs e ) { DataShare.ListDataShares( this ); }

		private void ShareListDataSharesMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "List and optionally filter all the available Data Shares" );
		}

		private void ShareEditDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.EditDataShare( this ); }

		private void ShareEditDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			// Reads Data.CurrentDataShare.ItemCount. This assumes a current share, the condition
			// under which ShareMenu_DropDownOpening enables the item.
			setStatusBar( "Edit (add, insert, delete) the data items in the currently active Data Share. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareListDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.ListDataShare( this ); }

		private void ShareListDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "List all the data items the currently active DataShare. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareSortDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.SortDataShare( this ); }

		private void ShareSortDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Sort all the data items the currently active DataShare. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareMergeDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.MergeDataShare( this ); }

		private void ShareMergeDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Merge the data items in the currently active DataShare with another set of Data Items. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareExtractDataPackMenuItem_Click( object sender, EventArgs e ) {
			DataShare.ExtractDataPack( this );
		}

		private void ShareExtractDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Extract and optionally edit an embedded DataPack from the currently active DataShare, optionally removing it in the process. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareFindDataItemMenuItem_Click( object sender, EventArgs e ) {
			// false means find only. Edit Data Item in Data Share passes true to the same helper.
			DataShare.FindDataItem( this, false );
		}

		private void ShareFindDataItemMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Find a particular Data Item in the currently active DataShare using its name or index. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareEditDataItemMenuItem_Click( object sender, EventArgs e ) {
			DataShare.FindDataItem( this, true );
		}

		private void ShareEditDataItemMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Find and edit a particular Data Item in the currently active DataShare using its name or index. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareAddDataHeaderItemsMenuItem_Click( object sender, EventArgs e ) { DataShare.AddShareHeaderData( this ); }

		private void ShareAddDataHeaderItemsMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Add new Header / Meta Data Items to the currently active Data Share Header" );
		}

		private void ShareListDataHeaderItemsMenuItem_Click( object sender, EventArgs e ) { DataShare.ListShareHeaderData( this ); }

		private void ShareListDataHeaderItemsMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "List all the Header / Meta Data Items in the currently active Data Share Header" );
		}

		private void ShareCloseDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.CloseDataShare( this ); }

		private void ShareCloseDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Close\tour copy of the currently active DataShare. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareConvertDataShareToStoreMenuItem_Click( object sender, EventArgs e ) { DataShare.ConvertDataShareToStore( this ); }

		private void ShareConvertDataShareToStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Convert the currently active DataShare into a DataStore so that it can be optionally saved to disk. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		private void ShareSetCodeFieldDescriptionMenuItem_Click( object sender, EventArgs e ) { DataShare.SetDataShareCodeDescription( this ); }

		private void ShareSetCodeFieldDescriptionMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Set a Header / Description detailing the purpose / use of the Code Field in this DataShare. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		/// <summary>
		/// Post is the first publication of the share. Repost is enabled only after Posted is set.
		/// </summary>
		private void SharePostDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.PostDataShare( this ); }

		private void SharePostDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Post the currently active Data Share so that it can be accessed by other processes. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		/// <summary>
		/// Reachable only when the current share has already been posted.
		/// </summary>
		private void ShareRepostDataShareMenuItem_Click( object sender, EventArgs e ) { DataShare.RepostDataShare( this ); }

		private void ShareRepostDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Repost / Update the currently active Data Share so that the updated version can be accessed by other processes. Current item count = " + Data.CurrentDataShare.ItemCount.ToString() );
		}

		// STORE MENU
		private void StoreMenuItem_DropDownOpening( object sender, EventArgs e ) {
			// This follows the same reset and enable pattern as the Share menu. The Store
			// MouseEnter handlers read Data.CurrentDataStore.ItemCount, so they rely on
			// their items being enabled only while a Data Store is current.
			StoreCreateUsingDataPackMenuItem.Enabled = StoreCreateUsingDataShareMenuItem.Enabled = StoreCreateUsingDataStoreMenuItem.Enabled = false;
			StoreEditDataStoreMenuItem.Enabled = StoreListDataStoreMenuItem.Enabled = StoreSortDataStoreMenuItem.Enabled = StoreMergeDataStoreMenuItem.Enabled = StoreExtractDataPackMenuItem.Enabled = false;
			StoreFindDataItemMenuItem.Enabled = StoreEditDataItemMenuItem.Enabled = false;
			StoreAddDataHeaderItemsMenuItem.Enabled = StoreListDataHeaderItemsMenuItem.Enabled = false;
			StoreCloseDataStoreMenuItem.Enabled = StoreDeleteDataStoreMenuItem.Enabled = StoreConvertDataStoreToShareMenuItem.Enabled = StoreSetCodeFieldDescriptionMenuItem.Enabled = false;
			// As in the Share menu, Create New Data Store is never reset, so it is always enabled.
			// Each Create Using item depends on its own source existing.
			if( Data.CurrentDataPack != null ) StoreCreateUsingDataPackMenuItem.Enabled = true;
			if( Data.CurrentDataShare != null ) StoreCreateUsingDataShareMenuItem.Enabled = true;
			// Every item that works on the store itself is enabled in one step, only when
			// Data.CurrentDataStore is not null.
			if( Data.CurrentDataStore != null ) {
				StoreCreateUsingDataStoreMenuItem.Enabled = true;
				StoreEditDataStoreMenuItem.Enabled = StoreListDataStoreMenuItem.Enabled = StoreSortDataStoreMenuItem.Enabled = StoreMergeDataStoreMenuItem.Enabled = StoreExtractDataPackMenuItem.Enabled = true;
				StoreFindDataItemMenuItem.Enabled = StoreEditDataItemMenuItem.Enabled = true;
				StoreAddDataHeaderItemsMenuItem.Enabled = StoreListDataHeaderItemsMenuItem.Enabled = true;
				StoreCloseDataStoreMenuItem.Enabled = StoreDeleteDataStoreMenuItem.Enabled = StoreConvertDataStoreToShareMenuItem.Enabled = StoreSetCodeFieldDescriptionMenuItem.Enabled = true;
			}
		}

		/// <summary>
		/// The designer wires this to StoreCreateNewDataStoreMenuItem, whose name differs from the
		/// handler's. It makes the same call as File &gt; New.
		/// </summary>
		private void StoreCreateDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.CreateDataStore( this ); }

		private void StoreCreateNewDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataStore, optionally populating it with data items" );
		}

		private void StoreCreateUsingDataPackMenuItem_Click( object sender, EventArgs e ) { DataStore.CreateDataStore( this, Data.CurrentDataPack ); }

		private void StoreCreateUsingDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataStore using the currently active Data Pack and optionally editing its data items" );
		}

		private void StoreCreateUsingDataShareMenuItem_Click( object sender, EventArgs e ) { DataStore.CreateDataStore( this, Data.CurrentDataShare ); }

		private void StoreCreateUsingDataShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataStore using the currently active Data Share and optionally editing its data items" );
		}

		/// <summary>
		/// The current store is passed as the source of the new one.
		/// </summary>
		private void StoreCreateUsingDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.CreateDataStore( this, Data.CurrentDataStore ); }

		private void StoreCreateUsingDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Create a new DataStore using the currently active Data Store and optionally editing its data items" );
		}

		private void StoreEditDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.EditDataStore( this ); }

		private void StoreEditDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Edit (add, insert, delete) the data items in the currently active Data Store. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreListDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.ListDataStore( this ); }

		private void StoreListDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "List all the data items the currently active DataStore. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreSortDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.SortDataStore( this ); }

		private void StoreSortDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Sort all the data items the currently active DataStore. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreMergeDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.MergeDataStore( this ); }

		private void StoreMergeDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Merge the data items in the currently active DataStore with another set of Data Items. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreExtractDataPackMenuItem_Click( object sender, EventArgs e ) {
			DataStore.ExtractDataPack( this );
		}

		private void StoreExtractDataPackMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Extract and optionally edit an embedded DataPack from the currently active DataStore, optionally removing it in the process. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreFindDataItemMenuItem_Click( object sender, EventArgs e ) {
			DataStore.FindDataItem( this, false );
		}

		private void StoreFindDataItemMenuItem_MouseEnter( object sender, EventArgs e ) {
			// This hover text does not read ItemCount, unlike the other Store item hints.
			setStatusBar( "Find a particular Data Item in the currently active DataStore using its name or index" );
		}

		private void StoreEditDataItemMenuItem_Click( object sender, EventArgs e ) {
			// true selects find-then-edit. StoreFindDataItemMenuItem_Click passes false.
			DataStore.FindDataItem( this, true );
		}

		private void StoreEditDataItemMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Find and edit a particular Data Item in the currently active DataStore using its name or index. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreAddDataHeaderItemsMenuItem_Click( object sender, EventArgs e ) { DataStore.AddStoreHeaderData( this ); }

		private void StoreAddDataHeaderItemsMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Add new Header / Meta Data Items to the currently active Data Share Header" );
		}

		private void StoreListDataHeaderItemsMenuItem_Click( object sender, EventArgs e ) { DataStore.ListStoreHeaderData( this ); }

		private void StoreListDataHeaderItemsMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "List all the Header / Meta Data Items in the currently active Data Share Header" );
		}

		private void StoreCloseDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.CloseDataStore( this ); }

		private void StoreCloseDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Close the currently active DataStore. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		/// <summary>
		/// Per the tooltip, this closes the current store and also deletes its file from disk if
		/// one exists.
		/// </summary>
		private void StoreDeleteDataStoreMenuItem_Click( object sender, EventArgs e ) { DataStore.DeleteDataStore( this ); }

		private void StoreDeleteDataStoreMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Close and delete from disk the currently active DataStore. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreConvertDataStoreToShareMenuItem_Click( object sender, EventArgs e ) { DataStore.ConvertDataStoreToShare( this ); }

		private void StoreConvertDataStoreToShareMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Convert the currently active DataStore into a DataShare so that it can be optionally be shared with other applications. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		private void StoreSetCodeFieldDescriptionMenuItem_Click( object sender, EventArgs e ) { DataStore.SetDataStoreCodeDescription( this ); }

		private void StoreSetCodeFieldDescriptionMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Set a Header / Description detailing the purpose / use of the Code Field in this DataStore. Current item count = " + Data.CurrentDataStore.ItemCount.ToString() );
		}

		// Send Menu
		private void SendMenuItem_DropDownOpening( object sender, EventArgs e ) {
			// The check mark and the options item both follow DataCom.ComsEnabled each time the
			// menu opens. The designer hides the whole Send menu.
			SendEnableComsMenuItem.Checked = DataCom.ComsEnabled;
			SendSetComsOptionsMenuItem.Enabled = DataCom.ComsEnabled;
		}

		private void SendEnableComsMenuItem_Click( object sender, EventArgs e ) {
			// Passes the menu item itself to DataSend.EnableComs along with this form.
			DataSend.EnableComs( this, SendEnableComsMenuItem );
		}

		private void SendEnableComsMenuItem_MouseEnter( object sender, EventArgs e ) {
			// The hint names the action a click would take. While coms are enabled, it offers to
			// disable them.
			if( DataCom.ComsEnabled ) setStatusBar( "Disable the sending of Data Communications between processes / hosts" );
			else setStatusBar( "Enable the sending of Data Communications between processes / hosts" );
		}

		private void SendSetComsOptionsMenuItem_Click( object sender, EventArgs e ) {
			DataSend.SetComsOptions( this );
		}

		private void SendSetComsOptionsMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Set all the Data Send / Communications Options such as whether remote hosts are allowed, defining allowed hosts and setting up data channels between processes" );
		}


		// HELP MENU
		private void HelpMenu_DropDownOpening( object sender, EventArgs e ) {
			// The View and Depth items are hidden first and are shown again only when error
			// history is enabled.
			HelpViewErrorMessagesMenuItem.Visible = HelpSetHistoryDepthMenuItem.Visible = false;
			HelpEnableErrorHistoryMenuItem.Checked = Settings.ErrorHistoryEnabled;
			// Example: with ErrorHistoryEnabled true, the item reads "Disable Error Message
			// History", is checked, and the View and Depth items are visible. With it false, it
			// reads "Enable ..." and both are hidden.
			HelpEnableErrorHistoryMenuItem.Text = ( Settings.ErrorHistoryEnabled ? "Disable" : "Enable" ) + " Error Message History";
			if( HelpEnableErrorHistoryMenuItem.Checked ) {
				HelpViewErrorMessagesMenuItem.Visible = HelpSetHistoryDepthMenuItem.Visible = true;
			}
		}

		private void HelpHideNotificationsMenuItem_Click( object sender, EventArgs e ) {
			// The designer does not set CheckOnClick, so the check is toggled here by hand. It is
			// then written back to Settings.HideNotifications, the value the constructor reads.
			HelpHideNotificationsMenuItem.Checked = !HelpHideNotificationsMenuItem.Checked;
			Settings.HideNotifications = HelpHideNotificationsMenuItem.Checked;
		}

		private void HelpHideNotificationsMenuItem_MouseEnter( object sender, EventArgs e ) {
			// The hint describes the effect of the next click, not the current state.
			if( HelpHideNotificationsMenuItem.Checked ) setStatusBar( "Click to allow MessageBox informational notifications to be displayed" );
			else setStatusBar( "Click to stop MessageBox informational notifications from being displayed" );
		}

		private void HelpSetDateFormatMenuItem_Click( object sender, EventArgs e ) { Help.SetDateFormat( this ); }

		private void HelpSetDateFormatMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Set or change the Data Format used to display DateStamps by this program. Date Format must be a valid  C# date format string" );
		}

		private void HelpEnableErrorHistoryMenuItem_Click( object sender, EventArgs e ) {
			// The setting, check mark and text are updated right away. The visibility of View and
			// Depth is only recomputed the next time HelpMenu_DropDownOpening runs.
			Settings.ErrorHistoryEnabled = !Settings.ErrorHistoryEnabled;
			HelpEnableErrorHistoryMenuItem.Checked = Settings.ErrorHistoryEnabled;
			if( Settings.ErrorHistoryEnabled ) HelpEnableErrorHistoryMenuItem.Text = "Disable Error Message History";
			else HelpEnableErrorHistoryMenuItem.Text = "Enable Error Message History";
		}

		private void HelpEnableErrorHistoryMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Enable or disable keeping a history (of the depth specified in Error History Depth) of the LastError messages thrown" );
		}

		private void HelpSetHistoryDepthMenuItem_Click( object sender, EventArgs e ) { Help.SetErrorHistoryDepth( this ); }

		private void HelpSetHistoryDepthMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Set how many error messages from Data.LastError to keep before retiring the earliest?" );
		}

		private void HelpViewErrorMessagesMenuItem_Click( object sender, EventArgs e ) { Help.ShowErrorMessages( this ); }

		private void HelpViewErrorMessagesMenuItem_MouseEnter( object sender, EventArgs e ) {
			// Data.ErrorCount is read when the mouse enters, so the count is the one at that
			// moment.
			setStatusBar( "View the Error Message History. Current error count = " + Data.ErrorCount.ToString() );
		}

		private void HelpConceptsMenuItem_Click( object sender, EventArgs e ) { Help.ShowConcepts( this ); }

		private void HelpConceptsMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "An overview of the concepts behind the DorraNo Library and some of its design decisions features" );
		}

		private void HelpDataTypesMenuItem_Click( object sender, EventArgs e ) { Help.ShowDataTypes( this ); }

		private void HelpDataTypesMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "All the Data Types currently supported by the Library" );
		}

		private void HelpApiMenuItem_Click( object sender, EventArgs e ) { Help.ShowApiDetails( this ); }

		private void HelpApiMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "High level details of the API exposed by the ShareStore Library and how to programme using the Library" );
		}

		private void HelpReadmeMenuItem_Click( object sender, EventArgs e ) { Help.ShowReadme( this ); }

		private void HelpReadmeMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Show the DorraNo Readme file" );
		}

		private void HelpAboutMenuItem_Click( object sender, EventArgs e ) { Help.ShowHelpAbout( this ); }

		private void HelpAboutMenuItem_MouseEnter( object sender, EventArgs e ) {
			setStatusBar( "Show general information regarding this Server program" );
		}

		/// <summary>
		/// Leaving the menu bar replaces the last hover hint with the version text the constructor
		/// showed.
		/// </summary>
		private void MainMenu_MouseLeave( object sender, EventArgs e ) {
			setStatusBar( "MV Share Store Server Version: " + Properties.Settings.Default.VERSION + ". Library Version: " + Data.Version );
		}
	}
}
