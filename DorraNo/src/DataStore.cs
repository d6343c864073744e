using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DorraNo
{
    public class DataStore : DataPack
    {
        #region Class Variables

        private static readonly string OPEN_FILTER = "MVDataStore Config files (*.mdc)|*.mdc|ElbeRex XML files(*.mvc) | *.mvc|All files (*.*)|*.*";
        public static readonly string CONFIG_EXT = "mdc";
        public static readonly string DEFAULT_EXT = ".mds";
        public static readonly string DEFAULT_DIR = System.IO.Path.DirectorySeparatorChar + "DorraNo" + System.IO.Path.DirectorySeparatorChar + "DataStores";
        /// <summary>
        /// The record prefix is 5 characters, which matches DATA_TYPE_IDX, the start of the type
        /// digits.
        /// </summary>
        private static readonly string NEW_LINE = "<<![[";               // Flag to indicate a new line has began    
        private static readonly string FIELD_DELIM = "][";               // Field delimiters - between fields
        private static readonly string CODE_DELIM = "}{";                // Code delimiters - as per the Field delimiters but used when encoding the Code Desc within the data type field.
        private static readonly string LINE_END = "]]!>>";               // End of Line flag - at end of line
        
        // Lengths of elements in the encoded string
        private static readonly int DATA_TYPE_IDX = 5;
        /// <summary>
        /// All three inner delimiters must stay 2 characters, because the decoder steps over each
        /// one by this length.
        /// </summary>
        private static readonly int DELIM_LEN = 2; // Number of characters used for each FIELD, CODE or LINE delimiter

        #endregion

        #region Props

        public string Name { get; set; } = null;
        public string Path { get; set; } = Settings.LastPath; // Path to the Store'es file
        public string FileName { get; set; } = Settings.LastFile; // Filename (inc Path) of the Store's file
        public bool wasXMLConfigFile { get; protected set; } = false; // flag to say the Store has been converted from a Config file

        public DataHeader DataHeader { get; internal set; } = new DataHeader(null);
        
        #endregion

        #region Constructors

        // Internal constructor for testing    
        internal DataStore() : base()
        {
        }

        /// <summary>
        /// Public constructor 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="path"></param>
        public DataStore(string name = null, string path = null) : base()
        {
            this.Type = DataPack.TYPE.DATASTORE; // its based on a datapack so we need to change the Type

            // Check if the name and path have already been supplied
            // Name and Path can be used to locate the data store file
            if (!string.IsNullOrEmpty(name)) this.Name = name;
            if (!string.IsNullOrEmpty(path)) this.Path = path;

            // Only when both a name and a path are given is the file opened directly. Otherwise
            // Open(null) shows the open dialog from the constructor.
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(path))
            {
                // If we have a valid Name and Path then use them to get the filename, then open the Datastore file. 
                this.FileName = path + System.IO.Path.DirectorySeparatorChar + System.IO.Path.ChangeExtension(this.Name, DataStore.DEFAULT_EXT);

                this.Open(this.FileName);
            }
            else 
            {
                this.Open(null);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataPack"></param>
        /// <param name="name"></param>
        /// <param name="path"></param>
        public DataStore(DataPack dataPack, string name = null, string path = null) : base()
        {
            this.Type = DataPack.TYPE.DATASTORE; // its based on a datapack so we need to change the Type

            this.Name = name;

            if (!string.IsNullOrEmpty(path)) this.Path = path;

            if (!string.IsNullOrEmpty(this.Name) && !string.IsNullOrEmpty(this.Path))
                this.FileName = this.Path + System.IO.Path.DirectorySeparatorChar + System.IO.Path.ChangeExtension(this.Name, DataStore.DEFAULT_EXT);

            // Items are copied only when the source pack has any. A null source leaves the store
            // empty with its default CodeDescription.
            if (dataPack != null && dataPack.ItemCount > 0)
                this.AddRange(dataPack);

            if (dataPack != null) this.CodeDescription = dataPack.CodeDescription;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataShare"></param>
        /// <param name="name"></param>
        public DataStore(DataShare dataShare, string name = null, string path = null) : base()
        {
            this.Type = DataPack.TYPE.DATASTORE; // its based on a datapack so we need to change the Type

            this.Name = name;
            if (!string.IsNullOrEmpty(path)) this.Path = path;

            if (!string.IsNullOrEmpty(this.Name) && !string.IsNullOrEmpty(this.Path))
                this.FileName = this.Path + System.IO.Path.DirectorySeparatorChar + System.IO.Path.ChangeExtension(this.Name, DataStore.DEFAULT_EXT);

            if (dataShare != null)
            {
                // The share's name is used only when no name was passed in, and it is set after
                // FileName was built. So FileName is not derived from it.
                if (string.IsNullOrEmpty(this.Name))
                    this.Name = dataShare.Name;

                if (dataShare.ItemCount > 0)
                    this.AddRange(dataShare);
            }

            if (dataShare != null) this.CodeDescription = dataShare.CodeDescription;
        }

        #endregion

        #region DataStore Methods

        /// <summary>
        /// Close an existing Data Store
        /// </summary>
        /// <param name="save"></param>
        /// <param name="showDialog"></param>
        public bool Close(bool save = true, bool showDialog = false)
        {
            // Close returns true when nothing needs saving. It returns false only when a requested
            // save fails, and then the items are kept.
            bool result = true;

            if (save && this.Dirty)
            {
                // Save changes to the current Data Store
                // If we have a valid Name and Path then use them to get the filename
                result = this.Save(showDialog: showDialog);
            }

            // Items are cleared only when nothing failed, so unsaved changes are not lost.
            if (result) this.Clear();

            return result;
        }

        /// <summary>
        /// Delete a Data Store file permanently.
        /// </summary>
        public bool Delete()
        {
            // Close with save false always returns true, so the file is always removed when it
            // exists.
            if (this.Close(false, false))
            {
                if (!string.IsNullOrEmpty(this.FileName) && File.Exists(this.FileName))
                    File.Delete(this.FileName);

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Open a Data Store file
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public DataStore Open(string filename = null)
        {
            try
            {
                // LastError is static and shared, so it is cleared here and holds only this call's
                // result when the call returns null.
                Data.LastError = null; // Clear the static LastError indicator until we know there is an error.

                List<string> dataLines;

                if (!string.IsNullOrEmpty(filename))
                {
                    // If a valid filename has been passed in then use that.
                    if (!DataStore.isValidFilename(filename, true))
                        return null; // Error should already be in Data.LastError 

                    this.FileName = filename;
                    // Here Name keeps its extension. The dialog path and the constructors may set
                    // it differently.
                    this.Name = System.IO.Path.GetFileName(this.FileName);
                    this.Path = System.IO.Path.GetDirectoryName(this.FileName);
                }
                else // Get the Name using the Open File dialog
                {
                    // Get the Name and starting path to the Data Store file(s). If they are already set
                    // they we use those values otherwise we use the last system known or app known values
                    if (!string.IsNullOrEmpty(this.Name) && !System.IO.Path.HasExtension(this.Name))
                        this.Name += DataStore.DEFAULT_EXT; // If the filename doesnt have an extension then add one.

                    // The last path used anywhere in the process overrides this store's own Path
                    // as the place the dialog starts.
                    if (!string.IsNullOrEmpty(Data.LastPath)) this.Path = Data.LastPath;

                    this.FileName = this.Path + System.IO.Path.DirectorySeparatorChar + this.Name;

                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Title = "Select the Data Store to open: ";
                    dlg.Filter = "Data Store files (*.mds)|*.mds|All files (*.*)|*.*";
                    dlg.InitialDirectory = this.Path;
                    dlg.FileName = this.Name;
                    dlg.DefaultExt = DataStore.DEFAULT_EXT;
                    dlg.CheckPathExists = true;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.FileName = dlg.FileName;
                        this.Path = System.IO.Path.GetDirectoryName(this.FileName);
                        this.Name = System.IO.Path.GetFileName(this.FileName);
                    }
                    else
                    {
                        Data.LastError = "DataStore open cancelled by user";
                        return null;
                    }
                }

                // At this point the filename must not be null or whitespace or an error is thrown from the stream reader
                // Handle the edge case where the filename is null or empty
                if (string.IsNullOrEmpty(this.FileName))
                {
                    // This is reached only when no filename was set by either branch.
                    this.FileName = this.Path + System.IO.Path.DirectorySeparatorChar + this.Name + DataStore.DEFAULT_EXT;
                }

                // Check the file exists
                if (!File.Exists(this.FileName))
                {
                    Data.LastError = "File " + this.FileName + " not found";
                    return null;
                }

                // We have a Data Store file to open. 
                // Get the name of a Datapack from the filename if it is not already set
                if (string.IsNullOrEmpty(this.Name))
                {
                    this.Name = System.IO.Path.GetFileNameWithoutExtension(this.FileName);
                }

                // Read all the data lines from the Data Store file
                dataLines = new List<string>(File.ReadAllLines(this.FileName));
                // ReadAllLines never returns null. An empty file gives zero lines and fails here.
                if (dataLines == null || dataLines.Count == 0)
                {
                    Data.LastError = "DataStore " + this.FileName + " appears to be empty. No Items found";
                    return null;
                }

                List<DataItem> items = this.DecodeData(dataLines);

                if (items == null)
                {
                    // DecodeData left its own message in LastError, so it is added after this
                    // context.
                    Data.LastError = "Problem reading Data Items from DataStore " + this.FileName + ": " + Data.LastError;
                    return null;
                }

                // Existing items are cleared only after decoding has succeeded, so a failed open
                // leaves the store's contents unchanged.
                this.Clear(); // Remove all existing items
                this.AddRange(items); // Add these new ones
                // The header is read from the loaded items just after they are added.
                this.DataHeader = DataHeader.getHeaderData(this);

                // Set the Data.Last values and the change indicator
                Data.LastFile = this.FileName;
                Data.LastPath = this.Path;
                // Loading is not a change, so the store starts clean.
                this.Dirty = false;

                return this;
            }
            catch (System.Exception e)
            {
                Data.LastError = "Exception opening DataStore " + this.FileName + " from disk: " + e.Message;
                return null;
            }
        }

        /// <summary>
        /// Save Data Store
        /// </summary>
        /// <returns></returns>
        public bool Save(string filename = null, bool showDialog = false)
        {
            try
            {
                Data.LastError = null; // Clear the LastError indicator until we know there is an error.

                // An empty store is never saved. Close on a dirty, empty store therefore returns
                // false.
                if (this.ItemCount == 0)
                {
                    Data.LastError = "DataStore is empty";
                    return false;
                }

                // Check if the filename has been supplied
                if (!string.IsNullOrEmpty(filename))
                {
                    // Validate the filename
                    if (!DataStore.isValidFilename(filename)) showDialog = true; // If the supplied filename is duff then open prompt dialog
                    else this.FileName = System.IO.Path.HasExtension(filename) ? filename : filename + DataStore.DEFAULT_EXT;

                }

                List<string> dataLines;

                if (showDialog)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Title = "Select where to save the Data Store " + this.Name + " to: ";
                    dlg.Filter = "Data Store files (*.mds)|*.mds|All files (*.*)|*.*";
                    if (string.IsNullOrEmpty(this.Path)) this.Path = Data.LastPath;
                    dlg.InitialDirectory = this.Path;
                    dlg.FileName = this.Name;
                    dlg.DefaultExt = DataStore.DEFAULT_EXT;
                    dlg.CheckPathExists = true;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.FileName = dlg.FileName;
                    }
                    else
                    {
                        Data.LastError = "Save of DataStore cancelled by user";
                        return false;
                    }
                }

                // At this point the filename must not be null or empty or an error is thrown from the stream reader
                // Handle the edge case where the filename is null or empty
                if (string.IsNullOrEmpty(this.FileName))
                {
                    // If the LastPath Data value is set then use that
                    if (!string.IsNullOrEmpty(Data.LastPath)) this.Path = Data.LastPath;

                    // This runs only when no filename is known. With an empty Path it gives a path
                    // starting with a separator.
                    this.FileName = this.Path + System.IO.Path.DirectorySeparatorChar + this.Name + DataStore.DEFAULT_EXT;
                }

                // Now set the data header
                this.DataHeader = this.DataHeader.setHeaderData(this);

                // Check that the directory exists and create it if not.
                this.Path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(this.FileName)); // the Path of the file being written
                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(this.Path)) Directory.CreateDirectory(this.Path);

                // Now encode each item of data
                dataLines = this.EncodeData(this.Items);

                // Check that the encode worked
                if (dataLines == null)
                {
                    Data.LastError = "Error saving DataStore " + this.Name + " to disk: " + Data.LastError;
                    this.DataHeader.delHeaderData(this);
                    return false;
                }

                // Check that the file doesnt exist and delete it if so
                if (File.Exists(this.FileName)) File.Delete(this.FileName);

                // Write the file to disk
                File.WriteAllLines(this.FileName, dataLines);

                // Remove the header data from the Store
                this.DataHeader.delHeaderData(this);

                // Set the Data.Last values and the change indicator
                Data.LastFile = this.FileName;
                Data.LastPath = this.Path;
                this.Dirty = false;

                return true;
            }
            catch(System.Exception e)
            {
                Data.LastError = "Exception saving DataStore " + this.Name + " to disk: " + e.Message;
                this.DataHeader.delHeaderData(this);
                return false;
            }
        }

        /// <summary>
        /// Allows the user to select a Config File to load.
        /// The filename is returned, or null if the file does not exist.
        /// </summary>
        public static string SelectFile(string defpath = null, string defname = null)
        {
            string filename = null;
            if (!string.IsNullOrEmpty(defname))
            {
                if (!string.IsNullOrEmpty(defpath))
                {
                    filename = defpath + System.IO.Path.DirectorySeparatorChar + defname;
                }
                else filename = defname;
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Select the Config File to open: ";
            dlg.Filter = DataStore.OPEN_FILTER;

            if (!string.IsNullOrEmpty(defpath)) dlg.InitialDirectory = defpath;
            else dlg.InitialDirectory = Settings.LastPath;

            if (!string.IsNullOrEmpty(filename)) dlg.FileName = filename;
            else dlg.FileName = Settings.LastFile;

            dlg.DefaultExt = DataStore.CONFIG_EXT;
            dlg.CheckPathExists = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                filename = dlg.FileName;
            }

            // If the dialog is cancelled, the default file name is checked instead. That name can
            // still be returned when the file exists.
            if (!File.Exists(filename))
            {
                Data.LastError = "File " + filename + " not found";
                return null;
            }

            // The file was checked above as named, so it is returned as it is.
            return setFilename(filename);
        }

        /// <summary>
        /// Set the config file extension if one isn't already applied.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        internal static string setFilename(string filename)
        {
            if (filename != null && filename.Length > 0)
            {
                // ChangeExtension adds the leading dot itself, which is why CONFIG_EXT has none
                // while DEFAULT_EXT does.
                if (!System.IO.Path.HasExtension(filename) && !File.Exists(filename)) return System.IO.Path.ChangeExtension(filename, DataStore.CONFIG_EXT);
            }

            return filename;
        }

        /// <summary>
        /// Validate the filename (which seems to be breakable in many ways)
        /// and optionally check that the file exists.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        internal static bool isValidFilename(string filename, bool mustExist = false)
        {
            FileInfo fi = null;

            // Null or empty input is rejected before FileInfo is constructed, because FileInfo
            // throws on it.
            if (string.IsNullOrEmpty(filename))
            {
                Data.LastError = "The filename is null or empty";
                return false;
            }

            try
            {
                fi = new FileInfo(filename);
            }
            catch (ArgumentException)
            {
                Data.LastError = filename + " is an invalid filename";
                return false;
            }
            catch (System.IO.PathTooLongException)
            {
                Data.LastError = "The Path and File name is too long";
                return false;
            }
            catch (NotSupportedException)
            {
                Data.LastError = "The filename " + filename + " has a colon (:) in the middle of it";
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                Data.LastError = "You do not have permission to access the file";
                return false;
            }

            // This is a second check for characters the path rules reject, on top of what FileInfo
            // already tests.
            if (filename.IndexOfAny(System.IO.Path.GetInvalidPathChars()) > -1)
            {
                Data.LastError = "The filename " + filename + " has invalid characters in the Path element";
                return false;
            }

            // The existence check is made only when a caller asks for it. Save does not ask,
            // because its target may not exist yet.
            if (mustExist && !fi.Exists)
            {
                Data.LastError = "The File " + filename + " does not exist";
                return false;
            }

            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Encode the supplied Data Items into a string format for storage
        /// 
        /// Data Item        <<![[t][r][v]]!>>
        /// Coded Data Item  <<![[t}{c][r][v]]!>>
        /// Datapack Header  <<![[t][r][n]]!>>    (Note: count is in the value part)
        /// ...Datapack Data
        /// 
        /// 't'              t is the type value
        /// 'c'              c is the code description
        /// 'r'              r is the Item name
        /// 'n'              n is the number of items in the Datapack
        /// 'v'              v is the value as a string
        /// </summary>
        /// <param name="dataItems"></param>
        /// <returns>List of encoded data lines</returns>
        private List<string> EncodeData(List<DataItem> dataItems)
        {
            try
            {
                // Encoding an empty list fails rather than writing an empty file, because Open
                // treats an empty file as an error.
                if (dataItems == null || dataItems.Count == 0)
                {
                    Data.LastError = "No Data Items supplied to encode";
                    return null;
                }

                return getDataLines(dataItems);
            }
            catch (Exception e)
            {
                Data.LastError = "Exception encoding Data Items: " + e.Message;
                return null;
            }
        }

        /// <summary>
        /// Build the encoded lines for the supplied items, including the items of nested DataPacks
        /// </summary>
        /// <param name="dataItems"></param>
        /// <returns></returns>
        private List<string> getDataLines(List<DataItem> dataItems)
        {
            // The capacity covers only this level. Nested pack items grow the list as needed.
            List<string> lines = new List<string>(dataItems.Count);
            foreach (DataItem di in dataItems)
            {
                // Check for a DataType.TYPE.DATAPACK
                if (di.Type == DataType.TYPE.DATAPACK)
                {
                    // When the code is empty the "}{" part is left out, so the decoder finds the
                    // type ending at the first "][".
                    if (string.IsNullOrEmpty(di.Code)) lines.Add(DataStore.NEW_LINE + di.TypeValue + DataStore.FIELD_DELIM + di.Name + DataStore.FIELD_DELIM + di.Count + DataStore.LINE_END);
                    else lines.Add(DataStore.NEW_LINE + di.TypeValue + DataStore.CODE_DELIM + di.Code + DataStore.FIELD_DELIM + di.Name + DataStore.FIELD_DELIM + di.Count + DataStore.LINE_END);
                    // A pack's header line is written before its items, with the count in the
                    // value field. DecodeData depends on this order and count to rebuild the
                    // nesting. Items are written depth-first through nested packs.
                    if (di.Value != null && di.Count > 0) lines.AddRange(getDataLines(((DataPack)di.Value).Items));
                }
                else
                {
                    // The value is written as AsStringValue, so values are stored as text and
                    // turned back into typed values by CreateDataItem on load.
                    if (string.IsNullOrEmpty(di.Code)) lines.Add(DataStore.NEW_LINE + di.TypeValue + DataStore.FIELD_DELIM + di.Name + DataStore.FIELD_DELIM + di.AsStringValue + DataStore.LINE_END);
                    else lines.Add(DataStore.NEW_LINE + di.TypeValue + DataStore.CODE_DELIM + di.Code + DataStore.FIELD_DELIM + di.Name + DataStore.FIELD_DELIM + di.AsStringValue + DataStore.LINE_END);
                }
            }
            return lines;
        }

        /// <summary>
        /// Decode the data lines back into typed data items.
        /// 
        /// Data Item        <<![[t][r][v]]!>>
        /// Coded Data Item  <<![[t}{c][r][v]]!>>
        /// Datapack Header  <<![[t][r][n]]!>>    (Note: count is in the value part)
        /// ...Datapack Data
        /// 
        /// 't'              t is the type value
        /// 'c'              c is the code description
        /// 'r'              r is the Item name
        /// 'n'              n is the number of items in the Datapack
        /// 'v'              v is the value as a string (multi-line text may span several lines)
        /// </summary>
        /// <param name="dataLines"></param>
        /// <returns>List of decoded DataItems</returns>
        private List<DataItem> DecodeData(List<string> dataLines)
        {
            Stack<DatapackItem> stack = new Stack<DatapackItem>();
            DatapackItem dItem = null;
            StringBuilder sb = null;
            bool continuing = false;
            DataItem item = null;
            string value = null;
            string name = null;
            string code = null;
            byte type = 0;
            int idx = -1;

            try
            {
                if (dataLines == null || dataLines.Count == 0)
                {
                    Data.LastError = "No Data Lines supplied to decode";
                    return null;
                }

                // Only the first line is checked for the record prefix. Later lines that do not
                // parse either get skipped for being short or raise an exception.
                if (!dataLines[0].StartsWith(DataStore.NEW_LINE))
                {
                    Data.LastError = "Invalid format. This does not seem to be a valid DataStore file";
                    return null;
                }

                // The capacity is the number of lines. This is an upper bound because pack headers
                // and continuation lines produce fewer top-level items.
                List<DataItem> items = new List<DataItem>(dataLines.Count); // Worse case capacity, no DataPacks

                foreach (string line in dataLines)
                {
                    // While a multi-line value is open, each line is value text up to the first
                    // LINE_END. Empty lines are kept as line breaks inside the value.
                    if (continuing)
                    {
                        if (string.IsNullOrEmpty(line)) sb.AppendLine(line);
                        else
                        {
                            // see if its an end of line (end of multi-line text
                            if ((idx = line.IndexOf(DataStore.LINE_END)) == -1)
                            {
                                sb.AppendLine(line);
                            }
                            else
                            {
                                // The text before LINE_END is appended without a trailing newline,
                                // so the value has no extra line break at its end.
                                sb.Append(line.Substring(0, idx));
                                // A multi-line item goes where a one-line item would: into the
                                // pack being filled, or into the top-level list.
                                item = DataItem.CreateDataItem((DataType.TYPE)type, sb.ToString(), name, code);

                                continuing = false;
                                goto addItem;
                            }
                        }

                        continue;
                    }

                    // Lines too short to hold a record are skipped. The minimum is 5 (NEW_LINE) +
                    // 2 + 2 (two field delimiters) + 5 (LINE_END) = 14 characters. This also skips
                    // blank lines between records.
                    if (string.IsNullOrEmpty(line) || line.Length < DataStore.DATA_TYPE_IDX + DataStore.DELIM_LEN + DataStore.DELIM_LEN + LINE_END.Length) continue;

                    // Code is reset for each record so a code from an earlier line never carries
                    // over.
                    code = null;

                    // The type digits always start right after NEW_LINE, which is 5 characters
                    // long. For example, in "<<![[12][Age][42]]!>>" the type "12" starts at index
                    // 5.
                    int start = DataStore.DATA_TYPE_IDX;

                    // get any code description for this datatype: it lies before the first field delimiter
                    if ((idx = line.IndexOf(DataStore.CODE_DELIM, 0, line.IndexOf(DataStore.FIELD_DELIM))) != -1)
                    {
                        // Convert.ToByte throws if the type text is not a number from 0 to 255.
                        // The outer catch turns that into a decode failure.
                        type = Convert.ToByte(line.Substring(DataStore.DATA_TYPE_IDX, idx - start));

                        start = idx + DataStore.DELIM_LEN;
                        idx = line.IndexOf(DataStore.FIELD_DELIM, start);
                        code = line.Substring(start, idx - start);
                    }
                    else // no code description
                    {
                        idx = line.IndexOf(DataStore.FIELD_DELIM);
                        type = Convert.ToByte(line.Substring(DataStore.DATA_TYPE_IDX, idx - start));
                    }

                    // Get the name 
                    start = idx + DataStore.DELIM_LEN;
                    idx = line.IndexOf(DataStore.FIELD_DELIM, start);
                    name = line.Substring(start, idx - start);

                    if (type != (byte)DataType.TYPE.STRING)
                    {
                        start = idx + DataStore.DELIM_LEN;
                        // The value ends at the first LINE_END after the name, so a value
                        // containing "]]!>>" would be cut short.
                        idx = line.IndexOf(DataStore.LINE_END, start);
                        value = line.Substring(start, idx - start);

                        if (type == (byte)DataType.TYPE.DATAPACK)
                        {
                            // For a pack header the value field holds the item count, not a value.
                            // For example, "<<![[t][Sub][3]]!>>" is followed by its 3 items.
                            int count = Convert.ToInt32(value);

                            if (dItem == null) // no DataPack item, data is just on the same line                             
                            {
                                // An empty pack has no following lines, so it is treated as a
                                // plain item at once. Opening a DatapackItem for it would wait for
                                // items that never come.
                                if (count == 0)
                                {
                                    item = DataItem.CreateDataItem(DataType.TYPE.DATAPACK, new DataPack(), name, code); // create an empty datapack item
                                }
                                else // we need to get all the datapacks items
                                {
                                    // A non-empty pack header only opens the pack. The following
                                    // count items, including nested packs, are collected into it
                                    // before it is added anywhere.
                                    dItem = new DatapackItem(count, name, code);
                                    continue; // the next lines will be the new items
                                }
                            }
                            else // within another DataPack, or more probably a subsequent sibling DataPack
                            {
                                if (count == 0)
                                {
                                    item = DataItem.CreateDataItem(DataType.TYPE.DATAPACK, new DataPack(), name, code); // create an empty datapack item
                                }
                                else
                                {
                                    // The pack being filled is saved on the stack. The new pack is
                                    // filled first and is then added as one item of the saved
                                    // pack.
                                    stack.Push(dItem);
                                    dItem = new DatapackItem(count, name, code);
                                    continue; // the next lines will be the new items
                                }
                            }
                        }
                        else item = DataItem.CreateDataItem((DataType.TYPE)type, value, name, code);
                    }
                    else
                    {
                        // we are dealing with multi lines of text
                        // we will take the first line and the continue for subsequent lines until we hit the end of line break
                        if (line.IndexOf(DataStore.LINE_END, start) > -1) // Special case where we have multi-line marker on single line.
                        {
                            start = idx + DataStore.DELIM_LEN; // position after field_delims

                            idx = line.IndexOf(DataStore.LINE_END, start);
                            value = line.Substring(start, idx - start);

                            item = DataItem.CreateDataItem((DataType.TYPE)type, value, name, code);
                        }
                        else
                        {
                            // The end marker is not on this line. Everything after the name
                            // delimiter starts the value, and the following lines are gathered in
                            // sb until a line contains LINE_END.
                            continuing = true;
                            start = idx + DataStore.DELIM_LEN;
                            value = line.Substring(start);

                            sb = new StringBuilder();
                            sb.AppendLine(value);

                            continue; // read next line 
                        }
                    }

                    // We have got the first DataItem so we need to see if we add it to a DataPack as a nested item
                    // or add it directly to the DataItem List.
                    addItem:
                    if (dItem != null)
                    {
                        // as long as there are room left in the DataPack then add the DataItem
                        while (dItem.AddDataItem(item))
                        {
                            // We have less room then if there are more datapacks on the stack then
                            // add this full DataPack as a DataPackItem. 
                            // rinse and repeat noting that we need to set the Item to the new dItem.
                            if (stack.Count > 0)
                            {
                                // The completed pack is handed up as the next item, and the parent
                                // pack becomes current again.
                                item = dItem.Item;
                                dItem = stack.Pop();
                            }
                            else // no datapacks on the stack, so add it to the main List of items
                            {
                                // The outermost pack is complete, so it goes into the top-level
                                // list and nesting ends.
                                items.Add(dItem.Item);
                                dItem = null;
                                break;
                            }
                        }
                    }
                    else // just add the DataItem directly to the List
                    { 
                        items.Add(item);
                    }
                }

                // Finally deal with any outstanding DataPack
                if (dItem != null) // DataPack may have more items left then there were parsed in (manually edited?)
                {
                    items.Add(dItem.Item);

                    // Or there may be some unparsed DataPacks on the stack (e.g. data loss in the file)
                    while (stack.Count > 0)
                    {
                        dItem = stack.Pop();

                        items.Add(dItem.Item);
                    }
                }

                return items;
            }
            catch (Exception e)
            {
                // Any parse error fails the whole decode, and Open then leaves the current items
                // unchanged.
                Data.LastError = "Exception decoding data lines: " + e.ToString();
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Internal class holding a DataPack item while its items are being decoded
        /// </summary>
        private class DatapackItem
        {
            /// <summary>
            /// Item wraps Pack, so items added to Pack show up in Item. Left counts how many items
            /// are still expected.
            /// </summary>
            internal DataItem Item { get; set; } = null;
            internal DataPack Pack { get; set; } = null;
            internal int Left { get; set; } = 0;

            private string _name = null;

            internal DatapackItem(int count, string name, string code)
            {
                this.Left = count;
                this.Pack = new DataPack(count);

                this.Item = DataItem.CreateDataItem(DataType.TYPE.DATAPACK, this.Pack, name, count, code: code);
                _name = name;
            }

            /// <summary>
            /// Add the supplied data item to the current DataPack item
            /// If the item is null then just return a false flag
            /// </summary>
            /// <param name="item"></param>
            /// <returns>A true on completion of the count (ready for adding the DataPack to the Parent)</returns>
            internal bool AddDataItem(DataItem item)
            {
                // A null item does not fill the pack, so the caller's loop stops without changing
                // the pack.
                if (item == null) return false;

                // A pack that is already full reports itself complete without taking the item.
                if (this.Left == 0) // Add nothing if there is nothing left to add
                {
                    return true;
                }

                this.Pack.Add(item, false);

                if (--Left > 0) return false;

                return true;
            }
        }
    }


    /// <summary>
    /// Internal class
    /// </summary>
    internal class DataSend
    {
        public DataSend()
        {
            
        }
    }
    
}
