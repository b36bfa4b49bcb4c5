using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalsaDex.UserControls;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class HomeTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        static void Click(Control c) => typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });

        // Readies language and fonts as Program.Main does, with the INI beside the tests.
        static frmMains Main()
        {
            frmMains main = SettingsScreenTests.Main();
            main.ShowScreen(1, 1, 0);
            return main;
        }

        static frmMains Home()
        {
            frmMains main = Main();
            Click(Get<Control>(main.oHomeUI, "btnHomeScan"));
            Assert.Equal(frmMains.enumSetps.enumSScanArea, frmMains.oCurrentStep);
            return main;
        }

        [Fact]
        public void WizardSavesTheChosenAreasThroughScanOptions()
        {
            frmMains main = Home();
            ucHome home = main.oHomeUI;
            home.what2search_chkInternetExplorer.Checked = false;
            home.what2search_chkMicrosoftOutlook.Checked = false;
            home.what2search_chkFileSystem.Checked = true;
            home.what2Search_chkRegsitry.Checked = true;
            Click(Get<Control>(home, "cbtnStartScan"));
            Assert.Equal(frmMains.enumSetps.enumSScanType, frmMains.oCurrentStep);
            Get<CheckBox>(home, "chkCreditCard").Checked = true;
            Assert.True(home.SaveCustomScanSettings());
            cScanOptions saved = new cScanOptions();
            Assert.True(saved.Load());
            Assert.True(saved.FileSystem && saved.Registry);
            Assert.False(saved.InternetExplorer || saved.Outlook);
            SettingsScreenTests.Drop(main);
        }

        [Fact]
        public void ScanHandsOverToTheScanner()
        {
            frmMains main = Home();
            Get<RadioButton>(main.oHomeUI, "rbFullScan").Checked = true;
            Click(Get<Control>(main.oHomeUI, "cBtnPrivacyIdScan"));
            Assert.NotNull(cGlobal.oWhat2Search.ScanOptions);
            Assert.True(main.oScannerUI.Visible);
            Assert.False(main.oHomeUI.Visible);
            SettingsScreenTests.Drop(main);
        }

        // With a vault entry the wizard reads its saved choices back through the search options (a
        // category's Exclude tick, the add-to-vault option), and a scan with them still finds numbers.
        [Fact]
        public void WithAVaultEntryTheWizardKeepsItsChoicesAndTheScanStillFindsNumbers()
        {
            string sData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            string sDir = Path.Combine(Path.GetTempPath(), "vaultscan" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            try
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", sDir + "-data");
                File.WriteAllText(Path.Combine(sDir, "a.txt"), "SSN 123-45-6789");
                cPersonalInformationVault.Email = "bo@example.org";
                Assert.True(new cPersonalInformationVault { Name = "Bo" }.Save());
                cPersonalInformationVault vault = new cPersonalInformationVault { Name = "Bo", Id = new cPersonalInformationVault().GetMasterIdFromName("Bo") };
                Assert.True(vault.AddValues(new cPersonalInformationType().GetPersonalInformationTypeId("Credit Card"), "4111 1111 1111 1111", "manual"));
                Assert.True(vault.InsertSelectedRecords());

                frmMains main = Home();
                ucHome home = main.oHomeUI;
                home.what2search_chkFileSystem.Checked = Get<CheckBox>(home, "chkSocialSecNo").Checked = true;
                Click(Get<Control>(home, "cbtnStartScan"));
                DataGridView dgv = Get<DataGridView>(home, "dgvResults");
                dgv.Rows[0].Cells[4].Value = false;
                dgv.Rows[1].Cells[4].Value = true;
                Assert.True(home.SaveCustomScanSettings());
                SettingsScreenTests.Drop(main);

                main = Home();
                home = main.oHomeUI;
                dgv = Get<DataGridView>(home, "dgvResults");
                Assert.Equal(new[] { false, true }, new[] { 0, 1 }.Select(i => Convert.ToBoolean(dgv.Rows[i].Cells[4].Value)));
                Assert.True(Get<CheckBox>(home, "chkAddToVault").Enabled);
                Click(Get<Control>(home, "cbtnStartScan"));
                Assert.True(home.SaveCustomScanSettings());
                cFileSystemScanOptions fs = cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions;
                Assert.NotEmpty(fs.SearchOptions.VaultSearchOptions.Rows);
                fs.FileTypeScanOptions = SearchInFilters.SearchInAllFilesTypes;
                fs.SearchLocationOptions = FileSearchLocationOptions.SearchInCustomLocations;
                fs.IncludeFolderList.Clear();
                fs.IncludeFolderList.Add(new cIncludeExcludeFolder(sDir, true));
                cFileSystem scan = new cFileSystem { What2Search = cGlobal.oWhat2Search };
                Assert.True(scan.Scan());
                Assert.Contains(scan.ScanResult.Rows.Cast<DataRow>(), r => Convert.ToString(r[1]) == "123-45-6789");
                SettingsScreenTests.Drop(main);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", sData);
                Directory.Delete(sDir, true);
                Directory.Delete(sDir + "-data", true);
            }
        }

        [Fact]
        public void LastScanSummaryShowsAfterAScan()
        {
            frmMains main = Main();
            using (cData db = new cData())
            {
                if (!db.IsDatabaseExists()) db.CreateDatabase();
                db.OpenDatabase();
                db.oSQLitecommand.CommandText = "Create Table If Not Exists last_scan_summary (item_count INTEGER, del_item_count INTEGER, redact_item_count INTEGER, enc_item_count INTEGER, date_time TEXT, exc_item_count INTEGER)";
                db.oSQLitecommand.ExecuteNonQuery();
                db.oSQLitecommand.CommandText = "Delete From last_scan_summary";
                db.oSQLitecommand.ExecuteNonQuery();
                db.oSQLitecommand.CommandText = "Insert Into last_scan_summary Values (@n, 1, 0, 0, @d, 0)";
                db.oSQLitecommand.Parameters.AddWithValue("@n", 3);
                db.oSQLitecommand.Parameters.AddWithValue("@d", DateTime.Now.ToString(cGlobal.dateDBFormat));
                db.oSQLitecommand.ExecuteNonQuery();
                db.oSQLiteConnection.Close();
            }
            main.ShowScreen(1, 1, 1);
            ucHome home = main.oHomeUI;
            Assert.Equal(3, main.m_TotalItemCount);
            Assert.Equal(string.Format(lang.cResourceManager.LoadString("Strings.Summarytextid"), 3), Get<Label>(home, "lblSummary").Text);
            Assert.Equal(3, home.ScanChildTab.SelectedIndex);
            Assert.True(home.clblIdentityTracesHeading.Visible);
            SettingsScreenTests.Drop(main);
        }
    }
}
