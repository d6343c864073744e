using Microsoft.VisualBasic;

namespace MVDataServer
{
    // Functions of the Share menu
    internal class DataShare
    {
        internal static void CreateDataShare(Main main) { CreateDataShare(main, null); }

        // create a new DataShare in the create form, holding the Data Items of a DataPack, DataShare or DataStore if given
        internal static void CreateDataShare(Main main, DorraNo.DataPack pack)
        {
            Library.Call(main, "Create DataShare", () => DorraNo.Data.CreateDataShare(pack) == null ? null : "Created the DataShare " + DorraNo.Data.CurrentDataShare.Name + " with " + DorraNo.Data.CurrentDataShare.ItemCount.ToString() + " Data Items");
        }

        // open a posted DataShare by its ID or Name
        internal static void OpenDataShare(Main main)
        {
            Library.Call(main, "Open DataShare", () =>
            {
                string entry = Interaction.InputBox("ID or Name of the DataShare to open", "Open DataShare", "");
                if (entry == "") return null;
                long id;
                DorraNo.DataShare share = long.TryParse(entry, out id) ? DorraNo.Data.OpenDataShare(id) : DorraNo.Data.OpenDataShare(entry);
                return share == null ? null : "Opened the DataShare " + share.Name + " with " + share.ItemCount.ToString() + " Data Items";
            });
        }

        // list the available DataShares in the list form, where they can be filtered, sorted and removed
        internal static void ListDataShares(Main main)
        {
            Library.Call(main, "List DataShares", () => DorraNo.Data.ListDataShares(true, true) == null ? null : "Listed the available DataShares");
        }

        // edit the Data Items of the current DataShare
        internal static void EditDataShare(Main main)
        {
            Library.Call(main, "Edit DataShare", () => "The currently active DataShare holds " + DorraNo.Data.EditDataShare().ItemCount.ToString() + " Data Items");
        }

        // list the Data Items of the current DataShare
        internal static void ListDataShare(Main main)
        {
            Library.Call(main, "List DataShare", () =>
            {
                DorraNo.Data.ListDataShare();
                return "Listed the " + DorraNo.Data.CurrentDataShare.ItemCount.ToString() + " Data Items of the currently active DataShare";
            });
        }

        internal static void SortDataShare(Main main) { DataPack.SortDataPack(main, DorraNo.Data.CurrentDataShare, "DataShare"); }

        internal static void MergeDataShare(Main main) { DataPack.MergeDataPack(main, DorraNo.Data.CurrentDataShare, "DataShare"); }

        internal static void ExtractDataPack(Main main) { DataPack.ExtractDataPack(main, DorraNo.Data.CurrentDataShare, "DataShare"); }

        internal static void FindDataItem(Main main, bool edit) { DataPack.FindDataItem(main, edit, DorraNo.Data.CurrentDataShare, "DataShare"); }

        // add Header / Meta Data Items to the current DataShare in the header form
        internal static void AddShareHeaderData(Main main)
        {
            Library.Call(main, "Add DataShare Header Data", () => DorraNo.Data.AddDataShareHeaderData() == null ? null : "Updated the Header Data of the DataShare " + DorraNo.Data.CurrentDataShare.Name);
        }

        // list the Header / Meta Data Items of the current DataShare
        internal static void ListShareHeaderData(Main main)
        {
            Library.Call(main, "List DataShare Header Data", () =>
            {
                DorraNo.Data.ListDataShareHeaderData();
                return DorraNo.Data.LastError == null ? "Listed the Header Data of the DataShare " + DorraNo.Data.CurrentDataShare.Name : null;
            });
        }

        // close our copy of the current DataShare
        internal static void CloseDataShare(Main main)
        {
            Library.Call(main, "Close DataShare", () => DorraNo.Data.CloseDataShare() ? "Closed the currently active DataShare" : null);
        }

        // convert the current DataShare into a DataStore named in the create form
        internal static void ConvertDataShareToStore(Main main)
        {
            Library.Call(main, "Convert DataShare to DataStore", () => DorraNo.Data.ConvertDataShareToDataStore(null, true) == null ? null : "Converted the currently active DataShare into the DataStore " + DorraNo.Data.CurrentDataStore.Name);
        }

        internal static void SetDataShareCodeDescription(Main main) { DataPack.SetDataPackCodeDescription(main, DorraNo.Data.CurrentDataShare, "DataShare"); }

        // post the current DataShare so that other processes can open it
        internal static void PostDataShare(Main main)
        {
            Library.Call(main, "Post DataShare", () =>
            {
                int slot = DorraNo.Data.PostDataShare();
                return slot < 0 ? null : "Posted the DataShare " + DorraNo.Data.CurrentDataShare.Name + " in slot " + slot.ToString();
            });
        }

        // repost the current DataShare so that other processes see its changes
        internal static void RepostDataShare(Main main)
        {
            Library.Call(main, "Repost DataShare", () =>
            {
                int slot = DorraNo.Data.RepostDataShare();
                return slot < 0 ? null : "Reposted the DataShare " + DorraNo.Data.CurrentDataShare.Name + " in slot " + slot.ToString();
            });
        }
    }
}
