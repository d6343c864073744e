/*
 * A Windows Forms window whose File and View menu items forward to static methods of
 * NewConfigFiles or OldConfigFiles, passing this form so those methods can report results on its
 * status bar. The open config files live in those static classes, not in the form. Each time the
 * Edit or View menu opens, its items are enabled or disabled according to whether the matching
 * ConfigFile property is null.
 */
namespace ElbeRexTester
{
    using System;
    using System.Windows.Forms;

    /// <summary>The Main form for the MV Config File Tester Utility
    /// 
    /// </summary>
    public class Main : Form
    {
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem FileMenu;
        private System.Windows.Forms.ToolStripMenuItem FileExitMenuItem;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ToolTip ToolTip;
        private System.Windows.Forms.ToolStripMenuItem EditMenu;
        private System.Windows.Forms.ToolStripMenuItem FileNewFormatMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem FileNewOldFormatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileOpenNewFormatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileSaveNewFormatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileOpenOldFormatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileSaveOldFormatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileSaveNewFormatAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FileSaveOldFormatAsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewMenu;
        private System.Windows.Forms.ToolStripMenuItem ViewNewFormatConfigFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ViewOldFormatConfigFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditNewFormatConfigFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditOldFormatConfigFileMenuItem;
        /// <summary>
        /// Owns the ToolTip created in InitializeComponent, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Creates the Main form and its controls
        /// 
        /// </summary>
        public Main()
        {
            // Must run before anything calls setStatusBar, because StatusBar stays null until this
            // builds it.
            InitializeComponent();
        }

        /// <summary>
        /// Writes to Items[0], which is StatusLabel because it is the only item added to StatusBar.
        /// The assignment expression returns the same text, so callers can set LastError and the
        /// status bar in one step.
        /// </summary>
        internal string setStatusBar(string status)
        {
            return this.StatusBar.Items[0].Text = status;
        }

        /// <summary>
        /// The returned bool is ignored here; success or failure reaches the user only through the
        /// status bar text the callee sets.
        /// </summary>
        private void FileNewFormatMenuItem_Click(object sender, EventArgs e)
        {
            NewConfigFiles.CreateNewConfigFile(this);
        }

        private void FileNewOldFormatMenuItem_Click(object sender, EventArgs e)
        {
            OldConfigFiles.CreateOldConfigFile(this);
        }

        private void FileOpenNewFormatMenuItem_Click(object sender, EventArgs e)
        {
            NewConfigFiles.OpenNewConfigFile(this);
        }

        private void FileOpenOldFormatMenuItem_Click(object sender, EventArgs e)
        {
            OldConfigFiles.OpenOldConfigFile(this);
        }

        private void FileSaveNewFormatMenuItem_Click(object sender, EventArgs e)
        {
            NewConfigFiles.SaveNewConfigFile(this);
        }

        private void FileSaveNewFormatAsMenuItem_Click(object sender, EventArgs e)
        {
            NewConfigFiles.SaveNewConfigFileAs(this);
        }

        private void FileSaveOldFormatMenuItem_Click(object sender, EventArgs e)
        {
            OldConfigFiles.SaveOldConfigFile(this);
        }

        private void FileSaveOldFormatAsMenuItem_Click(object sender, EventArgs e)
        {
            OldConfigFiles.SaveOldConfigFileAs(this);
        }

        private void FileExitMenuItem_Click(object sender, EventArgs e)
        {
            // Closing this form ends the Application.Run loop started in Program, which exits the
            // application.
            this.Close();
        }

        private void EditMenu_DropDownOpening(object sender, EventArgs e)
        {
            // Both items are disabled first, so an item stays disabled whenever its file is null,
            // even if an earlier opening enabled it.
            this.EditNewFormatConfigFileMenuItem.Enabled = this.EditOldFormatConfigFileMenuItem.Enabled = false;
            // For NewConfigFiles, ConfigFile returns the file that was last created, opened or
            // saved, so any successful create or open enables this item.
            if (NewConfigFiles.ConfigFile != null)
                this.EditNewFormatConfigFileMenuItem.Enabled = true;
            if (OldConfigFiles.ConfigFile != null)
                this.EditOldFormatConfigFileMenuItem.Enabled = true;
        }

        private void ViewMenu_DropDownOpening(object sender, EventArgs e)
        {
            // Follows the same rule as the Edit menu. These items also start disabled in
            // InitializeComponent, so they remain unavailable until a file exists.
            this.ViewNewFormatConfigFileMenuItem.Enabled = this.ViewOldFormatConfigFileMenuItem.Enabled = false;
            if (NewConfigFiles.ConfigFile != null)
                this.ViewNewFormatConfigFileMenuItem.Enabled = true;
            if (OldConfigFiles.ConfigFile != null)
                this.ViewOldFormatConfigFileMenuItem.Enabled = true;
        }

        private void ViewNewFormatConfigFileMenuItem_Click(object sender, EventArgs e)
        {
            // ViewNewConfigFile checks for a null file itself as well, so a click with no file
            // open only updates the status bar.
            NewConfigFiles.ViewNewConfigFile(this);
        }

        private void ViewOldFormatConfigFileMenuItem_Click(object sender, EventArgs e)
        {
            OldConfigFiles.ViewOldConfigFile(this);
        }

        /// <summary>Clean up any resources being used
        /// 
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran, so the check prevents a
            // null reference during teardown.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FileNewFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileNewOldFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileOpenNewFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileOpenOldFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSaveNewFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSaveNewFormatAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSaveOldFormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileSaveOldFormatAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.FileExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditNewFormatConfigFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditOldFormatConfigFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNewFormatConfigFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewOldFormatConfigFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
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
            this.MainMenu.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.MainMenu.Size = new System.Drawing.Size(884, 24);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "menuStrip1";
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileNewFormatMenuItem,
            this.FileNewOldFormatMenuItem,
            this.FileOpenNewFormatMenuItem,
            this.FileOpenOldFormatMenuItem,
            this.FileSaveNewFormatMenuItem,
            this.FileSaveNewFormatAsMenuItem,
            this.FileSaveOldFormatMenuItem,
            this.FileSaveOldFormatAsMenuItem,
            this.toolStripSeparator1,
            this.FileExitMenuItem});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Size = new System.Drawing.Size(37, 20);
            this.FileMenu.Text = "File";
            // 
            // FileNewFormatMenuItem
            // 
            this.FileNewFormatMenuItem.Name = "FileNewFormatMenuItem";
            this.FileNewFormatMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.FileNewFormatMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileNewFormatMenuItem.Text = "Create New Format Config File";
            this.FileNewFormatMenuItem.ToolTipText = "Create a new Config File using the new format";
            this.FileNewFormatMenuItem.Click += new System.EventHandler(this.FileNewFormatMenuItem_Click);
            // 
            // FileNewOldFormatMenuItem
            // 
            this.FileNewOldFormatMenuItem.Name = "FileNewOldFormatMenuItem";
            this.FileNewOldFormatMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.N)));
            this.FileNewOldFormatMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileNewOldFormatMenuItem.Text = "Create Old Format Config File";
            this.FileNewOldFormatMenuItem.Click += new System.EventHandler(this.FileNewOldFormatMenuItem_Click);
            // 
            // FileOpenNewFormatMenuItem
            // 
            this.FileOpenNewFormatMenuItem.Name = "FileOpenNewFormatMenuItem";
            this.FileOpenNewFormatMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.FileOpenNewFormatMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileOpenNewFormatMenuItem.Text = "Open New Format Config File";
            this.FileOpenNewFormatMenuItem.ToolTipText = "Open a new format Config file";
            this.FileOpenNewFormatMenuItem.Click += new System.EventHandler(this.FileOpenNewFormatMenuItem_Click);
            // 
            // FileOpenOldFormatMenuItem
            // 
            this.FileOpenOldFormatMenuItem.Name = "FileOpenOldFormatMenuItem";
            this.FileOpenOldFormatMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.O)));
            this.FileOpenOldFormatMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileOpenOldFormatMenuItem.Text = "Open Old Format Config File";
            this.FileOpenOldFormatMenuItem.ToolTipText = "Open an old format Config file";
            this.FileOpenOldFormatMenuItem.Click += new System.EventHandler(this.FileOpenOldFormatMenuItem_Click);
            // 
            // FileSaveNewFormatMenuItem
            // 
            this.FileSaveNewFormatMenuItem.Name = "FileSaveNewFormatMenuItem";
            this.FileSaveNewFormatMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.FileSaveNewFormatMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileSaveNewFormatMenuItem.Text = "Save New Format Config File";
            this.FileSaveNewFormatMenuItem.ToolTipText = "Save the currently open new format Config File";
            this.FileSaveNewFormatMenuItem.Click += new System.EventHandler(this.FileSaveNewFormatMenuItem_Click);
            // 
            // FileSaveNewFormatAsMenuItem
            // 
            this.FileSaveNewFormatAsMenuItem.Name = "FileSaveNewFormatAsMenuItem";
            this.FileSaveNewFormatAsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.FileSaveNewFormatAsMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileSaveNewFormatAsMenuItem.Text = "Save New Format Config File As ..";
            this.FileSaveNewFormatAsMenuItem.ToolTipText = "Save the currently open new format Config File using a different name";
            this.FileSaveNewFormatAsMenuItem.Click += new System.EventHandler(this.FileSaveNewFormatAsMenuItem_Click);
            // 
            // FileSaveOldFormatMenuItem
            // 
            this.FileSaveOldFormatMenuItem.Name = "FileSaveOldFormatMenuItem";
            this.FileSaveOldFormatMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S)));
            this.FileSaveOldFormatMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileSaveOldFormatMenuItem.Text = "Save Old Format Config File";
            this.FileSaveOldFormatMenuItem.ToolTipText = "Save the currently open old format config file";
            this.FileSaveOldFormatMenuItem.Click += new System.EventHandler(this.FileSaveOldFormatMenuItem_Click);
            // 
            // FileSaveOldFormatAsMenuItem
            // 
            this.FileSaveOldFormatAsMenuItem.Name = "FileSaveOldFormatAsMenuItem";
            this.FileSaveOldFormatAsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.A)));
            this.FileSaveOldFormatAsMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileSaveOldFormatAsMenuItem.Text = "Save Old Format Config File As ..";
            this.FileSaveOldFormatAsMenuItem.ToolTipText = "Save the currently open old format config file using a different file name";
            this.FileSaveOldFormatAsMenuItem.Click += new System.EventHandler(this.FileSaveOldFormatAsMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(317, 6);
            // 
            // FileExitMenuItem
            // 
            this.FileExitMenuItem.Name = "FileExitMenuItem";
            this.FileExitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.FileExitMenuItem.Size = new System.Drawing.Size(320, 22);
            this.FileExitMenuItem.Text = "Exit";
            this.FileExitMenuItem.ToolTipText = "Close the MV Data Tester application";
            this.FileExitMenuItem.Click += new System.EventHandler(this.FileExitMenuItem_Click);
            // 
            // EditMenu
            // 
            this.EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditNewFormatConfigFileMenuItem,
            this.EditOldFormatConfigFileMenuItem});
            this.EditMenu.Name = "EditMenu";
            this.EditMenu.Size = new System.Drawing.Size(39, 20);
            this.EditMenu.Text = "Edit";
            this.EditMenu.DropDownOpening += new System.EventHandler(this.EditMenu_DropDownOpening);
            // 
            // EditNewFormatConfigFileMenuItem
            // 
            this.EditNewFormatConfigFileMenuItem.Enabled = false;
            this.EditNewFormatConfigFileMenuItem.Name = "EditNewFormatConfigFileMenuItem";
            this.EditNewFormatConfigFileMenuItem.Size = new System.Drawing.Size(222, 22);
            this.EditNewFormatConfigFileMenuItem.Text = "Edit New Format Config File";
            // 
            // EditOldFormatConfigFileMenuItem
            // 
            this.EditOldFormatConfigFileMenuItem.Enabled = false;
            this.EditOldFormatConfigFileMenuItem.Name = "EditOldFormatConfigFileMenuItem";
            this.EditOldFormatConfigFileMenuItem.Size = new System.Drawing.Size(222, 22);
            this.EditOldFormatConfigFileMenuItem.Text = "Edit Old Format Config File";
            // 
            // ViewMenu
            // 
            this.ViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewNewFormatConfigFileMenuItem,
            this.ViewOldFormatConfigFileMenuItem});
            this.ViewMenu.Name = "ViewMenu";
            this.ViewMenu.Size = new System.Drawing.Size(44, 20);
            this.ViewMenu.Text = "View";
            this.ViewMenu.DropDownOpening += new System.EventHandler(this.ViewMenu_DropDownOpening);
            // 
            // ViewNewFormatConfigFileMenuItem
            // 
            this.ViewNewFormatConfigFileMenuItem.Enabled = false;
            this.ViewNewFormatConfigFileMenuItem.Name = "ViewNewFormatConfigFileMenuItem";
            this.ViewNewFormatConfigFileMenuItem.Size = new System.Drawing.Size(227, 22);
            this.ViewNewFormatConfigFileMenuItem.Text = "View New Format Config File";
            this.ViewNewFormatConfigFileMenuItem.Click += new System.EventHandler(this.ViewNewFormatConfigFileMenuItem_Click);
            // 
            // ViewOldFormatConfigFileMenuItem
            // 
            this.ViewOldFormatConfigFileMenuItem.Enabled = false;
            this.ViewOldFormatConfigFileMenuItem.Name = "ViewOldFormatConfigFileMenuItem";
            this.ViewOldFormatConfigFileMenuItem.Size = new System.Drawing.Size(227, 22);
            this.ViewOldFormatConfigFileMenuItem.Text = "View Old Format Config File";
            this.ViewOldFormatConfigFileMenuItem.Click += new System.EventHandler(this.ViewOldFormatConfigFileMenuItem_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.StatusBar.Location = new System.Drawing.Point(0, 439);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(884, 22);
            this.StatusBar.TabIndex = 1;
            this.StatusBar.Text = "statusStrip1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(218, 17);
            this.StatusLabel.Text = "Welcome to the MV Config File Tester";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MV Config File Tester";
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
