using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalsaDex.UserControls;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    [Collection("Settings")]
    public class SettingsTests
    {
        internal static T Field<T>(object o, string sName) => (T)o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        internal static object Call(object o, string sName, params object[] args) => o.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        [Fact]
        public void ScanOptionsKeepDrivePathsAcrossSaveAndLoad()
        {
            var o = new cScanOptions();
            o.Load();
            o.FileSystemScanOptions.SearchLocationOptions = FileSearchLocationOptions.SearchInCustomLocations;
            o.FileSystemScanOptions.IncludeFolderList = new[] { new cIncludeExcludeFolder(@"C:\Docs", true), new cIncludeExcludeFolder(@"D:\Work\Sub", false) }.ToList();
            o.FileSystemScanOptions.ExcludeFolderList = new[] { new cIncludeExcludeFolder(@"C:\Docs\Private", true) }.ToList();
            o.Save();

            var r = new cScanOptions();
            Assert.True(r.Load());
            Assert.Equal(FileSearchLocationOptions.SearchInCustomLocations, r.FileSystemScanOptions.SearchLocationOptions);
            Assert.Equal(new[] { @"C:\Docs:True", @"D:\Work\Sub:False" }, r.FileSystemScanOptions.IncludeFolderList.Select(f => f.Path + ":" + f.IncludeSubDirectory));
            Assert.Equal(@"C:\Docs\Private", r.FileSystemScanOptions.ExcludeFolderList.Single().Path);
        }

        // A folder opened down the picker's tree from the drive "/" and added with All file types is the next scan's location,
        // and both come back when the picker opens again.
        [Fact]
        public void FolderChosenInThePickerIsTheNextScansLocation()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "pick-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            using (var f = new Form())
            {
                var uc = new ucWhat2SearchLocation();
                f.Controls.Add(uc);
                var tv = Field<TreeView>(uc, "tvSearch");
                Field<ListView>(uc, "lstWhereToScan").Items.Clear();
                TreeNode node = tv.Nodes[0];
                foreach (string sPart in new[] { "/" }.Concat(sDir.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)))
                {
                    node.Expand();
                    node = node.Nodes.Cast<TreeNode>().First(n => n.Text == sPart);
                }
                tv.SelectedNode = node;
                Call(uc, "btnAdd_Click", null, EventArgs.Empty);
                Field<RadioButton>(uc, "optSecificFileTypes").Checked = true;
                Call(uc, "btnPreviousStep_Click", null, EventArgs.Empty);
            }

            var o = new cScanOptions();
            Assert.True(o.Load());
            Assert.Equal(FileSearchLocationOptions.SearchInCustomLocations, o.FileSystemScanOptions.SearchLocationOptions);
            Assert.Equal(sDir, o.FileSystemScanOptions.IncludeFolderList.Single().Path.Replace('\\', '/'));
            using (var f = new Form())
            {
                var uc = new ucWhat2SearchLocation();
                f.Controls.Add(uc);
                Assert.Equal(sDir, Field<ListView>(uc, "lstWhereToScan").Items.Cast<ListViewItem>().Single().Text.Replace('\\', '/'));
                Assert.True(Field<RadioButton>(uc, "optSecificFileTypes").Checked);
            }
        }

        // The picker's root shows the loaded name for the computer, not the key it is loaded under.
        [Fact]
        public void ThePickersRootShowsTheComputersName()
        {
            if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings == null)
                Program.SetLanguage();
            using (var uc = new ucWhat2SearchLocation())
                Assert.Equal("My Computer", Field<TreeView>(uc, "tvSearch").Nodes[0].Text);
        }

        // The grid removes the row the user deletes after its UserDeletingRow handler has run, so that row alone goes.
        [Fact]
        public void DeletingAnExclusionRowRemovesThatRowAlone()
        {
            using (var f = new Form())
            {
                var uc = new ucSettings();
                f.Controls.Add(uc);
                var g = Field<DataGridView>(uc, "gvExclusionlist");
                Call(uc, "SetTheDataGridView");
                foreach (string s in new[] { "a", "b", "c" })
                    g.Rows[g.Rows.Add()].Cells[2].Value = s;
                g.CurrentCell = g.Rows[1].Cells[1];
                var e = new DataGridViewRowCancelEventArgs(g.Rows[1]);
                Call(uc, "myGridView_UserDeletingRow", g, e);
                if (!e.Cancel)
                    g.Rows.RemoveAt(1);
                Assert.Equal(new[] { "a", "c" }, g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            }
        }

        // The non-English picker lists the saved default folders ticked, so its Save has a location to keep.
        [Theory]
        [InlineData(FileSearchLocationOptions.SearchInUserProfile)]
        [InlineData(FileSearchLocationOptions.MyDocuments)]
        public void TheMultiPickerListsTheDefaultFoldersTicked(FileSearchLocationOptions eOption)
        {
            var o = new cScanOptions();
            o.Load();
            o.FileSystemScanOptions.SearchLocationOptions = eOption;
            o.Save();
            using (var uc = new ucWhat2SearchLocation_Multi())
            {
                var lst = Field<CheckedListBox>(uc, "lstWhat2SearchLocation");
                Assert.NotEmpty(lst.Items);
                Assert.Equal(lst.Items.Count, lst.CheckedItems.Count);
            }
        }

        // A scan-options save that goes through reports true.
        [Fact]
        public void ScanOptionsSaveReportsSuccess()
        {
            var o = new cScanOptions();
            o.Load();
            Assert.True(o.Save());
            Assert.True(o.SaveSearchOptionsOnly());
        }

        // Saving one type's filter for the mail module (0) and the file-system module (1) again keeps one row each, with its own flag.
        [Fact]
        public void SavingAFilterAgainKeepsEachModulesOwnRow()
        {
            foreach (int nMail in new[] { 1, 0 })
            {
                var o = new cScanOptions();
                o.Load();
                o.AddValues(9001, nMail, 0);
                o.AddValues(9001, 1, 1);
                o.Save();
            }
            var r = new cScanOptions();
            Assert.Equal("0", r.LoadSearchOptions(0).Select("PersonalInfoType_Id = 9001").Single()["Active"].ToString());
            Assert.Equal("1", r.LoadSearchOptions(1).Select("PersonalInfoType_Id = 9001").Single()["Active"].ToString());
        }
    }
}
