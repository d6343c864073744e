namespace MVDataServer {
	partial class Main {
		/// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		/// Clean up any resources being used.
		/// true if managed resources should be disposed; otherwise, false.
		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Main ) );
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.FileNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileNewDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileNewDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileNewDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileOpenAsDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileOpenAsDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileOpenConfigFileAsDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSaveDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileSaveDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ChangeOwnerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileOpenShareStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FileCloseShareStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.FileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.DataCreateDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataEditDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataListDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataSortDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataMergeDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataExtractDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataFindDataItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataEditDataItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataDeleteDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataConvertDataPackToShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataConvertDataPackToStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DataSetCodeFieldDescriptionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareCreateDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareCreateUsingDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareCreateUsingDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareCreateUsingDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareOpenDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareListDataSharesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.ShareEditDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareListDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareSortDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareMergeDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareExtractDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareFindDataItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareEditDataItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareAddDataHeaderItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareListDataHeaderItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ShareCloseDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareConvertDataShareToStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareSetCodeFieldDescriptionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.SharePostDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ShareRepostDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreCreateNewDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreCreateUsingDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreCreateUsingDataShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreCreateUsingDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreEditDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreListDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreSortDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreMergeDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreExtractDataPackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreFindDataItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreEditDataItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreAddDataHeaderItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreListDataHeaderItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.StoreCloseDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreDeleteDataStoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreConvertDataStoreToShareMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StoreSetCodeFieldDescriptionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SendEnableComsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SendSetComsOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpHideNotificationsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpSetDateFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpEnableErrorHistoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpSetHistoryDepthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpViewErrorMessagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.HelpConceptsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpDataTypesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpApiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpReadmeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.HelpAboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.MainStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ToolTip = new System.Windows.Forms.ToolTip( this.components );
			this.MainMenu.SuspendLayout();
			this.StatusBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu
			// 
			this.MainMenu.ImageScalingSize = new System.Drawing.Size( 20, 20 );
			this.MainMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.DataMenu,
            this.ShareMenu,
            this.StoreMenuItem,
            this.SendMenuItem,
            this.HelpMenu} );
			this.MainMenu.Location = new System.Drawing.Point( 0, 0 );
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Padding = new System.Windows.Forms.Padding( 4, 2, 0, 2 );
			this.MainMenu.Size = new System.Drawing.Size( 884, 24 );
			this.MainMenu.TabIndex = 0;
			this.MainMenu.Text = "menuStrip1";
			this.MainMenu.MouseLeave += new System.EventHandler( this.MainMenu_MouseLeave );
			// 
			// FileMenu
			// 
			this.FileMenu.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.FileNewMenuItem,
            this.FileOpenMenuItem,
            this.FileSaveMenuItem,
            this.toolStripSeparator2,
            this.ChangeOwnerMenuItem,
            this.FileOpenShareStoreMenuItem,
            this.FileCloseShareStoreMenuItem,
            this.toolStripSeparator1,
            this.FileExitMenuItem} );
			this.FileMenu.Name = "FileMenu";
			this.FileMenu.Size = new System.Drawing.Size( 37, 20 );
			this.FileMenu.Text = "File";
			this.FileMenu.ToolTipText = "All file related functions";
			this.FileMenu.DropDownOpening += new System.EventHandler( this.FileMenu_DropDownOpening );
			// 
			// FileNewMenuItem
			// 
			this.FileNewMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.FileNewDataPackMenuItem,
            this.FileNewDataShareMenuItem,
            this.FileNewDataStoreMenuItem} );
			this.FileNewMenuItem.Name = "FileNewMenuItem";
			this.FileNewMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.FileNewMenuItem.Size = new System.Drawing.Size( 231, 22 );
			this.FileNewMenuItem.Text = "New";
			this.FileNewMenuItem.ToolTipText = "Create a new DataStore";
			this.FileNewMenuItem.Click += new System.EventHandler( this.FileNewMenuItem_Click );
			this.FileNewMenuItem.MouseEnter += new System.EventHandler( this.FileNewMenuItem_MouseEnter );
			// 
			// FileNewDataPackMenuItem
			// 
			this.FileNewDataPackMenuItem.Name = "FileNewDataPackMenuItem";
			this.FileNewDataPackMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)
						| System.Windows.Forms.Keys.Alt)));
			this.FileNewDataPackMenuItem.Size = new System.Drawing.Size( 232, 22 );
			this.FileNewDataPackMenuItem.Text = "New Data Pack";
			this.FileNewDataPackMenuItem.ToolTipText = "Create a new DataPack and make it the currently active DataPack";
			this.FileNewDataPackMenuItem.Click += new System.EventHandler( this.FileNewDataPackMenuItem_Click );
			this.FileNewDataPackMenuItem.MouseEnter += new System.EventHandler( this.FileNewDataPackMenuItem_MouseEnter );
			// 
			// FileNewDataShareMenuItem
			// 
			this.FileNewDataShareMenuItem.Name = "FileNewDataShareMenuItem";
			this.FileNewDataShareMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.Control)));
			this.FileNewDataShareMenuItem.Size = new System.Drawing.Size( 232, 22 );
			this.FileNewDataShareMenuItem.Text = "New Data Share";
			this.FileNewDataShareMenuItem.ToolTipText = "Create a new DataShare and make it the currently active Data Share";
			this.FileNewDataShareMenuItem.Click += new System.EventHandler( this.FileNewDataShareMenuItem_Click );
			this.FileNewDataShareMenuItem.MouseEnter += new System.EventHandler( this.FileNewDataShareMenuItem_MouseEnter );
			// 
			// FileNewDataStoreMenuItem
			// 
			this.FileNewDataStoreMenuItem.Name = "FileNewDataStoreMenuItem";
			this.FileNewDataStoreMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.FileNewDataStoreMenuItem.Size = new System.Drawing.Size( 232, 22 );
			this.FileNewDataStoreMenuItem.Text = "New Data Store";
			this.FileNewDataStoreMenuItem.ToolTipText = "Create a new DataStore and make it the currently active Data Store";
			this.FileNewDataStoreMenuItem.Click += new System.EventHandler( this.FileNewDataStoreMenuItem_Click );
			this.FileNewDataStoreMenuItem.MouseEnter += new System.EventHandler( this.FileNewDataStoreMenuItem_MouseEnter );
			// 
			// FileOpenMenuItem
			// 
			this.FileOpenMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.FileOpenAsDataPackMenuItem,
            this.FileOpenAsDataShareMenuItem,
            this.FileOpenConfigFileAsDataStoreMenuItem} );
			this.FileOpenMenuItem.Name = "FileOpenMenuItem";
			this.FileOpenMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.FileOpenMenuItem.Size = new System.Drawing.Size( 231, 22 );
			this.FileOpenMenuItem.Text = "Open Data Store";
			this.FileOpenMenuItem.ToolTipText = "Open a previously saved DataStore";
			this.FileOpenMenuItem.Click += new System.EventHandler( this.FileOpenMenuItem_Click );
			this.FileOpenMenuItem.MouseEnter += new System.EventHandler( this.FileOpenMenuItem_MouseEnter );
			// 
			// FileOpenAsDataPackMenuItem
			// 
			this.FileOpenAsDataPackMenuItem.Name = "FileOpenAsDataPackMenuItem";
			this.FileOpenAsDataPackMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)
						| System.Windows.Forms.Keys.Alt)));
			this.FileOpenAsDataPackMenuItem.Size = new System.Drawing.Size( 308, 22 );
			this.FileOpenAsDataPackMenuItem.Text = "Open Data Store as Data Pack";
			this.FileOpenAsDataPackMenuItem.ToolTipText = "Open a DataStore on disk as a Data Pack";
			this.FileOpenAsDataPackMenuItem.Click += new System.EventHandler( this.FileOpenAsDataPackMenuItem_Click );
			this.FileOpenAsDataPackMenuItem.MouseEnter += new System.EventHandler( this.FileOpenAsDataPackMenuItem_MouseEnter );
			// 
			// FileOpenAsDataShareMenuItem
			// 
			this.FileOpenAsDataShareMenuItem.Name = "FileOpenAsDataShareMenuItem";
			this.FileOpenAsDataShareMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.Control)));
			this.FileOpenAsDataShareMenuItem.Size = new System.Drawing.Size( 308, 22 );
			this.FileOpenAsDataShareMenuItem.Text = "Open Data Store as Data Share";
			this.FileOpenAsDataShareMenuItem.ToolTipText = "Open a Data Store on disk and make it the currently active Data Share";
			this.FileOpenAsDataShareMenuItem.Click += new System.EventHandler( this.FileOpenAsDataShareMenuItem_Click );
			this.FileOpenAsDataShareMenuItem.MouseEnter += new System.EventHandler( this.FileOpenAsDataShareMenuItem_MouseEnter );
			// 
			// FileOpenConfigFileAsDataStoreMenuItem
			// 
			this.FileOpenConfigFileAsDataStoreMenuItem.Name = "FileOpenConfigFileAsDataStoreMenuItem";
			this.FileOpenConfigFileAsDataStoreMenuItem.Size = new System.Drawing.Size( 308, 22 );
			this.FileOpenConfigFileAsDataStoreMenuItem.Text = "Open Config File as Data Store";
			this.FileOpenConfigFileAsDataStoreMenuItem.ToolTipText = "Open an ElbeRex XML file and load it as a DataStore";
			this.FileOpenConfigFileAsDataStoreMenuItem.Visible = false;
			this.FileOpenConfigFileAsDataStoreMenuItem.Click += new System.EventHandler( this.FileOpenConfigFileAsDataStoreMenuItem_Click );
			this.FileOpenConfigFileAsDataStoreMenuItem.MouseEnter += new System.EventHandler( this.FileOpenConfigFileAsDataStoreMenuItem_MouseEnter );
			// 
			// FileSaveMenuItem
			// 
			this.FileSaveMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.FileSaveDataPackMenuItem,
            this.FileSaveDataShareMenuItem} );
			this.FileSaveMenuItem.Name = "FileSaveMenuItem";
			this.FileSaveMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.FileSaveMenuItem.Size = new System.Drawing.Size( 231, 22 );
			this.FileSaveMenuItem.Text = "Save Data Store";
			this.FileSaveMenuItem.ToolTipText = "Save the currently active DataStore to a file on disk (optionally creating a new " +
				"DataStore first if it does not already exist)";
			this.FileSaveMenuItem.Click += new System.EventHandler( this.FileSaveMenuItem_Click );
			this.FileSaveMenuItem.MouseEnter += new System.EventHandler( this.FileSaveMenuItem_MouseEnter );
			// 
			// FileSaveDataPackMenuItem
			// 
			this.FileSaveDataPackMenuItem.Enabled = false;
			this.FileSaveDataPackMenuItem.Name = "FileSaveDataPackMenuItem";
			this.FileSaveDataPackMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)
						| System.Windows.Forms.Keys.Alt)));
			this.FileSaveDataPackMenuItem.Size = new System.Drawing.Size( 313, 22 );
			this.FileSaveDataPackMenuItem.Text = "Save currently active Data Pack";
			this.FileSaveDataPackMenuItem.ToolTipText = "Save the currently active Data Pack to a file on disk";
			this.FileSaveDataPackMenuItem.Click += new System.EventHandler( this.FileSaveDataPackMenuItem_Click );
			this.FileSaveDataPackMenuItem.MouseEnter += new System.EventHandler( this.FileSaveDataPackMenuItem_MouseEnter );
			// 
			// FileSaveDataShareMenuItem
			// 
			this.FileSaveDataShareMenuItem.Enabled = false;
			this.FileSaveDataShareMenuItem.Name = "FileSaveDataShareMenuItem";
			this.FileSaveDataShareMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.Control)));
			this.FileSaveDataShareMenuItem.Size = new System.Drawing.Size( 313, 22 );
			this.FileSaveDataShareMenuItem.Text = "Save currently active Data Share";
			this.FileSaveDataShareMenuItem.ToolTipText = "Save the currently active Data ShareSave currently active Data Share to a file on " +
				"disk";
			this.FileSaveDataShareMenuItem.Click += new System.EventHandler( this.FileSaveDataShareMenuItem_Click );
			this.FileSaveDataShareMenuItem.MouseEnter += new System.EventHandler( this.FileSaveDataShareMenuItem_MouseEnter );
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 228, 6 );
			// 
			// ChangeOwnerMenuItem
			// 
			this.ChangeOwnerMenuItem.Name = "ChangeOwnerMenuItem";
			this.ChangeOwnerMenuItem.Size = new System.Drawing.Size( 231, 22 );
			this.ChangeOwnerMenuItem.Text = "Change Default Owner / User ";
			this.ChangeOwnerMenuItem.ToolTipText = "Change the default Owner or User that defines which private Data Shares can be op" +
				"ened";
			this.ChangeOwnerMenuItem.Click += new System.EventHandler( this.ChangeOwnerMenuItem_Click );
			this.ChangeOwnerMenuItem.MouseEnter += new System.EventHandler( this.ChangeOwnerMenuItem_MouseEnter );
			// 
			// FileOpenShareStoreMenuItem
			// 
			this.FileOpenShareStoreMenuItem.Name = "FileOpenShareStoreMenuItem";
			this.FileOpenShareStoreMenuItem.Size = new System.Drawing.Size( 231, 22 );
			this.FileOpenShareStoreMenuItem.Text = "Create or Open Share Store";
			this.FileOpenShareStoreMenuItem.ToolTipText = resources.GetString( "FileOpenShareStoreMenuItem.ToolTipText" );
			this.FileOpenShareStoreMenuItem.Click += new System.EventHandler( this.FileOpenShareStoreMenuItem_Click );
			this.FileOpenShareStoreMenuItem.MouseEnter += new System.EventHandler( this.FileOpenShareStoreMenuItem_MouseEnter );
			// 
			// FileCloseShareStoreMenuItem
			// 
			this.FileCloseShareStoreMenuItem.Name = "FileCloseShareStoreMenuItem";
			this.FileCloseShareStoreMenuItem.Size = new System.Drawing.Size( 231, 22 );
			this.FileCloseShareStoreMenuItem.Text = "Close Share Store";
			this.FileCloseShareStoreMenuItem.ToolTipText = "Close the ShareStore this server currently has open\r\n(Note that other processes may" +
				" still be using it so it will not disapear from memory until all its users have" +
				" gone)";
			this.FileCloseShareStoreMenuItem.Click += new System.EventHandler( this.FileCloseShareStoreMenuItem_Click );
			this.FileCloseShareStoreMenuItem.MouseEnter += new System.EventHandler( this.FileCloseShareStoreMenuItem_MouseEnter );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 228, 6 );
			// 
			// FileExitMenuItem
			// 
			this.FileExitMenuItem.Name = "FileExitMenuItem";
			this.FileExitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.FileExitMenuItem.Size = new System.Drawing.Size( 231, 22 );
			this.FileExitMenuItem.Text = "Exit";
			this.FileExitMenuItem.ToolTipText = "Close the MV Share Store Server down";
			this.FileExitMenuItem.Click += new System.EventHandler( this.FileExitMenuItem_Click );
			this.FileExitMenuItem.MouseEnter += new System.EventHandler( this.FileExitMenuItem_MouseEnter );
			// 
			// DataMenu
			// 
			this.DataMenu.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.DataCreateDataPackMenuItem,
            this.DataEditDataPackMenuItem,
            this.DataListDataPackMenuItem,
            this.DataSortDataPackMenuItem,
            this.DataMergeDataPackMenuItem,
            this.DataExtractDataPackMenuItem,
            this.DataFindDataItemMenuItem,
            this.DataEditDataItemMenuItem,
            this.DataDeleteDataPackMenuItem,
            this.DataConvertDataPackToShareMenuItem,
            this.DataConvertDataPackToStoreMenuItem,
            this.DataSetCodeFieldDescriptionMenuItem} );
			this.DataMenu.Name = "DataMenu";
			this.DataMenu.Size = new System.Drawing.Size( 43, 20 );
			this.DataMenu.Text = "Data";
			this.DataMenu.ToolTipText = "Create and manage Data Packs";
			this.DataMenu.DropDownOpening += new System.EventHandler( this.DataMenu_DropDownOpening );
			// 
			// DataCreateDataPackMenuItem
			// 
			this.DataCreateDataPackMenuItem.Name = "DataCreateDataPackMenuItem";
			this.DataCreateDataPackMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataCreateDataPackMenuItem.Text = "Create New Data Pack";
			this.DataCreateDataPackMenuItem.ToolTipText = resources.GetString( "DataCreateDataPackMenuItem.ToolTipText" );
			this.DataCreateDataPackMenuItem.Click += new System.EventHandler( this.DataCreateDataPackMenuItem_Click );
			this.DataCreateDataPackMenuItem.MouseEnter += new System.EventHandler( this.DataCreateDataPackMenuItem_MouseEnter );
			// 
			// DataEditDataPackMenuItem
			// 
			this.DataEditDataPackMenuItem.Enabled = false;
			this.DataEditDataPackMenuItem.Name = "DataEditDataPackMenuItem";
			this.DataEditDataPackMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataEditDataPackMenuItem.Text = "Edit Current Data Pack Items";
			this.DataEditDataPackMenuItem.ToolTipText = "Add, Insert, Edit or Delete the Data Items in the currently active Data Pack";
			this.DataEditDataPackMenuItem.Click += new System.EventHandler( this.DataEditDataPackMenuItem_Click );
			this.DataEditDataPackMenuItem.MouseEnter += new System.EventHandler( this.DataEditDataPackMenuItem_MouseEnter );
			// 
			// DataListDataPackMenuItem
			// 
			this.DataListDataPackMenuItem.Enabled = false;
			this.DataListDataPackMenuItem.Name = "DataListDataPackMenuItem";
			this.DataListDataPackMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataListDataPackMenuItem.Text = "List Current Data Pack Items";
			this.DataListDataPackMenuItem.ToolTipText = "List all the Data Items in the currently active Data Pack ";
			this.DataListDataPackMenuItem.Click += new System.EventHandler( this.DataListDataPackMenuItem_Click );
			this.DataListDataPackMenuItem.MouseEnter += new System.EventHandler( this.DataListDataPackMenuItem_MouseEnter );
			// 
			// DataSortDataPackMenuItem
			// 
			this.DataSortDataPackMenuItem.Enabled = false;
			this.DataSortDataPackMenuItem.Name = "DataSortDataPackMenuItem";
			this.DataSortDataPackMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataSortDataPackMenuItem.Text = "Sort Currrent Data Pack Items";
			this.DataSortDataPackMenuItem.ToolTipText = "Sort the Data Items in the DataPack into ascending or descending order";
			this.DataSortDataPackMenuItem.Click += new System.EventHandler( this.DataSortDataPackMenuItem_Click );
			this.DataSortDataPackMenuItem.MouseEnter += new System.EventHandler( this.DataSortDataPackMenuItem_MouseEnter );
			// 
			// DataMergeDataPackMenuItem
			// 
			this.DataMergeDataPackMenuItem.Enabled = false;
			this.DataMergeDataPackMenuItem.Name = "DataMergeDataPackMenuItem";
			this.DataMergeDataPackMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataMergeDataPackMenuItem.Text = "Merge Current Data Pack Items";
			this.DataMergeDataPackMenuItem.ToolTipText = "Merge the currently active Data Pack with another Data Pack, Data Share or Data S" +
				"tore";
			this.DataMergeDataPackMenuItem.Click += new System.EventHandler( this.DataMergeDataPackMenuItem_Click );
			this.DataMergeDataPackMenuItem.MouseEnter += new System.EventHandler( this.DataMergeDataPackMenuItem_MouseEnter );
			// 
			// DataExtractDataPackMenuItem
			// 
			this.DataExtractDataPackMenuItem.Enabled = false;
			this.DataExtractDataPackMenuItem.Name = "DataExtractDataPackMenuItem";
			this.DataExtractDataPackMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataExtractDataPackMenuItem.Text = "Extract Embedded DataPack";
			this.DataExtractDataPackMenuItem.ToolTipText = resources.GetString( "DataExtractDataPackMenuItem.ToolTipText" );
			this.DataExtractDataPackMenuItem.Click += new System.EventHandler( this.DataExtractDataPackMenuItem_Click_1 );
			this.DataExtractDataPackMenuItem.MouseEnter += new System.EventHandler( this.DataExtractDataPackMenuItem_MouseEnter_1 );
			// 
			// DataFindDataItemMenuItem
			// 
			this.DataFindDataItemMenuItem.Enabled = false;
			this.DataFindDataItemMenuItem.Name = "DataFindDataItemMenuItem";
			this.DataFindDataItemMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataFindDataItemMenuItem.Text = "Find Data Item in Data Pack";
			this.DataFindDataItemMenuItem.ToolTipText = "Find a Data Item in the currently active DataPack using the Item\'s Name or Index";
			this.DataFindDataItemMenuItem.Click += new System.EventHandler( this.DataFindDataItemMenuItem_Click );
			this.DataFindDataItemMenuItem.MouseEnter += new System.EventHandler( this.DataFindDataItemMenuItem_MouseEnter );
			// 
			// DataEditDataItemMenuItem
			// 
			this.DataEditDataItemMenuItem.Enabled = false;
			this.DataEditDataItemMenuItem.Name = "DataEditDataItemMenuItem";
			this.DataEditDataItemMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataEditDataItemMenuItem.Text = "Edit Data Item in Data Pack";
			this.DataEditDataItemMenuItem.ToolTipText = "Find and then edit the Data Item in the DataPack";
			this.DataEditDataItemMenuItem.Click += new System.EventHandler( this.DataEditDataItemMenuItem_Click );
			this.DataEditDataItemMenuItem.MouseEnter += new System.EventHandler( this.DataEditDataItemMenuItem_MouseEnter );
			// 
			// DataDeleteDataPackMenuItem
			// 
			this.DataDeleteDataPackMenuItem.Enabled = false;
			this.DataDeleteDataPackMenuItem.Name = "DataDeleteDataPackMenuItem";
			this.DataDeleteDataPackMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataDeleteDataPackMenuItem.Text = "Close / Delete Data Pack";
			this.DataDeleteDataPackMenuItem.ToolTipText = "Close / Delete the currently active Data Pack to remove it from memory (this will" +
				" also invalidate the current Data Pack until a new one is created)";
			this.DataDeleteDataPackMenuItem.Click += new System.EventHandler( this.DataDeleteDataPackMenuItem_Click );
			this.DataDeleteDataPackMenuItem.MouseEnter += new System.EventHandler( this.DataDeleteDataPackMenuItem_MouseEnter );
			// 
			// DataConvertDataPackToShareMenuItem
			// 
			this.DataConvertDataPackToShareMenuItem.Enabled = false;
			this.DataConvertDataPackToShareMenuItem.Name = "DataConvertDataPackToShareMenuItem";
			this.DataConvertDataPackToShareMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataConvertDataPackToShareMenuItem.Text = "Convert Data Pack To Data Share";
			this.DataConvertDataPackToShareMenuItem.ToolTipText = "Convert the currently active Data Pack into a Data Share so that it can then be p" +
				"osted and shared with other processes";
			this.DataConvertDataPackToShareMenuItem.Click += new System.EventHandler( this.DataConvertDataPackToShareMenuItem_Click );
			this.DataConvertDataPackToShareMenuItem.MouseEnter += new System.EventHandler( this.DataConvertDataPackToShareMenuItem_MouseEnter );
			// 
			// DataConvertDataPackToStoreMenuItem
			// 
			this.DataConvertDataPackToStoreMenuItem.Enabled = false;
			this.DataConvertDataPackToStoreMenuItem.Name = "DataConvertDataPackToStoreMenuItem";
			this.DataConvertDataPackToStoreMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataConvertDataPackToStoreMenuItem.Text = "Convert Data Pack to Data Store";
			this.DataConvertDataPackToStoreMenuItem.ToolTipText = "Convert the currently active Data Pack into a Data Store so that it saved to disk" +
				" and read back later";
			this.DataConvertDataPackToStoreMenuItem.Click += new System.EventHandler( this.DataConvertDataPackToStoreMenuItem_Click );
			this.DataConvertDataPackToStoreMenuItem.MouseEnter += new System.EventHandler( this.DataConvertDataPackToStoreMenuItem_MouseEnter );
			// 
			// DataSetCodeFieldDescriptionMenuItem
			// 
			this.DataSetCodeFieldDescriptionMenuItem.Enabled = false;
			this.DataSetCodeFieldDescriptionMenuItem.Name = "DataSetCodeFieldDescriptionMenuItem";
			this.DataSetCodeFieldDescriptionMenuItem.Size = new System.Drawing.Size( 246, 22 );
			this.DataSetCodeFieldDescriptionMenuItem.Text = "Set Code Field Description";
			this.DataSetCodeFieldDescriptionMenuItem.ToolTipText = "Set a Header / Description detailing the purpose / use of the Code Field in this" +
				" DataPack";
			this.DataSetCodeFieldDescriptionMenuItem.Click += new System.EventHandler( this.DataSetCodeFieldDescriptionMenuItem_Click );
			this.DataSetCodeFieldDescriptionMenuItem.MouseEnter += new System.EventHandler( this.DataSetCodeFieldDescriptionMenuItem_MouseEnter );
			// 
			// ShareMenu
			// 
			this.ShareMenu.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ShareCreateDataShareMenuItem,
            this.ShareOpenDataShareMenuItem,
            this.ShareListDataSharesMenuItem,
            this.toolStripSeparator5,
            this.ShareEditDataShareMenuItem,
            this.ShareListDataShareMenuItem,
            this.ShareSortDataShareMenuItem,
            this.ShareMergeDataShareMenuItem,
            this.ShareExtractDataPackMenuItem,
            this.ShareFindDataItemMenuItem,
            this.ShareEditDataItemMenuItem,
            this.ShareAddDataHeaderItemsMenuItem,
            this.ShareListDataHeaderItemsMenuItem,
            this.toolStripSeparator7,
            this.ShareCloseDataShareMenuItem,
            this.ShareConvertDataShareToStoreMenuItem,
            this.ShareSetCodeFieldDescriptionMenuItem,
            this.toolStripSeparator4,
            this.SharePostDataShareMenuItem,
            this.ShareRepostDataShareMenuItem} );
			this.ShareMenu.Name = "ShareMenu";
			this.ShareMenu.Size = new System.Drawing.Size( 48, 20 );
			this.ShareMenu.Text = "Share";
			this.ShareMenu.ToolTipText = "Create and manage Data Shares";
			this.ShareMenu.DropDownOpening += new System.EventHandler( this.ShareMenu_DropDownOpening );
			// 
			// ShareCreateDataShareMenuItem
			// 
			this.ShareCreateDataShareMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.ShareCreateUsingDataPackMenuItem,
            this.ShareCreateUsingDataShareMenuItem,
            this.ShareCreateUsingDataStoreMenuItem} );
			this.ShareCreateDataShareMenuItem.Name = "ShareCreateDataShareMenuItem";
			this.ShareCreateDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareCreateDataShareMenuItem.Text = "Create New Data Share";
			this.ShareCreateDataShareMenuItem.ToolTipText = "Create a new Data Share, make it the currently active one and optionally populate" +
				" it with data";
			this.ShareCreateDataShareMenuItem.Click += new System.EventHandler( this.ShareCreateDataShareMenuItem_Click );
			this.ShareCreateDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareCreateDataShareMenuItem_MouseEnter );
			// 
			// ShareCreateUsingDataPackMenuItem
			// 
			this.ShareCreateUsingDataPackMenuItem.Enabled = false;
			this.ShareCreateUsingDataPackMenuItem.Name = "ShareCreateUsingDataPackMenuItem";
			this.ShareCreateUsingDataPackMenuItem.Size = new System.Drawing.Size( 342, 22 );
			this.ShareCreateUsingDataPackMenuItem.Text = "Create Data Share using currently active Data Pack";
			this.ShareCreateUsingDataPackMenuItem.ToolTipText = "Create a new Data Share based on the currently active Data Pack using (and option" +
				"ally editing) the data items it currently contains";
			this.ShareCreateUsingDataPackMenuItem.Click += new System.EventHandler( this.ShareCreateUsingDataPackMenuItem_Click );
			this.ShareCreateUsingDataPackMenuItem.MouseEnter += new System.EventHandler( this.ShareCreateUsingDataPackMenuItem_MouseEnter );
			// 
			// ShareCreateUsingDataShareMenuItem
			// 
			this.ShareCreateUsingDataShareMenuItem.Enabled = false;
			this.ShareCreateUsingDataShareMenuItem.Name = "ShareCreateUsingDataShareMenuItem";
			this.ShareCreateUsingDataShareMenuItem.Size = new System.Drawing.Size( 342, 22 );
			this.ShareCreateUsingDataShareMenuItem.Text = "Create Data Share using currently active Data Share";
			this.ShareCreateUsingDataShareMenuItem.ToolTipText = "Create a new Data Share based on the currently active Data Share using (and option" +
				"ally editing) the data items it currently contains";
			this.ShareCreateUsingDataShareMenuItem.Click += new System.EventHandler( this.ShareCreateUsingDataShareMenuItem_Click );
			this.ShareCreateUsingDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareCreateUsingDataShareMenuItem_MouseEnter );
			// 
			// ShareCreateUsingDataStoreMenuItem
			// 
			this.ShareCreateUsingDataStoreMenuItem.Enabled = false;
			this.ShareCreateUsingDataStoreMenuItem.Name = "ShareCreateUsingDataStoreMenuItem";
			this.ShareCreateUsingDataStoreMenuItem.Size = new System.Drawing.Size( 342, 22 );
			this.ShareCreateUsingDataStoreMenuItem.Text = "Create Data Share using currently active Data Store";
			this.ShareCreateUsingDataStoreMenuItem.ToolTipText = "Create a new Data Share based on the currently active Data Store using (and option" +
				"ally editing) the data items it currently contains";
			this.ShareCreateUsingDataStoreMenuItem.Click += new System.EventHandler( this.ShareCreateUsingDataStoreMenuItem_Click );
			this.ShareCreateUsingDataStoreMenuItem.MouseEnter += new System.EventHandler( this.ShareCreateUsingDataStoreMenuItem_MouseEnter );
			// 
			// ShareOpenDataShareMenuItem
			// 
			this.ShareOpenDataShareMenuItem.Enabled = false;
			this.ShareOpenDataShareMenuItem.Name = "ShareOpenDataShareMenuItem";
			this.ShareOpenDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareOpenDataShareMenuItem.Text = "Open Existing Data Share";
			this.ShareOpenDataShareMenuItem.ToolTipText = "Open an existing Data Share using its ID or Name";
			this.ShareOpenDataShareMenuItem.Click += new System.EventHandler( this.ShareOpenDataShareMenuItem_Click );
			this.ShareOpenDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareOpenDataShareMenuItem_MouseEnter );
			// 
			// ShareListDataSharesMenuItem
			// 
			this.ShareListDataSharesMenuItem.Name = "ShareListDataSharesMenuItem";
			this.ShareListDataSharesMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
			this.ShareListDataSharesMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareListDataSharesMenuItem.Text = "List Available Data Shares";
			this.ShareListDataSharesMenuItem.ToolTipText = "List all the currently available Data Shares, optionally filtering that list";
			this.ShareListDataSharesMenuItem.Click += new System.EventHandler( this.ShareListDataSharesMenuItem_Click );
			this.ShareListDataSharesMenuItem.MouseEnter += new System.EventHandler( this.ShareListDataSharesMenuItem_MouseEnter );
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 299, 6 );
			// 
			// ShareEditDataShareMenuItem
			// 
			this.ShareEditDataShareMenuItem.Enabled = false;
			this.ShareEditDataShareMenuItem.Name = "ShareEditDataShareMenuItem";
			this.ShareEditDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareEditDataShareMenuItem.Text = "Edit Current Data Share Items";
			this.ShareEditDataShareMenuItem.ToolTipText = "Add, Insert, Edit or Delete the Data Items in the currently active Data Share";
			this.ShareEditDataShareMenuItem.Click += new System.EventHandler( this.ShareEditDataShareMenuItem_Click );
			this.ShareEditDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareEditDataShareMenuItem_MouseEnter );
			// 
			// ShareListDataShareMenuItem
			// 
			this.ShareListDataShareMenuItem.Enabled = false;
			this.ShareListDataShareMenuItem.Name = "ShareListDataShareMenuItem";
			this.ShareListDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareListDataShareMenuItem.Text = "List Current Data Share Items";
			this.ShareListDataShareMenuItem.ToolTipText = "List all the Data Items in the currently active Data Share";
			this.ShareListDataShareMenuItem.Click += new System.EventHandler( this.ShareListDataShareMenuItem_Click );
			this.ShareListDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareListDataShareMenuItem_MouseEnter );
			// 
			// ShareSortDataShareMenuItem
			// 
			this.ShareSortDataShareMenuItem.Enabled = false;
			this.ShareSortDataShareMenuItem.Name = "ShareSortDataShareMenuItem";
			this.ShareSortDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareSortDataShareMenuItem.Text = "Sort Currrent Data Share Items";
			this.ShareSortDataShareMenuItem.ToolTipText = "Sort the Data Items in the DataShare into ascending or descending order";
			this.ShareSortDataShareMenuItem.Click += new System.EventHandler( this.ShareSortDataShareMenuItem_Click );
			this.ShareSortDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareSortDataShareMenuItem_MouseEnter );
			// 
			// ShareMergeDataShareMenuItem
			// 
			this.ShareMergeDataShareMenuItem.Enabled = false;
			this.ShareMergeDataShareMenuItem.Name = "ShareMergeDataShareMenuItem";
			this.ShareMergeDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareMergeDataShareMenuItem.Text = "Merge Current Data Share Items";
			this.ShareMergeDataShareMenuItem.ToolTipText = "Merge the currently active Data Share with another Data Pack, Data Share or Data " +
				"Store";
			this.ShareMergeDataShareMenuItem.Click += new System.EventHandler( this.ShareMergeDataShareMenuItem_Click );
			this.ShareMergeDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareMergeDataShareMenuItem_MouseEnter );
			// 
			// ShareExtractDataPackMenuItem
			// 
			this.ShareExtractDataPackMenuItem.Enabled = false;
			this.ShareExtractDataPackMenuItem.Name = "ShareExtractDataPackMenuItem";
			this.ShareExtractDataPackMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareExtractDataPackMenuItem.Text = "Extract Embedded DataPack";
			this.ShareExtractDataPackMenuItem.ToolTipText = resources.GetString( "ShareExtractDataPackMenuItem.ToolTipText" );
			this.ShareExtractDataPackMenuItem.Click += new System.EventHandler( this.ShareExtractDataPackMenuItem_Click );
			this.ShareExtractDataPackMenuItem.MouseEnter += new System.EventHandler( this.ShareExtractDataPackMenuItem_MouseEnter );
			// 
			// ShareFindDataItemMenuItem
			// 
			this.ShareFindDataItemMenuItem.Enabled = false;
			this.ShareFindDataItemMenuItem.Name = "ShareFindDataItemMenuItem";
			this.ShareFindDataItemMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareFindDataItemMenuItem.Text = "Find Data Item in Data Share";
			this.ShareFindDataItemMenuItem.ToolTipText = "Find a Data Item in the currently active DataShare using the Item\'s Name or Index";
			this.ShareFindDataItemMenuItem.Click += new System.EventHandler( this.ShareFindDataItemMenuItem_Click );
			this.ShareFindDataItemMenuItem.MouseEnter += new System.EventHandler( this.ShareFindDataItemMenuItem_MouseEnter );
			// 
			// ShareEditDataItemMenuItem
			// 
			this.ShareEditDataItemMenuItem.Enabled = false;
			this.ShareEditDataItemMenuItem.Name = "ShareEditDataItemMenuItem";
			this.ShareEditDataItemMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareEditDataItemMenuItem.Text = "Edit Data Item in Data Share";
			this.ShareEditDataItemMenuItem.ToolTipText = "Find and then edit the Data Item in the DataShare";
			this.ShareEditDataItemMenuItem.Click += new System.EventHandler( this.ShareEditDataItemMenuItem_Click );
			this.ShareEditDataItemMenuItem.MouseEnter += new System.EventHandler( this.ShareEditDataItemMenuItem_MouseEnter );
			// 
			// ShareAddDataHeaderItemsMenuItem
			// 
			this.ShareAddDataHeaderItemsMenuItem.Enabled = false;
			this.ShareAddDataHeaderItemsMenuItem.Name = "ShareAddDataHeaderItemsMenuItem";
			this.ShareAddDataHeaderItemsMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareAddDataHeaderItemsMenuItem.Text = "Add Header Data Items to Data Share";
			this.ShareAddDataHeaderItemsMenuItem.ToolTipText = "Add new Header / Meta Data Items to the Data Header in the Data Share";
			this.ShareAddDataHeaderItemsMenuItem.Click += new System.EventHandler( this.ShareAddDataHeaderItemsMenuItem_Click );
			this.ShareAddDataHeaderItemsMenuItem.MouseEnter += new System.EventHandler( this.ShareAddDataHeaderItemsMenuItem_MouseEnter );
			// 
			// ShareListDataHeaderItemsMenuItem
			// 
			this.ShareListDataHeaderItemsMenuItem.Enabled = false;
			this.ShareListDataHeaderItemsMenuItem.Name = "ShareListDataHeaderItemsMenuItem";
			this.ShareListDataHeaderItemsMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareListDataHeaderItemsMenuItem.Text = "List Header Data Items in Data Share";
			this.ShareListDataHeaderItemsMenuItem.ToolTipText = "List all the Header / Meta Data Items in the DataHeader of the current DataShare";
			this.ShareListDataHeaderItemsMenuItem.Click += new System.EventHandler( this.ShareListDataHeaderItemsMenuItem_Click );
			this.ShareListDataHeaderItemsMenuItem.MouseEnter += new System.EventHandler( this.ShareListDataHeaderItemsMenuItem_MouseEnter );
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size( 299, 6 );
			// 
			// ShareCloseDataShareMenuItem
			// 
			this.ShareCloseDataShareMenuItem.Enabled = false;
			this.ShareCloseDataShareMenuItem.Name = "ShareCloseDataShareMenuItem";
			this.ShareCloseDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareCloseDataShareMenuItem.Text = "Close Current Data Share";
			this.ShareCloseDataShareMenuItem.ToolTipText = resources.GetString( "ShareCloseDataShareMenuItem.ToolTipText" );
			this.ShareCloseDataShareMenuItem.Click += new System.EventHandler( this.ShareCloseDataShareMenuItem_Click );
			this.ShareCloseDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareCloseDataShareMenuItem_MouseEnter );
			// 
			// ShareConvertDataShareToStoreMenuItem
			// 
			this.ShareConvertDataShareToStoreMenuItem.Enabled = false;
			this.ShareConvertDataShareToStoreMenuItem.Name = "ShareConvertDataShareToStoreMenuItem";
			this.ShareConvertDataShareToStoreMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareConvertDataShareToStoreMenuItem.Text = "Convert Data Share to Data Store";
			this.ShareConvertDataShareToStoreMenuItem.ToolTipText = "Convert the currently active Data Share into a Data Store so that it saved to dis" +
				"k and read back later";
			this.ShareConvertDataShareToStoreMenuItem.Click += new System.EventHandler( this.ShareConvertDataShareToStoreMenuItem_Click );
			this.ShareConvertDataShareToStoreMenuItem.MouseEnter += new System.EventHandler( this.ShareConvertDataShareToStoreMenuItem_MouseEnter );
			// 
			// ShareSetCodeFieldDescriptionMenuItem
			// 
			this.ShareSetCodeFieldDescriptionMenuItem.Enabled = false;
			this.ShareSetCodeFieldDescriptionMenuItem.Name = "ShareSetCodeFieldDescriptionMenuItem";
			this.ShareSetCodeFieldDescriptionMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareSetCodeFieldDescriptionMenuItem.Text = "Set Code Field Description";
			this.ShareSetCodeFieldDescriptionMenuItem.ToolTipText = "Set a Header / Description detailing the purpose / use of the Code Field in this " +
				"DataShare";
			this.ShareSetCodeFieldDescriptionMenuItem.Click += new System.EventHandler( this.ShareSetCodeFieldDescriptionMenuItem_Click );
			this.ShareSetCodeFieldDescriptionMenuItem.MouseEnter += new System.EventHandler( this.ShareSetCodeFieldDescriptionMenuItem_MouseEnter );
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 299, 6 );
			// 
			// SharePostDataShareMenuItem
			// 
			this.SharePostDataShareMenuItem.Enabled = false;
			this.SharePostDataShareMenuItem.Name = "SharePostDataShareMenuItem";
			this.SharePostDataShareMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.SharePostDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.SharePostDataShareMenuItem.Text = "Post / Publish Current Data Share";
			this.SharePostDataShareMenuItem.ToolTipText = resources.GetString( "SharePostDataShareMenuItem.ToolTipText" );
			this.SharePostDataShareMenuItem.Click += new System.EventHandler( this.SharePostDataShareMenuItem_Click );
			this.SharePostDataShareMenuItem.MouseEnter += new System.EventHandler( this.SharePostDataShareMenuItem_MouseEnter );
			// 
			// ShareRepostDataShareMenuItem
			// 
			this.ShareRepostDataShareMenuItem.Enabled = false;
			this.ShareRepostDataShareMenuItem.Name = "ShareRepostDataShareMenuItem";
			this.ShareRepostDataShareMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
			this.ShareRepostDataShareMenuItem.Size = new System.Drawing.Size( 302, 22 );
			this.ShareRepostDataShareMenuItem.Text = "Repost / Update Current Data Share";
			this.ShareRepostDataShareMenuItem.ToolTipText = "Repost / Update the currently active Data Share so that the updated version can be" +
				" accessed by other processes";
			this.ShareRepostDataShareMenuItem.Click += new System.EventHandler( this.ShareRepostDataShareMenuItem_Click );
			this.ShareRepostDataShareMenuItem.MouseEnter += new System.EventHandler( this.ShareRepostDataShareMenuItem_MouseEnter );
			// 
			// StoreMenuItem
			// 
			this.StoreMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.StoreCreateNewDataStoreMenuItem,
            this.StoreEditDataStoreMenuItem,
            this.StoreListDataStoreMenuItem,
            this.StoreSortDataStoreMenuItem,
            this.StoreMergeDataStoreMenuItem,
            this.StoreExtractDataPackMenuItem,
            this.StoreFindDataItemMenuItem,
            this.StoreEditDataItemMenuItem,
            this.StoreAddDataHeaderItemsMenuItem,
            this.StoreListDataHeaderItemsMenuItem,
            this.toolStripSeparator8,
            this.StoreCloseDataStoreMenuItem,
            this.StoreDeleteDataStoreMenuItem,
            this.StoreConvertDataStoreToShareMenuItem,
            this.StoreSetCodeFieldDescriptionMenuItem} );
			this.StoreMenuItem.Name = "StoreMenuItem";
			this.StoreMenuItem.Size = new System.Drawing.Size( 46, 20 );
			this.StoreMenuItem.Text = "Store";
			this.StoreMenuItem.ToolTipText = "Cerate and manage Data Stores";
			this.StoreMenuItem.DropDownOpening += new System.EventHandler( this.StoreMenuItem_DropDownOpening );
			// 
			// StoreCreateNewDataStoreMenuItem
			// 
			this.StoreCreateNewDataStoreMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.StoreCreateUsingDataPackMenuItem,
            this.StoreCreateUsingDataShareMenuItem,
            this.StoreCreateUsingDataStoreMenuItem} );
			this.StoreCreateNewDataStoreMenuItem.Name = "StoreCreateNewDataStoreMenuItem";
			this.StoreCreateNewDataStoreMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreCreateNewDataStoreMenuItem.Text = "Create New Data Store";
			this.StoreCreateNewDataStoreMenuItem.ToolTipText = "Create a new Data Store";
			this.StoreCreateNewDataStoreMenuItem.Click += new System.EventHandler( this.StoreCreateDataStoreMenuItem_Click );
			this.StoreCreateNewDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreCreateNewDataStoreMenuItem_MouseEnter );
			// 
			// StoreCreateUsingDataPackMenuItem
			// 
			this.StoreCreateUsingDataPackMenuItem.Enabled = false;
			this.StoreCreateUsingDataPackMenuItem.Name = "StoreCreateUsingDataPackMenuItem";
			this.StoreCreateUsingDataPackMenuItem.Size = new System.Drawing.Size( 340, 22 );
			this.StoreCreateUsingDataPackMenuItem.Text = "Create Data Store using currently active Data Pack";
			this.StoreCreateUsingDataPackMenuItem.ToolTipText = "Create a new Data Store based on the currently active Data Pack using all the Dat" +
				"a Items it currently contains";
			this.StoreCreateUsingDataPackMenuItem.Click += new System.EventHandler( this.StoreCreateUsingDataPackMenuItem_Click );
			this.StoreCreateUsingDataPackMenuItem.MouseEnter += new System.EventHandler( this.StoreCreateUsingDataPackMenuItem_MouseEnter );
			// 
			// StoreCreateUsingDataShareMenuItem
			// 
			this.StoreCreateUsingDataShareMenuItem.Enabled = false;
			this.StoreCreateUsingDataShareMenuItem.Name = "StoreCreateUsingDataShareMenuItem";
			this.StoreCreateUsingDataShareMenuItem.Size = new System.Drawing.Size( 340, 22 );
			this.StoreCreateUsingDataShareMenuItem.Text = "Create Data Store using currently active Data Share";
			this.StoreCreateUsingDataShareMenuItem.ToolTipText = "Create a new Data Store based on the currently active Data Share using all the Dat" +
				"a Items it currently contains";
			this.StoreCreateUsingDataShareMenuItem.Click += new System.EventHandler( this.StoreCreateUsingDataShareMenuItem_Click );
			this.StoreCreateUsingDataShareMenuItem.MouseEnter += new System.EventHandler( this.StoreCreateUsingDataShareMenuItem_MouseEnter );
			// 
			// StoreCreateUsingDataStoreMenuItem
			// 
			this.StoreCreateUsingDataStoreMenuItem.Enabled = false;
			this.StoreCreateUsingDataStoreMenuItem.Name = "StoreCreateUsingDataStoreMenuItem";
			this.StoreCreateUsingDataStoreMenuItem.Size = new System.Drawing.Size( 340, 22 );
			this.StoreCreateUsingDataStoreMenuItem.Text = "Create Data Store using currently active Data Store";
			this.StoreCreateUsingDataStoreMenuItem.ToolTipText = "Create a new Data Store based on the currently active Data Store using all the Dat" +
				"a Items it currently contains";
			this.StoreCreateUsingDataStoreMenuItem.Click += new System.EventHandler( this.StoreCreateUsingDataStoreMenuItem_Click );
			this.StoreCreateUsingDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreCreateUsingDataStoreMenuItem_MouseEnter );
			// 
			// StoreEditDataStoreMenuItem
			// 
			this.StoreEditDataStoreMenuItem.Enabled = false;
			this.StoreEditDataStoreMenuItem.Name = "StoreEditDataStoreMenuItem";
			this.StoreEditDataStoreMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreEditDataStoreMenuItem.Text = "Edit Current Data Store Items";
			this.StoreEditDataStoreMenuItem.ToolTipText = "Edit the Data Items in the currently active Data Store";
			this.StoreEditDataStoreMenuItem.Click += new System.EventHandler( this.StoreEditDataStoreMenuItem_Click );
			this.StoreEditDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreEditDataStoreMenuItem_MouseEnter );
			// 
			// StoreListDataStoreMenuItem
			// 
			this.StoreListDataStoreMenuItem.Enabled = false;
			this.StoreListDataStoreMenuItem.Name = "StoreListDataStoreMenuItem";
			this.StoreListDataStoreMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreListDataStoreMenuItem.Text = "List Current Data Store Items";
			this.StoreListDataStoreMenuItem.ToolTipText = "List all the Data Items in the currently active Data Store";
			this.StoreListDataStoreMenuItem.Click += new System.EventHandler( this.StoreListDataStoreMenuItem_Click );
			this.StoreListDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreListDataStoreMenuItem_MouseEnter );
			// 
			// StoreSortDataStoreMenuItem
			// 
			this.StoreSortDataStoreMenuItem.Enabled = false;
			this.StoreSortDataStoreMenuItem.Name = "StoreSortDataStoreMenuItem";
			this.StoreSortDataStoreMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreSortDataStoreMenuItem.Text = "Sort Current Data Store Items";
			this.StoreSortDataStoreMenuItem.ToolTipText = "Sort the Data Items in the DataStore into ascending or descending order";
			this.StoreSortDataStoreMenuItem.Click += new System.EventHandler( this.StoreSortDataStoreMenuItem_Click );
			this.StoreSortDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreSortDataStoreMenuItem_MouseEnter );
			// 
			// StoreMergeDataStoreMenuItem
			// 
			this.StoreMergeDataStoreMenuItem.Enabled = false;
			this.StoreMergeDataStoreMenuItem.Name = "StoreMergeDataStoreMenuItem";
			this.StoreMergeDataStoreMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreMergeDataStoreMenuItem.Text = "Merge Current Data Store Items";
			this.StoreMergeDataStoreMenuItem.ToolTipText = "Merge the currently active Data Store with another Data Pack, Data Share or Data " +
				"Store";
			this.StoreMergeDataStoreMenuItem.Click += new System.EventHandler( this.StoreMergeDataStoreMenuItem_Click );
			this.StoreMergeDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreMergeDataStoreMenuItem_MouseEnter );
			// 
			// StoreExtractDataPackMenuItem
			// 
			this.StoreExtractDataPackMenuItem.Enabled = false;
			this.StoreExtractDataPackMenuItem.Name = "StoreExtractDataPackMenuItem";
			this.StoreExtractDataPackMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreExtractDataPackMenuItem.Text = "Extract Embedded DataPack";
			this.StoreExtractDataPackMenuItem.ToolTipText = resources.GetString( "StoreExtractDataPackMenuItem.ToolTipText" );
			this.StoreExtractDataPackMenuItem.Click += new System.EventHandler( this.StoreExtractDataPackMenuItem_Click );
			this.StoreExtractDataPackMenuItem.MouseEnter += new System.EventHandler( this.StoreExtractDataPackMenuItem_MouseEnter );
			// 
			// StoreFindDataItemMenuItem
			// 
			this.StoreFindDataItemMenuItem.Enabled = false;
			this.StoreFindDataItemMenuItem.Name = "StoreFindDataItemMenuItem";
			this.StoreFindDataItemMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreFindDataItemMenuItem.Text = "Find Data Item in Data Store";
			this.StoreFindDataItemMenuItem.ToolTipText = "Find a Data Item in the currently active DataStore using the Item\'s Name or Index";
			this.StoreFindDataItemMenuItem.Click += new System.EventHandler( this.StoreFindDataItemMenuItem_Click );
			this.StoreFindDataItemMenuItem.MouseEnter += new System.EventHandler( this.StoreFindDataItemMenuItem_MouseEnter );
			// 
			// StoreEditDataItemMenuItem
			// 
			this.StoreEditDataItemMenuItem.Enabled = false;
			this.StoreEditDataItemMenuItem.Name = "StoreEditDataItemMenuItem";
			this.StoreEditDataItemMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreEditDataItemMenuItem.Text = "Edit Data Item in Data Store";
			this.StoreEditDataItemMenuItem.ToolTipText = "Find and then edit the Data Item in the DataShare";
			this.StoreEditDataItemMenuItem.Click += new System.EventHandler( this.StoreEditDataItemMenuItem_Click );
			this.StoreEditDataItemMenuItem.MouseEnter += new System.EventHandler( this.StoreEditDataItemMenuItem_MouseEnter );
			// 
			// StoreAddDataHeaderItemsMenuItem
			// 
			this.StoreAddDataHeaderItemsMenuItem.Enabled = false;
			this.StoreAddDataHeaderItemsMenuItem.Name = "StoreAddDataHeaderItemsMenuItem";
			this.StoreAddDataHeaderItemsMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreAddDataHeaderItemsMenuItem.Text = "Add Header Data Items to Data Store";
			this.StoreAddDataHeaderItemsMenuItem.ToolTipText = "Add new Header / Meta Data Items to the Data Header in the Data Store";
			this.StoreAddDataHeaderItemsMenuItem.Click += new System.EventHandler( this.StoreAddDataHeaderItemsMenuItem_Click );
			this.StoreAddDataHeaderItemsMenuItem.MouseEnter += new System.EventHandler( this.StoreAddDataHeaderItemsMenuItem_MouseEnter );
			// 
			// StoreListDataHeaderItemsMenuItem
			// 
			this.StoreListDataHeaderItemsMenuItem.Enabled = false;
			this.StoreListDataHeaderItemsMenuItem.Name = "StoreListDataHeaderItemsMenuItem";
			this.StoreListDataHeaderItemsMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreListDataHeaderItemsMenuItem.Text = "List Header Data Items in Data Store";
			this.StoreListDataHeaderItemsMenuItem.ToolTipText = "List all the Header / Meta Data Items in the DataHeader of the current DataStore";
			this.StoreListDataHeaderItemsMenuItem.Click += new System.EventHandler( this.StoreListDataHeaderItemsMenuItem_Click );
			this.StoreListDataHeaderItemsMenuItem.MouseEnter += new System.EventHandler( this.StoreListDataHeaderItemsMenuItem_MouseEnter );
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size( 264, 6 );
			// 
			// StoreCloseDataStoreMenuItem
			// 
			this.StoreCloseDataStoreMenuItem.Enabled = false;
			this.StoreCloseDataStoreMenuItem.Name = "StoreCloseDataStoreMenuItem";
			this.StoreCloseDataStoreMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreCloseDataStoreMenuItem.Text = "Close Data Store";
			this.StoreCloseDataStoreMenuItem.ToolTipText = "Close the currently active Data Store, optionally saving it to disk beforehand";
			this.StoreCloseDataStoreMenuItem.Click += new System.EventHandler( this.StoreCloseDataStoreMenuItem_Click );
			this.StoreCloseDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreCloseDataStoreMenuItem_MouseEnter );
			// 
			// StoreDeleteDataStoreMenuItem
			// 
			this.StoreDeleteDataStoreMenuItem.Enabled = false;
			this.StoreDeleteDataStoreMenuItem.Name = "StoreDeleteDataStoreMenuItem";
			this.StoreDeleteDataStoreMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreDeleteDataStoreMenuItem.Text = "Delete Data Store";
			this.StoreDeleteDataStoreMenuItem.ToolTipText = "Close the currently active Data Store and delete it from disk (if it exists)";
			this.StoreDeleteDataStoreMenuItem.Click += new System.EventHandler( this.StoreDeleteDataStoreMenuItem_Click );
			this.StoreDeleteDataStoreMenuItem.MouseEnter += new System.EventHandler( this.StoreDeleteDataStoreMenuItem_MouseEnter );
			// 
			// StoreConvertDataStoreToShareMenuItem
			// 
			this.StoreConvertDataStoreToShareMenuItem.Enabled = false;
			this.StoreConvertDataStoreToShareMenuItem.Name = "StoreConvertDataStoreToShareMenuItem";
			this.StoreConvertDataStoreToShareMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreConvertDataStoreToShareMenuItem.Text = "Convert to Data Share";
			this.StoreConvertDataStoreToShareMenuItem.ToolTipText = "Convert the currently active Data Store into a Data Share";
			this.StoreConvertDataStoreToShareMenuItem.Click += new System.EventHandler( this.StoreConvertDataStoreToShareMenuItem_Click );
			this.StoreConvertDataStoreToShareMenuItem.MouseEnter += new System.EventHandler( this.StoreConvertDataStoreToShareMenuItem_MouseEnter );
			// 
			// StoreSetCodeFieldDescriptionMenuItem
			// 
			this.StoreSetCodeFieldDescriptionMenuItem.Enabled = false;
			this.StoreSetCodeFieldDescriptionMenuItem.Name = "StoreSetCodeFieldDescriptionMenuItem";
			this.StoreSetCodeFieldDescriptionMenuItem.Size = new System.Drawing.Size( 267, 22 );
			this.StoreSetCodeFieldDescriptionMenuItem.Text = "Set Code Field Description";
			this.StoreSetCodeFieldDescriptionMenuItem.ToolTipText = "Set a Header / Description detailing the purpose / use of the Code Field in this " +
				"DataStore";
			this.StoreSetCodeFieldDescriptionMenuItem.Click += new System.EventHandler( this.StoreSetCodeFieldDescriptionMenuItem_Click );
			this.StoreSetCodeFieldDescriptionMenuItem.MouseEnter += new System.EventHandler( this.StoreSetCodeFieldDescriptionMenuItem_MouseEnter );
			// 
			// SendMenuItem
			// 
			this.SendMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.SendEnableComsMenuItem,
            this.SendSetComsOptionsMenuItem} );
			this.SendMenuItem.Name = "SendMenuItem";
			this.SendMenuItem.Size = new System.Drawing.Size( 45, 20 );
			this.SendMenuItem.Text = "Send";
			this.SendMenuItem.ToolTipText = "Data Send and Communications Control";
			this.SendMenuItem.Visible = false;
			this.SendMenuItem.DropDownOpening += new System.EventHandler( this.SendMenuItem_DropDownOpening );
			// 
			// SendEnableComsMenuItem
			// 
			this.SendEnableComsMenuItem.Name = "SendEnableComsMenuItem";
			this.SendEnableComsMenuItem.Size = new System.Drawing.Size( 289, 22 );
			this.SendEnableComsMenuItem.Text = "Enable Data Send / Communications";
			this.SendEnableComsMenuItem.ToolTipText = "Enable / Disable the communications module handling sending inter process data";
			this.SendEnableComsMenuItem.Click += new System.EventHandler( this.SendEnableComsMenuItem_Click );
			this.SendEnableComsMenuItem.MouseEnter += new System.EventHandler( this.SendEnableComsMenuItem_MouseEnter );
			// 
			// SendSetComsOptionsMenuItem
			// 
			this.SendSetComsOptionsMenuItem.Enabled = false;
			this.SendSetComsOptionsMenuItem.Name = "SendSetComsOptionsMenuItem";
			this.SendSetComsOptionsMenuItem.Size = new System.Drawing.Size( 289, 22 );
			this.SendSetComsOptionsMenuItem.Text = "Set Data Send / Communication Options";
			this.SendSetComsOptionsMenuItem.ToolTipText = "Set all the Data Send / Communications Options such as whether remote hosts are a" +
				"llowed, defining allowed hosts and setting up data channels between processes";
			this.SendSetComsOptionsMenuItem.Click += new System.EventHandler( this.SendSetComsOptionsMenuItem_Click );
			this.SendSetComsOptionsMenuItem.MouseEnter += new System.EventHandler( this.SendSetComsOptionsMenuItem_MouseEnter );
			// 
			// HelpMenu
			// 
			this.HelpMenu.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.HelpHideNotificationsMenuItem,
            this.HelpSetDateFormatMenuItem,
            this.HelpEnableErrorHistoryMenuItem,
            this.HelpSetHistoryDepthMenuItem,
            this.HelpViewErrorMessagesMenuItem,
            this.toolStripSeparator6,
            this.HelpConceptsMenuItem,
            this.HelpDataTypesMenuItem,
            this.HelpApiMenuItem,
            this.HelpReadmeMenuItem,
            this.toolStripSeparator3,
            this.HelpAboutMenuItem} );
			this.HelpMenu.Name = "HelpMenu";
			this.HelpMenu.Size = new System.Drawing.Size( 44, 20 );
			this.HelpMenu.Text = "Help";
			this.HelpMenu.DropDownOpening += new System.EventHandler( this.HelpMenu_DropDownOpening );
			// 
			// HelpHideNotificationsMenuItem
			// 
			this.HelpHideNotificationsMenuItem.Name = "HelpHideNotificationsMenuItem";
			this.HelpHideNotificationsMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpHideNotificationsMenuItem.Text = "Hide Message Box Notifications";
			this.HelpHideNotificationsMenuItem.ToolTipText = "Check this Menu Item to stop MessageBox informational notifications being displa" +
				"yed";
			this.HelpHideNotificationsMenuItem.Click += new System.EventHandler( this.HelpHideNotificationsMenuItem_Click );
			this.HelpHideNotificationsMenuItem.MouseEnter += new System.EventHandler( this.HelpHideNotificationsMenuItem_MouseEnter );
			// 
			// HelpSetDateFormatMenuItem
			// 
			this.HelpSetDateFormatMenuItem.Name = "HelpSetDateFormatMenuItem";
			this.HelpSetDateFormatMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpSetDateFormatMenuItem.Text = "Set / Change Date Format";
			this.HelpSetDateFormatMenuItem.ToolTipText = "Set or change the Data Format used to display DateStamps by this program. Date Fo" +
				"rmat must be a valid  C# date format string";
			this.HelpSetDateFormatMenuItem.Click += new System.EventHandler( this.HelpSetDateFormatMenuItem_Click );
			this.HelpSetDateFormatMenuItem.MouseEnter += new System.EventHandler( this.HelpSetDateFormatMenuItem_MouseEnter );
			// 
			// HelpEnableErrorHistoryMenuItem
			// 
			this.HelpEnableErrorHistoryMenuItem.Name = "HelpEnableErrorHistoryMenuItem";
			this.HelpEnableErrorHistoryMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpEnableErrorHistoryMenuItem.Text = "Enable Error Message History";
			this.HelpEnableErrorHistoryMenuItem.ToolTipText = resources.GetString( "HelpEnableErrorHistoryMenuItem.ToolTipText" );
			this.HelpEnableErrorHistoryMenuItem.Click += new System.EventHandler( this.HelpEnableErrorHistoryMenuItem_Click );
			this.HelpEnableErrorHistoryMenuItem.MouseEnter += new System.EventHandler( this.HelpEnableErrorHistoryMenuItem_MouseEnter );
			// 
			// HelpSetHistoryDepthMenuItem
			// 
			this.HelpSetHistoryDepthMenuItem.Name = "HelpSetHistoryDepthMenuItem";
			this.HelpSetHistoryDepthMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpSetHistoryDepthMenuItem.Text = "Set Error Message History Depth";
			this.HelpSetHistoryDepthMenuItem.ToolTipText = "Set how many error messages from Data.LastError to keep before retiring the earli" +
				"est? Defaults to 100";
			this.HelpSetHistoryDepthMenuItem.Visible = false;
			this.HelpSetHistoryDepthMenuItem.Click += new System.EventHandler( this.HelpSetHistoryDepthMenuItem_Click );
			this.HelpSetHistoryDepthMenuItem.MouseEnter += new System.EventHandler( this.HelpSetHistoryDepthMenuItem_MouseEnter );
			// 
			// HelpViewErrorMessagesMenuItem
			// 
			this.HelpViewErrorMessagesMenuItem.Name = "HelpViewErrorMessagesMenuItem";
			this.HelpViewErrorMessagesMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpViewErrorMessagesMenuItem.Text = "View the Error Message History";
			this.HelpViewErrorMessagesMenuItem.ToolTipText = "View all the Error Message History to date";
			this.HelpViewErrorMessagesMenuItem.Visible = false;
			this.HelpViewErrorMessagesMenuItem.Click += new System.EventHandler( this.HelpViewErrorMessagesMenuItem_Click );
			this.HelpViewErrorMessagesMenuItem.MouseEnter += new System.EventHandler( this.HelpViewErrorMessagesMenuItem_MouseEnter );
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size( 240, 6 );
			// 
			// HelpConceptsMenuItem
			// 
			this.HelpConceptsMenuItem.Name = "HelpConceptsMenuItem";
			this.HelpConceptsMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpConceptsMenuItem.Text = "DorraNo Concepts";
			this.HelpConceptsMenuItem.ToolTipText = "An overview of the concepts behind the DorraNo Library and some of its desig" +
				"n features";
			this.HelpConceptsMenuItem.Click += new System.EventHandler( this.HelpConceptsMenuItem_Click );
			this.HelpConceptsMenuItem.MouseEnter += new System.EventHandler( this.HelpConceptsMenuItem_MouseEnter );
			// 
			// HelpDataTypesMenuItem
			// 
			this.HelpDataTypesMenuItem.Name = "HelpDataTypesMenuItem";
			this.HelpDataTypesMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpDataTypesMenuItem.Text = "DorraNo Data Types";
			this.HelpDataTypesMenuItem.ToolTipText = "All the currently supported Data Types used by the DorraNo Library";
			this.HelpDataTypesMenuItem.Click += new System.EventHandler( this.HelpDataTypesMenuItem_Click );
			this.HelpDataTypesMenuItem.MouseEnter += new System.EventHandler( this.HelpDataTypesMenuItem_MouseEnter );
			// 
			// HelpApiMenuItem
			// 
			this.HelpApiMenuItem.Name = "HelpApiMenuItem";
			this.HelpApiMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpApiMenuItem.Text = "DorraNo API Details";
			this.HelpApiMenuItem.ToolTipText = "High level details of the API exposed by the ShareStore Library and how to progra" +
				"mme using the Library";
			this.HelpApiMenuItem.Click += new System.EventHandler( this.HelpApiMenuItem_Click );
			this.HelpApiMenuItem.MouseEnter += new System.EventHandler( this.HelpApiMenuItem_MouseEnter );
			// 
			// HelpReadmeMenuItem
			// 
			this.HelpReadmeMenuItem.Name = "HelpReadmeMenuItem";
			this.HelpReadmeMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpReadmeMenuItem.Text = "DorraNo Readme";
			this.HelpReadmeMenuItem.ToolTipText = "The DorraNo Readme file";
			this.HelpReadmeMenuItem.Click += new System.EventHandler( this.HelpReadmeMenuItem_Click );
			this.HelpReadmeMenuItem.MouseEnter += new System.EventHandler( this.HelpReadmeMenuItem_MouseEnter );
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 240, 6 );
			// 
			// HelpAboutMenuItem
			// 
			this.HelpAboutMenuItem.Name = "HelpAboutMenuItem";
			this.HelpAboutMenuItem.Size = new System.Drawing.Size( 243, 22 );
			this.HelpAboutMenuItem.Text = "About DorraNo Server";
			this.HelpAboutMenuItem.ToolTipText = "Show general information ahout the DorraNo Library Server program";
			this.HelpAboutMenuItem.Click += new System.EventHandler( this.HelpAboutMenuItem_Click );
			this.HelpAboutMenuItem.MouseEnter += new System.EventHandler( this.HelpAboutMenuItem_MouseEnter );
			// 
			// StatusBar
			// 
			this.StatusBar.ImageScalingSize = new System.Drawing.Size( 20, 20 );
			this.StatusBar.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.MainStatusLabel} );
			this.StatusBar.Location = new System.Drawing.Point( 0, 439 );
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Padding = new System.Windows.Forms.Padding( 2, 0, 14, 0 );
			this.StatusBar.Size = new System.Drawing.Size( 884, 22 );
			this.StatusBar.TabIndex = 1;
			this.StatusBar.Text = "statusStrip1";
			// 
			// MainStatusLabel
			// 
			this.MainStatusLabel.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
			this.MainStatusLabel.Name = "MainStatusLabel";
			this.MainStatusLabel.Size = new System.Drawing.Size( 229, 17 );
			this.MainStatusLabel.Text = "Welcome to the MV Share Store Server";
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.ClientSize = new System.Drawing.Size( 884, 461 );
			this.Controls.Add( this.StatusBar );
			this.Controls.Add( this.MainMenu );
			this.MainMenuStrip = this.MainMenu;
			this.Name = "Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MV Share Store Server";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.Main_FormClosing );
			this.MainMenu.ResumeLayout( false );
			this.MainMenu.PerformLayout();
			this.StatusBar.ResumeLayout( false );
			this.StatusBar.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem FileMenu;
		private System.Windows.Forms.ToolStripMenuItem FileExitMenuItem;
		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripStatusLabel MainStatusLabel;
		private System.Windows.Forms.ToolStripMenuItem DataMenu;
		private System.Windows.Forms.ToolStripMenuItem HelpMenu;
		private System.Windows.Forms.ToolStripMenuItem HelpAboutMenuItem;
		private System.Windows.Forms.ToolTip ToolTip;
		private System.Windows.Forms.ToolStripMenuItem FileCloseShareStoreMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem FileOpenShareStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataCreateDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataEditDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataListDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataConvertDataPackToShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataDeleteDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpHideNotificationsMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem ShareMenu;
		private System.Windows.Forms.ToolStripMenuItem ShareCreateDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareEditDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareListDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataConvertDataPackToStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareConvertDataShareToStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreCreateNewDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreEditDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareCreateUsingDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareCreateUsingDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareCreateUsingDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreCreateUsingDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreCreateUsingDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreCreateUsingDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreListDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreCloseDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreDeleteDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileNewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileNewDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileNewDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileNewDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileOpenMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem FileSaveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileSaveDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileSaveDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataFindDataItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileOpenAsDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileOpenAsDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareFindDataItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreFindDataItemMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem SharePostDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareOpenDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareListDataSharesMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem ShareCloseDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpSetDateFormatMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem HelpConceptsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpApiMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpReadmeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpDataTypesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ChangeOwnerMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataSortDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareSortDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreSortDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataMergeDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareMergeDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreMergeDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataExtractDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpEnableErrorHistoryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpSetHistoryDepthMenuItem;
		private System.Windows.Forms.ToolStripMenuItem HelpViewErrorMessagesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataEditDataItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareExtractDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreExtractDataPackMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareEditDataItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreEditDataItemMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FileOpenConfigFileAsDataStoreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DataSetCodeFieldDescriptionMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareSetCodeFieldDescriptionMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareRepostDataShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreConvertDataStoreToShareMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreSetCodeFieldDescriptionMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem ShareAddDataHeaderItemsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ShareListDataHeaderItemsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreAddDataHeaderItemsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StoreListDataHeaderItemsMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem SendMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SendEnableComsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SendSetComsOptionsMenuItem;
	}
}
