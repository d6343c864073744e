namespace ElbeRexHandler
{
    partial class Main
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.FileNewConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileOpenConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSaveConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSaveConfigAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.FileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.EditConfigFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAddEntriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.EditAddEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAddBoolEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAddIntEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAddSectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAddSecEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAddBoolSecEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditAddIntSecEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.EditDeleteEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditDeleteSectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditDeleteSecEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.EditClearEntriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditClearSectionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditClearAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewConfigFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ViewEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewSectionEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewListSectionNamesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewListSectionEntriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewListAllEntriesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.EditSetEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.EditSetBoolEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditSetIntEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditSetSecEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditSetSecBoolEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.EditSetSecIntEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MainMenu.SuspendLayout();
			this.StatusBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.EditMenu,
            this.ViewMenu});
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.MainMenu.Size = new System.Drawing.Size(1179, 28);
			this.MainMenu.TabIndex = 0;
			this.MainMenu.Text = "menuStrip1";
			// 
			// FileMenu
			// 
			this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileNewConfigMenuItem,
            this.FileOpenConfigMenuItem,
            this.FileSaveConfigMenuItem,
            this.FileSaveConfigAsMenuItem,
            this.toolStripSeparator1,
            this.FileExitMenuItem});
			this.FileMenu.Name = "FileMenu";
			this.FileMenu.Size = new System.Drawing.Size(46, 24);
			this.FileMenu.Text = "File";
			// 
			// FileNewConfigMenuItem
			// 
			this.FileNewConfigMenuItem.Name = "FileNewConfigMenuItem";
			this.FileNewConfigMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
			this.FileNewConfigMenuItem.Size = new System.Drawing.Size(280, 26);
			this.FileNewConfigMenuItem.Text = "New Config File";
			this.FileNewConfigMenuItem.ToolTipText = "Create a new Config File using the new format";
			this.FileNewConfigMenuItem.Click += new System.EventHandler(this.FileNewConfigMenuItem_Click);
			// 
			// FileOpenConfigMenuItem
			// 
			this.FileOpenConfigMenuItem.Name = "FileOpenConfigMenuItem";
			this.FileOpenConfigMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
			this.FileOpenConfigMenuItem.Size = new System.Drawing.Size(280, 26);
			this.FileOpenConfigMenuItem.Text = "Open Config File";
			this.FileOpenConfigMenuItem.ToolTipText = "Open an existing Config file";
			this.FileOpenConfigMenuItem.Click += new System.EventHandler(this.FileOpenConfigMenuItem_Click);
			// 
			// FileSaveConfigMenuItem
			// 
			this.FileSaveConfigMenuItem.Name = "FileSaveConfigMenuItem";
			this.FileSaveConfigMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
			this.FileSaveConfigMenuItem.Size = new System.Drawing.Size(280, 26);
			this.FileSaveConfigMenuItem.Text = "Save Config File";
			this.FileSaveConfigMenuItem.ToolTipText = "Save the currently open Config File (using the new format)";
			this.FileSaveConfigMenuItem.Click += new System.EventHandler(this.FileSaveConfigMenuItem_Click);
			// 
			// FileSaveConfigAsMenuItem
			// 
			this.FileSaveConfigAsMenuItem.Name = "FileSaveConfigAsMenuItem";
			this.FileSaveConfigAsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
			this.FileSaveConfigAsMenuItem.Size = new System.Drawing.Size(280, 26);
			this.FileSaveConfigAsMenuItem.Text = "Save Config File As ..";
			this.FileSaveConfigAsMenuItem.ToolTipText = "Save the currently open Config File using a different name";
			this.FileSaveConfigAsMenuItem.Click += new System.EventHandler(this.FileSaveConfigAsMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(277, 6);
			// 
			// FileExitMenuItem
			// 
			this.FileExitMenuItem.Name = "FileExitMenuItem";
			this.FileExitMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
			this.FileExitMenuItem.Size = new System.Drawing.Size(280, 26);
			this.FileExitMenuItem.Text = "Exit";
			this.FileExitMenuItem.ToolTipText = "Close the MV Data Tester application";
			this.FileExitMenuItem.Click += new System.EventHandler(this.FileExitMenuItem_Click);
			// 
			// EditMenu
			// 
			this.EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditConfigFileMenuItem,
            this.EditAddEntriesMenuItem,
            this.toolStripSeparator2,
            this.EditAddEntryMenuItem,
            this.EditAddSectionMenuItem,
            this.EditAddSecEntryMenuItem,
            this.toolStripSeparator6,
            this.EditSetEntryMenuItem,
            this.EditSetSecEntryMenuItem,
            this.toolStripSeparator3,
            this.EditDeleteEntryMenuItem,
            this.EditDeleteSectionMenuItem,
            this.EditDeleteSecEntryMenuItem,
            this.toolStripSeparator4,
            this.EditClearEntriesMenuItem,
            this.EditClearSectionsMenuItem,
            this.EditClearAllMenuItem});
			this.EditMenu.Name = "EditMenu";
			this.EditMenu.Size = new System.Drawing.Size(49, 24);
			this.EditMenu.Text = "Edit";
			this.EditMenu.DropDownOpening += new System.EventHandler(this.EditMenu_DropDownOpening);
			// 
			// EditConfigFileMenuItem
			// 
			this.EditConfigFileMenuItem.Enabled = false;
			this.EditConfigFileMenuItem.Name = "EditConfigFileMenuItem";
			this.EditConfigFileMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditConfigFileMenuItem.Text = "Edit Config File";
			this.EditConfigFileMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			this.EditConfigFileMenuItem.ToolTipText = "Edit the items in the currently  open Config file";
			this.EditConfigFileMenuItem.Click += new System.EventHandler(this.EditConfigFileMenuItem_Click);
			// 
			// EditAddEntriesMenuItem
			// 
			this.EditAddEntriesMenuItem.Enabled = false;
			this.EditAddEntriesMenuItem.Name = "EditAddEntriesMenuItem";
			this.EditAddEntriesMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditAddEntriesMenuItem.Text = "Add Config Entries";
			this.EditAddEntriesMenuItem.ToolTipText = "Add a new entry or entries to the Config File";
			this.EditAddEntriesMenuItem.Click += new System.EventHandler(this.EditAddEntriesMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(240, 6);
			// 
			// EditAddEntryMenuItem
			// 
			this.EditAddEntryMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditAddBoolEntryMenuItem,
            this.EditAddIntEntryMenuItem});
			this.EditAddEntryMenuItem.Enabled = false;
			this.EditAddEntryMenuItem.Name = "EditAddEntryMenuItem";
			this.EditAddEntryMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditAddEntryMenuItem.Text = "Add Entry";
			this.EditAddEntryMenuItem.ToolTipText = "Add a new default (string) Config Entry";
			this.EditAddEntryMenuItem.Click += new System.EventHandler(this.EditAddEntryMenuItem_Click);
			// 
			// EditAddBoolEntryMenuItem
			// 
			this.EditAddBoolEntryMenuItem.Name = "EditAddBoolEntryMenuItem";
			this.EditAddBoolEntryMenuItem.Size = new System.Drawing.Size(224, 26);
			this.EditAddBoolEntryMenuItem.Text = "Add Boolean Entry";
			this.EditAddBoolEntryMenuItem.ToolTipText = "Add a new Boolean Entry to the Config File (use 1 or T or true for a value of true" +
    " otherwise it will default to false)";
			this.EditAddBoolEntryMenuItem.Click += new System.EventHandler(this.EditAddBoolEntryMenuItem_Click);
			// 
			// EditAddIntEntryMenuItem
			// 
			this.EditAddIntEntryMenuItem.Name = "EditAddIntEntryMenuItem";
			this.EditAddIntEntryMenuItem.Size = new System.Drawing.Size(224, 26);
			this.EditAddIntEntryMenuItem.Text = "Add Integer Entry";
			this.EditAddIntEntryMenuItem.ToolTipText = "Add a new Integer valued Entry into the Config File";
			this.EditAddIntEntryMenuItem.Click += new System.EventHandler(this.EditAddIntEntryMenuItem_Click);
			// 
			// EditAddSectionMenuItem
			// 
			this.EditAddSectionMenuItem.Enabled = false;
			this.EditAddSectionMenuItem.Name = "EditAddSectionMenuItem";
			this.EditAddSectionMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditAddSectionMenuItem.Text = "Add Section";
			this.EditAddSectionMenuItem.ToolTipText = "Add a new Section to the currently loaded Config File";
			this.EditAddSectionMenuItem.Click += new System.EventHandler(this.EditAddSectionMenuItem_Click);
			// 
			// EditAddSecEntryMenuItem
			// 
			this.EditAddSecEntryMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditAddBoolSecEntryMenuItem,
            this.EditAddIntSecEntryMenuItem});
			this.EditAddSecEntryMenuItem.Enabled = false;
			this.EditAddSecEntryMenuItem.Name = "EditAddSecEntryMenuItem";
			this.EditAddSecEntryMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditAddSecEntryMenuItem.Text = "Add Section Entry";
			this.EditAddSecEntryMenuItem.ToolTipText = "Add a new default (string) Entry into a Section";
			this.EditAddSecEntryMenuItem.Click += new System.EventHandler(this.EditAddSecEntryMenuItem_Click);
			// 
			// EditAddBoolSecEntryMenuItem
			// 
			this.EditAddBoolSecEntryMenuItem.Name = "EditAddBoolSecEntryMenuItem";
			this.EditAddBoolSecEntryMenuItem.Size = new System.Drawing.Size(287, 26);
			this.EditAddBoolSecEntryMenuItem.Text = "Add Boolean Entry to Section";
			this.EditAddBoolSecEntryMenuItem.ToolTipText = "Add a new Boolean Entry to the specified Section in the Config File (use 1 or T or true for a value of true otherwise it will default to false)";
			this.EditAddBoolSecEntryMenuItem.Click += new System.EventHandler(this.EditAddBoolSecEntryMenuItem_Click);
			// 
			// EditAddIntSecEntryMenuItem
			// 
			this.EditAddIntSecEntryMenuItem.Name = "EditAddIntSecEntryMenuItem";
			this.EditAddIntSecEntryMenuItem.Size = new System.Drawing.Size(287, 26);
			this.EditAddIntSecEntryMenuItem.Text = "Add Integer Entry to Section";
			this.EditAddIntSecEntryMenuItem.ToolTipText = "Add a new Integer valued Entry to the specified Section";
			this.EditAddIntSecEntryMenuItem.Click += new System.EventHandler(this.EditAddIntSecEntryMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(240, 6);
			// 
			// EditDeleteEntryMenuItem
			// 
			this.EditDeleteEntryMenuItem.Enabled = false;
			this.EditDeleteEntryMenuItem.Name = "EditDeleteEntryMenuItem";
			this.EditDeleteEntryMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditDeleteEntryMenuItem.Text = "Delete Entry";
			this.EditDeleteEntryMenuItem.ToolTipText = "Delete a particular Entry in the Config File";
			this.EditDeleteEntryMenuItem.Click += new System.EventHandler(this.EditDeleteEntryMenuItem_Click);
			// 
			// EditDeleteSectionMenuItem
			// 
			this.EditDeleteSectionMenuItem.Enabled = false;
			this.EditDeleteSectionMenuItem.Name = "EditDeleteSectionMenuItem";
			this.EditDeleteSectionMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditDeleteSectionMenuItem.Text = "Delete Section";
			this.EditDeleteSectionMenuItem.ToolTipText = "Delete the specified Section (and all it\'s Entries) from the Config File";
			this.EditDeleteSectionMenuItem.Click += new System.EventHandler(this.EditDeleteSectionMenuItem_Click);
			// 
			// EditDeleteSecEntryMenuItem
			// 
			this.EditDeleteSecEntryMenuItem.Enabled = false;
			this.EditDeleteSecEntryMenuItem.Name = "EditDeleteSecEntryMenuItem";
			this.EditDeleteSecEntryMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditDeleteSecEntryMenuItem.Text = "Delete Section Entry";
			this.EditDeleteSecEntryMenuItem.ToolTipText = "Delete an Entry in the specified Section";
			this.EditDeleteSecEntryMenuItem.Click += new System.EventHandler(this.EditDeleteSecEntryMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(240, 6);
			// 
			// EditClearEntriesMenuItem
			// 
			this.EditClearEntriesMenuItem.Enabled = false;
			this.EditClearEntriesMenuItem.Name = "EditClearEntriesMenuItem";
			this.EditClearEntriesMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditClearEntriesMenuItem.Text = "Clear (Global) Entries";
			this.EditClearEntriesMenuItem.ToolTipText = "Clear all the Global Entries in the Config File";
			this.EditClearEntriesMenuItem.Click += new System.EventHandler(this.EditClearEntriesMenuItem_Click);
			// 
			// EditClearSectionsMenuItem
			// 
			this.EditClearSectionsMenuItem.Enabled = false;
			this.EditClearSectionsMenuItem.Name = "EditClearSectionsMenuItem";
			this.EditClearSectionsMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditClearSectionsMenuItem.Text = "Clear Sections";
			this.EditClearSectionsMenuItem.ToolTipText = "Clear all the Sections from the Config File";
			this.EditClearSectionsMenuItem.Click += new System.EventHandler(this.EditClearSectionsMenuItem_Click);
			// 
			// EditClearAllMenuItem
			// 
			this.EditClearAllMenuItem.Enabled = false;
			this.EditClearAllMenuItem.Name = "EditClearAllMenuItem";
			this.EditClearAllMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditClearAllMenuItem.Text = "Clear All";
			this.EditClearAllMenuItem.ToolTipText = "Clear all the Sections and Entries from the Config File";
			this.EditClearAllMenuItem.Click += new System.EventHandler(this.EditClearAllMenuItem_Click);
			// 
			// ViewMenu
			// 
			this.ViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewConfigFileMenuItem,
            this.toolStripSeparator5,
            this.ViewEntryMenuItem,
            this.ViewSectionEntryMenuItem,
            this.ViewListSectionNamesMenuItem,
            this.ViewListSectionEntriesMenuItem,
            this.ViewListAllEntriesMenuItem});
			this.ViewMenu.Name = "ViewMenu";
			this.ViewMenu.Size = new System.Drawing.Size(55, 24);
			this.ViewMenu.Text = "View";
			this.ViewMenu.DropDownOpening += new System.EventHandler(this.ViewMenu_DropDownOpening);
			// 
			// ViewConfigFileMenuItem
			// 
			this.ViewConfigFileMenuItem.Enabled = false;
			this.ViewConfigFileMenuItem.Name = "ViewConfigFileMenuItem";
			this.ViewConfigFileMenuItem.Size = new System.Drawing.Size(217, 26);
			this.ViewConfigFileMenuItem.Text = "View Config File";
			this.ViewConfigFileMenuItem.ToolTipText = "View the items in the currently open Config file";
			this.ViewConfigFileMenuItem.Click += new System.EventHandler(this.ViewConfigFileMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(214, 6);
			// 
			// ViewEntryMenuItem
			// 
			this.ViewEntryMenuItem.Enabled = false;
			this.ViewEntryMenuItem.Name = "ViewEntryMenuItem";
			this.ViewEntryMenuItem.Size = new System.Drawing.Size(217, 26);
			this.ViewEntryMenuItem.Text = "View Entry";
			this.ViewEntryMenuItem.ToolTipText = "View the contents of an Entry";
			this.ViewEntryMenuItem.Click += new System.EventHandler(this.ViewEntryMenuItem_Click);
			// 
			// ViewSectionEntryMenuItem
			// 
			this.ViewSectionEntryMenuItem.Enabled = false;
			this.ViewSectionEntryMenuItem.Name = "ViewSectionEntryMenuItem";
			this.ViewSectionEntryMenuItem.Size = new System.Drawing.Size(217, 26);
			this.ViewSectionEntryMenuItem.Text = "View Section Entry";
			this.ViewSectionEntryMenuItem.ToolTipText = "View an Entry in the specified Section of the Config File";
			this.ViewSectionEntryMenuItem.Click += new System.EventHandler(this.ViewSectionEntryMenuItem_Click);
			// 
			// ViewListSectionNamesMenuItem
			// 
			this.ViewListSectionNamesMenuItem.Enabled = false;
			this.ViewListSectionNamesMenuItem.Name = "ViewListSectionNamesMenuItem";
			this.ViewListSectionNamesMenuItem.Size = new System.Drawing.Size(217, 26);
			this.ViewListSectionNamesMenuItem.Text = "List Section Names";
			this.ViewListSectionNamesMenuItem.ToolTipText = "List all the Sections in the Config File";
			this.ViewListSectionNamesMenuItem.Click += new System.EventHandler(this.ViewListSectionNamesMenuItem_Click);
			// 
			// ViewListSectionEntriesMenuItem
			// 
			this.ViewListSectionEntriesMenuItem.Enabled = false;
			this.ViewListSectionEntriesMenuItem.Name = "ViewListSectionEntriesMenuItem";
			this.ViewListSectionEntriesMenuItem.Size = new System.Drawing.Size(217, 26);
			this.ViewListSectionEntriesMenuItem.Text = "List Section Entries";
			this.ViewListSectionEntriesMenuItem.ToolTipText = "List all the Entries in a specified Section";
			this.ViewListSectionEntriesMenuItem.Click += new System.EventHandler(this.ViewListSectionEntriesMenuItem_Click);
			// 
			// ViewListAllEntriesMenuItem
			// 
			this.ViewListAllEntriesMenuItem.Enabled = false;
			this.ViewListAllEntriesMenuItem.Name = "ViewListAllEntriesMenuItem";
			this.ViewListAllEntriesMenuItem.Size = new System.Drawing.Size(217, 26);
			this.ViewListAllEntriesMenuItem.Text = "List All Entries";
			this.ViewListAllEntriesMenuItem.ToolTipText = "List all the Global and Section Entries";
			this.ViewListAllEntriesMenuItem.Click += new System.EventHandler(this.ViewListAllEntriesMenuItem_Click);
			// 
			// StatusBar
			// 
			this.StatusBar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StatusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
			this.StatusBar.Location = new System.Drawing.Point(0, 541);
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
			this.StatusBar.Size = new System.Drawing.Size(1179, 26);
			this.StatusBar.TabIndex = 1;
			this.StatusBar.Text = "statusStrip1";
			// 
			// StatusLabel
			// 
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(285, 20);
			this.StatusLabel.Text = "Welcome to the MV Config File Handler";
			// 
			// EditSetEntryMenuItem
			// 
			this.EditSetEntryMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditSetBoolEntryMenuItem,
            this.EditSetIntEntryMenuItem});
			this.EditSetEntryMenuItem.Enabled = false;
			this.EditSetEntryMenuItem.Name = "EditSetEntryMenuItem";
			this.EditSetEntryMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditSetEntryMenuItem.Text = "Set Entry Value";
			this.EditSetEntryMenuItem.ToolTipText = "Set the value of an existing Entry or add a new one if it does not exist";
			this.EditSetEntryMenuItem.Click += new System.EventHandler(this.EditSetEntryMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(240, 6);
			// 
			// EditSetBoolEntryMenuItem
			// 
			this.EditSetBoolEntryMenuItem.Name = "EditSetBoolEntryMenuItem";
			this.EditSetBoolEntryMenuItem.Size = new System.Drawing.Size(249, 26);
			this.EditSetBoolEntryMenuItem.Text = "Set Boolean Entry Value";
			this.EditSetBoolEntryMenuItem.ToolTipText = "Set the value of an existing Boolean Entry or add it if it does not exist";
			this.EditSetBoolEntryMenuItem.Click += new System.EventHandler(this.EditSetBoolEntryMenuItem_Click);
			// 
			// EditSetIntEntryMenuItem
			// 
			this.EditSetIntEntryMenuItem.Name = "EditSetIntEntryMenuItem";
			this.EditSetIntEntryMenuItem.Size = new System.Drawing.Size(249, 26);
			this.EditSetIntEntryMenuItem.Text = "Set Integer Entry Value";
			this.EditSetIntEntryMenuItem.ToolTipText = "Set the Integer value of an Entry or add a new Entry if it does not exist";
			this.EditSetIntEntryMenuItem.Click += new System.EventHandler(this.EditSetIntEntryMenuItem_Click);
			// 
			// EditSetSecEntryMenuItem
			// 
			this.EditSetSecEntryMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditSetSecBoolEntryMenuItem,
            this.EditSetSecIntEntryMenuItem});
			this.EditSetSecEntryMenuItem.Enabled = false;
			this.EditSetSecEntryMenuItem.Name = "EditSetSecEntryMenuItem";
			this.EditSetSecEntryMenuItem.Size = new System.Drawing.Size(243, 26);
			this.EditSetSecEntryMenuItem.Text = "Set Section Entry Value";
			this.EditSetSecEntryMenuItem.Click += new System.EventHandler(this.EditSetSecEntryMenuItem_Click);
			// 
			// EditSetSecBoolEntryMenuItem
			// 
			this.EditSetSecBoolEntryMenuItem.Name = "EditSetSecBoolEntryMenuItem";
			this.EditSetSecBoolEntryMenuItem.Size = new System.Drawing.Size(302, 26);
			this.EditSetSecBoolEntryMenuItem.Text = "Set Section Boolean Entry Value";
			this.EditSetSecBoolEntryMenuItem.ToolTipText = "Set a Section Entry Boolean Value or add a new Entry if it does not exist ";
			this.EditSetSecBoolEntryMenuItem.Click += new System.EventHandler(this.EditSetSecBoolEntryMenuItem_Click);
			// 
			// EditSetSecIntEntryMenuItem
			// 
			this.EditSetSecIntEntryMenuItem.Name = "EditSetSecIntEntryMenuItem";
			this.EditSetSecIntEntryMenuItem.Size = new System.Drawing.Size(302, 26);
			this.EditSetSecIntEntryMenuItem.Text = "Set Section Integer Entry Value";
			this.EditSetSecIntEntryMenuItem.ToolTipText = "Set the value of an Integer Section Entry or add a new one if it does not exist";
			this.EditSetSecIntEntryMenuItem.Click += new System.EventHandler(this.EditSetSecIntEntryMenuItem_Click);
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.ClientSize = new System.Drawing.Size(1179, 567);
			this.Controls.Add(this.StatusBar);
			this.Controls.Add(this.MainMenu);
			this.MainMenuStrip = this.MainMenu;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MV Config File Handler";
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			this.StatusBar.ResumeLayout(false);
			this.StatusBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem FileMenu;
		private System.Windows.Forms.ToolStripMenuItem FileExitMenuItem;
		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
		private System.Windows.Forms.ToolTip ToolTip;
		private System.Windows.Forms.ToolStripMenuItem EditMenu;
		private System.Windows.Forms.ToolStripMenuItem FileNewConfigMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem FileOpenConfigMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileSaveConfigMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileSaveConfigAsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ViewMenu;
		private System.Windows.Forms.ToolStripMenuItem ViewConfigFileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditConfigFileMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem EditAddSectionMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditAddEntriesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditAddEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditAddBoolEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditAddIntEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditAddSecEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditAddBoolSecEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditAddIntSecEntryMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem EditDeleteEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditDeleteSectionMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditDeleteSecEntryMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem EditClearEntriesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditClearSectionsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditClearAllMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem ViewEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ViewSectionEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ViewListSectionNamesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ViewListSectionEntriesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewListAllEntriesMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem EditSetEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditSetBoolEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditSetIntEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditSetSecEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditSetSecBoolEntryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditSetSecIntEntryMenuItem;
	}
}
