using System.Windows.Forms;

namespace MVDataServer
{
    // Functions of the Store menu and of opening and saving files
    internal class DataStore
    {
        internal static bool CreateDataStore(Main main) { return CreateDataStore(main, null); }

        // create a new DataStore in the create form, holding the Data Items of a DataPack, DataShare or DataStore if given
        internal static bool CreateDataStore(Main main, DorraNo.DataPack pack)
        {
            return Library.Call(main, "Create DataStore", () => DorraNo.Data.CreateDataStore(pack) == null ? null : "Created the DataStore " + DorraNo.Data.CurrentDataStore.Name + " with " + DorraNo.Data.CurrentDataStore.ItemCount.ToString() + " Data Items");
        }

        // open a DataStore file chosen in the open dialog
        internal static void OpenDataStore(Main main)
        {
            Library.Call(main, "Open DataStore", () => DorraNo.Data.OpenDataStore() == null ? null : "Opened the DataStore " + DorraNo.Data.CurrentDataStore.Name + " with " + DorraNo.Data.CurrentDataStore.ItemCount.ToString() + " Data Items");
        }

        // open a DataStore file as the current DataPack
        internal static void OpenAsDataPack(Main main)
        {
            Library.Call(main, "Open DataStore as DataPack", () => DorraNo.Data.OpenAsDataPack() == null ? null : "Opened a DataStore as the currently active DataPack with " + DorraNo.Data.CurrentDataPack.ItemCount.ToString() + " Data Items");
        }

        // open a DataStore file as the current DataShare
        internal static void OpenAsDataShare(Main main)
        {
            Library.Call(main, "Open DataStore as DataShare", () => DorraNo.Data.OpenAsDataShare() == null ? null : "Opened a DataStore as the DataShare " + DorraNo.Data.CurrentDataShare.Name + " with " + DorraNo.Data.CurrentDataShare.ItemCount.ToString() + " Data Items");
        }

        // open an ElbeRex config file (old format XML or new format) as the current DataStore
        internal static void OpenConfigFile(Main main)
        {
            Library.Call(main, "Open Config File", () =>
            {
                string filename = DorraNo.DataStore.SelectFile();
                if (filename == null) return null;
                DorraNo.ElbeRexData config = DorraNo.ElbeRexData.OpenFile(filename);
                if (config == null) return null;
                DorraNo.Data.CurrentDataStore = config;
                return "Opened the Config File " + filename + " as the DataStore " + config.Name + " with " + config.ItemCount.ToString() + " Data Items";
            });
        }

        // save the current DataStore to a file chosen in the save dialog, creating the DataStore first if there is none
        internal static void SaveDataStore(Main main)
        {
            if (DorraNo.Data.CurrentDataStore == null && !CreateDataStore(main)) return;
            Library.Call(main, "Save DataStore", () => DorraNo.Data.SaveDataStore(null, null, true) ? "Saved the DataStore to " + DorraNo.Data.LastFile : null);
        }

        // save the current DataPack as a DataStore file chosen in the save dialog
        internal static void SaveDataPack(Main main)
        {
            Library.Call(main, "Save DataPack", () => DorraNo.Data.SaveDataPack() ? "Saved the DataPack to " + DorraNo.Data.LastFile : null);
        }

        // save the current DataShare as a DataStore file chosen in the save dialog
        internal static void SaveDataShare(Main main)
        {
            Library.Call(main, "Save DataShare", () => DorraNo.Data.SaveDataShare(null, null, true) ? "Saved the DataShare to " + DorraNo.Data.LastFile : null);
        }

        // edit the Data Items of the current DataStore
        internal static void EditDataStore(Main main)
        {
            Library.Call(main, "Edit DataStore", () => "The currently active DataStore holds " + DorraNo.Data.EditDataStore().ItemCount.ToString() + " Data Items");
        }

        // list the Data Items of the current DataStore
        internal static void ListDataStore(Main main)
        {
            Library.Call(main, "List DataStore", () =>
            {
                DorraNo.Data.ListDataStore();
                return "Listed the " + DorraNo.Data.CurrentDataStore.ItemCount.ToString() + " Data Items of the currently active DataStore";
            });
        }

        internal static void SortDataStore(Main main) { DataPack.SortDataPack(main, DorraNo.Data.CurrentDataStore, "DataStore"); }

        internal static void MergeDataStore(Main main) { DataPack.MergeDataPack(main, DorraNo.Data.CurrentDataStore, "DataStore"); }

        internal static void ExtractDataPack(Main main) { DataPack.ExtractDataPack(main, DorraNo.Data.CurrentDataStore, "DataStore"); }

        internal static void FindDataItem(Main main, bool edit) { DataPack.FindDataItem(main, edit, DorraNo.Data.CurrentDataStore, "DataStore"); }

        // add Header / Meta Data Items to the current DataStore in the header form
        internal static void AddStoreHeaderData(Main main)
        {
            Library.Call(main, "Add DataStore Header Data", () => DorraNo.Data.AddDataStoreHeaderData() == null ? null : "Updated the Header Data of the DataStore " + DorraNo.Data.CurrentDataStore.Name);
        }

        // list the Header / Meta Data Items of the current DataStore
        internal static void ListStoreHeaderData(Main main)
        {
            Library.Call(main, "List DataStore Header Data", () =>
            {
                DorraNo.Data.ListDataStoreHeaderData();
                return DorraNo.Data.LastError == null ? "Listed the Header Data of the DataStore " + DorraNo.Data.CurrentDataStore.Name : null;
            });
        }

        // close the current DataStore, saving its changes first if the user wants
        internal static void CloseDataStore(Main main)
        {
            Library.Call(main, "Close DataStore", () =>
            {
                bool save = DorraNo.Data.CurrentDataStore.Dirty && MessageBox.Show("The currently active Data Store " + DorraNo.Data.CurrentDataStore.Name + " has been modified. Do you want to save it to disk before closing it?", "Close DataStore", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                return DorraNo.Data.CloseDataStore(null, save) ? "Closed the currently active DataStore" : null;
            });
        }

        // close the current DataStore and delete its file
        internal static void DeleteDataStore(Main main)
        {
            Library.Call(main, "Delete DataStore", () =>
            {
                if (MessageBox.Show("Close the currently active Data Store " + DorraNo.Data.CurrentDataStore.Name + " and delete its file " + DorraNo.Data.CurrentDataStore.FileName + "?", "Delete DataStore", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return null;
                return DorraNo.Data.DeleteDataStore() ? "Closed the currently active DataStore and deleted its file" : null;
            });
        }

        // convert the current DataStore into a DataShare named in the create form
        internal static void ConvertDataStoreToShare(Main main)
        {
            Library.Call(main, "Convert DataStore to DataShare", () => DorraNo.Data.ConvertDataStoreToDataShare(null, true) == null ? null : "Converted the currently active DataStore into the DataShare " + DorraNo.Data.CurrentDataShare.Name);
        }

        internal static void SetDataStoreCodeDescription(Main main) { DataPack.SetDataPackCodeDescription(main, DorraNo.Data.CurrentDataStore, "DataStore"); }
    }
}
