/*
 * Acts as the main window of the config file editor. Every File, Edit and View menu click is
 * passed to a static ConfigFiles method, with this form as the argument, so that method can show
 * dialogs and report through setStatusBar. The only state the form reads is
 * ConfigFiles.ConfigFile. The Edit and View menus check it each time they open and enable their
 * items only while it is non-null. Until a file is held there, the designer's Enabled = false
 * settings keep the editing and viewing items greyed out.
 */
using System;
using System.Windows.Forms;
using MVShared;

namespace ElbeRexHandler {
	public partial class Main : Form {

		#region Main

		/// <summary>
		/// InitializeComponent builds the menus and status bar and wires every Click and
		/// DropDownOpening handler below, so none of them fire before it runs.
		/// </summary>
		public Main() {
			InitializeComponent();
		}

		#endregion

		#region Set Status Bar

		/// <summary>
		/// Items[0] is StatusLabel, the only item the designer adds to StatusBar. The value of the
		/// assignment is returned, so a caller can set the status and reuse the text in one
		/// expression; for example, setStatusBar("Saved") returns "Saved".
		/// </summary>
		internal string setStatusBar(string status) {
			return StatusBar.Items[0].Text = status;
		}

		#endregion

		#region File Menu Event Handlers

		/// <summary>
		/// Each handler below only hands off to ConfigFiles with this form. The dialogs, the file
		/// handling and the status messages all live in those methods.
		/// </summary>
		private void FileNewConfigMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.CreateConfigFile(this);
		}

		private void FileOpenConfigMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.OpenConfigFile(this);
		}

		private void FileSaveConfigMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SaveConfigFile(this);
		}

		private void FileSaveConfigAsMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SaveConfigFileAs(this);
		}

		/// <summary>
		/// Closes this form. The designer also binds Alt+F4 to this item.
		/// </summary>
		private void FileExitMenuItem_Click(object sender, EventArgs e) {
			this.Close();
		}

		#endregion

		#region Edit Menu Event Handlers

		/// <summary>
		/// Runs just before the Edit drop-down is shown, so the enabled state of its items matches
		/// whether a config file is currently held.
		/// </summary>
		private void EditMenu_DropDownOpening(object sender, EventArgs e) {
			// The chained assignment runs right to left, so every listed item gets false. Clearing
			// first means items are turned off again if ConfigFile has gone back to null since the
			// menu last opened. The Add Boolean and Add Integer sub-items are not in this list and
			// keep their designer state, under their parent items.
			this.EditAddSecEntryMenuItem.Enabled = this.EditAddEntryMenuItem.Enabled = this.EditAddSectionMenuItem.Enabled = this.EditAddEntriesMenuItem.Enabled = this.EditConfigFileMenuItem.Enabled = this.EditDeleteEntryMenuItem.Enabled = this.EditDeleteSectionMenuItem.Enabled = this.EditDeleteSecEntryMenuItem.Enabled = this.EditClearEntriesMenuItem.Enabled = this.EditClearSectionsMenuItem.Enabled = this.EditClearAllMenuItem.Enabled = this.EditSetEntryMenuItem.Enabled = this.EditSetBoolEntryMenuItem.Enabled = this.EditSetIntEntryMenuItem.Enabled = this.EditSetSecEntryMenuItem.Enabled = this.EditSetSecBoolEntryMenuItem.Enabled = this.EditSetSecIntEntryMenuItem.Enabled = false;
			// With a file held, the same items are switched back on together. No per-item check is
			// made here, such as whether any sections exist before enabling Delete Section.
			if (ConfigFiles.ConfigFile != null) {
				this.EditAddSecEntryMenuItem.Enabled = this.EditAddEntryMenuItem.Enabled = this.EditAddSectionMenuItem.Enabled = this.EditAddEntriesMenuItem.Enabled = this.EditConfigFileMenuItem.Enabled = this.EditDeleteEntryMenuItem.Enabled = this.EditDeleteSectionMenuItem.Enabled = this.EditDeleteSecEntryMenuItem.Enabled = this.EditClearEntriesMenuItem.Enabled = this.EditClearSectionsMenuItem.Enabled = this.EditClearAllMenuItem.Enabled = this.EditSetEntryMenuItem.Enabled = this.EditSetBoolEntryMenuItem.Enabled = this.EditSetIntEntryMenuItem.Enabled = this.EditSetSecEntryMenuItem.Enabled = this.EditSetSecBoolEntryMenuItem.Enabled = this.EditSetSecIntEntryMenuItem.Enabled = true;
			}
		}

		private void EditConfigFileMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.EditConfigFile(this);
		}

		private void EditAddEntriesMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddEntries(this);
		}

		private void EditAddEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddEntry(this);
		}

		private void EditAddBoolEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddBoolEntry(this);
		}

		private void EditAddIntEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddIntEntry(this);
		}

		private void EditAddSectionMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddSection(this);
		}

		private void EditAddSecEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddSectionEntry(this);
		}

		private void EditAddBoolSecEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddSecBoolEntry(this);
		}

		private void EditAddIntSecEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.AddSecIntEntry(this);
		}

		private void EditSetEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SetEntry(this);
		}

		private void EditSetBoolEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SetBoolEntry(this);
		}

		private void EditSetIntEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SetIntEntry(this);
		}

		private void EditSetSecEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SetSectionEntry(this);
		}

		private void EditSetSecBoolEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SetSecBoolEntry(this);
		}

		private void EditSetSecIntEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.SetSecIntEntry(this);
		}

		private void EditDeleteEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.DeleteEntry(this);
		}

		private void EditDeleteSectionMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.DeleteSection(this);
		}

		private void EditDeleteSecEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.DeleteSecEntry(this);
		}

		private void EditClearEntriesMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ClearEntries(this);
		}

		private void EditClearSectionsMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ClearSections(this);
		}

		private void EditClearAllMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ClearAll(this);
		}

		#endregion

		#region View Menu Event Handlers

		/// <summary>
		/// Follows the same pattern as the Edit menu. All six View items are reset to false, then
		/// enabled together only when ConfigFiles.ConfigFile is non-null.
		/// </summary>
		private void ViewMenu_DropDownOpening(object sender, EventArgs e) {
			this.ViewConfigFileMenuItem.Enabled = this.ViewEntryMenuItem.Enabled = this.ViewSectionEntryMenuItem.Enabled = this.ViewListSectionNamesMenuItem.Enabled = this.ViewListSectionEntriesMenuItem.Enabled = this.ViewListAllEntriesMenuItem.Enabled = false;
			if (ConfigFiles.ConfigFile != null) {
				this.ViewConfigFileMenuItem.Enabled = this.ViewEntryMenuItem.Enabled = this.ViewSectionEntryMenuItem.Enabled = this.ViewListSectionNamesMenuItem.Enabled = this.ViewListSectionEntriesMenuItem.Enabled = this.ViewListAllEntriesMenuItem.Enabled = true;
			}
		}

		private void ViewConfigFileMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ViewConfigFile(this);
		}

		private void ViewEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ViewEntry(this);
		}

		private void ViewSectionEntryMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ViewSectionEntry(this);
		}

		private void ViewListSectionNamesMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ListSectionNames(this);
		}

		private void ViewListSectionEntriesMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ListSectionEntries(this);
		}

		private void ViewListAllEntriesMenuItem_Click(object sender, EventArgs e) {
			ConfigFiles.ViewListAllEntries(this);
		}

		#endregion

	}

}
