namespace MVShared
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using DorraNo;
    using ElbeRexHandler;
    using static DorraNo.Data;

    /// <summary>This class is for working in (new format) Config files as part of the MV Config File Handler
    /// 
    /// </summary>
    internal static class ConfigFiles
    {
        // Default Config file path (directory)
        private static string _path;

        /// <summary>
        /// The Config file created or opened last. Main enables its Edit and View menus only while
        /// it is non-null.
        /// </summary>
        public static ElbeRexFile ConfigFile { get; private set; }

        #region File

        /// <summary>Create a new Config file</summary>
        internal static bool CreateConfigFile(Main main)
        {
            var title = "New Config File";
            try
            {
                var filename = getFilename(main, "Enter the name of the (new format) Config file you want to create", title);
                if (filename == null)
                    return false;

                if (ConfigFile == null)
                    ConfigFile = new ElbeRexFile();

                return report(main, ConfigFile.newFile(filename), title, filename);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Open an existing Config file</summary>
        internal static bool OpenConfigFile(Main main)
        {
            var title = "Open Config File";
            try
            {
                var filename = getFilename(main, "Enter the name of the (new format) Config file you want to open", title);
                if (filename == null)
                    return false;

                if (ConfigFile == null)
                    ConfigFile = new ElbeRexFile();

                // A failed open leaves the Config file without data, so it is dropped and the Edit
                // and View menus are disabled.
                if (!ConfigFile.openFile(filename))
                    ConfigFile = null;

                return report(main, ConfigFile != null, title, filename);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Save the open Config file</summary>
        internal static bool SaveConfigFile(Main main)
        {
            var title = "Save Config File";
            try
            {
                // Needed because the File menu stays enabled when no file is open.
                if (ConfigFile == null)
                {
                    main.setStatusBar(LastError = "Unable to save the Config file. No Config file open");

                    return false;
                }

                return report(main, ConfigFile.saveFile(), title, ConfigFile.getFilename());
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Save the open Config file under a new name</summary>
        internal static bool SaveConfigFileAs(Main main)
        {
            var title = "Save Config File As";
            try
            {
                if (ConfigFile == null)
                {
                    main.setStatusBar(LastError = "Unable to save the Config file. No Config file open");

                    return false;
                }

                var filename = getFilename(main, "Enter the name of the (new format) Config file you want to save as", title);
                if (filename == null)
                    return false;

                return report(main, ConfigFile.saveFileAs(filename), title, filename);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        #endregion

        #region Edit

        /// <summary>Edit the items of the open Config file in the library's edit form</summary>
        internal static bool EditConfigFile(Main main)
        {
            var title = "Edit Config File";
            try
            {
                var data = ConfigFile.getData();
                var pack = EditDataPack(data);

                // A cancelled edit gives back the same pack. An accepted one is an edited copy,
                // which becomes the Config file's data under the same file name.
                if (pack == data)
                {
                    main.setStatusBar(LastError);

                    return false;
                }

                ConfigFile.setData(new ElbeRexData(pack) { FileName = data.FileName });

                return report(main, true, title, data.FileName);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add one or more items to the open Config file in the library's add form</summary>
        internal static bool AddEntries(Main main)
        {
            var title = "Add Config Entries";
            try
            {
                var count = ConfigFile.getCount();

                ShowAddDataItemsForm(ConfigFile.getData());

                main.setStatusBar(title + ": " + (ConfigFile.getCount() - count) + " added");

                return true;
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add a string Entry</summary>
        internal static bool AddEntry(Main main)
        {
            var title = "Add Entry";
            try
            {
                var name = getName(main, "Enter the name of the Entry to add", title);
                if (name == null)
                    return false;

                return report(main, ConfigFile.addEntry(name, getValue(name, title)), title, name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add a Boolean Entry</summary>
        internal static bool AddBoolEntry(Main main)
        {
            var title = "Add Boolean Entry";
            try
            {
                var name = getName(main, "Enter the name of the Boolean Entry to add", title);
                if (name == null)
                    return false;

                return report(main, ConfigFile.addEntry(name, getBool(name, title)), title, name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add an Integer Entry</summary>
        internal static bool AddIntEntry(Main main)
        {
            var title = "Add Integer Entry";
            try
            {
                var name = getName(main, "Enter the name of the Integer Entry to add", title);
                if (name == null || !getInt(main, name, title, out var value))
                    return false;

                return report(main, ConfigFile.addEntry(name, value), title, name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add a Section</summary>
        internal static bool AddSection(Main main)
        {
            var title = "Add Section";
            try
            {
                var section = getName(main, "Enter the name of the Section to add", title);
                if (section == null)
                    return false;

                return report(main, ConfigFile.addSection(section), title, section);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add a string Entry to a Section</summary>
        internal static bool AddSectionEntry(Main main)
        {
            var title = "Add Section Entry";
            try
            {
                if (!getNames(main, title, out var section, out var name))
                    return false;

                return report(main, ConfigFile.addEntry(section, name, getValue(name, title)), title, section + " / " + name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add a Boolean Entry to a Section</summary>
        internal static bool AddSecBoolEntry(Main main)
        {
            var title = "Add Boolean Entry to Section";
            try
            {
                if (!getNames(main, title, out var section, out var name))
                    return false;

                return report(main, ConfigFile.addEntry(section, name, getBool(name, title)), title, section + " / " + name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Add an Integer Entry to a Section</summary>
        internal static bool AddSecIntEntry(Main main)
        {
            var title = "Add Integer Entry to Section";
            try
            {
                if (!getNames(main, title, out var section, out var name) || !getInt(main, name, title, out var value))
                    return false;

                return report(main, ConfigFile.addEntry(section, name, value), title, section + " / " + name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Set the string value of an Entry, adding it if it does not exist</summary>
        internal static bool SetEntry(Main main)
        {
            var title = "Set Entry Value";
            try
            {
                var name = getName(main, "Enter the name of the Entry to set", title);
                if (name == null)
                    return false;

                ConfigFile.setEntry(name, getValue(name, title));

                return report(main, true, title, name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Set the Boolean value of an Entry, adding it if it does not exist</summary>
        internal static bool SetBoolEntry(Main main)
        {
            var title = "Set Boolean Entry Value";
            try
            {
                var name = getName(main, "Enter the name of the Boolean Entry to set", title);
                if (name == null)
                    return false;

                ConfigFile.setEntry(name, getBool(name, title));

                return report(main, true, title, name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Set the Integer value of an Entry, adding it if it does not exist</summary>
        internal static bool SetIntEntry(Main main)
        {
            var title = "Set Integer Entry Value";
            try
            {
                var name = getName(main, "Enter the name of the Integer Entry to set", title);
                if (name == null || !getInt(main, name, title, out var value))
                    return false;

                ConfigFile.setEntry(name, value);

                return report(main, true, title, name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Set the string value of a Section Entry, adding it if it does not exist</summary>
        internal static bool SetSectionEntry(Main main)
        {
            var title = "Set Section Entry Value";
            try
            {
                if (!getNames(main, title, out var section, out var name))
                    return false;

                ConfigFile.setEntry(section, name, getValue(name, title));

                return report(main, true, title, section + " / " + name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Set the Boolean value of a Section Entry, adding it if it does not exist</summary>
        internal static bool SetSecBoolEntry(Main main)
        {
            var title = "Set Section Boolean Entry Value";
            try
            {
                if (!getNames(main, title, out var section, out var name))
                    return false;

                ConfigFile.setEntry(section, name, getBool(name, title));

                return report(main, true, title, section + " / " + name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Set the Integer value of a Section Entry, adding it if it does not exist</summary>
        internal static bool SetSecIntEntry(Main main)
        {
            var title = "Set Section Integer Entry Value";
            try
            {
                if (!getNames(main, title, out var section, out var name) || !getInt(main, name, title, out var value))
                    return false;

                ConfigFile.setEntry(section, name, value);

                return report(main, true, title, section + " / " + name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Delete an Entry</summary>
        internal static bool DeleteEntry(Main main)
        {
            var title = "Delete Entry";
            try
            {
                var name = getName(main, "Enter the name of the Entry to delete", title);
                if (name == null)
                    return false;

                return report(main, ConfigFile.delEntry(name), title, name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Delete a Section and all of its Entries</summary>
        internal static bool DeleteSection(Main main)
        {
            var title = "Delete Section";
            try
            {
                var section = getName(main, "Enter the name of the Section to delete", title);
                if (section == null)
                    return false;

                return report(main, ConfigFile.delSection(section), title, section);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Delete an Entry from a Section</summary>
        internal static bool DeleteSecEntry(Main main)
        {
            var title = "Delete Section Entry";
            try
            {
                if (!getNames(main, title, out var section, out var name))
                    return false;

                return report(main, ConfigFile.delEntry(section, name), title, section + " / " + name);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>Clear the (global) Entries, keeping the Sections</summary>
        internal static bool ClearEntries(Main main)
        {
            try
            {
                main.setStatusBar("Cleared " + ConfigFile.clearEntries() + " Entries from the Config file");

                return true;
            }
            catch (Exception e)
            {
                return exception(main, "Clear Entries", e);
            }
        }

        /// <summary>Clear the Sections and their Entries, keeping the (global) Entries</summary>
        internal static bool ClearSections(Main main)
        {
            try
            {
                main.setStatusBar("Cleared " + ConfigFile.clearSections() + " Sections from the Config file");

                return true;
            }
            catch (Exception e)
            {
                return exception(main, "Clear Sections", e);
            }
        }

        /// <summary>Clear all the Entries and Sections</summary>
        internal static bool ClearAll(Main main)
        {
            try
            {
                ConfigFile.clearAll();

                main.setStatusBar("Cleared all the Entries and Sections from the Config file");

                return true;
            }
            catch (Exception e)
            {
                return exception(main, "Clear All", e);
            }
        }

        #endregion

        #region View

        /// <summary>View the items of the open Config file in the library's list form</summary>
        internal static bool ViewConfigFile(Main main)
        {
            try
            {
                ShowListDataItemsForm(ConfigFile.getData());

                main.setStatusBar("Viewing " + ConfigFile.getFilename() + " contents");

                return true;
            }
            catch (Exception e)
            {
                return exception(main, "View Config File", e);
            }
        }

        /// <summary>View an Entry</summary>
        internal static bool ViewEntry(Main main)
        {
            var title = "View Entry";
            try
            {
                var name = getName(main, "Enter the name of the Entry to view", title);
                if (name == null)
                    return false;

                var entry = ConfigFile.getEntry(name);
                if (entry == null)
                    return report(main, false, title, name);

                return show(main, title, new[] { entry });
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>View an Entry of a Section</summary>
        internal static bool ViewSectionEntry(Main main)
        {
            var title = "View Section Entry";
            try
            {
                if (!getNames(main, title, out var section, out var name))
                    return false;

                var entry = ConfigFile.getSectionEntry(section, name);
                if (entry == null)
                    return report(main, false, title, section + " / " + name);

                return show(main, title, new[] { entry });
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>List the Section names</summary>
        internal static bool ListSectionNames(Main main)
        {
            var title = "List Section Names";
            try
            {
                var names = ConfigFile.getSectionNames();

                MessageBox.Show(string.Join(Environment.NewLine, names), title);

                main.setStatusBar(title + ": " + names.Length + " listed");

                return true;
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>List the Entries of a Section</summary>
        internal static bool ListSectionEntries(Main main)
        {
            var title = "List Section Entries";
            try
            {
                var section = getName(main, "Enter the name of the Section to list", title);
                if (section == null)
                    return false;

                var entries = ConfigFile.getSectionEntries(section);
                if (entries == null)
                    return report(main, false, title, section);

                return show(main, title, entries);
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        /// <summary>List the Global Entries, then the Entries of each Section under its name</summary>
        internal static bool ViewListAllEntries(Main main)
        {
            var title = "List All Entries";
            try
            {
                var sections = ConfigFile.getSectionNames();
                var entries = ConfigFile.getEntries().Where(e => !sections.Contains(e.Name)).ToArray();
                var lines = entries.Select(line).ToList();
                var count = entries.Length;
                foreach (var section in sections)
                {
                    entries = ConfigFile.getSectionEntries(section);
                    lines.Add("[" + section + "]");
                    lines.AddRange(entries.Select(line));
                    count += entries.Length;
                }

                MessageBox.Show(string.Join(Environment.NewLine, lines), title);

                main.setStatusBar(title + ": " + count + " shown");

                return true;
            }
            catch (Exception e)
            {
                return exception(main, title, e);
            }
        }

        #endregion

        #region Helpers

        /// <summary>Prompt for a name. An empty answer is reported as cancelled and gives null.</summary>
        private static string getName(Main main, string prompt, string title)
        {
            var name = Interaction.InputBox(prompt, title, "", -1, -1);
            if (string.IsNullOrEmpty(name))
            {
                main.setStatusBar(LastError = title + " cancelled: a name is required");

                return null;
            }

            return name;
        }

        /// <summary>Prompt for a Section name and then for the name of an Entry in it</summary>
        private static bool getNames(Main main, string title, out string section, out string name)
        {
            name = null;

            return (section = getName(main, "Enter the name of the Section", title)) != null
                && (name = getName(main, "Enter the name of the Entry in Section " + section, title)) != null;
        }

        /// <summary>Prompt for a Config file name, which goes in the Config file directory with
        /// the Config file extension</summary>
        private static string getFilename(Main main, string prompt, string title)
        {
            var name = getName(main, prompt, title);
            if (name == null)
                return null;

            // The directory is asked for once. An empty answer makes CreateDirectory throw, which
            // the caller reports, and the next call asks again.
            if (string.IsNullOrEmpty(_path))
            {
                _path = Interaction.InputBox("Enter the path / directory you want to use for Config files", "Config File Path", LastPath, -1, -1);

                main.setStatusBar("Default path for Config Files set to: " + _path);

                if (!Directory.Exists(_path))
                    Directory.CreateDirectory(_path);
            }

            return Path.Combine(_path, Path.ChangeExtension(name, DataStore.CONFIG_EXT));
        }

        /// <summary>Prompt for the value of an Entry</summary>
        private static string getValue(string name, string title)
        {
            return Interaction.InputBox("Enter the value of " + name, title, "", -1, -1);
        }

        /// <summary>Prompt for a Boolean value: 1, T or true give true, anything else false</summary>
        private static bool getBool(string name, string title)
        {
            var value = getValue(name, title + " (1, T or true for true)").ToUpper();

            return value == "1" || value == "T" || value == "TRUE";
        }

        /// <summary>Prompt for an Integer value. One that does not parse is refused.</summary>
        private static bool getInt(Main main, string name, string title, out int value)
        {
            var text = getValue(name, title);
            if (int.TryParse(text, out value))
                return true;

            main.setStatusBar(LastError = title + " refused: " + text + " is not an integer");

            return false;
        }

        /// <summary>Report the outcome in the status bar, and a failure in an error box too</summary>
        private static bool report(Main main, bool done, string title, string what)
        {
            if (done)
                main.setStatusBar(title + " " + what + " done");
            else
                MessageBox.Show(main.setStatusBar("Error: " + title + " " + what + ": " + LastError), title, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return done;
        }

        /// <summary>Report an exception in the status bar and an error box</summary>
        private static bool exception(Main main, string title, Exception e)
        {
            MessageBox.Show(main.setStatusBar(LastError = "Exception in " + title + ": " + e.Message), title, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        /// <summary>An Entry as one line of a list</summary>
        private static string line(ElbeRexEntry entry)
        {
            return entry.Name + " = " + entry.Value + " (" + entry.Type + ")";
        }

        /// <summary>Show Entries in a message box, one a line</summary>
        private static bool show(Main main, string title, ElbeRexEntry[] entries)
        {
            MessageBox.Show(string.Join(Environment.NewLine, entries.Select(line)), title);

            main.setStatusBar(title + ": " + entries.Length + " shown");

            return true;
        }

        #endregion
    }
}
