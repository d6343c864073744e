/*
 * Checks DorraNo's shared store across processes: posting, opening and closing data shares, header
 * slots, sorting, settings saved by one process and read by another, and the share list form.
 * StoreFixture opens one store, named after this process, for the whole class; tests that close it
 * reopen it under that name in a finally block so the tests after them still find it. Client runs
 * ShareClient.exe under mono and returns its trimmed output, which the tests compare with expected
 * text. Private fields and internal static methods are reached by reflection through the helpers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorraNo;
using DorraNo.forms;
using Xunit;

namespace Tests
{
    // One store of its own for the run, opened once: DorraNo keeps the store's name and counters in statics
    public class StoreFixture : IDisposable
    {
        /// <summary>
        /// The process ID keeps runs in separate processes from opening the same store.
        /// </summary>
        public static readonly string Name = "MVTests" + Process.GetCurrentProcess().Id;
        public StoreFixture() { Assert.True(Data.CreateOrOpenShareStore(Name), Data.LastError); }
        public void Dispose() { Data.CloseShareStore(); }
    }

    [Collection("Forms and Current")]
    public class SettingsAndShareTests : IClassFixture<StoreFixture>
    {
        // Runs tests/ShareClient (the second process) and gives back what it printed
        static string Client(string args, string dataHome = null)
        {
            // The path is quoted so a base folder with spaces still reaches the client as one
            // argument.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ShareClient.exe") + "\" " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            if (dataHome != null) psi.EnvironmentVariables["XDG_DATA_HOME"] = dataHome;
            using (Process client = Process.Start(psi))
            {
                // The whole output is read before WaitForExit, so a full output pipe cannot leave
                // both processes waiting on each other.
                string output = client.StandardOutput.ReadToEnd().Trim();
                client.WaitForExit();
                return output;
            }
        }

        static DataShare Post(string name, string greeting)
        {
            // Posts a share holding the two items the client reads back, "greeting" and "answer"
            // (42); a result below zero fails the test.
            DataShare share = Data.CreateDataShare(name, "tests");
            share.Add(greeting, "greeting");
            share.Add(42, "answer");
            Assert.True(Data.PostDataShare(share) >= 0, Data.LastError);
            return share;
        }

        // Reads through the share's own view of its data (private, so by reflection): reopening
        // by name maps the share afresh and would not see a view disposed by another share's close
        static byte FirstDataByte(DataShare share)
        {
            // The field names are looked up as strings, so renaming _shareMmf or _dataAcc breaks
            // this helper; _dataAcc is searched as an instance or a static field.
            object mmf = typeof(DataShare).GetField("_shareMmf", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(share);
            FieldInfo acc = mmf.GetType().GetField("_dataAcc", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return ((MemoryMappedViewAccessor)acc.GetValue(mmf)).ReadByte(0);
        }

        // Calls a static internal method of DorraNo (Global, GlobalMmf) by reflection
        static object Call(string type, string method, params object[] args)
        {
            // The type name is prefixed with "DorraNo."; if the type or method is not found,
            // GetType or GetMethod returns null and the chained call throws.
            return typeof(Data).Assembly.GetType("DorraNo." + type).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void SettingsSavedAreReadBackByANewProcess()
        {
            // The settings folder lies under XDG_DATA_HOME, so the user's own settings stay untouched
            string dataHome = Path.Combine(Path.GetTempPath(), "mvtests", Path.GetRandomFileName());
            // A save prints nothing when it succeeds; the read prints format, depth and
            // HideNotifications separated by "|".
            Assert.Equal("", Client("save dd.MM.yyyy 7", dataHome));
            Assert.Equal("dd.MM.yyyy|7|True", Client("read", dataHome));
            // The settings file must land under the given data home, at
            // DorraNo/DataStores/MVShareStore.dat.
            Assert.Contains("Enable WCF Communications", File.ReadAllText(Path.Combine(dataHome, "DorraNo", "DataStores", "MVShareStore.dat")));
        }

        [Fact]
        public void ShareStaysReadableAfterAnotherIsClosed()
        {
            DataShare first = Post("first", "one");
            DataShare second = Post("second", "two");
            // The byte is read before and after the first share closes; a change would mean
            // closing one share disturbed another's view.
            byte secondByte = FirstDataByte(second);
            Assert.True(Data.CloseDataShare(first, true));
            Assert.Equal(secondByte, FirstDataByte(second));
            Assert.Equal("two", Data.OpenDataShare("second").GetString("greeting"));
            Data.CloseDataShare(second, true);
        }

        [Fact]
        public void StoreOpenedAfterAnotherIsClosedHoldsOnlyItsOwnShares()
        {
            Post("twice", "first store");
            Data.CloseShareStore();
            string other = StoreFixture.Name + "b";
            try
            {
                // The new store must start with no shares, though "twice" was posted to the closed
                // one.
                Assert.True(Data.CreateOrOpenShareStore(other), Data.LastError);
                Assert.Empty(Data.Shares());
                Stopwatch watch = Stopwatch.StartNew();
                DataShare share = Post("twice", "second store");
                // Posting the same name again must finish in under ten seconds.
                Assert.True(watch.Elapsed.TotalSeconds < 10, "the post waited for the closed store's lock");
                Assert.Equal("second store", Data.OpenDataShare("twice").GetString("greeting"));
                // The last field is ShareStore.Users as the client sees it; two users are
                // expected, this process and the client.
                Assert.Equal("second store|42|second store|2", Client("share " + other + " twice " + share.ID));
                Data.CloseDataShare(share, true);
            }
            finally
            {
                Data.CloseShareStore();
                Assert.True(Data.CreateOrOpenShareStore(StoreFixture.Name), Data.LastError);
            }
        }

        [Fact]
        public void FieldLengthsOfAClosedStoreAreTheOnesSettingsSave()
        {
            Data.CloseShareStore();
            try
            {
                // Opens a store with the lengths 40 and 20, which the test then expects in
                // DataShare.MaxNameLength and MaxOwnerLength after the store is closed.
                Assert.True(Data.CreateOrOpenShareStore(StoreFixture.Name + "c", 40, 20), Data.LastError);
                Data.CloseShareStore();
                // Settings.Save takes the lengths it writes from DataShare
                Assert.Equal(40, DataShare.MaxNameLength);
                Assert.Equal(20, DataShare.MaxOwnerLength);
            }
            finally
            {
                Data.CloseShareStore();
                Assert.True(Data.CreateOrOpenShareStore(StoreFixture.Name), Data.LastError);
            }
        }

        [Fact]
        public void ShareIsOpenedByNameAndIdFromASecondProcess()
        {
            DataShare share = Post("remote", "hello");
            Assert.Equal("hello|42|hello|2", Client("share " + StoreFixture.Name + " remote " + share.ID));
            Data.CloseDataShare(share, true);
        }

        [Fact]
        public void HeaderSlotsAreCountedToTheLastAndAFreedSlotIsTakenAgain()
        {
            // Takes every free header slot, as posting does, then frees one and takes a slot again
            List<int> taken = new List<int>();
            int slot;
            while ((slot = (int)Call("Global", "getNextHeaderSlot", 1000000L + taken.Count)) >= 0) taken.Add(slot);
            try
            {
                // When every slot is taken, the store's count equals ShareList.Capacity.
                Assert.Equal(ShareList.Capacity, ShareStore.Count);
                Call("GlobalMmf", "clearHeader", taken[0], true);
                // The freed slot must be the one handed out next.
                Assert.Equal(taken[0], (int)Call("Global", "getNextHeaderSlot", 999999L));
            }
            finally
            {
                // Frees every slot taken, the one taken again included, so later tests have free
                // slots.
                foreach (int s in taken) Call("GlobalMmf", "clearHeader", s, true);
            }
        }

        [Fact]
        public void SharesAreSortedByDateStamp()
        {
            // The share made first, with the lower ID, carries the later date stamp
            Header first = Data.CreateDataShare("made first", "tests").Header;
            Header second = Data.CreateDataShare("made second", "tests").Header;
            // The stamps run against creation order, so the sort must follow DateStamp, smallest
            // first, not ID.
            first.DateStamp = 2;
            second.DateStamp = 1;
            List<Header> sorted = new ShareList.Sort(ShareList.Sort.SORTBY.DATESTAMP).sortList(new List<Header> { first, second });
            Assert.Equal(new[] { "made second", "made first" }, sorted.Select(h => h.Name));
        }

        [Fact]
        public void ShareWithNoNameLeavesTheListWhenItsLastUserCloses()
        {
            DataShare share = Post(null, "unnamed");
            // A second user is opened by ID, since the share has no name to open it by.
            DataShare copy = Data.OpenDataShare(share.ID);
            // A close without the force argument still unposts the share while the copy stays
            // open.
            Assert.True(Data.CloseDataShare(share));
            Assert.False(share.Posted);
            copy.Close();
        }

        [Fact]
        public void ShareItemGetterAndHeaderDialogUseTheShareGiven()
        {
            Data.CurrentDataShare = null;
            // With no current share, the header dialog gives null even when it is answered with
            // OK.
            Assert.Null(DataStoreTests.Answer(() => Data.AddDataShareHeaderData(), f => f.DialogResult = DialogResult.OK));
            DataShare current = Data.CreateDataShare("current", "tests"), given = Data.CreateDataShare("given", "tests");
            current.Add(1, "n");
            given.Add(2, "n");
            Data.CurrentDataShare = current;
            // Both shares hold "n"; the value 2 shows that the share passed in is used, not the
            // current one.
            Assert.Equal(2, Data.getDataShareItem("n", given).IntValue);
        }

        [Fact]
        public void ShareListRefreshDropsTheSelectionAndKeepsFilterSort()
        {
            DataShare share = Post("listed", "hi");
            ListDataShares form = new ListDataShares();
            // Selecting the first row enables Open; a refresh must drop the selection and disable
            // it again.
            DataStoreTests.Find<ListView>(form, "ListView").Items[0].Selected = true;
            Assert.True(DataStoreTests.Find<Button>(form, "OpenBtn").Enabled);
            DataStoreTests.Click(form, "RefreshBtn_Click");
            Assert.False(DataStoreTests.Find<Button>(form, "OpenBtn").Enabled);

            // A form given filters must keep FilterSortBtn enabled after a refresh.
            form = new ListDataShares(null, false, new ShareList.Filters(true, true));
            DataStoreTests.Click(form, "RefreshBtn_Click");
            Assert.True(DataStoreTests.Find<Button>(form, "FilterSortBtn").Enabled);
            Data.CloseDataShare(share, true);
        }
    }
}
