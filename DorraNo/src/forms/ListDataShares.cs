/*
 * Lists the available Data Shares in a details ListView and lets the user open, edit, lock or
 * unlock, or remove the selected share, or change the filters and sort order. RefreshList fetches
 * the headers from ShareList and builds one row per header in the same order, so a row's index is
 * also its index into Shares. The selection handler relies on that to find the slot and re-read
 * its header. After a successful action the form refreshes, which clears the selection and
 * disables the row buttons until a row is picked again. Activating the form also refreshes, unless
 * the previous refresh failed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DorraNo.forms
{
    public class ListDataShares : Form
    {
    private ToolTip ToolTip;
    private Button CloseBtn;
    private Button DeleteBtn;
    private Button FilterSortBtn;
    private Button RefreshBtn;
    private ContextMenuStrip EditListContextMenu;
    private ColumnHeader ShareOwner;
    private ColumnHeader ShareName;
    private ColumnHeader ShareID;
    private ColumnHeader ShareSlot;
    private ListView ListView;
    private SplitContainer SplitContainer;
    private ToolStripStatusLabel StatusLabel;
    private StatusStrip StatusBar;
    private ColumnHeader Private;
    private ColumnHeader ItemCount;
    private ColumnHeader ReadOnly;
    private ColumnHeader Users;
    private ColumnHeader DateStamp;
    private ColumnHeader Dirty;
    private ColumnHeader Locked;
    private Button OpenBtn;
    private Button LockBtn;
    private Button EditBtn;

    /// <summary>
    /// Headers in the same order as the ListView rows; _currentIndex indexes both.
    /// </summary>
    public List<Header> Shares { get; private set; } = null;
    
    /// <summary>
    /// Header re-read for the selected row's slot; it decides the Edit, Lock and Remove button
    /// states and is what LockBtn_Click locks or unlocks.
    /// </summary>
    private Header _header = null;
    /// <summary>
    /// Allow edit of Data Shares if permitted
    /// </summary>
    private bool _allowEdit = false;
    /// <summary>
    /// Sort order for List of available Shares
    /// </summary>
    private ShareList.Sort _sortBy = null;
    /// <summary>
    /// Filters to be applied to selecting in Share list
    /// </summary>
    private ShareList.Filters _filters = null;

    /// <summary>
    /// Currently selected list item
    /// </summary>
    private ListViewItem _currentItem = null;
    /// <summary>
    /// Nunermic Index of currently selected list item
    /// </summary>
    private int _currentIndex = -1;
    /// <summary>
    /// Set while the last refresh failed, so that activation does not repeat it
    /// </summary>
    private bool _refreshFailed = false;

    private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because RefreshList fills ListView and writes to
        /// StatusBar; RefreshList then replaces Shares with a list fetched under the given filters
        /// and sort.
        /// </summary>
        public ListDataShares(List<Header> shares = null, bool allowEdit = false, ShareList.Filters filters = null, ShareList.Sort sortBy = null)
        {
            InitializeComponent();
            Shares = shares;
            _allowEdit = allowEdit;
            _filters = filters;
            _sortBy = sortBy;
            RefreshList();
        }

        /// <summary>
        /// Rows are single-select, so element 0 is the only selected row; a deselect sets only
        /// _currentIndex to -1, which the click handlers check before acting.
        /// </summary>
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ListView.Items.Count > 0 && ListView.SelectedItems.Count > 0)
            {
                _currentItem = ListView.SelectedItems[0];
                _currentIndex = ListView.SelectedIndices[0];
                _header = ShareList.getShareHeader(Shares[_currentIndex].Slot);
                OpenBtn.Enabled = true;
                if (_allowEdit)
                {
                    // Remove is offered only when ShareList.LocalShare accepts the ID. Edit is off
                    // when the share is ReadOnly or Locked, and the Lock button's caption follows
                    // the Locked flag.
                    EditBtn.Enabled = LockBtn.Enabled = true;
                    DeleteBtn.Enabled = ShareList.LocalShare(_header.ID);
                    if (_header.ReadOnly)
                        EditBtn.Enabled = false;
                    if (_header.Locked)
                    {
                        LockBtn.Text = "Unlock Share";
                        EditBtn.Enabled = false;
                    }
                    else
                    {
                        LockBtn.Text = "Lock Share";
                        EditBtn.Enabled = !_header.ReadOnly;
                    }
                }
            }
            else
                _currentIndex = -1;
        }

        private void ListDataShares_Activated(object sender, EventArgs e)
        {
            // Activation refreshes the list, so returning from a child window opened by Open or
            // Edit shows its updated counts, lock and dirty flags. A failed refresh is left to the
            // Refresh button: closing its error box activates the form again.
            if (!_refreshFailed) RefreshBtn_Click(sender, e);
        }

        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            OpenBtn_Click(sender, e);
        }

        /// <summary>
        /// Return acts like Open / Edit and Escape like Close while the list has focus.
        /// </summary>
        private void ListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                OpenBtn_Click(sender, e);
            if (e.KeyCode == Keys.Escape)
                CloseBtn_Click(sender, e);
        }

        private void OpenBtn_Click(object sender, EventArgs e)
        {
            if (_currentItem == null || _currentIndex == -1) return;
            // Opens with false, unlike Lock / Edit. A ReadOnly or Locked share is shown in the
            // read-only ListDataItems window, otherwise in EditDataItems.
            DataShare ds = Data.OpenDataShare(Shares[_currentIndex].Slot, false);
            if (ds == null)
                MessageBox.Show(setStatusBar(Data.LastError), "Open Data Share", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                Data.CurrentDataShare = ds;
                if (ds.Header.ReadOnly || ds.Header.Locked)
                {
                    ListDataItems g = new ListDataItems(ds);
                    g.Show();
                }
                else
                {
                    EditDataItems g = new EditDataItems(ds);
                    g.Show();
                }
                RefreshBtn_Click(sender, e);
            }
        }

        private void EditBtn_Click(object sender, EventArgs e)
        {
            if (_currentItem == null || _currentIndex == -1) return;
            if (!_allowEdit) return;
            // Opens with true. Here only ReadOnly sends the share to ListDataItems; a Locked flag
            // alone still opens EditDataItems.
            DataShare ds = Data.OpenDataShare(Shares[_currentIndex].Slot, true);
            if (ds == null)
                MessageBox.Show(setStatusBar(Data.LastError), "Edit Data Share", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                Data.CurrentDataShare = ds;
                if (ds.Header.ReadOnly)
                {
                    ListDataItems g = new ListDataItems(ds);
                    g.Show();
                }
                else
                {
                    EditDataItems g = new EditDataItems(ds);
                    g.Show();
                }
                RefreshBtn_Click(sender, e);
            }
        }

        private void LockBtn_Click(object sender, EventArgs e)
        {
            if (_currentItem == null || _currentIndex == -1) return;
            if (!_allowEdit) return;
            if (_header == null)
                MessageBox.Show(setStatusBar(Data.LastError), "Lock Data Share", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // Toggles on the flag read at selection time; the refresh afterwards disables this
                // button until a row is picked again.
                if (!_header.Locked)
                {
                    _header.getHeaderLock(false);
                    LockBtn.Text = "Unlock Share";
                }
                else
                {
                    _header.releaseHeaderLock(_header.Locked);
                    LockBtn.Text = "Lock Share";
                }
                RefreshBtn_Click(sender, e);
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (_currentItem == null || _currentIndex == -1) return;
            if (!_allowEdit) return;
            long id = 0;
            // The ID is read back from column 1 of the row; if the text does not parse, id stays
            // 0. Column 2 holds the name.
            long.TryParse(_currentItem.SubItems[1].Text, out id);
            // The box offers Yes, No and Cancel, and only Yes removes the share.
            if (MessageBox.Show("You are requesting to remove the Share ID: " + id.ToString() + " - " + _currentItem.SubItems[2].Text + " from the List of available Data Shares. Is this really what you want to do?", "Remove Data Share", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (ShareList.removeShare(id, true))
                {
                    MessageBox.Show(setStatusBar("Share ID: " + id.ToString() + " - " + _currentItem.SubItems[2].Text + " successfully removed from the List of available Data Shares"), "Remove Data Share", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshBtn_Click(sender, e);
                }
                else
                    MessageBox.Show(setStatusBar("Unable to remove Share ID: " + id.ToString() + " - " + _currentItem.SubItems[2].Text + " from the List of available Data Shares. Error: " + Data.LastError), "Remove Data Share", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FilterSortBtn_Click(object sender, EventArgs e)
        {
            // Both dialogs run in turn, each taking the current value and returning the one to
            // use, and the list is then rebuilt with the result.
            _filters = Data.ShowSetDataShareFilters(_filters);
            _sortBy = Data.ShowSortDataShareList(_sortBy);
            RefreshBtn_Click(sender, e);
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            RefreshList();
            // The rebuilt rows carry no selection, so the actions on a row wait until one is
            // picked again, as after a deselect; an empty result also drops the item. Filter /
            // Sort stays enabled, so a filter that matches nothing can still be changed or cleared.
            EditBtn.Enabled = OpenBtn.Enabled = LockBtn.Enabled
                = DeleteBtn.Enabled = false;
            _currentIndex = -1;
            // _currentItem is kept while rows remain, so the click guards also depend on
            // _currentIndex being -1 here.
            if (ListView.Items.Count == 0)
                _currentItem = null;
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RefreshList()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The flag is cleared as soon as the fetch returns without throwing. A null list
                // returns early and leaves the previous rows and status text in place.
                Shares = ShareList.GetShareList(_filters, _sortBy);
                _refreshFailed = false;
                if (Shares == null)
                    return;
                ListView.Items.Clear();
                foreach (Header h in Shares)
                {
                    // Every header that is listed is marked Posted.
                    h.Posted = true;
                    // The cells must follow the column order set in InitializeComponent: Slot, ID,
                    // Name, Owner, Private, ReadOnly, ItemCount, Users, DateStamp, Dirty, Locked.
                    // DeleteBtn_Click reads ID and Name by position.
                    ListViewItem aItem = new ListViewItem(h.Slot.ToString());
                    aItem.SubItems.Add(h.ID.ToString());
                    aItem.SubItems.Add(h.Name);
                    aItem.SubItems.Add(h.Owner);
                    aItem.SubItems.Add(h.Private.ToString());
                    aItem.SubItems.Add(h.ReadOnly.ToString());
                    aItem.SubItems.Add(h.ItemCount.ToString());
                    aItem.SubItems.Add(h.Users.ToString());
                    // DateStamp is used as a tick count for DateTime and is formatted with
                    // ShareStore.DateFormat in the current culture.
                    aItem.SubItems.Add(new DateTime(h.DateStamp).ToString(ShareStore.DateFormat, System.Globalization.CultureInfo.CurrentCulture));
                    aItem.SubItems.Add(h.Dirty.ToString());
                    aItem.SubItems.Add(h.Locked.ToString());
                    ListView.Items.Add(aItem);
                }
                setStatusBar("Data Shares found and listed = " + Shares.Count.ToString());
            }
            catch (Exception ex)
            {
                // The message goes to Data.LastError as well, and _refreshFailed stops
                // ListDataShares_Activated from repeating the failing fetch.
                string e = "Exception getting List of Shares: " + ex.Message;
                Data.LastError = e;
                _refreshFailed = true;
                MessageBox.Show(setStatusBar(e), "Refresh List of Shares", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success, early return and failure alike, so the wait cursor never stays
                // on.
                Cursor = Cursors.Default;
            }
        }

        private string setStatusBar(string status)
        {
            // Items[0] is StatusLabel, the only item added to StatusBar.
            StatusBar.Items[0].Text = status;
            return status;
        }

        /// <summary>
        /// Disposes the container that owns the ToolTip and the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the list fills the upper panel of a horizontal split and the buttons
        /// sit in the lower panel. Open, Edit, Lock and Remove start disabled. CloseBtn is also the
        /// form's CancelButton, and Activated is wired to ListDataShares_Activated here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListDataShares));
            ToolTip = new ToolTip(components);
            CloseBtn = new Button();
            DeleteBtn = new Button();
            FilterSortBtn = new Button();
            RefreshBtn = new Button();
            OpenBtn = new Button();
            LockBtn = new Button();
            EditBtn = new Button();
            EditListContextMenu = new ContextMenuStrip(components);
            ShareOwner = new ColumnHeader();
            ShareName = new ColumnHeader();
            ShareID = new ColumnHeader();
            ShareSlot = new ColumnHeader();
            ListView = new ListView();
            Private = new ColumnHeader();
            ReadOnly = new ColumnHeader();
            ItemCount = new ColumnHeader();
            Users = new ColumnHeader();
            DateStamp = new ColumnHeader();
            Dirty = new ColumnHeader();
            Locked = new ColumnHeader();
            SplitContainer = new SplitContainer();
            StatusLabel = new ToolStripStatusLabel();
            StatusBar = new StatusStrip();
            ((ISupportInitialize)SplitContainer).BeginInit();
            SplitContainer.Panel1.SuspendLayout();
            SplitContainer.Panel2.SuspendLayout();
            SplitContainer.SuspendLayout();
            StatusBar.SuspendLayout();
            SuspendLayout();
            // CloseBtn
            CloseBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CloseBtn.BackColor = SystemColors.ControlDark;
            CloseBtn.DialogResult = DialogResult.OK;
            CloseBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CloseBtn.ForeColor = SystemColors.ControlText;
            CloseBtn.Location = new Point(851, 20);
            CloseBtn.Margin = new Padding(3, 2, 3, 2);
            CloseBtn.Name = "CloseBtn";
            CloseBtn.Size = new Size(112, 36);
            CloseBtn.TabIndex = 1;
            CloseBtn.Text = "Close";
            ToolTip.SetToolTip(CloseBtn, "Close this form");
            CloseBtn.UseVisualStyleBackColor = false;
            CloseBtn.Click += CloseBtn_Click;
            // DeleteBtn
            DeleteBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            DeleteBtn.BackColor = SystemColors.ControlDark;
            DeleteBtn.Enabled = false;
            DeleteBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            DeleteBtn.ForeColor = SystemColors.ControlText;
            DeleteBtn.Location = new Point(437, 20);
            DeleteBtn.Margin = new Padding(3, 2, 3, 2);
            DeleteBtn.Name = "DeleteBtn";
            DeleteBtn.Size = new Size(128, 36);
            DeleteBtn.TabIndex = 6;
            DeleteBtn.Text = "Remove Share";
            ToolTip.SetToolTip(DeleteBtn, resources.GetString("DeleteBtn.ToolTip"));
            DeleteBtn.UseVisualStyleBackColor = false;
            DeleteBtn.Click += DeleteBtn_Click;
            // FilterSortBtn
            FilterSortBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            FilterSortBtn.BackColor = SystemColors.ControlDark;
            FilterSortBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FilterSortBtn.ForeColor = SystemColors.ControlText;
            FilterSortBtn.Location = new Point(587, 20);
            FilterSortBtn.Margin = new Padding(3, 2, 3, 2);
            FilterSortBtn.Name = "FilterSortBtn";
            FilterSortBtn.Size = new Size(112, 36);
            FilterSortBtn.TabIndex = 4;
            FilterSortBtn.Text = "Filter / Sort";
            ToolTip.SetToolTip(FilterSortBtn, "Apply filter(s) to limit which Shares are displayed and optionally sort them too");
            FilterSortBtn.UseVisualStyleBackColor = false;
            FilterSortBtn.Click += FilterSortBtn_Click;
            // RefreshBtn
            RefreshBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            RefreshBtn.BackColor = SystemColors.ControlDark;
            RefreshBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RefreshBtn.ForeColor = SystemColors.ControlText;
            RefreshBtn.Location = new Point(721, 20);
            RefreshBtn.Margin = new Padding(3, 2, 3, 2);
            RefreshBtn.Name = "RefreshBtn";
            RefreshBtn.Size = new Size(112, 36);
            RefreshBtn.TabIndex = 2;
            RefreshBtn.Text = "Refresh";
            ToolTip.SetToolTip(RefreshBtn, "Refersh the list of Shares being displayed");
            RefreshBtn.UseVisualStyleBackColor = false;
            RefreshBtn.Click += RefreshBtn_Click;
            // OpenBtn
            OpenBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            OpenBtn.BackColor = SystemColors.ControlDark;
            OpenBtn.Enabled = false;
            OpenBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            OpenBtn.ForeColor = SystemColors.ControlText;
            OpenBtn.Location = new Point(19, 20);
            OpenBtn.Margin = new Padding(3, 2, 3, 2);
            OpenBtn.Name = "OpenBtn";
            OpenBtn.Size = new Size(112, 36);
            OpenBtn.TabIndex = 3;
            OpenBtn.Text = "Open / Edit";
            ToolTip.SetToolTip(OpenBtn, "Open the currently selected Data Share. Editing of the Data Share may be allowed depending upon its Read Only flag and various security settings but it will not be Locked");
            OpenBtn.UseVisualStyleBackColor = false;
            OpenBtn.Click += OpenBtn_Click;
            // LockBtn
            LockBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LockBtn.BackColor = SystemColors.ControlDark;
            LockBtn.Enabled = false;
            LockBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LockBtn.ForeColor = SystemColors.ControlText;
            LockBtn.Location = new Point(292, 20);
            LockBtn.Margin = new Padding(3, 2, 3, 2);
            LockBtn.Name = "LockBtn";
            LockBtn.Size = new Size(128, 36);
            LockBtn.TabIndex = 7;
            LockBtn.Text = "Lock Share";
            ToolTip.SetToolTip(LockBtn, "Lock / Unlock the currently selected Data Share to stop / allow other processes updating it");
            LockBtn.UseVisualStyleBackColor = false;
            LockBtn.Click += LockBtn_Click;
            // EditBtn
            EditBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            EditBtn.BackColor = SystemColors.ControlDark;
            EditBtn.Enabled = false;
            EditBtn.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            EditBtn.ForeColor = SystemColors.ControlText;
            EditBtn.Location = new Point(146, 20);
            EditBtn.Margin = new Padding(3, 2, 3, 2);
            EditBtn.Name = "EditBtn";
            EditBtn.Size = new Size(128, 36);
            EditBtn.TabIndex = 8;
            EditBtn.Text = "Lock / Edit";
            ToolTip.SetToolTip(EditBtn, "Open the currently selected Data Share for editing and Lock it so that no-one else can modify / update it in the meantime");
            EditBtn.UseVisualStyleBackColor = false;
            EditBtn.Click += EditBtn_Click;
            // EditListContextMenu
            EditListContextMenu.ImageScalingSize = new Size(20, 20);
            EditListContextMenu.Name = "EditListContextMenu";
            EditListContextMenu.Size = new Size(61, 4);
            // Column headers
            ShareOwner.Text = "Owner";
            ShareOwner.Width = 160;
            ShareName.Text = "Name";
            ShareName.Width = 250;
            ShareID.Text = "ID";
            ShareID.Width = 65;
            ShareSlot.Text = "Slot";
            ShareSlot.Width = 55;
            // ListView
            ListView.BackColor = SystemColors.ControlLight;
            ListView.Columns.AddRange(new ColumnHeader[] { ShareSlot, ShareID, ShareName, ShareOwner, Private, ReadOnly, ItemCount, Users, DateStamp, Dirty, Locked });
            ListView.ContextMenuStrip = EditListContextMenu;
            ListView.Dock = DockStyle.Fill;
            ListView.FullRowSelect = true;
            ListView.GridLines = true;
            ListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            ListView.HideSelection = false;
            ListView.Location = new Point(0, 0);
            ListView.MultiSelect = false;
            ListView.Name = "ListView";
            ListView.Size = new Size(984, 362);
            ListView.TabIndex = 0;
            ListView.UseCompatibleStateImageBehavior = false;
            ListView.View = View.Details;
            ListView.SelectedIndexChanged += ListView_SelectedIndexChanged;
            ListView.DoubleClick += ListView_DoubleClick;
            ListView.KeyDown += ListView_KeyDown;
            Private.Text = "Private";
            Private.Width = 50;
            ReadOnly.Text = "Read";
            ReadOnly.Width = 50;
            ItemCount.Text = "Items";
            ItemCount.Width = 50;
            Users.Text = "Users";
            Users.Width = 45;
            DateStamp.Text = "Created / Updated";
            DateStamp.Width = 155;
            Dirty.Text = "Dirty";
            Dirty.Width = 50;
            Locked.Text = "Locked";
            Locked.Width = 50;
            // SplitContainer
            SplitContainer.Dock = DockStyle.Fill;
            SplitContainer.Location = new Point(0, 0);
            SplitContainer.Name = "SplitContainer";
            SplitContainer.Orientation = Orientation.Horizontal;
            SplitContainer.Panel1.Controls.Add(ListView);
            SplitContainer.Panel2.Controls.Add(EditBtn);
            SplitContainer.Panel2.Controls.Add(LockBtn);
            SplitContainer.Panel2.Controls.Add(OpenBtn);
            SplitContainer.Panel2.Controls.Add(CloseBtn);
            SplitContainer.Panel2.Controls.Add(DeleteBtn);
            SplitContainer.Panel2.Controls.Add(FilterSortBtn);
            SplitContainer.Panel2.Controls.Add(RefreshBtn);
            SplitContainer.Size = new Size(984, 439);
            SplitContainer.SplitterDistance = 362;
            SplitContainer.TabIndex = 3;
            // StatusLabel
            StatusLabel.Name = "StatusLabel";
            StatusLabel.Size = new Size(0, 17);
            // StatusBar
            StatusBar.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            StatusBar.ImageScalingSize = new Size(20, 20);
            StatusBar.Items.AddRange(new ToolStripItem[] { StatusLabel });
            StatusBar.Location = new Point(0, 439);
            StatusBar.Name = "StatusBar";
            StatusBar.Size = new Size(984, 22);
            StatusBar.TabIndex = 2;
            StatusBar.Text = "statusStrip1";
            // ListDataShares
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            CancelButton = CloseBtn;
            ClientSize = new Size(984, 461);
            Controls.Add(SplitContainer);
            Controls.Add(StatusBar);
            Name = "ListDataShares";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "List Data Shares";
            Activated += ListDataShares_Activated;
            SplitContainer.Panel1.ResumeLayout(false);
            SplitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)SplitContainer).EndInit();
            SplitContainer.ResumeLayout(false);
            StatusBar.ResumeLayout(false);
            StatusBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
