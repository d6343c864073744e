/*
 * Merges one pack, passed in as the primary, with a second one chosen from the other currently
 * active pack, share or store, a newly created pack, or one opened from disk. The constructor
 * fixes the primary and its type. The checkbox handlers keep at most one second source checked and
 * load it into DataPack2. Merge combines the two into DataPack, and View/Edit and Save then work
 * on that result. OK writes DataPack back to the current slot of the type captured at
 * construction, while Cancel leaves those slots alone.
 */
using System;
using System.Windows.Forms;

namespace DorraNo.forms
{
    public partial class MergeSelect : Form
	{
        /// <summary>
        /// The primary's checkbox starts disabled from the designer, so checking it here runs its
        /// handler only as far as showing the view and edit buttons. The early return leaves
        /// DataPack2 null and Merge disabled. Only the other kinds that currently exist become
        /// selectable as a second source.
        /// </summary>
        public MergeSelect( DataPack data )
		{
			InitializeComponent();

			DataPack = data;
			// _type is not updated when DataPack is later replaced by a merge or an edit, so Save
			// and OK keep using the original kind.
			_type = DataPack.Type;

			if( data.Type == DataPack.TYPE.DATAPACK )
			{
				DataPackCheckBox.Checked = true;
				ViewDataPackBtn.Visible = EditDataPackBtn.Visible = true;

				if( Data.CurrentDataShare != null ) DataShareCheckBox.Enabled = true;
				if( Data.CurrentDataStore != null ) DataStoreCheckBox.Enabled = true;
			}
			else if( data.Type == DataPack.TYPE.DATASHARE )
			{
				DataShareCheckBox.Checked = true;
				ViewDataShareBtn.Visible = EditDataShareBtn.Visible = true;

				if( Data.CurrentDataPack != null ) DataPackCheckBox.Enabled = true;
				if( Data.CurrentDataStore != null ) DataStoreCheckBox.Enabled = true;
			}
			else if( data.Type == DataPack.TYPE.DATASTORE )
			{
				DataStoreCheckBox.Checked = true;
				ViewDataStoreBtn.Visible = EditDataStoreBtn.Visible = true;

				if( Data.CurrentDataPack != null ) DataPackCheckBox.Enabled = true;
				if( Data.CurrentDataShare != null ) DataShareCheckBox.Enabled = true;
			}
		}


		/// <summary>
		/// The primary pack, replaced by the result of an edit on the primary or of a successful
		/// merge.
		/// </summary>
		public DataPack DataPack { get; set; }

		/// <summary>
		/// The second pack to merge. It stays null until a source fills it and is reset to null
		/// when Create or Open is checked.
		/// </summary>
		public DataPack DataPack2 { get; set; }

		private void DataPackCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( !DataPackCheckBox.Checked )
			{
				ViewDataPackBtn.Visible = EditDataPackBtn.Visible = false;
				// Unchecking any source disables View, Save and Merge until another source is
				// checked.
				ViewBtn.Enabled = SaveBtn.Enabled = MergeBtn.Enabled = false;
			}
			else
			{
				ViewDataPackBtn.Visible = EditDataPackBtn.Visible = true;

				// A disabled box marks the primary, which only the constructor checks. It must not
				// clear the other choices or become the second source.
				if( !DataPackCheckBox.Enabled ) return;

				// Unchecking the other boxes runs their handlers, and each of those disables
				// Merge, so Merge is enabled only after these lines. The Enabled test keeps the
				// disabled primary box checked.
				if( DataShareCheckBox.Enabled && DataShareCheckBox.Checked ) DataShareCheckBox.Checked = false;
				if( DataStoreCheckBox.Enabled && DataStoreCheckBox.Checked ) DataStoreCheckBox.Checked = false;
				if( CreateCheckBox.Checked ) CreateCheckBox.Checked = false;
				if( OpenCheckBox.Checked ) OpenCheckBox.Checked = false;

				DataPack2 = Data.CurrentDataPack;
				MergeBtn.Enabled = true;
			}
		}

		private void DataShareCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( !DataShareCheckBox.Checked )
			{
				ViewDataShareBtn.Visible = EditDataShareBtn.Visible = false;
				ViewBtn.Enabled = SaveBtn.Enabled = MergeBtn.Enabled = false;
			}
			else
			{
				ViewDataShareBtn.Visible = EditDataShareBtn.Visible = true;

				if( !DataShareCheckBox.Enabled ) return;

				if( DataPackCheckBox.Enabled && DataPackCheckBox.Checked ) DataPackCheckBox.Checked = false;
				if( DataStoreCheckBox.Enabled && DataStoreCheckBox.Checked ) DataStoreCheckBox.Checked = false;
				if( CreateCheckBox.Checked ) CreateCheckBox.Checked = false;
				if( OpenCheckBox.Checked ) OpenCheckBox.Checked = false;

				DataPack2 = Data.CurrentDataShare;
				MergeBtn.Enabled = true;
			}
		}

		private void DataStoreCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( !DataStoreCheckBox.Checked )
			{
				ViewDataStoreBtn.Visible = EditDataStoreBtn.Visible = false;
				ViewBtn.Enabled = SaveBtn.Enabled = MergeBtn.Enabled = false;
			}
			else
			{
				ViewDataStoreBtn.Visible = EditDataStoreBtn.Visible = true;

				if( !DataStoreCheckBox.Enabled ) return;

				if( DataPackCheckBox.Enabled && DataPackCheckBox.Checked ) DataPackCheckBox.Checked = false;
				if( DataShareCheckBox.Enabled && DataShareCheckBox.Checked ) DataShareCheckBox.Checked = false;
				if( CreateCheckBox.Checked ) CreateCheckBox.Checked = false;
				if( OpenCheckBox.Checked ) OpenCheckBox.Checked = false;

				DataPack2 = Data.CurrentDataStore;
				MergeBtn.Enabled = true;
			}
		}

		private void CreateCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( !CreateCheckBox.Checked )
			{
				CreateDataPackBtn.Visible = false;
				ViewBtn.Enabled = SaveBtn.Enabled = MergeBtn.Enabled = false;
			}
			else
			{
				CreateDataPackBtn.Visible = true;

				// Create and Open never fill DataPack2 when they are checked; it is emptied here and
				// filled only by their buttons. Until then, a Merge click finds DataPack2 null and
				// returns without doing anything.
				if( DataPackCheckBox.Enabled && DataPackCheckBox.Checked ) DataPackCheckBox.Checked = false;
				if( DataShareCheckBox.Enabled && DataShareCheckBox.Checked ) DataShareCheckBox.Checked = false;
				if( DataStoreCheckBox.Enabled && DataStoreCheckBox.Checked ) DataStoreCheckBox.Checked = false;
				if( OpenCheckBox.Checked ) OpenCheckBox.Checked = false;

				DataPack2 = null;
				MergeBtn.Enabled = true;
			}
		}

		private void OpenCheckBox_CheckedChanged( object sender, EventArgs e )
		{
			if( !OpenCheckBox.Checked )
			{
				OpenDataPackBtn.Visible = false;
				ViewBtn.Enabled = SaveBtn.Enabled = MergeBtn.Enabled = false;
			}
			else
			{
				OpenDataPackBtn.Visible = true;

				if( DataPackCheckBox.Enabled && DataPackCheckBox.Checked ) DataPackCheckBox.Checked = false;
				if( DataShareCheckBox.Enabled && DataShareCheckBox.Checked ) DataShareCheckBox.Checked = false;
				if( DataStoreCheckBox.Enabled && DataStoreCheckBox.Checked ) DataStoreCheckBox.Checked = false;
				if( CreateCheckBox.Checked ) CreateCheckBox.Checked = false;

				DataPack2 = null;
				MergeBtn.Enabled = true;
			}
		}

		private void ViewDataPackBtn_Click( object sender, EventArgs e )
		{
			// A disabled box means the primary, so DataPack is shown. Otherwise the current pack
			// is shown and also taken as the second source.
			if( !DataPackCheckBox.Enabled ) Data.ShowListDataItemsForm( DataPack );
			else Data.ShowListDataItemsForm( DataPack2 = Data.CurrentDataPack );
		}

		private void EditDataPackBtn_Click( object sender, EventArgs e )
		{
			// Editing the primary replaces DataPack with the form's result, and editing the other
			// box replaces DataPack2, so the next merge uses the edited copy.
			if( !DataPackCheckBox.Enabled ) DataPack = Data.ShowEditDataItemsForm( DataPack );
			else DataPack2 = Data.ShowEditDataItemsForm( Data.CurrentDataPack );
		}

		private void ViewDataShareBtn_Click( object sender, EventArgs e )
		{
			if( !DataShareCheckBox.Enabled ) Data.ShowListDataItemsForm( DataPack );
			else Data.ShowListDataItemsForm( DataPack2 = Data.CurrentDataShare );
		}

		private void EditDataShareBtn_Click( object sender, EventArgs e )
		{
			if( !DataShareCheckBox.Enabled ) DataPack = Data.ShowEditDataItemsForm( DataPack );
			else DataPack2 = Data.ShowEditDataItemsForm( Data.CurrentDataShare );
		}

		private void ViewDataStoreBtn_Click( object sender, EventArgs e )
		{
			if( !DataStoreCheckBox.Enabled ) Data.ShowListDataItemsForm( DataPack );
			else Data.ShowListDataItemsForm( Data.CurrentDataStore );
		}

		private void EditDataStoreBtn_Click( object sender, EventArgs e )
		{
			if( !DataStoreCheckBox.Enabled ) DataPack = Data.ShowEditDataItemsForm( DataPack );
			else DataPack2 = Data.ShowEditDataItemsForm( Data.CurrentDataStore );
		}

		private void CreateDataPackBtn_Click( object sender, EventArgs e )
		{
			DataPack2 = Data.ShowAddDataItemsForm( null );
		}

		private void OpenDataPackBtn_Click( object sender, EventArgs e )
		{
			DataPack2 = Data.OpenDataStore( null, null );
		}

		/// <summary>
		/// A click with either pack null returns without changing anything, for example after
		/// Create or Open is checked but its button has not yet filled DataPack2.
		/// </summary>
		private void MergeBtn_Click( object sender, EventArgs e )
		{
			if( DataPack == null || DataPack2 == null ) return;

			// The result replaces the primary, so a second click merges DataPack2 into the already
			// merged pack again.
			DataPack = Data.MergeDataPackItems( DataPack, DataPack2 );

			if( DataPack != null )
			{
				ViewBtn.Enabled = SaveBtn.Enabled = true;

				MessageBox.Show( "The DataPacks / DataShares / DataStores have been successfully merged",
					"Merge DataPacks" );
			}
		}

		private void ViewBtn_Click( object sender, EventArgs e )
		{
			Data.ShowEditDataItemsForm( DataPack );
		}

		/// <summary>
		/// Chooses the save call from the type captured at construction. The casts require DataPack
		/// to still be a DataShare or DataStore of that kind after any merge or edit.
		/// </summary>
		private void SaveBtn_Click( object sender, EventArgs e )
		{
			if( _type == DataPack.TYPE.DATAPACK ) Data.SaveDataPack( DataPack, null );
			if( _type == DataPack.TYPE.DATASHARE ) Data.SaveDataShare( (DataShare)DataPack, null, false );
			if( _type == DataPack.TYPE.DATASTORE ) Data.SaveDataStore( (DataStore)DataPack, null, false );

			MessageBox.Show( "Merged DataPack / DataShare / DataStore saved as " + Data.LastFile,
				"Save DataPack" );
		}

		/// <summary>
		/// The dialog closes through OkBtn's DialogResult once this handler has run, publishing
		/// DataPack as the current item of the original type. Cancel does not run this handler.
		/// </summary>
		private void OkBtn_Click( object sender, EventArgs e )
		{
			if( _type == DataPack.TYPE.DATAPACK ) Data.CurrentDataPack = DataPack;
			if( _type == DataPack.TYPE.DATASHARE ) Data.CurrentDataShare = (DataShare)DataPack;
			if( _type == DataPack.TYPE.DATASTORE ) Data.CurrentDataStore = (DataStore)DataPack;
		}
    }      // end of public partial class MergeSelect


}          // end of namespace DorraNo.forms
