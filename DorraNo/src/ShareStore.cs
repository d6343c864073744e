/*
 * This is the public entry point for joining and leaving a named store. It fills in defaults,
 * opens the Global Area through Global and then the Header List through ShareList, and closes the
 * Global Area again when the Header List fails to open. The properties forward to Global and Data.
 */
using System;

namespace DorraNo
{
    public class ShareStore
    {
        public static readonly string DEFAULT_NAME
                            = Properties.Settings.Default.DEF_SHARESTORE_NAME;
        /// <summary>
        /// This is the lower bound for name width. CreateOrOpen raises any smaller maxNameLen to it
        /// after the settings default is applied, so a requested 10 becomes 15.
        /// </summary>
        public static readonly int MIN_NAME_LEN = 15;
        public static string DateFormat { get; set; }
                            = Properties.Settings.Default.DEF_DATE_FORMAT;

        public static bool CreateOrOpen (string name = null,
            int maxNameLen = 0, int maxOwnerLen = 0)
        {
            if (String.IsNullOrEmpty(name)) name = DEFAULT_NAME;
            if (maxNameLen == 0) maxNameLen = Settings.MaxNameLength;
            if (maxNameLen < MIN_NAME_LEN) maxNameLen = MIN_NAME_LEN;
            // The owner width has a settings default but no minimum.
            if (maxOwnerLen == 0) maxOwnerLen = Settings.MaxOwnerLength;

            if (!Global.CreateOrOpen(name, maxNameLen, maxOwnerLen))
                return false;

            else if (!ShareList.Open())
            {
                // The Global Area opened above is closed again, so its user count falls back
                Global.Close();
                return false;
            }

            else return true;
        }

        /// <summary>
        /// Open only joins an existing store and fails when Global.Open does. No widths are passed
        /// in.
        /// </summary>
        public static bool Open(string name = null)
        {
            if (String.IsNullOrEmpty(name)) name = DEFAULT_NAME;
            if (!Global.Open(name)) return false;

            else if (!ShareList.Open())
            {
                Global.Close();
                return false;
            }

            return true;
        }

        public static void Close()
        {
            // The shares this process has open close first, while their headers are still in the
            // store's list. The Header List closes before the Global Area.
            DataShare.CloseAll();
            // The Header List closes before the Global Area.
            ShareList.Close();
            Global.Close();
        }

        public static bool ShareStoreExists(string name)
        { return GlobalMmf.Exists(name); }

        public static string Name
        {
            get { return Global.Name; }
            set { Global.Name = value; }
        }

        public static int Users { get { return Global.Users; } }
        public static int Count { get { return Global.HdrCount; } }

        public static bool isOpen { get { return Global.isOpen; } }
        public static string LastError
        {
            get { return Data.LastError; }
            set { Data.LastError = value; }
        }

    }
}
