/*
 * Each Help menu handler runs its work through Library.Call, whose lambda returns the status-bar
 * text on success or null when the user cancels. The text windows (data types, API details,
 * concepts, readme) all go through ShowText, which opens a separate read-only window and returns a
 * "Showing ..." line, so Library.Call reports them as successes. The API listing is built at run
 * time by reflection over DorraNo.Data's public static members. The About box skips Library.Call
 * and shows its text directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MVDataServer
{
    // Functions of the Help menu
    internal class Help
    {
        // set the format used to display DateStamps
        internal static void SetDateFormat(Main main)
        {
            Library.Call(main, "Set Date Format", () =>
            {
                string entry = Interaction.InputBox("C# date format for DateStamps", "Set Date Format", DorraNo.Data.DateFormat);
                // InputBox returns "" both when the user cancels and when the box is cleared;
                // returning null with LastError still empty makes Library.Call report "Set Date
                // Format cancelled".
                if (entry == "") return null;
                // formatting the time now refuses a format that C# cannot use
                string now = DateTime.Now.ToString(entry);
                // The format is stored only after the trial formatting above has succeeded; a
                // FormatException there goes to Library.Call's catch and leaves the old DateFormat
                // in place. For example, "HH:mm" is accepted and the message shows the current
                // hour and minute.
                DorraNo.Data.DateFormat = entry;
                return "Date Format set to " + entry + ", showing now as " + now;
            });
        }

        // set how many error messages the Error Message History keeps
        internal static void SetErrorHistoryDepth(Main main)
        {
            Library.Call(main, "Set Error History Depth", () =>
            {
                int depth;
                // A non-numeric or empty entry fails TryParse and counts as a cancel. TryParse's
                // default style allows surrounding spaces, so " 25 " is stored as 25.
                if (!int.TryParse(Interaction.InputBox("Number of error messages to keep", "Set Error History Depth", DorraNo.Settings.ErrorHistoryDepth.ToString()), out depth)) return null;
                DorraNo.Settings.ErrorHistoryDepth = depth;
                return "Error History Depth set to " + depth.ToString();
            });
        }

        // list the Error Message History
        internal static void ShowErrorMessages(Main main)
        {
            Library.Call(main, "View Error Messages", () =>
            {
                DorraNo.Data.ShowListErrorMessagesForm();
                // ErrorCount is read after the form call returns, so the message reports the count
                // at that point.
                return "Listed the " + DorraNo.Data.ErrorCount.ToString() + " messages of the Error Message History";
            });
        }

        // list the Data Types of the library (DataType.TYPE, its description and size)
        internal static void ShowDataTypes(Main main)
        {
            // The table is fixed text here and is not read from the library; the monospace font of
            // ShowText keeps its columns aligned.
            Library.Call(main, "Data Types", () => ShowText("Data Types", new string[] {
                "TYPE       Description  Size of a value",
                "BOOL       Bool         1 byte (true / false, t / f or 1 / 0)",
                "BYTE       Byte         1 byte",
                "CHAR       Char         2 bytes",
                "SHORT      Short        2 bytes",
                "INT        Integer      4 bytes",
                "LONG       Long         8 bytes",
                "FLOAT      Float        4 bytes",
                "DOUBLE     Double       8 bytes",
                "DECIMAL    Decimal      16 bytes",
                "STRING     String       the length of the text in characters",
                "DATAPACK   Datapack     the size of the Data Items of the nested DataPack" }));
        }

        // list the public calls of DorraNo.Data
        internal static void ShowApiDetails(Main main)
        {
            Library.Call(main, "API Details", () =>
            {
                List<string> lines = new List<string>();
                // DeclaredOnly leaves out the static members Data inherits from Object, such as
                // ReferenceEquals. The result still includes properties, fields and events
                // alongside methods.
                foreach (MemberInfo member in typeof(DorraNo.Data).GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    MethodInfo method = member as MethodInfo;
                    // property accessors are listed through their properties
                    if (method == null) lines.Add(member.ToString());
                    else if (!method.IsSpecialName) lines.Add(method.ReturnType.Name + " Data." + method.Name + "(" + string.Join(", ", method.GetParameters().Select(p => p.ParameterType.Name + " " + p.Name)) + ")");
                }
                // The lines keep the order reflection returns them in; they are not sorted.
                return ShowText("API Details: the public calls of DorraNo.Data", lines.ToArray());
            });
        }

        // describe the concepts of the library
        internal static void ShowConcepts(Main main)
        {
            Library.Call(main, "Concepts", () => ShowText("Concepts", new string[] {
                "DorraNo, the Mixed Value Share/Store Data Exchange Package, holds collections of Data Items for sharing between applications / systems, or storing for later use, in a vendor and architecture independent way.",
                "",
                "Data Item: one named value of a Data Type, with an optional Code.",
                "DataPack: a collection of Data Items, the payload passed between elements; a DataPack can hold nested DataPacks.",
                "DataShare: a DataPack exchanged between applications through the ShareStore. A share is Private (one application) or Public (any application in a working group), Read Only or Read Write, and its Header describes what it holds.",
                "DataStore: a DataPack stored in a file for later recall.",
                "Current DataPack, DataShare and DataStore: the calls of the library work on these unless they are given another; LastError holds the last error.",
                "",
                "Data Items are in one of two categories:",
                "Mixed Values have a non-scalar sub-structure, like a bank account record or an invoice.",
                "MultiValues are Mixed Values that are easily taken apart: delimited collections of values of one data type, like a list of Account Numbers or Transaction IDs.",
                "",
                "Container Types:",
                "SCALAR: int32, int64, float, double, DateTime, bool, char, byte",
                "TXT: generic text data, like JSON, XML, HL7 or FIX messages",
                "MV: Multi-Value, Attribute Marked, with only one basic type (String or int32, etc.)",
                "CSV: Comma Separated Values, records with their values comma delimited",
                "BINARY: any binary data structure, which needs prior agreement on the structure" }));
        }

        // show the README.md shipped beside the program
        internal static void ShowReadme(Main main)
        {
            // The file is looked up beside the executable. If it is missing, ReadAllLines throws,
            // and Library.Call shows the exception message as an error.
            Library.Call(main, "Readme", () => ShowText("Readme", File.ReadAllLines(Path.Combine(Application.StartupPath, "README.md"))));
        }

        // show the versions of the server and the library
        internal static void ShowHelpAbout(Main main)
        {
            // setStatusBar returns the text it sets, so the status bar and the message box show
            // the same version line.
            MessageBox.Show(main.setStatusBar("MV Share Store Server Version: " + Properties.Settings.Default.VERSION + ". Library Version: " + DorraNo.Data.Version), "About MV Share Store Server", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // show lines of text in a window of their own, returning the text for the status bar
        private static string ShowText(string title, string[] lines)
        {
            // The window is shown modelessly and has no owner, so the handler returns at once and
            // several help windows can stay open alongside the main form.
            Form form = new Form { Text = title, Size = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen };
            TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9), Lines = lines };
            form.Controls.Add(text);
            form.Show();
            // showing the text box selects all its text
            text.Select(0, 0);
            // The returned text is always non-null, which Library.Call treats as success.
            return "Showing " + title;
        }
    }
}
