using System;
using DorraNo;

namespace ShareClient
{
    /// <summary>
    /// The second process of tests/SettingsAndShareTests.cs:
    /// "save format depth" saves the settings, "read" reads them back and prints them,
    /// "share store name id" opens the share by name and by ID and prints its items and the store's users.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args[0] == "save")
            {
                Data.DateFormat = args[1];
                Settings.ErrorHistoryDepth = int.Parse(args[2]);
                Settings.HideNotifications = true;
                return Data.SaveSettings() ? 0 : Fail();
            }
            if (args[0] == "read")
            {
                if (!Data.ReadSettings()) return Fail();
                Console.WriteLine(Data.DateFormat + "|" + Settings.ErrorHistoryDepth + "|" + Settings.HideNotifications);
                return 0;
            }
            if (!Data.OpenShareStore(args[1])) return Fail();
            DataShare byName = Data.OpenDataShare(args[2]);
            DataShare byId = Data.OpenDataShare(long.Parse(args[3]));
            if (byName == null || byId == null) return Fail();
            Console.WriteLine(byName.GetString("greeting") + "|" + byName.GetInt("answer") + "|" + byId.GetString("greeting") + "|" + ShareStore.Users);
            byName.Close();
            byId.Close();
            Data.CloseShareStore();
            return 0;
        }

        static int Fail()
        {
            Console.WriteLine("Error: " + Data.LastError);
            return 1;
        }
    }
}
