namespace ElbeRexTester
{
    using System;
    using System.IO;
    using Microsoft.VisualBasic;
    using ElbeRex;
    using static DorraNo.Data;

    /// <summary>This class is for working in old format (ElbeRex XML) Config files as part of the MV Config File Tester
    /// 
    /// </summary>
    internal class OldConfigFiles
    {
        // Active old format Configfile - either opened, loaded or saved
        private static ElbeRexFile _config;

        // Default Config file path (directory)
        private static string _path;

        /// <summary>Create a new old format Config file
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the new Config file was created or not, 
        /// </returns>
        internal static bool CreateOldConfigFile(Main main)
        {
            try
            {
                // Check if there is a default Config file path already and if not get it
                if (string.IsNullOrEmpty(_path))
                {
                    _path = Interaction.InputBox("Enter the path / directory you want to use for old format Config files", "Config File Path", ElbeRexTester.Properties.Settings.Default.DEFAULT_PATH, -1, -1);

                    main.setStatusBar("Default path for Config Files set to: " + _path);

                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                }

                var filename = Interaction.InputBox("Enter the name of the (old format) Config file you want to create", "Enter Old Format Config File Name", "", -1, -1);
                if (string.IsNullOrEmpty(filename))
                {
                    main.setStatusBar(ElbeRexFile.setLastError("A name is required to create an old format Config File"));

                    return false;
                }

                // ElbeRexFile adds its mvc extension to a name that has none. An existing file of
                // that name is opened, otherwise a new empty one is started that is written on Save.
                _config = new ElbeRexFile(_path + Path.DirectorySeparatorChar + filename);

                main.setStatusBar("Successfully created old format Config File " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                // A path whose directory could not be made is dropped, so the next call asks again
                if (!Directory.Exists(_path)) _path = null;
                main.setStatusBar(ElbeRexFile.setLastError("Exception creating old format Config File: " + e.Message));
            }

            return false;
        }

        /// <summary>Open an existing old format Config file
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the Config file was opened or not, 
        /// </returns>
        internal static bool OpenOldConfigFile(Main main)
        {
            try
            {
                // Check if there is a default Config file path already and if not get it
                if (string.IsNullOrEmpty(_path))
                {
                    _path = Interaction.InputBox("Enter the path / directory you want to use for old format Config files", "Config File Path", ElbeRexTester.Properties.Settings.Default.DEFAULT_PATH, -1, -1);

                    main.setStatusBar("Default path for Config Files set to: " + _path);

                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                }

                var filename = Interaction.InputBox("Enter the name of the (old format) Config file you want to open or null to select a file", "Open old format Config File", "", -1, -1);
                if (string.IsNullOrEmpty(filename))
                    filename = DorraNo.DataStore.SelectFile();
                else
                    filename = _path + Path.DirectorySeparatorChar + filename;

                if (string.IsNullOrEmpty(filename))
                {
                    main.setStatusBar(ElbeRexFile.setLastError("Error: A name is required to open an old format Config File"));

                    return false;
                }

                // A new instance is used because ElbeRexFile.openFile adds the file's entries to
                // the ones it already holds; the loaded file stays active when the open fails.
                var config = new ElbeRexFile();
                if (!config.openFile(filename, null))
                {
                    main.setStatusBar("Unable to open old format Config file " + config.getFilename() + ": " + ElbeRexFile.getLastError());

                    return false;
                }

                _config = config;

                main.setStatusBar("Successfully opened old format Config File " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                if (!Directory.Exists(_path)) _path = null;
                main.setStatusBar(ElbeRexFile.setLastError("Exception opening old format Config File: " + e.Message));
            }

            return false;
        }

        /// <summary>Save the currently open old format Config file in memory
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the Config file was saved or not, 
        /// </returns>
        internal static bool SaveOldConfigFile(Main main)
        {
            try
            {
                if (_config == null)
                {
                    main.setStatusBar("Unable to save old format Config file. No Config File open");

                    return false;
                }

                if (!_config.saveFile())
                {
                    main.setStatusBar("Unable to save old format Config file " + _config.getFilename() + ": " + ElbeRexFile.getLastError());

                    return false;
                }

                main.setStatusBar("Successfully saved old format Config File " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                main.setStatusBar(ElbeRexFile.setLastError("Exception saving old format Config File: " + e.Message));
            }

            return false;
        }

        /// <summary>Save the currently open old format Config file in memory as a new filename
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the Config file was saved as a new filename, 
        /// </returns>
        internal static bool SaveOldConfigFileAs(Main main)
        {
            try
            {
                // Check if there is a default Config file path already and if not get it
                if (string.IsNullOrEmpty(_path))
                {
                    _path = Interaction.InputBox("Enter the path / directory you want to use for saving the old format Config files", "Config File Path", ElbeRexTester.Properties.Settings.Default.DEFAULT_PATH, -1, -1);

                    main.setStatusBar("Default path for Config Files set to: " + _path);

                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                }

                var filename = Interaction.InputBox("Enter the name of the (old format) Config file you want to save as", "Save old format Config File As", "", -1, -1);
                if (string.IsNullOrEmpty(filename))
                {
                    main.setStatusBar(ElbeRexFile.setLastError("Error: A name is required to save the old format Config File"));

                    return false;
                }

                if (_config == null)
                {
                    main.setStatusBar("Unable to save old format Config file. No Config File currently open");

                    return false;
                }

                if (!_config.saveFileAs(_path + Path.DirectorySeparatorChar + filename, null))
                {
                    main.setStatusBar("Unable to save old format Config file as " + _config.getFilename() + ": " + ElbeRexFile.getLastError());

                    return false;
                }

                main.setStatusBar("Successfully saved old format Config File as " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                if (!Directory.Exists(_path)) _path = null;
                main.setStatusBar(ElbeRexFile.setLastError("Exception saving old format Config File: " + e.Message));
            }

            return false;
        }

        /// <summary>View the currently open old format Config file
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the data was viewed or not, 
        /// </returns>
        internal static bool ViewOldConfigFile(Main main)
        {
            try
            {
                if (_config == null)
                {
                    main.setStatusBar("Unable to view old format Config file. No Config File currently open");

                    return false;
                }

                // The global entries and then each section as a pack of its entries, as the
                // library converts an old format file, with every value shown as its text.
                var data = new DorraNo.ElbeRexData();
                foreach (var entry in _config.getEntries())
                    data.addEntry(entry.Name, entry.Value);
                foreach (var section in _config.getSectionNames() ?? new string[0])
                    foreach (var entry in _config.getSectionEntries(section))
                        data.addEntry(section, entry.Name, entry.Value);

                ShowListDataItemsForm(data);

                main.setStatusBar("Viewing " + _config.getFilename() + " contents");

                return true;
            }
            catch (Exception e)
            {
                main.setStatusBar(ElbeRexFile.setLastError("Exception viewing old format Config File: " + e.Message));
            }

            return false;
        }

        /// <summary>
        /// The active old format Config file. Main enables the View and Edit entries for this
        /// format only while it is non-null.
        /// </summary>
        public static ElbeRexFile ConfigFile => _config;
    }
}
