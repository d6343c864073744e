/*
 * Runs the operator dialogs that open, close and re-own a ShareStore through the DorraNo library.
 * OpenShareStore asks for a store name and, if the user chooses, new field length limits. It
 * passes them to Data.CreateOrOpenShareStore and reports the result on Main's status bar, plus a
 * message box when notifications are on. CloseShareStore and ChangeOwner work directly on
 * DorraNo's shared static state, so the name and owner they report are whatever the library holds
 * at that moment.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using DorraNo;

namespace MVDataServer
{
    // Functions related to opening ShareStore
    internal class ShareStore
    {
        // open the ShareStore
        // return True if successfull, False otherwise
        internal static bool OpenShareStore(Main main)
        {
            // The library's current limits act as defaults and are passed unchanged when the user
            // declines to edit them.
            int ShareNameLength = DorraNo.DataShare.MaxNameLength;
            int OwnerLength = DorraNo.DataShare.MaxOwnerLength;
            try
            {
                // get name of ShareStore
                string entry = Interaction.InputBox("Accept the default / current ShareStore name or specify a different name for this ShareStore", "Get ShareStore Name", DorraNo.ShareStore.Name);
                // InputBox returns an empty string on Cancel, so both Cancel and a blank name
                // abort the open here.
                if (string.IsNullOrEmpty(entry))
                {
                    main.setStatusBar("ShareStore open aborted");
                    return false;
                }

                // get maximum length of Share Name field
                if (MessageBox.Show(main.setStatusBar("Do you want to change the default DataShare Name and Owner fields maximum lengths?"), "Change Data Share Field Lengths", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Each length prompt is pre-filled with the library's current limit.
                    string lengthEntry = Interaction.InputBox("Enter the maximum length allowed for Data Share Names", "Set DataShare Name length", DorraNo.DataShare.MaxNameLength.ToString());
                    // If the entry isn't a number, TryParse sets the out value to 0, so a
                    // non-numeric entry sends a length of 0 instead of keeping the default.
                    int.TryParse(lengthEntry, out ShareNameLength);
                    // get maximum length of the Owner field
                    lengthEntry = Interaction.InputBox("Enter the maximum length allowed for Data Share Owners", "Set DataShare Owner length", DorraNo.DataShare.MaxOwnerLength.ToString());
                    int.TryParse(lengthEntry, out OwnerLength);
                }

                // On a false result, the library's LastError supplies the reason shown below.
                if (Data.CreateOrOpenShareStore(entry, ShareNameLength, OwnerLength))
                {
                    // The status bar is updated even when the dialog is suppressed. The lengths
                    // shown are read back from DataShare, so they reflect what the library
                    // actually applied.
                    if (main.showNotifications)
                        MessageBox.Show("Successfully opened ShareStore " + DorraNo.ShareStore.Name + ". Data Share Name field Length = " + DorraNo.DataShare.MaxNameLength.ToString() + " Owner field length = " + DorraNo.DataShare.MaxOwnerLength.ToString() + ". Capacity = " + ShareList.Capacity.ToString(), "Open ShareStore", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    main.setStatusBar("Successfully opened ShareStore " + DorraNo.ShareStore.Name + ". Data Share Name field Length = " + DorraNo.DataShare.MaxNameLength.ToString() + " Owner field length = " + DorraNo.DataShare.MaxOwnerLength.ToString() + ". Capacity = " + ShareList.Capacity.ToString());
                    return true;
                }

                // show error if one was returned
                MessageBox.Show(main.setStatusBar("Error opening ShareStore: "+DorraNo.ShareStore.LastError), "Open ShareStore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                // exception
                MessageBox.Show(main.setStatusBar("Error opening ShareStore: " + ex.Message), "Open ShareStore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An exception from a dialog or the library is reported and turned into the same
                // false result as a normal failure.
                return false;
            }
        }

        // close ShareStore
        internal static void CloseShareStore(Main main)
        {
            // close the ShareStore
            DorraNo.Data.CloseShareStore();
            // The name is read after closing, so it shows whatever ShareStore.Name holds once
            // CloseShareStore returns.
            main.setStatusBar("ShareStore " + DorraNo.ShareStore.Name + " was closed successfully");
        }

        internal static void ChangeOwner(Main main)
        {
            string uname = Interaction.InputBox("Enter the name of the default Owner / User / Group to be used by the Server", "Change Owner / User", DorraNo.Data.CurrentOwnerUser);
            // A cancelled or blank entry leaves the current owner unchanged.
            if (!string.IsNullOrEmpty(uname))
            {
                DorraNo.Data.CurrentOwnerUser = uname;
                if (main.showNotifications)
                    MessageBox.Show("Successully changed Server default Owner / User / Group to " + DorraNo.Data.CurrentOwnerUser, "Change Owner / User", MessageBoxButtons.OK, MessageBoxIcon.Information);
                main.setStatusBar("Successully changed Server default Owner / User / Group to " + DorraNo.Data.CurrentOwnerUser);
            }
        }
    }
}
