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
            SettingsScreenTests.Drop(main);
            Directory.Delete(sDir, true);
        }

        static T Get<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, Any);
            return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o));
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
            Assert.NotEqual(string.Empty, Get<Label>(scanner, "lblFoundCount").Text);
            Assert.Equal(4, Get<TabControl>(scanner, "tabResults").SelectedIndex);
        }

        // The item counts of the last-scan summary's rows, as the home screen reads them.
        static List<int> SummaryCounts()
        {
            List<int> counts = new List<int>();
            using (cData db = new cData())
            {
                db.OpenDatabase();
                db.oSQLitecommand.CommandText = "Select item_count From last_scan_summary";
                using (SQLiteDataReader r = db.oSQLitecommand.ExecuteReader())
                    while (r.Read()) counts.Add(Convert.ToInt32(r[0]));
                db.oSQLiteConnection.Close();
            }
            return counts;
        }

        [Fact]
        public void AScanStartedOnScreenSavesItsSummaryAtItsEnd()
        {
            File.WriteAllText(Path.Combine(sDir, "a.txt"), "card " + Card + " and SSN " + SSN);
            cGlobal.oWhat2Search = What2Search(false);
            BackgroundWorker w = Get<BackgroundWorker>(main, "oBgWorker1");
            bool bDone = false;
            w.RunWorkerCompleted += (s, e) => bDone = true;
            w.RunWorkerAsync();
            Pump(() => bDone);
            Assert.True(scanner.m_TotalItemCount >= 2);
            Assert.Equal(new[] { scanner.m_TotalItemCount }, SummaryCounts());
        }

        [Fact]
        public void AScanCanBePausedAndStopped()
        {
            Thread worker = new Thread(() => { while (true) Thread.Sleep(10); }) { IsBackground = true };
            worker.Start();
            scanner.WorkerThread = worker;
            Call(scanner, "SuspendWorker");
            Pump(() => (worker.ThreadState & ThreadState.Suspended) != 0);
            Call(scanner, "ResumeWorker");
            Pump(() => (worker.ThreadState & ThreadState.Suspended) == 0);

            for (int i = 0; i < 1000; i++)
                File.WriteAllText(Path.Combine(sDir, i + ".txt"), "SSN " + SSN);
            cGlobal.oWhat2Search = What2Search(true);
            Control stop = Get<Control>(scanner, "QthG0mDJkGc");
            List<string> asked = null;
            DoWorkEventArgs e = Scan(() =>
            {
                Pump(() => Grid(5).Rows.Count > 0);
                // Stop pauses the scan and asks: No lets it go on, Yes ends it before the registry stage.
                asked = SettingsScreenTests.Answer(DialogResult.No, () => Press(stop));
                Assert.Equal(0, (int)(scanner.WorkerThread.ThreadState & (ThreadState.Suspended | ThreadState.Stopped)));
                SettingsScreenTests.Answer(DialogResult.Yes, () => Press(stop));
            });
            Assert.Single(asked);
            Assert.True(e.Cancel);
            Assert.Equal(0, Grid(6).Rows.Count);
        }

        // Five files with one number each, and a registry value, found by a scan of both.
        string[] ScanPlanted()
        {
            string[] files = Enumerable.Range(0, 5).Select(i => Path.Combine(sDir, "f" + i + ".txt")).ToArray();
            for (int i = 0; i < files.Length; i++)
                File.WriteAllText(files[i], "SSN 123-45-678" + i);
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\ScannerTest")) k.SetValue("Note", "SSN " + SSN);
            cGlobal.oWhat2Search = What2Search(true);
            Scan();
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ScannerTest", false);
            Press(Get<Control>(scanner, "btnFileSystemResult"));
            Application.DoEvents();
            Assert.Equal(5, Grid(5).RowCount);
            return files;
        }

        // A left click on a row's check box as the grid gets it: button down and up, then the click.
        static void ClickTick(DataGridView g, int nRow)
        {
            System.Drawing.Rectangle r = g.GetCellDisplayRectangle(0, nRow, false);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            foreach (string s in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                Call(g, s, e);
            Application.DoEvents();
        }

        static void SpaceTick(DataGridView g, int nRow)
        {
            g.CurrentCell = g[0, nRow];
            Call(g, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Call(g, "OnKeyUp", new KeyEventArgs(Keys.Space));
            Application.DoEvents();
        }

        string[] TickedFiles() => Grid(5).Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells[0].Value))
            .Select(r => Path.Combine(sDir, Convert.ToString(((DataRowView)r.DataBoundItem)["File Name"]))).ToArray();

        // Clicks Go; the shred/exclude box, once open, is handed to onBox.
        List<string> Go(DialogResult r, Action<cShredExcludeBox> onBox = null) => SettingsScreenTests.Answer(r,
            () => Press(Get<Control>(scanner, "Scan_Result_btnGo")),
            f => { if (f is cShredExcludeBox && onBox != null) onBox((cShredExcludeBox)f); });

        static void Press(Control c) => typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });

        static void Choose(cShredExcludeBox box, string sAction)
        {
            box.Controls.Find("pnlContainer", true)[0].Controls.OfType<RadioButton>().First(b => Convert.ToString(b.Tag) == sAction).Checked = true;
            Call(box, "btnOKNew_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void TicksByMouseAndSpaceStayAndAreCountedPerTab()
        {
            string[] files = ScanPlanted();
            RegDetails saved = Registered(true, false);
            try
            {
                // Nothing ticked: Go answers that there is nothing to clean.
                Assert.Equal(new[] { lang.cResourceManager.LoadString("strsErrorCleanExApp") }, Go(DialogResult.OK));
                DataGridView g = Grid(5);
                ClickTick(g, 1);
                ClickTick(g, 3);
                ClickTick(g, 3);
                Assert.Equal("1", scanner.SelectedCountLbl.Text);
                SpaceTick(g, 3);
                Assert.Equal("2", scanner.SelectedCountLbl.Text);
                // Tall enough for its font, or Mono draws no count.
                Assert.True(scanner.SelectedCountLbl.Font.Height <= scanner.SelectedCountLbl.Height);
                string[] ticked = TickedFiles();
                Assert.Equal(2, ticked.Length);

                TabControl tabs = Get<TabControl>(scanner, "tabResults");
                tabs.SelectedIndex = 5;
                Assert.Equal("0", scanner.SelectedCountLbl.Text);
                ClickTick(Grid(6), 0);
                Assert.Equal("1", scanner.SelectedCountLbl.Text);
                tabs.SelectedIndex = 4;
                Assert.Equal("2", scanner.SelectedCountLbl.Text);

                // The box counts the ticks of every tab, and they outlast it.
                int nInBox = -1;
                Go(DialogResult.OK, box => { nInBox = Get<int>(box, "nSelectedCount"); box.Close(); });
                Assert.Equal(3, nInBox);
                Assert.Equal(ticked, TickedFiles());
            }
            finally { Registered(saved); }
        }

        // A left click on the header's select-all box ticks every row of the tab.
        [Fact]
        public void TheHeaderBoxTicksEveryRegistryRow()
        {
            ScanPlanted();
            Press(Get<Control>(scanner, "btnRegistryResult"));
            DataGridView g = Grid(6);
            ClickTick(g, -1);
            Assert.NotEqual(0, g.RowCount);
            Assert.All(g.Rows.Cast<DataGridViewRow>(), r => Assert.True(Convert.ToBoolean(r.Cells[0].Value)));
            Assert.Equal(g.RowCount.ToString(), scanner.SelectedCountLbl.Text);
        }

        // Re-filtering the results leaves the registry grid bound to its table.
        [Fact]
        public void FilteringTheResultsLeavesTheRegistryGridBound()
        {
            ScanPlanted();
            Call(scanner, "ApplyResultFilters");
            Assert.False(Grid(6).BindingContext[Grid(6).DataSource].IsBindingSuspended);
        }

        // A mouse tick on a row not yet selected counts for Clean (Mono raises the click before it selects the row).
        [Fact]
        public void AMouseTickOnAnUnselectedRowLetsCleanGoOn()
        {
            ScanPlanted();
            RegDetails saved = Registered(true, false);
            try
            {
                ClickTick(Grid(5), 0);
                Assert.Empty(Go(DialogResult.OK, box => box.Close()));
            }
            finally { Registered(saved); }
        }

        [Theory]
        [InlineData("Shred", true)]
        [InlineData("ShredWithSecurity", true)]
        [InlineData("Exclude", false)]
        public void ShredSecureShredAndExcludeActOnTheTickedRowsOnly(string sAction, bool bRemovesFiles)
        {
            string sData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            RegDetails saved = Registered(true, false);
            try
            {
                // A vault of its own, which the secure shred fills (outside the scanned folder, as the
                // scan passes over the program's data).
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", sDir + "-data");
                cPersonalInformationVault.Email = "bo@example.org";
                Assert.True(new cPersonalInformationVault { Name = "Bo" }.Save());
                string[] files = ScanPlanted();
                int nRegistry = Grid(6).RowCount;
                ClickTick(Grid(5), 0);
                ClickTick(Grid(5), 2);
                string[] ticked = TickedFiles();

                Go(DialogResult.OK, box => Choose(box, sAction));
                Pump(() => !new[] { "backgroundWorker1", "backgroundWorker2", "backgroundWorker3" }.Any(w => Get<BackgroundWorker>(scanner, w).IsBusy));

                Assert.Equal(files.Where(f => !bRemovesFiles || !ticked.Contains(f)), files.Where(File.Exists));
                Assert.Equal(3, Grid(5).RowCount);
                Assert.Empty(TickedFiles());
                Assert.Equal(nRegistry, Grid(6).RowCount);
                // The home screen's summary shows what was removed or excluded and what is left.
                Assert.Equal(2, bRemovesFiles ? main.m_DeletedItemCount : main.m_ExclusionItemCount);
                Assert.Equal(3 + nRegistry, main.m_TotalItemCount);
                Assert.Single(SummaryCounts());
                cPersonalInformationVault vault = new cPersonalInformationVault();
                vault.Load();
                Assert.Equal(sAction == "ShredWithSecurity" ? 2 : 0, vault.VaultDetailTable.Rows.Count);
            }
            finally
            {
                Registered(saved);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", sData);
                Directory.Delete(sDir + "-data", true);
            }
        }

        struct RegDetails { public bool IsRegistered, IsExpired; public long DaysLeft; }

        static RegDetails Registered(bool bRegistered, bool bExpired)
        {
            RegDetails old = new RegDetails { IsRegistered = cGlobal.cRegDetails.IsRegistered, IsExpired = cGlobal.cRegDetails.IsExpired, DaysLeft = cGlobal.cRegDetails.DaysLeft };
            Registered(new RegDetails { IsRegistered = bRegistered, IsExpired = bExpired, DaysLeft = 30 });
            return old;
        }

        static void Registered(RegDetails d)
        {
            cGlobal.cRegDetails.IsRegistered = d.IsRegistered;
            cGlobal.cRegDetails.IsExpired = d.IsExpired;
            cGlobal.cRegDetails.DaysLeft = d.DaysLeft;
        }

        // The free clean writes the time of the first one machine-wide; this puts the program's machine
        // values back as they were.
        static Action KeepMachineValues()
        {
            string sKey = ((string)typeof(cGlobal).GetMethod("GetVersionIndependentKeyPath", Any).Invoke(null, null)).Substring(@"HKEY_CURRENT_USER\".Length);
            string[] aParts = sKey.Split('\\');
            // The first key of the path that is not there yet, if any.
            string sNew = Enumerable.Range(1, aParts.Length).Select(i => string.Join("\\", aParts.Take(i))).FirstOrDefault(p =>
            {
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(p)) return k == null;
            });
            Dictionary<string, object> saved = null;
            if (sNew == null)
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(sKey))
                    saved = k.GetValueNames().ToDictionary(n => n, n => k.GetValue(n));
            return () =>
            {
                if (sNew != null)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(sNew, false);
                    return;
                }
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(sKey, true))
                {
                    foreach (string n in k.GetValueNames().Where(n => !saved.ContainsKey(n)))
                        k.DeleteValue(n);
                    foreach (KeyValuePair<string, object> v in saved)
                        k.SetValue(v.Key, v.Value);
                }
            };
        }

        // An unregistered English user: within a day of the first free clean the 24-hour free clean is
        // offered and removes the ticked files; a day later only the after-free-clean reminder shows.
        [Fact]
        public void TheFreeCleanIsOfferedWithinADayAndThenNoMore()
        {
            Action restore = KeepMachineValues();
            RegDetails saved = Registered(false, false);
            try
            {
                string[] files = ScanPlanted();
                ClickTick(Grid(5), 1);
                ClickTick(Grid(5), 4);
                string[] ticked = TickedFiles();
                var shown = new List<Form>();
                SettingsScreenTests.Answer(DialogResult.OK, () => Press(Get<Control>(scanner, "Scan_Result_btnGo")), f =>
                {
                    shown.Add(f);
                    if (f is frm24HoursFreeClean) Call(f, "btnViewPurchasePage_Click", null, EventArgs.Empty);
                });
                Assert.Contains(shown, f => f is frm24HoursFreeClean);
                Pump(() => !Get<BackgroundWorker>(scanner, "backgroundWorker1").IsBusy);
                Assert.Equal(files.Except(ticked), files.Where(File.Exists));

                cGlobal.oSQLiteDB.OneTimeCleanDateTime = DateTime.Now.AddHours(-25).ToString("dd/MM/yyyy HH:mm:ss") + "|2|";
                scanner.Visible = true;
                Application.DoEvents();
                ClickTick(Grid(5), 0);
                shown.Clear();
                SettingsScreenTests.Answer(DialogResult.OK, () => Press(Get<Control>(scanner, "Scan_Result_btnGo")), f => { shown.Add(f); f.Close(); });
                Assert.Contains(shown, f => f is Nags.AfterFree24HoursCleanNag);
                Assert.DoesNotContain(shown, f => f is frm24HoursFreeClean);
                Assert.Equal(3, files.Count(File.Exists));
            }
            finally
            {
                Registered(saved);
                restore();
            }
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
                using (RegistryKey k = Registry.ClassesRoot.CreateSubKey(@"Outlook.Application\CLSID")) k.SetValue("", "{0006F03A-0000-0000-C000-000000000046}");
                using (RegistryKey k = Registry.ClassesRoot.CreateSubKey(@"CLSID\{0006F03A-0000-0000-C000-000000000046}\LocalServer32")) k.SetValue("", GetType().Assembly.Location);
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
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\{0006F03A-0000-0000-C000-000000000046}", false);
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\ScannerTest", false);
            }
            foreach (int n in new[] { 1, 2, 4, 5, 6, 7, 9 })
                Assert.Contains(SSN, Text(Grid(n)));
            // Each Firefox column shows the results' column of its name.
            Assert.Contains(Grid(2).Rows.Cast<DataGridViewRow>(), r => Convert.ToString(r.Cells["Caption"].Value) == "ssn" && Convert.ToString(r.Cells["Description"].Value) == "SSN " + SSN);
            Assert.Contains("4111111111111111", Text(Grid(8)) + Text(Grid(10)));
            // Each browser's card view shows its card grid in front, its findings view the browser grid, however often its tab is pressed.
            foreach (var v in new[] { new { Tab = "btnChromeResult", View = 1, Cards = 10, Other = 3, Found = 9 }, new { Tab = "btnOperaResult", View = 2, Cards = 8, Other = 4, Found = 7 } })
            {
                Press(Get<Control>(scanner, v.Tab));
                Press(Get<Control>(scanner, "resultTabButton" + v.View));
                Assert.Same(Grid(v.Cards), Grid(v.Cards).Parent.Controls.Cast<Control>().First(c => c.Visible));
                Press(Get<Control>(scanner, "resultTabButton" + v.Other));
                Press(Get<Control>(scanner, v.Tab));
                Assert.Same(Grid(v.Found), Grid(v.Cards).Parent.Controls.Cast<Control>().First(c => c.Visible));
            }
            // A tick in Chrome's findings view leaves Clean enabled (its click refreshes the buttons before it ticks the row).
            Press(Get<Control>(scanner, "btnChromeResult"));
            Press(Get<Control>(scanner, "resultTabButton3"));
            ClickTick(Grid(9), 0);
            Assert.Equal("1", scanner.SelectedCountLbl.Text);
            Assert.True(Get<Control>(scanner, "Scan_Result_btnGo").Enabled);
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

        // Invert all (ticks kept or not) flips every tick on the tab shown.
        [Theory]
        [InlineData("InvertAllTracked_Click")]
        [InlineData("InvertAllUntracked_Click")]
        public void InvertAllFlipsEveryTickOfTheTabShown(string sHandler)
        {
            ScanPlanted();
            ClickTick(Grid(5), 1);
            Call(scanner, sHandler, null, EventArgs.Empty);
            Assert.Equal(new[] { true, false, true, true, true }, Grid(5).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToBoolean(r.Cells[0].Value)));
            Assert.Equal("4", scanner.SelectedCountLbl.Text);
        }

        // A shred run that fails part-way (here a ticked row's cells are empty) hides its progress and shows the grids again.
        [Fact]
        public void AShredRunThatFailsRestoresTheScreen()
        {
            ScanPlanted();
            ClickTick(Grid(5), 0);
            Call(scanner, "SupStartScanner", 21);
            Assert.False(Get<bool>(Get<Control>(scanner, "pbScanning"), "is_visible"));
            Assert.True(Get<bool>(Get<Control>(scanner, "dgvupdstatus"), "is_visible"));
            Assert.False(Get<Control>(scanner, "btnStop").Enabled);
            Assert.True(Get<bool>(scanner, "m_isCanceled"));
        }

        // Shredding, redacting or deleting registry values with a row filter on the grid's view keeps the rows the filter hides.
        [Fact]
        public void ShredAndRedactKeepTheRowsAFilterHides()
        {
            foreach (string sCall in new[] { "SupStartScanner", "ProcessSelectedValues", "DeleteSelectedRegistryValues" })
            {
                int n = sCall == "SupStartScanner" ? 5 : 6;
                DataTable t = new DataTable();
                foreach (DataGridViewColumn c in Grid(n).Columns.Cast<DataGridViewColumn>().Where(c => c.DataPropertyName != ""))
                    t.Columns.Add(c.DataPropertyName);
                string sPath = Grid(n).Columns[5].DataPropertyName;
                t.Rows.Add(t.Columns.Cast<DataColumn>().Select(c => c.ColumnName == sPath ? Path.Combine(sDir, "gone.txt") : "a").ToArray());
                t.Rows.Add(t.Columns.Cast<DataColumn>().Select(c => "b").ToArray());
                t.DefaultView.RowFilter = "[" + sPath + "] <> 'b'";
                Grid(n).DataSource = t;
                Grid(n).Rows[0].Cells[0].Value = sCall != "ProcessSelectedValues";
                SettingsScreenTests.Answer(DialogResult.OK, () => Call(scanner, sCall, 21));
                Assert.Equal(2, ((DataTable)Grid(n).DataSource).Rows.Count);
                Assert.Equal(1, Grid(n).RowCount);
            }
        }

        // A redacted registry finding has its value redacted and leaves the grid, counted as redacted.
        [Fact]
        public void ARedactedRegistryFindingLeavesTheGrid()
        {
            ScanPlanted();
            Press(Get<Control>(scanner, "btnRegistryResult"));
            DataGridView g = Grid(6);
            string sKey = @"HKEY_CURRENT_USER\Software\ScannerTest";
            var values = new Dictionary<string, string> { { g.Columns[1].DataPropertyName, "Social Security No" }, { g.Columns[2].DataPropertyName, SSN }, { g.Columns[5].DataPropertyName, sKey },
                { g.Columns[7].DataPropertyName, "Note" }, { "Original_Value", sKey }, { "Item_Location", "Note" }, { "SubNode", SSN }, { "Source", SSN } };
            DataTable t = new DataTable();
            foreach (string sColumn in g.Columns.Cast<DataGridViewColumn>().Select(c => c.DataPropertyName).Where(n => n != "").Union(values.Keys))
                t.Columns.Add(sColumn);
            t.Rows.Add(t.Columns.Cast<DataColumn>().Select(c => values.ContainsKey(c.ColumnName) ? values[c.ColumnName] : "x").ToArray());
            g.DataSource = t;
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\ScannerTest")) k.SetValue("Note", "SSN " + SSN);
            ClickTick(g, 0);
            int nRedacted = scanner.m_RedactedItemCount;
            Call(scanner, "ProcessSelectedValues", 21);
            string sValue = (string)Registry.CurrentUser.OpenSubKey(@"Software\ScannerTest").GetValue("Note");
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\ScannerTest", false);
            Assert.DoesNotContain(SSN, sValue);
            Assert.Equal(0, ((DataTable)g.DataSource).Rows.Count);
            Assert.Equal(nRedacted + 1, scanner.m_RedactedItemCount);
        }
    }
}
