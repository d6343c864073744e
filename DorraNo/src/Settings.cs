using System;
using System.Collections.Generic;
using System.IO;

namespace DorraNo {
    /// <summary>
    /// Primarily contains methods to Read and Save the application settings
    /// </summary>
    public class Settings {
        /// <summary>The arget directory for the setting file</summary>
        private static readonly string SETTINGS_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + DataStore.DEFAULT_DIR;
        /// <summary>The settings file</summary>
        private static readonly string SETTINGS_FILE_NAME = ShareStore.Name + ".dat";
        /// <summary>The configuration settings</summary>
        private static readonly string SETTINGS_FILE = Path.Combine(SETTINGS_FILE_PATH, SETTINGS_FILE_NAME);
        /// <summary>
        /// The HOSTS FILE NAME setting
        /// </summary>
        private static readonly string HOSTS_FILE_NAME = "DorraNoHosts.dat";
        /// <summary>
        /// The HOSTS FILE
        /// </summary>
        private static readonly string HOSTS_FILE = Path.Combine(SETTINGS_FILE_PATH, HOSTS_FILE_NAME);
        // Settings Record Names
        /// <summary>
        /// The DEFAULT OWNER USER setting
        /// </summary>
        private static readonly string DEFAULT_OWNER_USER = "Default Owner";
        /// <summary>
        /// The LAST PATH setting
        /// </summary>
        private static readonly string LAST_PATH = "LastPath";
        /// <summary>
        /// The LAST FILE setting
        /// </summary>
        private static readonly string LAST_FILE = "LastFile";
        /// <summary>
        /// The DATE FORMAT setting
        /// </summary>
        private static readonly string DATE_FORMAT = "DateFormat";
        /// <summary>
        /// The MAX NAME LENGTH setting
        /// </summary>
        private static readonly string MAX_NAME_LENGTH = "Max Name Length";
        /// <summary>
        /// The MAX OWNER LENGTH setting
        /// </summary>
        private static readonly string MAX_OWNER_LENGTH = "Max Owner Length";
        /// <summary>
        /// The HEADER MEMORY BLOCK MB setting
        /// </summary>
        private static readonly string MB_HEADER_MEMORY = "Header Memory Block MB";
        /// <summary>
        /// The HIDE NOTIFICATIONS setting
        /// </summary>
        private static readonly string HIDE_NOTIFICATIONS = "Hide Notifications";
        /// <summary>
        /// The ERROR HISTORY ENABLED setting
        /// </summary>
        private static readonly string ERROR_HISTORY_ENABLED = "Enable Error History";
        /// <summary>
        /// The ERROR HISTORY DEPTH setting
        /// </summary>
        private static readonly string ERROR_HISTORY_DEPTH = "Error History Depth";
        /// <summary>
        /// The ENABLE COMS setting
        /// </summary>
        private static readonly string COMS_ENABLED = "Enable WCF Communications";
        /// <summary>
        /// The ALLOW REMOTE HOSTS setting
        /// </summary>
        private static readonly string ALLOW_REMOTE_HOSTS = "Allow Remote Hosts";
        /// <summary>
        /// The ONLY KNOWN HOSTS setting
        /// </summary>
        private static readonly string ONLY_KNOWN_HOSTS = "Only Allow to Known Hosts";
        /// <summary>
        /// The ALLOW GENERICS setting
        /// </summary>
        private static readonly string ALLOW_GENERICS = "Allow Generic Connections";
        // Setting Record Info
        /// <summary>
        /// The INFO SETTINGS TITLE setting
        /// </summary>
        private static readonly string INFO_SETTINGS_TITLE = "ELLEVO Share Manager Settings and Configuration";
        /// <summary>
        /// The INFO DEF OWNER INFO setting
        /// </summary>
        private static readonly string INFO_DEF_OWNER_INFO = "Default Owner when creating a new Data Item";
        /// <summary>
        /// The INFO LAST PATH setting
        /// </summary>
        private static readonly string INFO_LAST_PATH = "Last Data Path";
        /// <summary>
        /// The INFO LAST FILE setting
        /// </summary>
        private static readonly string INFO_LAST_FILE = "Last Data File";
        /// <summary>
        /// The INFO DATE FORMAT setting
        /// </summary>
        private static readonly string INFO_DATE_FORMAT = "Date Format";
        /// <summary>
        /// The INFO MAX NAME LEN setting
        /// </summary>
        private static readonly string INFO_MAX_NAME_LEN = "Max Length for Item Names";
        /// <summary>
        /// The INFO MAX OWNER LEN setting
        /// </summary>
        private static readonly string INFO_MAX_OWNER_LEN = "Max Length for Item Owners";
        /// <summary>
        /// The INFO HDR MEM setting
        /// </summary>
        private static readonly string INFO_HDR_MEM = "Header Memory Size in MB";
        /// <summary>
        /// The INFO HIDE NOTE setting
        /// </summary>
        private static readonly string INFO_HIDE_NOTE = "Startup Hide History Dialog";
        /// <summary>
        /// The INFO ERROR HIST ENABLE setting
        /// </summary>
        private static readonly string INFO_ERROR_HIST_ENABLE = "Enable Error History";
        /// <summary>
        /// The INFO ERROR HIST DEPTH setting
        /// </summary>
        private static readonly string INFO_ERROR_HIST_DEPTH = "Error History Depth";
        /// <summary>
        /// The INFO COMS ENABLED setting
        /// </summary>
        private static readonly string INFO_COMS_ENABLED = "Startup: Whether Communications are available ";
        /// <summary>
        /// The INFO ALLOW REMOTE HOSTS setting
        /// </summary>
        private static readonly string INFO_ALLOW_REMOTE_HOSTS = "Allow connections to Remote Hosts";
        /// <summary>
        /// The INFO ONLY KNOWN HOSTS setting
        /// </summary>
        private static readonly string INFO_ONLY_KNOWN_HOSTS = "Startup: Only allow communications with Known hosts";
        /// <summary>
        /// The INFO ALLOW GENERICS setting
        /// </summary>
        private static readonly string INFO_ALLOW_GENERICS = "Startup: Allow the use of Generic Connections";
        /// <summary>
        /// The settings Datastore
        /// </summary>
        private static DataStore _settings = new DataStore();
        /// <summary>
        /// The V2 RECS flag
        /// </summary>
        private static bool _setup_v2_recs = false;
        /// <summary>
        /// Gets the Release Version Number (3 digits)
        /// </summary>
        public static string Version { get; } = Properties.Settings.Default.VERSION;
        /// <summary>
        /// Gets or sets the default owner user
        /// </summary>
        /// <value>
        /// Default Owner used when creating a new Data Item
        /// </value>
        internal static string DefaultOwnerUser { get; set; } = Environment.UserName;
        /// <summary>
        /// Last path used for/with a DataStore
        /// </summary>
        internal static string LastPath { get; set; } = SETTINGS_FILE_PATH;
        /// <summary>
        /// Gets or sets the name of the last.
        /// </summary>
        /// <value>
        /// The name of the last.
        /// </value>
        internal static string LastFile { get; set; }
        /// <summary>
        /// Loaded from the settings file by Read, where Properties.Settings.Default.DEF_DATE_FORMAT
        /// is the fallback, and written back by Save.
        /// </summary>
        internal static string DateFormat { get; set; } = Properties.Settings.Default.DEF_DATE_FORMAT;
        /// <summary>
        /// Maximum Length allowed for Item Name
        /// </summary>
        public static int MaxNameLength { get; set; } = Properties.Settings.Default.MAX_NAME_LENGTH;
        /// <summary>
        /// Maximum Length allowed for Owner string
        /// </summary>
        public static int MaxOwnerLength { get; set; } = Properties.Settings.Default.MAX_OWNER_LENGTH;
        /// <summary>
        /// Size of the Header Memory Mapped Area in MB
        /// </summary>
        public static byte MBHeaderMemory { get; set; } = Properties.Settings.Default.MB_HEADER_MEMORY;
        /// <summary>
        /// Gets or sets a value indicating whether [hide notifications].
        /// </summary>
        /// <value>
        /// <c>true</c> if [hide notifications]; otherwise, <c>false</c>.
        /// </value>
        public static bool HideNotifications { get; set; } = Properties.Settings.Default.HIDE_NOTIFICATIONS;
        /// <summary>
        /// Gets or sets a value indicating whether [error history enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [error history enabled]; otherwise, <c>false</c>.
        /// </value>
        public static bool ErrorHistoryEnabled { get; set; } = Properties.Settings.Default.ENABLE_ERROR_HISTORY;
        /// <summary>
        /// Gets or sets the depth of the error history.
        /// </summary>
        /// <value>
        /// The depth of the error history.
        /// </value>
        public static int ErrorHistoryDepth { get; set; } = Properties.Settings.Default.ERROR_HISTORY_DEPTH;
        /// <summary>
        /// Gets or sets a value indicating whether [coms enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [coms enabled]; otherwise, <c>false</c>.
        /// </value>
        internal static bool ComsEnabled { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [allow remote hosts].
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow remote hosts]; otherwise, <c>false</c>.
        /// </value>
        internal static bool AllowRemoteHosts { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [only known hosts].
        /// </summary>
        /// <value>
        /// <c>true</c> if [only known hosts]; otherwise, <c>false</c>.
        /// </value>
        internal static bool OnlyKnownHosts { get; set; }
        /// <summary>
        /// Setting indicating wether to allow GENERIC connections
        /// </summary>
        internal static bool AllowGenericConnections { get; set; }
        /// <summary>
        /// Gets or sets the allowed hosts.
        /// </summary>
        /// <value>
        /// The allowed hosts.
        /// </value>
        internal static List<string> AllowedHosts { get; set; } = new List<string>();
        /// <summary>
        /// Reads the settings from the config file
        /// </summary>
        /// <returns>True/False = Success/Failure</returns>
        internal static bool Read() {
            // Every failure path leaves its reason in Data.LastError and returns false rather than
            // throwing to the caller.
            try {
                // A missing file counts as success, so the properties keep whatever values they
                // already held and nothing is loaded.
                if (!File.Exists(SETTINGS_FILE)) return true;

                // Open returning null is treated as failure, and the reason from Open is kept by
                // appending it to this message.
                if (_settings.Open(SETTINGS_FILE) == null) {
                    Data.LastError = "Unable to read DorraNo settings: " + Data.LastError;
                    return false;
                }

                // Each record falls back to the given default when it is absent, so an older file
                // with fewer records still loads.
                DefaultOwnerUser = _settings.GetString(DEFAULT_OWNER_USER, Environment.UserName);
                LastPath = _settings.GetString(LAST_PATH, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + DataStore.DEFAULT_DIR);
                LastFile = _settings.GetString(LAST_FILE);
                DateFormat = _settings.GetString(DATE_FORMAT, Properties.Settings.Default.DEF_DATE_FORMAT);
                MaxNameLength = _settings.GetInt(MAX_NAME_LENGTH, Properties.Settings.Default.MAX_NAME_LENGTH);
                MaxOwnerLength = _settings.GetInt(MAX_OWNER_LENGTH, Properties.Settings.Default.MAX_OWNER_LENGTH);
                MBHeaderMemory = _settings.GetByte(MB_HEADER_MEMORY, Properties.Settings.Default.MB_HEADER_MEMORY);
                HideNotifications = _settings.GetBool(HIDE_NOTIFICATIONS, Properties.Settings.Default.HIDE_NOTIFICATIONS);
                ErrorHistoryEnabled = _settings.GetBool(ERROR_HISTORY_ENABLED, Properties.Settings.Default.ENABLE_ERROR_HISTORY);
                ErrorHistoryDepth = _settings.GetInt(ERROR_HISTORY_DEPTH, Properties.Settings.Default.ERROR_HISTORY_DEPTH);

                // The communication records and the hosts list are read only when COMS_ENABLED is
                // present. A file without them is treated as the older layout and marked for
                // upgrade on the next Save.
                if (_settings.Exists(COMS_ENABLED)) {
                    ComsEnabled = _settings.GetBool(COMS_ENABLED, false);
                    AllowRemoteHosts = _settings.GetBool(ALLOW_REMOTE_HOSTS, false);
                    // When the record is absent the default is true, which restricts connections
                    // to the known-hosts list.
                    OnlyKnownHosts = _settings.GetBool(ONLY_KNOWN_HOSTS, true);
                    AllowGenericConnections = _settings.GetBool(ALLOW_GENERICS, false);
                    ReadHosts();
                }
                else {
                    // This flag tells Save to append the communication records rather than update
                    // them, since AddOrSet would not place their description lines next to them.
                    _setup_v2_recs = true;
                }
                return true;
            }
            catch (Exception ex) {
                Data.LastError = "Exception reading Settings. Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Saves the settings to the config file
        /// </summary>
        /// <returns>True/False = Success/Failure</returns>
        internal static bool Save() {
            // Errors are reported through Data.LastError and a false return, and are never thrown.
            try {
                if (!Directory.Exists(SETTINGS_FILE_PATH))
                    Directory.CreateDirectory(SETTINGS_FILE_PATH);

                // The lengths are taken from DataShare before writing, so any value loaded by Read
                // is replaced by the current DataShare value.
                MaxNameLength = DataShare.MaxNameLength;
                MaxOwnerLength = DataShare.MaxOwnerLength;

                // An empty store means a brand-new file. Each value is written after a
                // description-only Add so the file reads as a commented list, and this relies on
                // the store keeping insertion order. The communication records follow below.
                if (_settings.ItemCount == 0) {
                    _setup_v2_recs = true;
                    _settings.Add(INFO_SETTINGS_TITLE);         // Comment Line - No Data Code
                    _settings.Add(INFO_DEF_OWNER_INFO);
                    _settings.Add(DefaultOwnerUser, DEFAULT_OWNER_USER);
                    _settings.Add(INFO_LAST_PATH);
                    _settings.Add(LastPath, LAST_PATH);
                    _settings.Add(INFO_LAST_FILE);
                    _settings.Add(LastFile, LAST_FILE);
                    _settings.Add(INFO_DATE_FORMAT);
                    _settings.Add(DateFormat, DATE_FORMAT);
                    _settings.Add(INFO_MAX_NAME_LEN);
                    _settings.Add(MaxNameLength, MAX_NAME_LENGTH);
                    _settings.Add(INFO_MAX_OWNER_LEN);
                    _settings.Add(MaxOwnerLength, MAX_OWNER_LENGTH);
                    _settings.Add(INFO_HDR_MEM);
                    _settings.Add(MBHeaderMemory, MB_HEADER_MEMORY);
                    _settings.Add(INFO_HIDE_NOTE);
                    _settings.Add(HideNotifications, HIDE_NOTIFICATIONS);
                    _settings.Add(INFO_ERROR_HIST_ENABLE);
                    _settings.Add(ErrorHistoryEnabled, ERROR_HISTORY_ENABLED);
                    _settings.Add(INFO_ERROR_HIST_DEPTH);
                    _settings.Add(ErrorHistoryDepth, ERROR_HISTORY_DEPTH);
                }
                else {
                    // An existing file is updated in place by record name, which leaves the
                    // description lines untouched.
                    _settings.AddOrSet(DEFAULT_OWNER_USER, DefaultOwnerUser);
                    _settings.AddOrSet(LAST_PATH, LastPath);
                    _settings.AddOrSet(LAST_FILE, LastFile);
                    _settings.AddOrSet(DATE_FORMAT, DateFormat);
                    _settings.AddOrSet(MAX_NAME_LENGTH, MaxNameLength);
                    _settings.AddOrSet(MAX_OWNER_LENGTH, MaxOwnerLength);
                    _settings.AddOrSet(MB_HEADER_MEMORY, MBHeaderMemory);
                    _settings.AddOrSet(HIDE_NOTIFICATIONS, HideNotifications);
                    _settings.AddOrSet(ERROR_HISTORY_ENABLED, ErrorHistoryEnabled);
                    _settings.AddOrSet(ERROR_HISTORY_DEPTH, ErrorHistoryDepth);
                    // For an older-layout file these records do not exist yet, so they are left to
                    // the append block below, which also writes the hosts file.
                    if (!_setup_v2_recs) {
                        _settings.AddOrSet(COMS_ENABLED, ComsEnabled);
                        _settings.AddOrSet(ALLOW_REMOTE_HOSTS, AllowRemoteHosts);
                        _settings.AddOrSet(ONLY_KNOWN_HOSTS, OnlyKnownHosts);
                        _settings.AddOrSet(ALLOW_GENERICS, AllowGenericConnections);
                        SaveHosts();                            // Save Hosts
                    }
                }
                // This block runs for a brand-new file and for an older-layout file that Read
                // flagged; it also writes the hosts file. Clearing the flag first stops a second
                // Save from appending the records again.
                if (_setup_v2_recs) {
                    _setup_v2_recs = false;
                    _settings.Add(INFO_COMS_ENABLED);
                    _settings.Add(ComsEnabled, COMS_ENABLED);
                    _settings.Add(INFO_ALLOW_REMOTE_HOSTS);
                    _settings.Add(AllowRemoteHosts, ALLOW_REMOTE_HOSTS);
                    _settings.Add(INFO_ONLY_KNOWN_HOSTS);
                    _settings.Add(OnlyKnownHosts, ONLY_KNOWN_HOSTS);
                    _settings.Add(INFO_ALLOW_GENERICS);
                    _settings.Add(AllowGenericConnections, ALLOW_GENERICS);
                    SaveHosts();                                // Save Hosts
                }
                // The final result comes from the store's own Save. Failures inside SaveHosts are
                // recorded in Data.LastError but do not change this result.
                return _settings.Save(SETTINGS_FILE);
            }
            catch (Exception ex) {
                Data.LastError = "Exception saving Settings. Error: " + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Reads the hosts file.
        /// </summary>
        private static void ReadHosts() {
            try {
                // When the file is missing or empty, AllowedHosts keeps its current contents
                // instead of being cleared.
                if (!File.Exists(HOSTS_FILE)) return;
                string[] hosts  = File.ReadAllLines(HOSTS_FILE);
                if (hosts.Length != 0) {
                    // Each line of the file becomes one host entry, and the in-memory list is
                    // replaced only when there is at least one line.
                    AllowedHosts.Clear();
                    AllowedHosts.AddRange(hosts);
                }
            }
            catch (Exception ex) {
                // The error is recorded but not returned, so Read still reports success when the
                // hosts file fails to load.
                Data.LastError = "Exception reading Allowed Hosts List. Error: " + ex.Message;
            }
        }
        /// <summary>
        /// Saves the hosts file.
        /// </summary>
        private static void SaveHosts() {
            try {
                // An empty list never overwrites the file, so hosts removed down to zero will come
                // back on the next ReadHosts.
                if (null == AllowedHosts || AllowedHosts.Count == 0) return;
                // The old file is deleted so the new list fully replaces it.
                if (File.Exists(HOSTS_FILE)) File.Delete(HOSTS_FILE);
                File.WriteAllLines(HOSTS_FILE, AllowedHosts);
            }
            catch (Exception ex) {
                Data.LastError = "Exception saving Allowed Hosts List. Error: " + ex.Message;
            }
        }
    }
}
