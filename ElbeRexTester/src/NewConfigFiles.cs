namespace ElbeRexTester
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using Microsoft.VisualBasic;
    using DorraNo;
    using static DorraNo.Data;

    /// <summary>This class is for working in new Config files as part of the MV Config File Tester
    /// 
    /// </summary>
    internal class NewConfigFiles
    {
        // Active Configfile - either opened, loaded or saved
        private static ElbeRexFile _config;

        // Default Config file path (directory)
        private static string _path;

        /// <summary>Create a new Config file
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the new Config file was created or not, 
        /// </returns>
        internal static bool CreateNewConfigFile(Main main)
        {
            // Every failure, including exceptions, ends as a status bar message and a false
            // return, so nothing propagates to the menu handlers in Main.
            try
            {
                // Check if there is a default Config file path already and if not get it
                if (string.IsNullOrEmpty(_path))
                {
                    // InputBox returns an empty string when cancelled. _path is then empty,
                    // CreateDirectory throws, the catch reports it and drops the path, and the next
                    // call prompts for it again. Once its directory exists, _path is reused by every
                    // later name prompt in this class.
                    _path = Interaction.InputBox("Enter the path / directory you want to use for old format Config files", "Config File Path", ElbeRexTester.Properties.Settings.Default.DEFAULT_PATH, -1, -1);

                    main.setStatusBar("Default path for Config Files set to: " + _path);

                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                }

                var filename = Interaction.InputBox("Enter the name of the (new format) Config file you want to create", "Enter New Format Config File Name", "", -1, -1);
                if (string.IsNullOrEmpty(filename))
                {
                    // LastError comes from DorraNo.Data through the static using, and this
                    // line sets it and shows it in one step.
                    main.setStatusBar(LastError = "A name is required to create a new format Config File");

                    return false;
                }

                // ChangeExtension replaces any extension the user typed, or adds one. With _path
                // C:\cfg, the input site.txt becomes C:\cfg\site with CONFIG_EXT as its extension.
                filename = _path + Path.DirectorySeparatorChar + Path.ChangeExtension(filename, ElbeRexData.CONFIG_EXT);

                // An existing file of that name is opened rather than overwritten, and the status
                // bar still reports it as created.
                if (!File.Exists(filename))
                {
                    _config = new ElbeRexFile();

                    _config.newFile(filename);
                }
                else   // open the file
                {
                    _config = new ElbeRexFile(filename);
                }

                if (_config == null)
                {
                    main.setStatusBar("Unable to create new format Config file: " + LastError);

                    return false;
                }

                main.setStatusBar("Successfully created new format Config File " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                // A path whose directory could not be made is dropped, so the next call asks again
                if (!Directory.Exists(_path)) _path = null;
                main.setStatusBar(LastError = "Exception creating new format Config File: " + e.Message);
            }

            return false;
        }

        /// <summary>Open an existing Config file
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the Config file was opened or not, 
        /// </returns>
        internal static bool OpenNewConfigFile(Main main)
        {
            try
            {
                // Check if there is a default Config file path already and if not get it
                if (string.IsNullOrEmpty(_path))
                {
                    _path = Interaction.InputBox("Enter the path / directory you want to use for new format Config files", "Config File Path", ElbeRexTester.Properties.Settings.Default.DEFAULT_PATH, -1, -1);

                    main.setStatusBar("Default path for Config Files set to: " + _path);

                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                }

                var filename = Interaction.InputBox("Enter the name of the (new format) Config file you want to open or null to select a file", "Open new format Config File", "", -1, -1);
                // An empty name falls back to a file picker. A picked file is used as returned,
                // without _path or the extension forced on it.
                if (string.IsNullOrEmpty(filename))
                    filename = ElbeRexData.SelectFile();
                else
                    filename = _path + Path.DirectorySeparatorChar + Path.ChangeExtension(filename, ElbeRexData.CONFIG_EXT);

                // Covers SelectFile also returning null or empty.
                if (string.IsNullOrEmpty(filename))
                {
                    main.setStatusBar(LastError = "Error: A name is required to open a new format Config File");

                    return false;
                }

                // The existing instance is reused for openFile. It stays non-null even when
                // openFile returns false, so the View and Edit entries in Main stay enabled.
                if (_config == null)
                    _config = new ElbeRexFile();

                if (!_config.openFile(filename))
                {
                    main.setStatusBar("Unable to open new format Config file " + filename + ": " + LastError);

                    return false;
                }

                main.setStatusBar("Successfully opened new format Config File " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                if (!Directory.Exists(_path)) _path = null;
                main.setStatusBar(LastError = "Exception opening new format Config File: " + e.Message);
            }

            return false;
        }

        /// <summary>Save the currently open Config file in memory
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the Config file was saved or not, 
        /// </returns>
        internal static bool SaveNewConfigFile(Main main)
        {
            try
            {
                // Needed because the Save menu entry stays enabled when no file is loaded.
                if (_config == null)
                {
                    main.setStatusBar("Unable to save new format Config file. No Config File open");

                    return false;
                }

                if (!_config.saveFile())
                {
                    main.setStatusBar("Unable to save new format Config file " + _config.getFilename() + ": " + LastError);

                    return false;
                }

                main.setStatusBar("Successfully saved new format Config File " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                main.setStatusBar(LastError = "Exception saving new format Config File: " + e.Message);
            }

            return false;
        }

        /// <summary>Save the currently open Config file in memory as a new filename
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the Config file was saved as a new filename, 
        /// </returns>
        internal static bool SaveNewConfigFileAs(Main main)
        {
            try
            {
                // Check if there is a default Config file path already and if not get it
                if (string.IsNullOrEmpty(_path))
                {
                    _path = Interaction.InputBox("Enter the path / directory you want to use for saving the new format Config files", "Config File Path", ElbeRexTester.Properties.Settings.Default.DEFAULT_PATH, -1, -1);

                    main.setStatusBar("Default path for Config Files set to: " + _path);

                    if (!Directory.Exists(_path))
                        Directory.CreateDirectory(_path);
                }

                var filename = Interaction.InputBox("Enter the name of the (new format) Config file you want to save as", "Save new format Config File As", "", -1, -1);
                if (string.IsNullOrEmpty(filename))
                {
                    main.setStatusBar(LastError = "Error: A name is required to save the new format Config File");

                    return false;
                }

                // This is checked only after the path and name prompts, so those prompts still
                // appear when no file is loaded.
                if (_config == null)
                {
                    main.setStatusBar("Unable to save new format Config file. No Config File currently open");

                    return false;
                }

                // Same name rule as CreateNewConfigFile: the file goes in _path with CONFIG_EXT as
                // its extension.
                filename = _path + Path.DirectorySeparatorChar + Path.ChangeExtension(filename, ElbeRexData.CONFIG_EXT);

                if (!_config.saveFileAs(filename))
                {
                    main.setStatusBar("Unable to save new format Config file as " + filename + ": " + LastError);

                    return false;
                }

                main.setStatusBar("Successfully saved new format Config File as " + _config.getFilename());

                return true;
            }
            catch (Exception e)
            {
                if (!Directory.Exists(_path)) _path = null;
                main.setStatusBar(LastError = "Exception saving new format Config File: " + e.Message);
            }

            return false;
        }

        /// <summary>View the currently open Config file
        /// 
        /// </summary>
        /// <param name="main">a reference to the Main form                  </param>
        /// <returns>a value indicating if the data was viewed or not, 
        /// </returns>
        internal static bool ViewNewConfigFile(Main main)
        {
            try
            {
                if (_config == null)
                {
                    main.setStatusBar("Unable to view new format Config file. No Config File currently open");

                    return false;
                }

                ShowListDataItemsForm(_config.getData());

                main.setStatusBar("Viewing " + _config.getFilename() + " contents");

                return true;
            }
            catch (Exception e)
            {
                main.setStatusBar(LastError = "Exception viewing new format Config File: " + e.Message);
            }

            return false;
        }

        /// <summary>
        /// This is the same static field as _config, shared by the whole application. Main enables
        /// the View and Edit entries for this format only while it is non-null, so setting it to
        /// null disables them the next time the menu opens.
        /// </summary>
        public static ElbeRexFile ConfigFile { get => _config; set => _config = value; }
    }
}
