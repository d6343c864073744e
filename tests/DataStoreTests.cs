/*
 * These xUnit tests check the DorraNo library: DataStore save-and-reopen round trips, name lookup
 * after items are edited or inserted, nested packs with awkward text, failed saves, reading
 * old-format ElbeRex files, and getters given an explicit pack. They also drive library forms
 * without a user. Click invokes a private handler by reflection, Find forces a window handle to
 * exist, and Answer closes a modal dialog from a timer. Several tests set the shared Data.Current*
 * statics, so the collection attribute keeps them from running in parallel.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DorraNo;
using DorraNo.forms;
using Xunit;

namespace Tests
{
    // Mono's forms and the Data.Current* statics are not safe to drive from two test threads at once
    [Collection("Forms and Current")]
    public class DataStoreTests
    {
        static string TempDir()
        {
            // Each call makes a new randomly named folder under the temp directory, so no test
            // sees another test's files.
            string dir = Path.Combine(Path.GetTempPath(), "mvtests", Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        // Runs a form's private handler, as a click on its control does
        internal static void Click(Form form, string handler)
        {
            // Handlers are looked up by name with a null sender. A misspelled name makes GetMethod
            // return null, and Invoke then throws; an exception inside the handler arrives wrapped
            // in a TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        // A list raises its selection events only once its window exists
        internal static T Find<T>(Form form, string name) where T : Control
        {
            // Find searches nested controls too; if no control has the name, indexing [0] throws.
            T control = (T)form.Controls.Find(name, true)[0];
            // Reading Handle creates the control's window, which a form that is never shown would
            // not otherwise do; the string itself is discarded.
            control.Handle.ToString();
            return control;
        }

        // Answers the dialog that the call shows, from a timer that ticks in the dialog's message loop
        internal static T Answer<T>(Func<T> call, Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread. A modal ShowDialog inside call runs
            // its own message loop, so the tick still fires while call is blocked.
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                // The timer stops before answering so the dialog is answered only once. The most
                // recently opened form is taken to be the dialog, and setting its DialogResult
                // closes it.
                timer.Tick += (s, e) => { timer.Stop(); answer(Application.OpenForms[Application.OpenForms.Count - 1]); };
                timer.Start();
                return call();
            }
        }

        [Fact]
        public void DataPackSavedAsDataStoreOpensWithTheSameItems()
        {
            DataPack pack = new DataPack();
            pack.Add(42, "answer", "A1");
            pack.Add("two words", "text", "T1");
            pack.Add(true, "flag", "F1");
            pack.Add(2.5d, "ratio", "R1");
            pack.Add('x', "letter");
            string file = Path.Combine(TempDir(), "pack.mds");
            // The store gets a name and a folder; Save(file) below writes to the explicit path,
            // and LastError becomes the assertion message if saving fails.
            DataStore store = new DataStore(pack, "pack", Path.GetDirectoryName(file));
            store.CodeDescription = "Reference";
            Assert.True(store.Save(file), Data.LastError);

            // The file was saved as "pack.mds" in that folder, and the test expects this
            // name-and-folder constructor to load it back.
            DataStore read = new DataStore("pack", Path.GetDirectoryName(file));
            Assert.Equal(5, read.ItemCount);
            Assert.Equal("Reference", read.CodeDescription);
            Assert.Equal(DataType.TYPE.INT, read.GetItem("answer").Type);
            Assert.Equal(42, read.GetItem("answer").IntValue);
            Assert.Equal("A1", read.GetItem("answer").Code);
            Assert.Equal("two words", read.GetItem("text").StringValue);
            Assert.Equal("T1", read.GetItem("text").Code);
            Assert.True(read.GetItem("flag").BoolValue);
            Assert.Equal(DataType.TYPE.DOUBLE, read.GetItem("ratio").Type);
            Assert.Equal(2.5d, read.GetItem("ratio").DoubleValue);
            Assert.Equal('x', read.GetItem("letter").CharValue);
        }

        [Fact]
        public void NamesFindTheirItemsAfterAddEditAndInsert()
        {
            DataPack pack = new DataPack();
            // Add returns the new item's index. The name "a/b" is found below as "a_b", so the
            // slash is changed when the name is stored.
            Assert.Equal(0, pack.Add(1, "a/b"));
            Assert.Equal(1, pack.GetInt("a_b"));
            pack.Add(2, "b");
            pack.Add(3);
            // Index 2 is the unnamed item added just above; replacing it gives it the name "c".
            Assert.NotNull(pack.Edit(2, new DataItem(3, "c", -1)));
            Assert.Equal(3, pack.GetInt("c"));
            // Three items are given but 2 is expected; the middle item reuses the existing name
            // "c".
            Assert.Equal(2, pack.InsertRange(1, new[] { new DataItem(10, "x", -1), new DataItem(20, "c", -1), new DataItem(30, "y", -1) }));
            // The insertion shifts "b" away from index 1, yet lookup by name still finds it, so
            // the name lookup follows the new positions.
            Assert.Equal(2, pack.GetInt("b"));
            Assert.Equal(30, pack.GetInt("y"));
        }

        [Fact]
        public void MultiLineTextAndCodeDelimitersOpenInTheirPack()
        {
            DataPack inner = new DataPack();
            // The newline and the "}{" pair inside a nested pack must survive the file format,
            // which delimits items.
            inner.Add("line one\nline two", "text");
            inner.Add("a}{b", "odd");
            DataPack pack = new DataPack();
            pack.Add(inner, "sub");
            pack.Add(7, "after");
            string dir = TempDir();
            // Save with no argument writes into the folder given to the constructor.
            Assert.True(new DataStore(pack, "nested", dir).Save(), Data.LastError);

            DataStore read = new DataStore("nested", dir);
            Assert.Equal(2, read.ItemCount);
            Assert.Equal(7, read.GetInt("after"));
            Assert.Equal("a}{b", read.GetDatapack("sub").GetString("odd"));
            // Removing \r lets the check pass whether the newline is read back as \n or \r\n.
            Assert.Equal("line one\nline two", read.GetDatapack("sub").GetString("text").Replace("\r", ""));
        }

        [Fact]
        public void SaveWritesToTheGivenFolderAndAFailedSaveKeepsTheItems()
        {
            DataPack pack = new DataPack();
            pack.Add(1, "one");
            DataStore store = new DataStore(pack, "store", TempDir());
            // The "new" subfolder does not exist yet; the save is expected to create it and then
            // update store.Path to that folder.
            string file = Path.Combine(TempDir(), "new", "store.mds");
            Assert.True(store.Save(file), Data.LastError);
            Assert.Equal(Path.GetDirectoryName(file), store.Path);

            store.Add(2, "two");
            // This path treats the file just written as a folder, so it cannot be written, and
            // Close is expected to fail while keeping both items.
            store.FileName = Path.Combine(file, "store.mds");
            Assert.False(store.Close());
            Assert.Equal(2, store.ItemCount);
        }

        [Fact]
        public void OldFormatFileOpensAsElbeRexData()
        {
            string file = Path.Combine(TempDir(), "old.mvc");
            ElbeRex.ElbeRexFile old = new ElbeRex.ElbeRexFile();
            old.newFile(file, "tests");
            old.addEntry("title", "My Site");
            old.addEntry("db", "host", "localhost");
            old.addEntry("db", "port", 5432);
            old.addEntry("cache", "enabled", true);
            Assert.True(old.saveFile(), ElbeRex.ElbeRexFile.getLastError());

            ElbeRexData data = ElbeRexData.OpenFile(file);
            Assert.Equal("My Site", data.getValue("title"));
            Assert.Equal("localhost", data.getValue("db", "host"));
            Assert.Equal(5432, data.getIntValue("db", "port"));
            Assert.True(data.getBoolValue("cache", "enabled"));
            // Section names come back in the order they were first added; the entry without a
            // section, "title", is not listed among them.
            Assert.Equal(new[] { "db", "cache" }, data.getSectionNames());
        }

        [Fact]
        public void ItemGettersLookInThePackOrStoreGiven()
        {
            DataPack current = new DataPack(), given = new DataPack();
            current.Add(1, "n");
            given.Add(2, "n");
            // The current pack holds 1 and the given pack holds 2, so reading 2 shows the getter
            // used the pack it was given.
            Data.CurrentDataPack = current;
            Assert.Equal(2, Data.GetDataPackItem("n", given).IntValue);
            Data.CurrentDataStore = new DataStore(current);
            Assert.Equal(2, Data.getDataStoreItem(0, new DataStore(given)).IntValue);
        }

        [Fact]
        public void StoreDialogsWithNoStoreDoNotThrow()
        {
            Data.CurrentDataStore = null;
            // With no current store, each dialog is answered so the call can return; a null result
            // and an empty store are expected rather than an exception.
            Assert.Null(Answer(() => Data.AddDataStoreHeaderData(), f => f.DialogResult = DialogResult.OK));
            Assert.Equal(0, Answer(() => Data.EditDataStore(), f => f.DialogResult = DialogResult.Cancel).ItemCount);
        }

        [Fact]
        public void EditDataItemsDeletesAndEditsTheRowsPicked()
        {
            DataPack pack = new DataPack();
            pack.Add("a"); pack.Add("b"); pack.Add("c");
            EditDataItems form = new EditDataItems(pack);
            ListView list = Find<ListView>(form, "ListView");
            // Deleting row 0 twice removes "a" and then "b", which has moved up to row 0, so "c"
            // is left first. This relies on the list refreshing after each delete.
            list.Items[0].Selected = true;
            Click(form, "DeleteBtn_Click");
            list.Items[0].Selected = true;
            Click(form, "DeleteBtn_Click");
            Assert.Equal("c", pack.Items[0].StringValue);

            DataStore store = new DataStore(pack);
            store.CodeDescription = "Reference";
            form = new EditDataItems(store);
            Find<ListView>(form, "ListView").Items[0].Selected = true;
            string caption = null;
            // The edit dialog's third control is its Code label
            Answer(() => { Click(form, "EditBtn_Click"); return 0; }, f => { caption = f.Controls[2].Text; f.DialogResult = DialogResult.Cancel; });
            Assert.Equal("Reference", caption);
        }

        [Fact]
        public void MergeSelectCreateOrOpenDropsTheSourceChosenBefore()
        {
            // A current store must exist for the DataStore check box to have a source to pick.
            Data.CurrentDataStore = new DataStore(new DataPack());
            MergeSelect form = new MergeSelect(new DataPack());
            Find<CheckBox>(form, "DataStoreCheckBox").Checked = true;
            Assert.NotNull(form.DataPack2);
            Find<CheckBox>(form, "CreateCheckBox").Checked = true;
            // Checking Create drops the DataStore source picked above, and checking Open after
            // re-picking it drops it again.
            Assert.Null(form.DataPack2);
            Find<CheckBox>(form, "DataStoreCheckBox").Checked = true;
            Find<CheckBox>(form, "OpenCheckBox").Checked = true;
            Assert.Null(form.DataPack2);
        }
    }
}
