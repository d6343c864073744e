/*
 * Shows the items of one DataPack, DataShare or DataStore in a five-column list and lets the user
 * add, insert, edit and delete them, or load, save or post the whole collection. The constructor
 * sets at most one of the three collection properties. Every handler then tests each property for
 * null to send its call to that collection, and rebuilds the rows through RefreshList and
 * FillList. SelectedIndex_Changed records the selected row, which Insert, Edit and Delete read
 * back as a collection position. One shared button acts as Load, Save or Post/Repost, chosen by
 * the _load, _save and _post flags that setLoad and setSavePost maintain. Closing returns the
 * DataShare's user count and lock, and the Close button publishes dirty collections to Data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace DorraNo.forms
{
	/// <summary>
	/// Summary description for EditDataItems.
	/// </summary>
	public class EditDataItems : Form
	{
		/// <summary>
		/// Set only when the passed data has Type DATAPACK. A caller reads it back after the dialog
		/// closes, as EditBtn_Click does for a nested pack, because a Load can replace the
		/// instance.
		/// </summary>
		public DataPack DataPack { get; private set; } = null;
		/// <summary>
		/// Set when the passed data has Type DATASHARE. The object is cast from the DataPack
		/// argument, so it must really be a DataShare.
		/// </summary>
		public DataShare DataShare { get; private set; } = null;
		/// <summary>
		/// Set when the passed data has Type DATASTORE, by the same cast rule as DataShare.
		/// </summary>
		public DataStore DataStore { get; private set; } = null;

		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
		private System.Windows.Forms.SplitContainer SplitContainer;
		private System.Windows.Forms.ListView ListView;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button CloseBtn;
		private System.Windows.Forms.Button LoadSavePostBtn;
		private System.Windows.Forms.Button DeleteBtn;
		private System.Windows.Forms.Button EditBtn;
		private System.Windows.Forms.Button AddBtn;
		private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.Button InsertBtn;
        private System.Windows.Forms.ColumnHeader ItemIndex;
        private System.Windows.Forms.ColumnHeader DataType;
        private System.Windows.Forms.ColumnHeader ItemName;
        private System.Windows.Forms.ColumnHeader ItemValue;
        private System.Windows.Forms.ContextMenuStrip EditListContextMenu;
        private System.Windows.Forms.ToolStripMenuItem AddDataItemsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsertDataItemsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditDataItemContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteDataItemContextMenuItem;
        private System.Windows.Forms.ColumnHeader ItemCode;
        /// <summary>
        /// Width given to the code column, and added to the form width, the first time a collection
        /// with codes is shown.
        /// </summary>
        private readonly int CODE_WIDTH = 100;
        /// <summary>
        /// These column positions follow the order of Columns.AddRange in InitializeComponent and
        /// the sub-item order in FillList: Index, Type, Code, Name, Value. All three must change
        /// together.
        /// </summary>
        private readonly int INDEX_COL = 0;
        private readonly int TYPE_COL = 1;
        private readonly int CODE_COL = 2;
        private readonly int NAME_COL = 3;
        private readonly int VALUE_COL = 4;
        /// <summary>
        /// Selection state. An index of -1 means no row is selected, and Insert, Edit and Delete
        /// return early on it. When the selection clears, only the index is reset and the
        /// ListViewItem reference stays.
        /// </summary>
        System.Windows.Forms.ListViewItem _currentItem = null;
        int _currentIndex = -1;
        /// <summary>
        /// Mode of LoadSavePostBtn. MultiBtn_Click tests _load first, then _post, then _save, so
        /// _load wins when more than one is set.
        /// </summary>
        bool _load = false;
        bool _save = false;
        bool _post = false;
        /// <summary>
        /// Becomes true once RefreshList finds codes and is never reset. It makes ListView_Resize
        /// subtract the code column width too.
        /// </summary>
        bool _hasCodes = false;
        private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// A null argument is replaced by new DataPack(0), so the Type dispatch below always has an
		/// object to test.
		/// </summary>
		public EditDataItems(DataPack data)
		{
			InitializeComponent();
            if (data == null) data = new DataPack(0);

            if (data.Type == DataPack.TYPE.DATAPACK)
            {
                DataPack = data;
                RefreshList(DataPack);
                // The same string becomes both the status text and the window caption.
                StatusBar.Items[0].Text = Text = "List / Edit the Data Items in the DataPack";
            }
            else if (data.Type == DataPack.TYPE.DATASHARE)
            {
                DataShare = (DataShare)data;
                RefreshList(DataShare);
                StatusBar.Items[0].Text = Text = "List / Edit the Data Items in the DataShare " + DataShare.Name;
                LoadSavePostBtn.Visible = LoadSavePostBtn.Enabled = true;
                // An unposted share offers Post, and a posted share with unpublished changes
                // offers Repost.
                if (DataShare.Posted == false)
                {
                    LoadSavePostBtn.Text = "Post";
                    ToolTip.SetToolTip(LoadSavePostBtn, "Post / Publish the Data Items in this DataShare into memory to be shared amongst processes");
                }
                else if (DataShare.Posted && DataShare.Dirty)
                {
                    LoadSavePostBtn.Text = "Repost";
                    ToolTip.SetToolTip(LoadSavePostBtn, "Repost / Update the Data Items in this DataShare into memory to be shared amongst processes");
                }
                // Set for every DataShare, even one whose label was not changed above.
                _post = true;
            }
            else if (data.Type == DataPack.TYPE.DATASTORE)
            {
                DataStore = (DataStore)data;
                RefreshList(DataStore);
                StatusBar.Items[0].Text = Text = "List / Edit the Data Items in the DataStore " + DataStore.Name;
            }

            // An empty collection turns the button into Load. For a DataShare this replaces the
            // Post label, and because _load is tested first, the next click loads even though
            // _post is also true.
            if (data.ItemCount == 0) setLoad();
		}

        /// <summary>
        /// The Value column takes whatever width the other visible columns leave, minus a 5-pixel
        /// margin. For example, a 984-pixel list with Index 50, Type 60 (the ColumnHeader default)
        /// and Name 200 gives Value 984 - 315 = 669, or 569 once a 100-pixel code column is shown.
        /// </summary>
        private void ListView_Resize(object sender, EventArgs e)
        {
            if(!_hasCodes) ListView.Columns[VALUE_COL].Width = ListView.Width - (ListView.Columns[INDEX_COL].Width + ListView.Columns[TYPE_COL].Width + ListView.Columns[NAME_COL].Width + 5);
            else ListView.Columns[VALUE_COL].Width = ListView.Width - (ListView.Columns[INDEX_COL].Width + ListView.Columns[TYPE_COL].Width + ListView.Columns[CODE_COL].Width + ListView.Columns[NAME_COL].Width + 5);
        }

        /// <summary>
        /// The first selection enables the Insert, Edit and Delete buttons and menu items, and
        /// nothing here disables them again. MultiSelect is off, so index [0] is the only selected
        /// row.
        /// </summary>
        private void SelectedIndex_Changed(object sender, EventArgs e)
        {
            if (ListView.Items.Count > 0 && ListView.SelectedItems.Count > 0)
            {
                InsertBtn.Enabled = EditBtn.Enabled = DeleteBtn.Enabled = true;
                InsertDataItemsContextMenuItem.Enabled = EditDataItemContextMenuItem.Enabled = DeleteDataItemContextMenuItem.Enabled = true;
                _currentItem = ListView.SelectedItems[0];
                _currentIndex = ListView.SelectedIndices[0];
            }
            else _currentIndex = -1;
        }

        /// <summary>
        /// Ctrl+A adds. Return, Insert and Delete are exclusive branches, and Escape closes the
        /// form through CancelBtn_Click.
        /// </summary>
        private void ListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A) AddBtn_Click(sender, e);
            if (e.KeyCode == Keys.Return) EditBtn_Click(sender, e);
            else if (e.KeyCode == Keys.Insert) InsertBtn_Click(sender, e);
            else if (e.KeyCode == Keys.Delete) DeleteBtn_Click(sender, e);
            if (e.KeyCode == Keys.Escape) CancelBtn_Click(sender, e);
        }

        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            EditBtn_Click(sender, e);
        }

        /// <summary>
        /// Runs on every way of closing (Cancel, Close, or the window frame). It gives back the
        /// DataShare user count and releases the lock only if this process holds it.
        /// </summary>
        private void EditDataItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataShare != null )
            {
                DataShare.decUserCount();
                if (DataShare.LocalLock) DataShare.releaseLock();
            }
        }

        //**************************************************//
        // Button handlers
        //**************************************************//
        private void AddBtn_Click(object sender, EventArgs e)
		{
			// The dialog is built for whichever collection is set. It gets -1 as its position,
			// where InsertBtn_Click passes the selected row. The returned items are appended with
			// AddRange, and the list is rebuilt from the collection.
			AddDataItem dlgAddDataItems = null;

            if (DataPack != null) dlgAddDataItems = new AddDataItem(DataPack, null, -1);
            if (DataShare != null) dlgAddDataItems = new AddDataItem(DataShare, null, -1);
            if (DataStore != null) dlgAddDataItems = new AddDataItem(DataStore, null, -1);

            if (dlgAddDataItems.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
                if (dlgAddDataItems.DataItems.ItemCount > 0)
                {
                    if (DataPack != null)
                    {
                        DataPack.AddRange(dlgAddDataItems.DataItems);
                        RefreshList(DataPack);
                    }
                    if (DataShare != null)
                    {
                        DataShare.AddRange(dlgAddDataItems.DataItems);
                        RefreshList(DataShare);
                    }
                    if (DataStore != null)
                    {
                        DataStore.AddRange(dlgAddDataItems.DataItems);
                        RefreshList(DataStore);
                    }
                }
            }
            // Runs even when the dialog was cancelled, so a non-empty list always leaves Load mode
            // here.
            if (ListView.Items.Count > 0) setSavePost();
        }  //AddBtn_Click

        /// <summary>
        /// The selected row number is used as a collection position. This holds because FillList
        /// numbers the rows 0, 1, 2… in the collection's order.
        /// </summary>
        private void InsertBtn_Click(object sender, EventArgs e)
        {  
            if (_currentItem == null || _currentIndex == -1) return;
            int location = _currentIndex;
            AddDataItem dlgAddDataItems = null;
            if (DataPack != null) dlgAddDataItems = new AddDataItem(DataPack, null, location);
            if (DataShare != null) dlgAddDataItems = new AddDataItem(DataShare, null, location);
            if (DataStore != null) dlgAddDataItems = new AddDataItem(DataStore, null, location);

            if (dlgAddDataItems.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (dlgAddDataItems.DataItems.ItemCount > 0)
                {
                    if (DataPack != null)
                    {
                        // For example, with row 3 selected, the new items go to InsertRange at 3.
                        // The list is then rebuilt from the collection, so the row numbers follow
                        // whatever order it now holds.
                        DataPack.InsertRange(location, dlgAddDataItems.DataItems);
                        RefreshList(DataPack);
                    }
                    if (DataShare != null)
                    {
                        DataShare.InsertRange(location, dlgAddDataItems.DataItems);
                        RefreshList(DataShare);
                    }
                    if (DataStore != null)
                    {
                        DataStore.InsertRange(location, dlgAddDataItems.DataItems);
                        RefreshList(DataStore);
                    }
                }
            } //if(dlgAddDataItems.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            if (ListView.Items.Count > 0) setSavePost();
        } //InsertBtn_Click

        /// <summary>
        /// The name is read from the row before any dialog opens, so the collection entry is still
        /// found by its old name when the user renames the item.
        /// </summary>
        private void EditBtn_Click(object sender, EventArgs e)
		{
            if (_currentItem == null || _currentIndex == -1) return;

            string originalName = _currentItem.SubItems[NAME_COL].Text;
            DataItem item = null;
            AddDataItem dlgAddDataItem = null;
            EditDataItems dlgEditDataItems = null;
            DialogResult dr = DialogResult.Cancel;

            // Items[_currentIndex] assumes the row number still equals the item's position in the
            // collection, which FillList and the renumbering in DeleteBtn_Click keep true.
            if (DataPack != null)
            {
                item = DataPack.Items[_currentIndex];
            }
            else if(DataShare != null)
            {
                item = DataShare.Items[_currentIndex];
            }
            else if (DataStore != null)
            {
                item = DataStore.Items[_currentIndex];
            }

            // An item that is itself a DataPack opens a nested EditDataItems on that pack. Any
            // other item opens AddDataItem with the item to edit, passing whichever of the three
            // collections is set.
            if (item.Type == DorraNo.DataType.TYPE.DATAPACK) dlgEditDataItems = new EditDataItems(item.DatapackValue);
            else  dlgAddDataItem = new AddDataItem((DataPack ?? DataShare) ?? DataStore, item, -1);
            
            if ( item.Type == DorraNo.DataType.TYPE.DATAPACK )
            {
                if ((dr = dlgEditDataItems.ShowDialog()) == System.Windows.Forms.DialogResult.OK)
                {
                    // The nested form's DataPack property is read back, not the original
                    // reference, because a Load inside that form can replace the instance.
                    item.DatapackValue = dlgEditDataItems.DataPack;
                }
            }
            else
            {
                // On OK the edited item replaces the local reference and is passed to Edit below.
                // On Cancel, dr stays Cancel and nothing else happens.
                if ((dr = dlgAddDataItem.ShowDialog()) == System.Windows.Forms.DialogResult.OK) item = dlgAddDataItem.DataItem;
            }

            // The row's cells are updated only after the collection Edit call has succeeded, so a
            // failed Edit leaves the list showing the values the collection keeps.
            if ( dr == System.Windows.Forms.DialogResult.OK )
            {
                // Stays null unless an Edit call returns null. setStatusBar returns its text, so
                // one assignment both shows the status and marks the failure.
                string error = null;
                if (DataPack != null)
                {
                    // Edit looks up by the original name when there is one. A nameless item is
                    // found through the number in the row's Index cell.
                    if (!string.IsNullOrEmpty(originalName))
                    {
                        if (DataPack.Edit(originalName, item) == null) MessageBox.Show(error = setStatusBar("Error editing DataItem " + originalName + " : " + Data.LastError), "Edit DataPack Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (DataPack.Edit(Convert.ToInt32(_currentItem.Text), item) == null) MessageBox.Show(error = setStatusBar("Error editing DataItem: " + Data.LastError), "Edit DataPack Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (DataShare != null)
                {
                    if (!string.IsNullOrEmpty(originalName))
                    {
                        if (DataShare.Edit(originalName, item) == null) MessageBox.Show(error = setStatusBar("Error editing DataItem " + originalName + " : " + Data.LastError), "Edit DataShare Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (DataShare.Edit(Convert.ToInt32(_currentItem.Text), item) == null) MessageBox.Show(error = setStatusBar("Error editing DataItem: " + Data.LastError), "Edit DataShare Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (DataStore != null)
                {
                    if (!string.IsNullOrEmpty(originalName))
                    {
                        if (DataStore.Edit(originalName, item) == null) MessageBox.Show(error = setStatusBar("Error editing DataItem " + originalName + " : " + Data.LastError), "Edit DataStore Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (DataStore.Edit(Convert.ToInt32(_currentItem.Text), item) == null) MessageBox.Show(error = setStatusBar("Error editing DataItem: " + Data.LastError), "Edit DataStore Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                if (string.IsNullOrEmpty(error))
                {
                    // _currentItem and ListView.Items[row] normally refer to the same row, so both
                    // assignments write the same cells.
                    int row = _currentIndex;
                    _currentItem.SubItems[TYPE_COL].Text = ListView.Items[row].SubItems[TYPE_COL].Text = item.Desc;
                    _currentItem.SubItems[CODE_COL].Text = ListView.Items[row].SubItems[CODE_COL].Text = item.Code;
                    _currentItem.SubItems[NAME_COL].Text = ListView.Items[row].SubItems[NAME_COL].Text = item.Name;
                    _currentItem.SubItems[VALUE_COL].Text = ListView.Items[row].SubItems[VALUE_COL].Text = item.AsStringValue;
                    // The message uses the name from before the edit, so a renamed item is
                    // reported under its old name.
                    setStatusBar("Data Item " + originalName + " successfully edited");
                }
            }
            // Refreshes the button mode whether or not the edit went through.
            if (ListView.Items.Count > 0) setSavePost();
        } //EditBtn_Click

        private void DeleteBtn_Click(object sender, EventArgs e)
		{            
            // The row is captured before the guard. After a failed delete it is used only to
            // rebuild the status and button mode.
            int row = _currentIndex;
            int delete = 0;

            if (_currentItem == null || _currentIndex == -1) return;
            // A DataItem is rebuilt from the row's displayed Type, Value, Name and Code text. Only
            // its Name is used to choose how to remove it.
            DataItem item = DataItem.CreateDataItem(DorraNo.DataType.getDataType(_currentItem.SubItems[TYPE_COL].Text), _currentItem.SubItems[VALUE_COL].Text, _currentItem.SubItems[NAME_COL].Text, _currentItem.SubItems[CODE_COL].Text);

            if (!string.IsNullOrEmpty(item.Name))
            {
                if (DataPack != null)
                {
                    // A named item is removed by name. The failure message reads the same for the
                    // DataPack, DataShare and DataStore branches.
                    if ((delete = DataPack.Remove(item.Name)) == -1) MessageBox.Show(setStatusBar("Error editing deleting DataItem " + item.Name + " : " + Data.LastError), "Delete DataPack Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (DataShare != null)
                {
                    if ((delete = DataShare.Remove(item.Name)) == -1) MessageBox.Show(setStatusBar("Error editing deleting DataItem " + item.Name + " : " + Data.LastError), "Delete DataShare Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (DataStore != null)
                {
                    if ((delete = DataStore.Remove(item.Name)) == -1) MessageBox.Show(setStatusBar("Error editing deleting DataItem " + item.Name + " : " + Data.LastError), "Delete DataStore Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // A nameless item is removed by the number in its Index cell, parsed back with
                // Convert.ToInt32.
                if (DataPack != null)
                {
                    if ((delete = DataPack.RemoveAt(Convert.ToInt32(_currentItem.Text))) == -1) MessageBox.Show(setStatusBar("Error deleting DataItem: " + Data.LastError), "Delete DataPack Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (DataShare != null)
                {
                    if ((delete = DataShare.RemoveAt(Convert.ToInt32(_currentItem.Text))) == -1) MessageBox.Show(setStatusBar("Error deleting DataItem: " + Data.LastError), "Delete DataShare Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (DataStore != null)
                {
                    if ((delete = DataStore.RemoveAt(Convert.ToInt32(_currentItem.Text))) == -1) MessageBox.Show(setStatusBar("Error deleting DataItem: " + Data.LastError), "Delete DataStore Data Item", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Remove and RemoveAt return the count left, or -1 on failure. The list row is dropped
            // only on success, and the rows below it are renumbered to their new positions.
            if (delete > -1)
			{
                // For example, with five rows and row 2 deleted, the old rows 3 and 4 become 2 and
                // 3, and delete would be 4. The loop starts at row because that slot now holds the
                // next item.
                ListView.Items[row].Remove();
                for (int i = row; i < ListView.Items.Count; i++) ListView.Items[i].Text = i.ToString();
				setStatusBar("Data Item " + item.Name + " successfully deleted. " + delete.ToString() + " Data Item(s) left in the DataPack / DataShare / DataStore");
            }
            if (ListView.Items.Count > 0) setSavePost();
        } //DeleteBtn_Click

        private void MultiBtn_Click(object sender, EventArgs e)
		{
			// Exactly one branch runs, in the fixed order load, post, save.
			if (_load)
			{
                if (DataPack != null)
                {
                    // Loading replaces the collection object itself. The instance the caller
                    // passed in is not refilled, so callers must read the property after the
                    // dialog closes. A cancelled or failed load keeps the empty one shown.
                    DataPack = Data.OpenAsDataPack(null, null) ?? DataPack;
                    // The status reports the item count of whichever instance is now held, so a
                    // cancelled load reports the old count.
                    setStatusBar(DataPack.ItemCount.ToString() + " Data Items loaded from " + Data.LastFile);
                    RefreshList(DataPack);
                }
                if(DataShare != null)
                {
                    // Reopened under the same name. FormClosing later acts on the new instance, so
                    // the old instance's user count and lock are given back here.
                    DataShare.decUserCount();
                    if (DataShare.LocalLock) DataShare.releaseLock();
                    DataShare = Data.OpenAsDataShare(DataShare.Name, null, true) ?? DataShare;
                    setStatusBar(DataShare.ItemCount.ToString() + " Data Items loaded from " + Data.LastFile);
                    RefreshList(DataShare);
                }
                if (DataStore != null)
                {
                    // The store is reopened from its own Name and Path. If that returns null, the
                    // current instance is kept.
                    DataStore = Data.OpenDataStore(DataStore.Name, DataStore.Path) ?? DataStore;
                    setStatusBar(DataStore.ItemCount.ToString() + " Data Items loaded from " + Data.LastFile);
                    RefreshList(DataStore);
                }
                // After a load that yields items, the button leaves Load mode for Save or Post.
                if (ListView.Items.Count > 0) setSavePost();
            }
            else if (_post)
            {
                // The post branch acts only on a DataShare. For a DataPack or DataStore this click
                // does nothing.
                if (DataShare != null)
                {
                    if (DataShare.Posted == false)
                    {
                        // Posted decides between a first post and a repost. Both calls count any
                        // value above -1 as success.
                        if (Data.PostDataShare(DataShare, false) > -1)
                        {
                            MessageBox.Show("The DataShare " + DataShare.Name + " has been successfully posted", "DataShare Post", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            setStatusBar("The DataShare " + DataShare.Name + " has been successfully posted");
                        }
                        else
                        {
                            MessageBox.Show("Unable to post the DataShare. Error: " + Data.LastError, "DataShare Post", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            setStatusBar("Unable to post the DataShare. Error: " + Data.LastError);
                        }
                    }
                    else
                    {
                        if (Data.RepostDataShare(DataShare) > -1)
                        {
                            MessageBox.Show("The DataShare " + DataShare.Name + " has been successfully reposted", "DataShare Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            setStatusBar("The DataShare " + DataShare.Name + " has been successfully reposted");
                        }
                        else
                        {
                            MessageBox.Show("Unable to repost the DataShare. Error: " + Data.LastError, "DataShare Repost", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            setStatusBar("Unable to repost the DataShare. Error: " + Data.LastError);
                        }
                    }
                }
            }
			else if (_save)
			{
                // The else-if chain saves only the first collection that is set.
                if (DataPack != null)
                {
                    if (Data.SaveDataPack(DataPack, null))
                    {
                        MessageBox.Show("The DataPack has been saved as " + Data.LastFile, "DataPack Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        setStatusBar("The DataPack has been saved as " + Data.LastFile);
                    }
                    else
                    {
                        MessageBox.Show("Unable to save the DataPack. Error: " + Data.LastError, "DataPack Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        setStatusBar("Unable to save the DataPack. Error: " + Data.LastError);
                    }
                }
                else if (DataShare != null)
                {
                    // A null file name is passed, as for the DataPack save, and the outcome is
                    // reported using Data.LastFile.
                    if (Data.SaveDataShare(DataShare, null, false))
                    {
                        MessageBox.Show("The DataStore has been saved as " + Data.LastFile, "DataShare Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        setStatusBar("The DataStore has been saved as " + Data.LastFile);
                    }
                    else
                    {
                        MessageBox.Show("Unable to save the DataShare " + Data.LastFile + " Error: " + Data.LastError, "DataShare Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        setStatusBar("Unable to save the DataShare " + Data.LastFile + " Error: " + Data.LastError);
                    }
                }
                else if (DataStore != null)
                {
                    // A DataStore is written back to its own FileName instead of to a name chosen
                    // at save time.
                    if (Data.SaveDataStore(DataStore, DataStore.FileName, false))
                    {
                        MessageBox.Show("The DataStore has been saved as " + DataStore.FileName, "DataStore Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        setStatusBar("The DataStore has been saved as " + DataStore.FileName);
                    }
                    else
                    {
                        MessageBox.Show("Unable to save the DataStore " + DataStore.FileName + " Error: " + Data.LastError, "DataStore Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        setStatusBar("Unable to save the DataStore " + DataStore.FileName + " Error: " + Data.LastError);
                    }
                }
            }
		}

		/// <summary>
		/// Edits already went straight into the collection through Add, Insert, Edit and Delete.
		/// This handler only closes the form, and FormClosing still runs.
		/// </summary>
		private void CancelBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A dirty collection is published to the matching Data.Current slot before closing. The
		/// button's DialogResult is OK, which is what a parent EditBtn_Click tests before reading
		/// DataPack back.
		/// </summary>
		private void CloseBtn_Click(object sender, EventArgs e)
		{
            if ( DataPack != null )
            {
                if (DataPack.Dirty) Data.CurrentDataPack = DataPack;
            }
            if (DataShare != null)
            {
                if (DataShare.Dirty) Data.CurrentDataShare = DataShare;
            }
            if (DataStore != null)
            {
                if (DataStore.Dirty) Data.CurrentDataStore = DataStore;
            }
            Close();
		} //CloseBtn_Click

        //**************************************************//
        // Helper routines
        //**************************************************//
        private void setLoad()
        {
            // Sets _load without clearing _post or _save. The Load precedence in MultiBtn_Click
            // therefore makes this mode win until setSavePost clears it.
            LoadSavePostBtn.Visible = LoadSavePostBtn.Enabled = true;
            LoadSavePostBtn.Text = "Load";
            ToolTip.SetToolTip(LoadSavePostBtn, "Populate the Data Items in this DataPack / DataShare / DataStore from a DataStore file previously save to disk");
            _load = true;
        }

        /// <summary>
        /// For a DataPack or DataStore this returns early once _save is set, so the label is
        /// written only once. For a DataShare the label is worked out again on every call, from
        /// Posted.
        /// </summary>
        private void setSavePost()
        {
            if (DataPack != null)
            {
                if (_save == true) return;
                LoadSavePostBtn.Visible = LoadSavePostBtn.Enabled = true;
                LoadSavePostBtn.Text = "Save";
                ToolTip.SetToolTip(LoadSavePostBtn, "Save the Data Items in this DataPack / DataShare / DataStore to a DataStore file on disk");
                _post = _load = false;
                _save = true;
            }
            else if (DataShare != null)
            {
                LoadSavePostBtn.Visible = LoadSavePostBtn.Enabled = true;
                if (DataShare.Posted == false)
                {
                    LoadSavePostBtn.Text = "Post";
                    ToolTip.SetToolTip(LoadSavePostBtn, "Post / Publish the Data Items in this DataShare into memory to be shared amongst processes");
                }
                else
                {
                    LoadSavePostBtn.Text = "Repost";
                    ToolTip.SetToolTip(LoadSavePostBtn, "Repost / Update the Data Items in this DataShare into memory to be shared amongst processes");
                }
                // Repeats the Repost labelling for a posted, dirty share that was already in post
                // mode. The branch above has already chosen Repost for any posted share.
                if (_post && DataShare.Posted && DataShare.Dirty)
                {
                    LoadSavePostBtn.Visible = LoadSavePostBtn.Enabled = true;
                    LoadSavePostBtn.Text = "Repost";
                    ToolTip.SetToolTip(LoadSavePostBtn, "Repost / Update the Data Items in this DataShare into memory to be shared amongst processes");
                }
                // Clears _load, so after the first add to an empty share the button posts instead
                // of loading.
                _save = _load = false;
                _post = true;
            }
            else if (DataStore != null)
            {
                if (_save == true) return;
                LoadSavePostBtn.Visible = LoadSavePostBtn.Enabled = true;
                LoadSavePostBtn.Text = "Save";
                ToolTip.SetToolTip(LoadSavePostBtn, "Save the Data Items in this DataPack / DataShare / DataStore to a DataStore file on disk");
                _post = _load = false;
                _save = true;
            }
        }

        /// <summary>
        /// The first time a collection reports codes, this shows the code column under the
        /// collection's CodeDescription heading and widens the form by CODE_WIDTH. Widening the
        /// form resizes the docked list, whose Resize handler then recomputes the Value column.
        /// </summary>
        private void RefreshList(DataPack dataPack)
        {
            if (dataPack == null) return;
            if (!_hasCodes && dataPack.HasCodes)
            {
                _hasCodes = true;
                Width += CODE_WIDTH;
                ListView.Columns[CODE_COL].Width = CODE_WIDTH;
                ListView.Columns[CODE_COL].Text = dataPack.CodeDescription;
            }
            // The column is never hidden again, even if a later collection has no codes.
            FillList(ListView, dataPack);
        }

        /// <summary>
        /// One row per item: Index, Type, Code, Name and Value. ListDataItems fills its list here
        /// too.
        /// </summary>
        internal static void FillList(ListView listView, DataPack dataPack)
        {
            // Clears the list and numbers the rows from 0 in enumeration order. Edit and Delete
            // parse that Index text back into a collection position, and the sub-item order must
            // match the *_COL constants.
            int i = 0;
            listView.Items.Clear();
            foreach (DataItem item in dataPack)
            {
                ListViewItem li = new ListViewItem(i.ToString());
                li.SubItems.Add(item.Desc);
                li.SubItems.Add(item.Code);
                li.SubItems.Add(item.Name);
                li.SubItems.Add(item.AsStringValue);
                listView.Items.Add(li);
                i++;
            }
        }

        /// <summary>
        /// Returns its argument so a caller can show the same text in the status bar and a
        /// MessageBox in one expression.
        /// </summary>
        private string setStatusBar(string status)
        {
            StatusBar.Items[0].Text = status;
            return status;
        }

        /// <summary>
        /// components owns the ToolTip and the context menu, so disposing it releases them with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Code column starts at width 0 and stays hidden until RefreshList shows it.
        /// LoadSavePostBtn starts disabled with placeholder text until the constructor, setLoad or
        /// setSavePost set it. Close returns DialogResult OK and Cancel returns Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.SplitContainer = new System.Windows.Forms.SplitContainer();
            this.ListView = new System.Windows.Forms.ListView();
            this.ItemIndex = new System.Windows.Forms.ColumnHeader();
            this.DataType = new System.Windows.Forms.ColumnHeader();
            this.ItemCode = new System.Windows.Forms.ColumnHeader();
            this.ItemName = new System.Windows.Forms.ColumnHeader();
            this.ItemValue = new System.Windows.Forms.ColumnHeader();
            this.EditListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddDataItemsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertDataItemsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditDataItemContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteDataItemContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.LoadSavePostBtn = new System.Windows.Forms.Button();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.EditBtn = new System.Windows.Forms.Button();
            this.AddBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.StatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).BeginInit();
            this.SplitContainer.Panel1.SuspendLayout();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            this.EditListContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.StatusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.StatusBar.Location = new System.Drawing.Point(0, 439);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(984, 22);
            this.StatusBar.TabIndex = 0;
            this.StatusBar.Text = "statusStrip1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(352, 17);
            this.StatusLabel.Text = "Edit all the Data Items in a Data Pack / Data Share / Data Store";
            // 
            // SplitContainer
            // 
            this.SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer.Name = "SplitContainer";
            this.SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer.Panel1
            // 
            this.SplitContainer.Panel1.Controls.Add(this.ListView);
            // 
            // SplitContainer.Panel2
            // 
            this.SplitContainer.Panel2.Controls.Add(this.InsertBtn);
            this.SplitContainer.Panel2.Controls.Add(this.CloseBtn);
            this.SplitContainer.Panel2.Controls.Add(this.LoadSavePostBtn);
            this.SplitContainer.Panel2.Controls.Add(this.DeleteBtn);
            this.SplitContainer.Panel2.Controls.Add(this.EditBtn);
            this.SplitContainer.Panel2.Controls.Add(this.AddBtn);
            this.SplitContainer.Panel2.Controls.Add(this.CancelBtn);
            this.SplitContainer.Size = new System.Drawing.Size(984, 439);
            this.SplitContainer.SplitterDistance = 363;
            this.SplitContainer.TabIndex = 1;
            // 
            // ListView
            // 
            this.ListView.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ItemIndex,
            this.DataType,
            this.ItemCode,
            this.ItemName,
            this.ItemValue});
            this.ListView.ContextMenuStrip = this.EditListContextMenu;
            this.ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListView.FullRowSelect = true;
            this.ListView.GridLines = true;
            this.ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListView.HideSelection = false;
            this.ListView.Location = new System.Drawing.Point(0, 0);
            this.ListView.MultiSelect = false;
            this.ListView.Name = "ListView";
            this.ListView.Size = new System.Drawing.Size(984, 363);
            this.ListView.TabIndex = 0;
            this.ListView.UseCompatibleStateImageBehavior = false;
            this.ListView.View = System.Windows.Forms.View.Details;
            this.ListView.SelectedIndexChanged += new System.EventHandler(this.SelectedIndex_Changed);
            this.ListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
            this.ListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ListView_KeyDown);
            this.ListView.Resize += new System.EventHandler(this.ListView_Resize);
            // 
            // ItemIndex
            // 
            this.ItemIndex.Text = "Index";
            this.ItemIndex.Width = 50;
            // 
            // DataType
            // 
            this.DataType.Text = "Type";
            // 
            // ItemCode
            // 
            this.ItemCode.Text = "Code";
            this.ItemCode.Width = 0;
            // 
            // ItemName
            // 
            this.ItemName.Text = "Name";
            this.ItemName.Width = 200;
            // 
            // ItemValue
            // 
            this.ItemValue.Text = "Value";
            this.ItemValue.Width = 690;
            // 
            // EditListContextMenu
            // 
            this.EditListContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.EditListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddDataItemsContextMenuItem,
            this.InsertDataItemsContextMenuItem,
            this.EditDataItemContextMenuItem,
            this.DeleteDataItemContextMenuItem});
            this.EditListContextMenu.Name = "EditListContextMenu";
            this.EditListContextMenu.Size = new System.Drawing.Size(206, 92);
            // 
            // AddDataItemsContextMenuItem
            // 
            this.AddDataItemsContextMenuItem.Name = "AddDataItemsContextMenuItem";
            this.AddDataItemsContextMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.AddDataItemsContextMenuItem.Size = new System.Drawing.Size(205, 22);
            this.AddDataItemsContextMenuItem.Text = "Add Data Item(s)";
            this.AddDataItemsContextMenuItem.ToolTipText = "Add one or more new Data Items to the DataStore / DataPack";
            this.AddDataItemsContextMenuItem.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // InsertDataItemsContextMenuItem
            // 
            this.InsertDataItemsContextMenuItem.Enabled = false;
            this.InsertDataItemsContextMenuItem.Name = "InsertDataItemsContextMenuItem";
            this.InsertDataItemsContextMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.InsertDataItemsContextMenuItem.Size = new System.Drawing.Size(205, 22);
            this.InsertDataItemsContextMenuItem.Text = "Insert Data Item(s)";
            this.InsertDataItemsContextMenuItem.ToolTipText = "Insert one or more additional Data Items into the DataStore / DataPack at the currently selected location";
            this.InsertDataItemsContextMenuItem.Click += new System.EventHandler(this.InsertBtn_Click);
            // 
            // EditDataItemContextMenuItem
            // 
            this.EditDataItemContextMenuItem.Enabled = false;
            this.EditDataItemContextMenuItem.Name = "EditDataItemContextMenuItem";
            this.EditDataItemContextMenuItem.Size = new System.Drawing.Size(205, 22);
            this.EditDataItemContextMenuItem.Text = "Edit Data Item";
            this.EditDataItemContextMenuItem.ToolTipText = "Edit the contents (Type / Name / Value) of the currently selected Data Item";
            this.EditDataItemContextMenuItem.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // DeleteDataItemContextMenuItem
            // 
            this.DeleteDataItemContextMenuItem.Enabled = false;
            this.DeleteDataItemContextMenuItem.Name = "DeleteDataItemContextMenuItem";
            this.DeleteDataItemContextMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.DeleteDataItemContextMenuItem.Size = new System.Drawing.Size(205, 22);
            this.DeleteDataItemContextMenuItem.Text = "Delete Data Item";
            this.DeleteDataItemContextMenuItem.ToolTipText = "Delete ther currently selected Data Item and remove it from the DataStore / DataPack";
            this.DeleteDataItemContextMenuItem.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // InsertBtn
            // 
            this.InsertBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.InsertBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.InsertBtn.Enabled = false;
            this.InsertBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.InsertBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.InsertBtn.Location = new System.Drawing.Point(153, 19);
            this.InsertBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.InsertBtn.Name = "InsertBtn";
            this.InsertBtn.Size = new System.Drawing.Size(112, 36);
            this.InsertBtn.TabIndex = 7;
            this.InsertBtn.Text = "Insert Items";
            this.ToolTip.SetToolTip(this.InsertBtn, "Insert new Data Item(s) at the current position in the Data Share / Data Pack");
            this.InsertBtn.UseVisualStyleBackColor = false;
            this.InsertBtn.Click += new System.EventHandler(this.InsertBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CloseBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CloseBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CloseBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CloseBtn.Location = new System.Drawing.Point(851, 19);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(112, 36);
            this.CloseBtn.TabIndex = 5;
            this.CloseBtn.Text = "Close";
            this.ToolTip.SetToolTip(this.CloseBtn, "Close this form and apply any edits to the current Data Share / Data Pack");
            this.CloseBtn.UseVisualStyleBackColor = false;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // LoadSavePostBtn
            // 
            this.LoadSavePostBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.LoadSavePostBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.LoadSavePostBtn.Enabled = false;
            this.LoadSavePostBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.LoadSavePostBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LoadSavePostBtn.Location = new System.Drawing.Point(579, 19);
            this.LoadSavePostBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.LoadSavePostBtn.Name = "LoadSavePostBtn";
            this.LoadSavePostBtn.Size = new System.Drawing.Size(112, 36);
            this.LoadSavePostBtn.TabIndex = 4;
            this.LoadSavePostBtn.Text = "???";
            this.LoadSavePostBtn.UseVisualStyleBackColor = false;
            this.LoadSavePostBtn.Click += new System.EventHandler(this.MultiBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.DeleteBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.DeleteBtn.Enabled = false;
            this.DeleteBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.DeleteBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DeleteBtn.Location = new System.Drawing.Point(415, 19);
            this.DeleteBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(112, 36);
            this.DeleteBtn.TabIndex = 3;
            this.DeleteBtn.Text = "Delete Item";
            this.ToolTip.SetToolTip(this.DeleteBtn, "Delete the currently selected Data Item from the Data Share");
            this.DeleteBtn.UseVisualStyleBackColor = false;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // EditBtn
            // 
            this.EditBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.EditBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.EditBtn.Enabled = false;
            this.EditBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.EditBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditBtn.Location = new System.Drawing.Point(286, 19);
            this.EditBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.EditBtn.Name = "EditBtn";
            this.EditBtn.Size = new System.Drawing.Size(112, 36);
            this.EditBtn.TabIndex = 2;
            this.EditBtn.Text = "Edit Item";
            this.ToolTip.SetToolTip(this.EditBtn, "Edit the currently selected Data Item");
            this.EditBtn.UseVisualStyleBackColor = false;
            this.EditBtn.Click += new System.EventHandler(this.EditBtn_Click);
            // 
            // AddBtn
            // 
            this.AddBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.AddBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.AddBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.AddBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AddBtn.Location = new System.Drawing.Point(25, 19);
            this.AddBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.AddBtn.Name = "AddBtn";
            this.AddBtn.Size = new System.Drawing.Size(112, 36);
            this.AddBtn.TabIndex = 1;
            this.AddBtn.Text = "Add Items";
            this.ToolTip.SetToolTip(this.AddBtn, "Add new Data Items to the current Data Share / Data Pack");
            this.AddBtn.UseVisualStyleBackColor = false;
            this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CancelBtn.BackColor = System.Drawing.SystemColors.ControlDark;
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.CancelBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CancelBtn.Location = new System.Drawing.Point(715, 19);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(112, 36);
            this.CancelBtn.TabIndex = 6;
            this.CancelBtn.Text = "Cancel";
            this.ToolTip.SetToolTip(this.CancelBtn, "Cancel any changes you have made to the Data Share / Data Pack and close this form");
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // EditDataItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(984, 461);
            this.Controls.Add(this.SplitContainer);
            this.Controls.Add(this.StatusBar);
            this.Name = "EditDataItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit the Data Items in the DataPack / DataShare / DataStore";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditDataItems_FormClosing);
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.SplitContainer.Panel1.ResumeLayout(false);
            this.SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer)).EndInit();
            this.SplitContainer.ResumeLayout(false);
            this.EditListContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    } //public class EditDataItems : Form
}
