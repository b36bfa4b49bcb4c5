using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalsaDex.UserControls;
using ElreTia;
using Microsoft.Win32;
using Xunit;

namespace CalsaDex.Tests
{
    public class ScannerTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        const string Card = "4111 1111 1111 1111", SSN = "123-45-6789";
        readonly string sDir = Path.Combine(Path.GetTempPath(), "scantest" + Guid.NewGuid().ToString("N"));
        readonly frmMains main;
        readonly ucScanner scanner;

        public ScannerTests()
        {
            Directory.CreateDirectory(sDir);
            main = SettingsScreenTests.Main();
            main.ShowScreen(5, 5, 0);
            scanner = main.oScannerUI;
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Close();
            Directory.Delete(sDir, true);
        }

        static T Get<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, Any);
            return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o));
        }

        static void Set(object o, string name, object value)
        {
            FieldInfo f = o.GetType().GetField(name, Any);
            if (f != null) f.SetValue(o, value); else o.GetType().GetProperty(name, Any).SetValue(o, value);
        }

        static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMinutes(5);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done());
        }

        // What to scan: the file system of one folder, and the registry when asked.
        cWhat2Search What2Search(bool bRegistry)
        {
            cWhat2Search o = new cWhat2Search { ScanOptions = new cScanOptions() };
            o.ScanOptions.FileSystem = true;
            o.ScanOptions.Registry = bRegistry;
            o.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions { SearchOptions = new cCommonSearchOptions() };
            cGeneralSearchOption g = o.ScanOptions.FileSystemScanOptions.SearchOptions.GeneralSearchOptions;
            g.SocialSecNo = g.CreditCard = true;
            o.ScanOptions.FileSystemScanOptions.FileTypeScanOptions = SearchInFilters.SearchInAllFilesTypes;
            o.ScanOptions.FileSystemScanOptions.SearchLocationOptions = FileSearchLocationOptions.SearchInCustomLocations;
            o.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(new cIncludeExcludeFolder(sDir, true));
            return o;
        }

        DoWorkEventArgs Scan(Action whileRunning = null)
        {
            DoWorkEventArgs e = new DoWorkEventArgs(null);
            Thread t = new Thread(() => scanner.StartScan(ref e));
            scanner.WorkerThread = t;
            t.Start();
            if (whileRunning != null) whileRunning();
            Pump(() => !t.IsAlive);
            return e;
        }

        DataGridView Grid(int n) => Get<DataGridView>(scanner, "dataGridView" + n);

        [Fact]
        public void ScanRunsTheChosenStagesShowsProgressAndFillsTheTabs()
        {
            File.WriteAllText(Path.Combine(sDir, "a.txt"), "card " + Card + " and SSN " + SSN);
            cGlobal.oWhat2Search = What2Search(false);
            DoWorkEventArgs e = Scan();
            Assert.False(e.Cancel);
            Assert.True(Grid(5).Rows.Count >= 2);
            Assert.Equal(0, Grid(1).Rows.Count + Grid(6).Rows.Count);
            Assert.Equal(Grid(5).Rows.Count, scanner.m_TotalItemCount);
            Assert.NotEqual(string.Empty, Get<Label>(scanner, "DosGhr47bkA").Text);
            Assert.Equal(4, Get<TabControl>(scanner, "tabResults").SelectedIndex);
        }

        [Fact]
        public void AScanCanBePausedAndStopped()
        {
            bool bPaused = false;
            Thread worker = new Thread(() => { while (true) Thread.Sleep(10); }) { IsBackground = true };
            worker.Start();
            scanner.WorkerThread = worker;
            Call(scanner, "SuspendWorker");
            Pump(() => (worker.ThreadState & ThreadState.Suspended) != 0);
            Call(scanner, "ResumeWorker");
            Pump(() => (worker.ThreadState & ThreadState.Suspended) == 0);

            for (int i = 0; i < 200; i++)
                File.WriteAllText(Path.Combine(sDir, i + ".txt"), "SSN " + SSN);
            cGlobal.oWhat2Search = What2Search(true);
            DoWorkEventArgs e = Scan(() => Pump(() =>
            {
                if (Grid(5).Rows.Count == 0) return false;
                Set(scanner, "StopRequested", true);
                Set(scanner, "m_StopScan", true);
                bPaused = true;
                return true;
            }));
            Assert.True(bPaused);
            Assert.True(e.Cancel);
            Assert.Equal(0, Grid(6).Rows.Count);
        }

        // Findings of the file-system tab for the given files, as a scan leaves them.
        DataTable FileRows(params string[] files)
        {
            DataTable t = new cFileSystem().ScanResult.Clone();
            foreach (string f in files)
                t.Rows.Add("Credit Card", "Credit Card", Card, Path.GetDirectoryName(f), Path.GetFileName(f), "1", "");
            Grid(5).DataSource = t;
            Application.DoEvents();
            return t;
        }

        void Tick(int nRow) => Call(scanner, "Grid5_CellClick", Grid(5), new DataGridViewCellEventArgs(0, nRow));

        [Fact]
        public void TickedRowsAreCountedAndExcludeActsOnThemOnly()
        {
            string[] files = Enumerable.Range(0, 3).Select(i => Path.Combine(sDir, "x" + i + ".txt")).ToArray();
            DataTable t = FileRows(files);
            Tick(0);
            Tick(2);
            Assert.Equal("2", scanner.SelectedCountLbl.Text);

            var box = new cShredExcludeBox(new List<int> { 2 }, true, 0);
            box.Controls.Find("pnlContainer", true)[0].Controls.OfType<RadioButton>().First(r => Convert.ToString(r.Tag) == "Exclude").Checked = true;
            Call(box, "btnOKNew_Click", null, EventArgs.Empty);
            Assert.Equal(ucScanner.AIPAction.Exclude, ucScanner.eAIPAction);

            Assert.True(scanner.PerformShredExcludeAction());
            Pump(() => !Get<BackgroundWorker>(scanner, "backgroundWorker3").IsBusy);
            // The exclusion list's table and SQL are hidden strings, so only the results show it.
            Assert.Equal(new[] { "x1.txt" }, t.Rows.Cast<DataRow>().Select(r => r[4]));
            Assert.Equal(2, scanner.m_ExclusionItemCount);
        }

        [Fact]
        public void ShredRemovesTheTickedFilesAndKeepsTheRest()
        {
            string[] files = Enumerable.Range(0, 2).Select(i => Path.Combine(sDir, "s" + i + ".txt")).ToArray();
            foreach (string f in files) File.WriteAllText(f, "card " + Card);
            FileRows(files);
            Tick(1);
            Set(scanner, "moTicked", Call(scanner, "TickedRows"));
            Call(scanner, "aIPGetBrowsingActivityUpdateDataView");
            Call(scanner, "cleanAllSelectedRemainingItmes");
            Application.DoEvents();
            Assert.True(File.Exists(files[0]));
            Assert.False(File.Exists(files[1]));
            Assert.Equal(1, Grid(5).Rows.Count);
            Assert.Equal(1, scanner.m_DeletedItemCount);
        }

        static void Sql(string sFile, string sSql, params object[] oValues)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            using (var c = new SQLiteConnection("Data Source=" + sFile))
            using (var cmd = new SQLiteCommand(sSql, c))
            {
                c.Open();
                for (int i = 0; i < oValues.Length; i++) cmd.Parameters.AddWithValue("@p" + i, oValues[i]);
                cmd.ExecuteNonQuery();
            }
        }

        static string Text(DataGridView g) => string.Join("|", ((DataTable)g.DataSource).Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));

        // Browser profiles, IE history, an Outlook store, files and a registry value, planted where the engines look.
        [Fact]
        public void AScanFindsWhatIsPlantedInEveryLocationAndShowsItInItsTab()
        {
            string[] aVars = { "XDG_DATA_HOME", "XDG_CONFIG_HOME", "URLHISTORY_FILE", "RDO_STORE_ROOT" };
            string[] aSaved = aVars.Select(Environment.GetEnvironmentVariable).ToArray();
            string sData = Path.Combine(sDir, "data"), sConfig = Path.Combine(sDir, "config"), sFiles = Path.Combine(sDir, "files");
            try
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", sConfig);
                Environment.SetEnvironmentVariable("URLHISTORY_FILE", Path.Combine(sDir, "history.txt"));
                Environment.SetEnvironmentVariable("RDO_STORE_ROOT", Path.Combine(sDir, "mail"));
                foreach (string sProfile in new[] { Path.Combine(sData, "Google", "Chrome", "User Data", "Default"), Path.Combine(sConfig, "Opera Software", "Opera Stable") })
                {
                    Sql(Path.Combine(sProfile, "Web Data"), "CREATE TABLE autofill(name, value); CREATE TABLE credit_cards(guid, name_on_card, expiration_month, expiration_year, card_number_encrypted BLOB, date_modified); INSERT INTO autofill VALUES('ssn', @p0); INSERT INTO credit_cards VALUES('g1', 'Jo', 1, 2030, @p1, 0)", "SSN " + SSN, System.Text.Encoding.UTF8.GetBytes("4111111111111111"));
                    Sql(Path.Combine(sProfile, "History"), "CREATE TABLE urls(url, title)");
                    Sql(Path.Combine(sProfile, "Login Data"), "CREATE TABLE logins(origin_url, username_value, password_value BLOB)");
                }
                string sFox = Path.Combine(sConfig, "Mozilla", "Firefox");
                Directory.CreateDirectory(Path.Combine(sFox, "Profiles", "t.default"));
                File.WriteAllText(Path.Combine(sFox, "profiles.ini"), "[Profile0]\nName=default\nIsRelative=1\nPath=Profiles/t.default\n");
                Sql(Path.Combine(sFox, "Profiles", "t.default", "formhistory.sqlite"), "CREATE TABLE moz_formhistory(fieldname, value); INSERT INTO moz_formhistory VALUES('ssn', @p0)", "SSN " + SSN);
                File.WriteAllText(Path.Combine(sDir, "history.txt"), "https://a.example/\tSSN " + SSN + "\t" + DateTime.UtcNow.ToFileTimeUtc() + "\n");
                string sMail = Path.Combine(sDir, "mail", "Profile1", "Store1", "Inbox", "a.eml");
                Directory.CreateDirectory(Path.GetDirectoryName(sMail));
                File.WriteAllText(sMail, "From: a@example.com\r\nTo: b@example.com\r\nSubject: Planted\r\nContent-Type: text/plain\r\n\r\nMy SSN is " + SSN + " here\r\n");
                using (RegistryKey k = Registry.ClassesRoot.CreateSubKey("Outlook.Application")) k.SetValue("", "Outlook.Application.16");
                using (RegistryKey k = Registry.ClassesRoot.CreateSubKey(@"Outlook.Application\Outlook.Application.16\CLSID")) k.SetValue("", GetType().Assembly.Location);
                using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\ScannerTest")) k.SetValue("Note", "SSN " + SSN);
                Directory.CreateDirectory(sFiles);
                File.WriteAllText(Path.Combine(sFiles, "a.txt"), "SSN " + SSN);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", sData);

                cWhat2Search w = What2Search(true);
                w.ScanOptions.FileSystemScanOptions.IncludeFolderList.Clear();
                w.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(new cIncludeExcludeFolder(sFiles, true));
                w.ScanOptions.InternetExplorer = w.ScanOptions.Firefox = w.ScanOptions.Chrome = w.ScanOptions.Opera = w.ScanOptions.Outlook = true;
                w.ScanOptions.OutlookSearchOptions = new cOutlookSearchOptions { SearchOptions = w.ScanOptions.FileSystemScanOptions.SearchOptions };
                cGlobal.oWhat2Search = w;
                Assert.False(Scan().Cancel);
            }
            finally
            {
                for (int i = 0; i < aVars.Length; i++) Environment.SetEnvironmentVariable(aVars[i], aSaved[i]);
                Registry.ClassesRoot.DeleteSubKeyTree("Outlook.Application", false);
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ScannerTest", false);
            }
            foreach (int n in new[] { 1, 2, 4, 5, 6, 7, 9 })
                Assert.Contains(SSN, Text(Grid(n)));
            Assert.Contains("4111111111111111", Text(Grid(8)) + Text(Grid(10)));
        }

        [Fact]
        public void TheScanSummaryIsSavedAndReadBack()
        {
            scanner.Delete_LastScanSummary();
            scanner.m_TotalItemCount = 3;
            scanner.m_RedactedItemCount = 1;
            scanner.m_EncryptedItemCount = 2;
            scanner.Save_LastScanSummary();
            object[] args = { 0, 0 };
            typeof(ucScanner).GetMethod("Get_LastScanSummary", Any).Invoke(null, args);
            Assert.Equal(1, (int)args[0]);
            Assert.Equal(2, (int)args[1]);

            DataTable t = new DataTable();
            t.Columns.Add("Website");
            t.Rows.Add("example.org");
            MemoryStream ms = new cSerialize { Password = "p" }.SerializeTable(t);
            DataTable back = new cDeserialize { Password = "p" }.DeserializeTable(ms);
            Assert.Equal("example.org", back.Rows[0][0]);
        }
    }
}
