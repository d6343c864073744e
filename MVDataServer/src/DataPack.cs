using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MVDataServer
{
    // Functions of the Data menu; those taking a collection serve the Share and Store menus too
    internal class DataPack
    {
        // create a new DataPack, populating it in the edit form
        internal static void CreateDataPack(Main main)
        {
            Library.Call(main, "Create DataPack", () => DorraNo.Data.CreateDataPack(true) == null ? null : "Created a DataPack with " + DorraNo.Data.CurrentDataPack.ItemCount.ToString() + " Data Items");
        }

        // edit the Data Items of the current DataPack
        internal static void EditDataPack(Main main)
        {
            Library.Call(main, "Edit DataPack", () => "The currently active DataPack holds " + DorraNo.Data.EditDataPack().ItemCount.ToString() + " Data Items");
        }

        // list the Data Items of the current DataPack
        internal static void ListDataPack(Main main)
        {
            Library.Call(main, "List DataPack", () =>
            {
                DorraNo.Data.ListDataPack();
                return "Listed the " + DorraNo.Data.CurrentDataPack.ItemCount.ToString() + " Data Items of the currently active DataPack";
            });
        }

        internal static void SortDataPack(Main main) { SortDataPack(main, DorraNo.Data.CurrentDataPack, "DataPack"); }

        // sort the Data Items of a DataPack, DataShare or DataStore in place
        internal static void SortDataPack(Main main, DorraNo.DataPack pack, string kind)
        {
            Library.Call(main, "Sort " + kind, () =>
            {
                bool descending = MessageBox.Show("Sort the Data Items in descending order?", "Sort " + kind, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                bool byCode = MessageBox.Show("Sort the Data Items by Code instead of Name?", "Sort " + kind, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                return DorraNo.Data.SortDataPackItems(pack, descending, byCode) == null ? null : "Sorted the " + pack.ItemCount.ToString() + " Data Items of the currently active " + kind;
            });
        }

        internal static void MergeDataPack(Main main) { MergeDataPack(main, DorraNo.Data.CurrentDataPack, "DataPack"); }

        // merge a DataPack, DataShare or DataStore with other Data Items in the merge form, which makes the result current
        internal static void MergeDataPack(Main main, DorraNo.DataPack pack, string kind)
        {
            Library.Call(main, "Merge " + kind, () =>
            {
                DorraNo.DataPack merged = DorraNo.Data.ShowMergeDataItemsForm(pack);
                return merged == null ? null : "The currently active " + kind + " holds " + merged.ItemCount.ToString() + " Data Items";
            });
        }

        internal static void ExtractDataPack(Main main) { ExtractDataPack(main, DorraNo.Data.CurrentDataPack, "DataPack"); }

        // extract an embedded DataPack from a DataPack, DataShare or DataStore and make it the current DataPack in the edit form
        internal static void ExtractDataPack(Main main, DorraNo.DataPack source, string kind)
        {
            Library.Call(main, "Extract DataPack", () =>
            {
                string name = Interaction.InputBox("Name (or path) of the DataPack to extract", "Extract DataPack", "");
                if (name == "") return null;
                bool remove = MessageBox.Show("Remove the DataPack " + name + " from the " + kind + "?", "Extract DataPack", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                DorraNo.DataPack pack = DorraNo.Data.ExtractDataPack(source, name, remove);
                return pack == null ? null : "Extracted the DataPack " + name + " as the currently active DataPack with " + DorraNo.Data.EditDataPack(pack).ItemCount.ToString() + " Data Items";
            });
        }

        internal static void FindDataItem(Main main, bool edit) { FindDataItem(main, edit, DorraNo.Data.CurrentDataPack, "DataPack"); }

        // find a Data Item of a DataPack, DataShare or DataStore by name or index, and edit it if asked
        internal static void FindDataItem(Main main, bool edit, DorraNo.DataPack pack, string kind)
        {
            string title = edit ? "Edit Data Item" : "Find Data Item";
            Library.Call(main, title, () =>
            {
                string entry = Interaction.InputBox("Name or Index of the Data Item", title, "");
                if (entry == "") return null;
                int index;
                DorraNo.DataItem item = int.TryParse(entry, out index) ? pack.Find(index) : pack.Find(entry);
                if (item == null) return null;
                if (edit)
                {
                    // the edit form puts the edited item in the place of the one found
                    index = pack.Items.IndexOf(item);
                    if (DorraNo.Data.ShowEditDataItemForm(index, pack) == null) return null;
                    item = pack.Items[index];
                }
                return "Data Item " + item.Name + " (" + item.Desc + ") = " + item.AsStringValue;
            });
        }

        // close the current DataPack, freeing its Data Items
        internal static void DeleteDataPack(Main main)
        {
            Library.Call(main, "Delete DataPack", () =>
            {
                DorraNo.Data.CloseDataPack();
                return "Closed the currently active DataPack";
            });
        }

        // convert the current DataPack into a DataShare named in the create form
        internal static void ConvertDataPackToShare(Main main)
        {
            Library.Call(main, "Convert DataPack to DataShare", () => DorraNo.Data.ConvertDataPackToDataShare(null, true) == null ? null : "Converted the currently active DataPack into the DataShare " + DorraNo.Data.CurrentDataShare.Name);
        }

        // convert the current DataPack into a DataStore named in the create form
        internal static void ConvertDataPackToStore(Main main)
        {
            Library.Call(main, "Convert DataPack to DataStore", () => DorraNo.Data.ConvertDataPackToDataStore(null, true) == null ? null : "Converted the currently active DataPack into the DataStore " + DorraNo.Data.CurrentDataStore.Name);
        }

        internal static void SetDataPackCodeDescription(Main main) { SetDataPackCodeDescription(main, DorraNo.Data.CurrentDataPack, "DataPack"); }

        // describe what the Code field holds in a DataPack, DataShare or DataStore
        internal static void SetDataPackCodeDescription(Main main, DorraNo.DataPack pack, string kind)
        {
            Library.Call(main, "Set Code Description", () =>
            {
                string entry = Interaction.InputBox("What the Code field of the " + kind + " holds", "Set Code Description", pack.CodeDescription);
                if (entry == "") return null;
                pack.CodeDescription = entry;
                return "The Code field of the currently active " + kind + " is described as: " + entry;
            });
        }
    }
}
