using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using CalsaDex.UserControls;
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using Xunit;
using static CalsaDex.Tests.SettingsTests;

namespace CalsaDex.Tests
{
    // The screens run in the main window as the program opens them; a new main window stands for a restart.
    [Collection("Settings")]
    public class SettingsScreenTests
    {
        // Language and fonts as Program.Main readies them, with the INI files beside the tests.
        static SettingsScreenTests()
        {
            if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings == null)
                Program.SetLanguage();
            LocalServices.Server.StartAll();
        }

        internal static void Ready() { }

        // Sets the program's own licence state for a test (the licence library refuses everything); disposing puts back the one before.
        internal static IDisposable Licence(bool bRegistered, bool bExpired, long nDaysLeft)
        {
            var old = (cGlobal.cRegDetails.IsRegistered, cGlobal.cRegDetails.IsExpired, cGlobal.cRegDetails.DaysLeft);
            (cGlobal.cRegDetails.IsRegistered, cGlobal.cRegDetails.IsExpired, cGlobal.cRegDetails.DaysLeft) = (bRegistered, bExpired, nDaysLeft);
            return new Undo(() => (cGlobal.cRegDetails.IsRegistered, cGlobal.cRegDetails.IsExpired, cGlobal.cRegDetails.DaysLeft) = old);
        }

        sealed class Undo : IDisposable
        {
            readonly Action a;
            public Undo(Action a) { this.a = a; }
            public void Dispose() => a();
        }

        internal static frmMains Main()
        {
            cGlobal.bSkipAutoScan = true;
            frmMains m = new frmMains();
            m.Show();
            return m;
        }

        // The main window's own close ends the program, so a test drops it: its browser poll stops and it is disposed.
        internal static void Drop(frmMains m)
        {
            Field<Timer>(m, "uiTimer")?.Stop();
            m.Dispose();
        }

        static frmMains Restart(frmMains m)
        {
            Drop(m);
            return Main();
        }

        static ucSettings Settings(frmMains m)
        {
            Call(m, "Settings_Click", null, EventArgs.Empty);
            return m.oSettingsUI;
        }

        // Runs act while a timer answers each message box of this thread with r (else OK), closes the folder picker with OK
        // and hands each other open form once to onForm (from a timer of its own, so this one still answers its boxes); returns the texts of the boxes.
        internal static List<string> Answer(DialogResult r, Action act, Action<Form> onForm = null)
        {
            var texts = new List<string>();
            Exception err = null;
            var handed = new HashSet<Form>();
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(o => !o.InvokeRequired).ToList())
                {
                    if (f is cMessageBox)
                    {
                        texts.Add(f.Controls.OfType<Label>().First().Text);
                        f.Controls.OfType<Button>().OrderBy(b => b.DialogResult != r).First().PerformClick();
                    }
                    else if (f.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        // A file dialog saves under the name it offers, in the current folder; the folder picker keeps the path the test set.
                        if (f.Controls.OfType<ComboBox>().Any())
                            ((Button)f.AcceptButton).PerformClick();
                        else
                            f.DialogResult = DialogResult.OK;
                    }
                    else if (onForm != null && f.Visible && !(f is frmMains) && handed.Add(f))
                    {
                        var t2 = new Timer { Interval = 1 };
                        t2.Tick += (s2, e2) => { t2.Stop(); try { onForm(f); } catch (Exception x) { err = err ?? x; } };
                        t2.Start();
                    }
                }
            };
            t.Start();
            try { act(); } finally { t.Stop(); }
            if (err != null) throw err;
            return texts;
        }

        static string[] Folders(ucSettings uc)
        {
            Call(uc, "ExcludedFoldersTab_Click", null, EventArgs.Empty);
            return Field<DataGridView>(uc, "gvExcludedFolders").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray();
        }

        static string NewDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "aip-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void ExcludedFoldersStayAfterARestartUntilRemoved()
        {
            string sDir = NewDir(), sOther = NewDir();
            frmMains m = Main();
            ucSettings uc = Settings(m);
            Folders(uc);
            foreach (string s in new[] { sDir, sOther })
            {
                Field<FolderBrowserDialog>(uc, "folderBrowserDialog").SelectedPath = s;
                Assert.Equal(new[] { lang.cResourceManager.LoadString("FMSG_CM_EXC_REMOVED") }, Answer(DialogResult.OK, () => Call(uc, "AddExcludeFolder_LinkClicked", null, null)));
            }
            m = Restart(m);
            uc = Settings(m);
            Assert.Equal(new[] { sDir, sOther }, Folders(uc));
            // The grid's remove button finds its cell by a hidden column name, so the removal it calls runs here.
            Assert.True((bool)Call(uc, "RemoveExcludedFolder", sDir));
            m = Restart(m);
            uc = Settings(m);
            Assert.Equal(new[] { sOther }, Folders(uc));
            Answer(DialogResult.Yes, () => Call(uc, "RestoreDefaults_Click", null, EventArgs.Empty));
            m = Restart(m);
            Assert.Empty(Folders(Settings(m)));
            Drop(m);
        }

        [Fact]
        public void GeneralOptionsSaveAndLoad()
        {
            frmMains m = Main();
            ucSettings uc = Settings(m);
            bool[] bWanted = { false, true, false, true, true };
            string[] sBoxes = { "chkSms", "chkWriteLog", "chkXml", "chkPdf", "chkStartup" };
            for (int i = 0; i < sBoxes.Length; i++)
            {
                Field<CheckBox>(uc, sBoxes[i]).Checked = bWanted[i];
            }
            // The integration option is saved too: its change is applied and confirmed.
            Field<CheckBox>(uc, "chkOutlookIntegration").Checked = true;
            Assert.Equal(new[] { lang.cResourceManager.LoadString("SAyeCXdB5Po") }, Answer(DialogResult.OK, () => Field<Control>(uc, "btnSaveSettings").GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Field<Control>(uc, "btnSaveSettings"), new object[] { EventArgs.Empty })));
            m = Restart(m);
            uc = Settings(m);
            Assert.Equal(bWanted, sBoxes.Select(s => Field<CheckBox>(uc, s).Checked));
            Drop(m);
        }

        // The add-keyword dialog finds the chosen type's category in the type table by its Id, so a Date is checked as a date.
        [Fact]
        public void AnExcludedKeywordOfTheDateTypeIsCheckedAsADate()
        {
            var t = new cPersonalInformationType();
            t.Load();
            using (var f = new frmNewKeyword())
            {
                var cbo = Field<ComboBox>(f, "cboCategories");
                cbo.DataSource = t.PersonalInformationTypeTable;
                cbo.DisplayMember = "Name";
                cbo.SelectedIndex = t.PersonalInformationTypeTable.Rows.IndexOf(t.PersonalInformationTypeTable.Select("Name = 'Date'")[0]);
                Field<Control>(f, "txtKeyword").Text = "31-02-2020";
                Assert.Equal(new[] { lang.cResourceManager.LoadString(cGlobal.Messages.VALIDDATE) }, Answer(DialogResult.OK, () => Assert.False((bool)Call(f, "SaveKeyword"))));
            }
        }

        static TaskDefinition Task(string sDir)
        {
            string sFile = Path.Combine(sDir, cGlobal.GetSchedulerName());
            if (!File.Exists(sFile)) return null;
            using (FileStream fs = File.OpenRead(sFile)) return (TaskDefinition)new XmlSerializer(typeof(TaskDefinition)).Deserialize(fs);
        }

        static List<string> SaveSchedule(ucSettings uc, DialogResult r) => Answer(r, () => Call(uc, "ucSettings_Save", null, EventArgs.Empty));

        [Fact]
        public void SchedulesAreRefusedUnregisteredAndBehindTheCheckRecordLoadAndDeleteATask()
        {
            string sDir = NewDir();
            Environment.SetEnvironmentVariable("TASKSCHEDULER_DIR", sDir);
            DateTime dt = new DateTime(2030, 1, 7, 10, 30, 0);
            using var _ = Licence(false, true, 0);
            frmMains m = Main();
            ucSettings uc = Settings(m);
            Field<RadioButton>(uc, "rbDaily").Checked = true;
            Assert.Equal(new[] { lang.cResourceManager.LoadString("cms_pro_version") }, SaveSchedule(uc, DialogResult.No));
            Assert.False(Field<Control>(uc, "btnSaveSchedule").Enabled);
            Assert.Empty(Directory.GetFiles(sDir));
            using (Licence(true, false, 30))
            {
                // Daily, then weekly on Monday and Wednesday.
                m = Restart(m);
                uc = Settings(m);
                Field<RadioButton>(uc, "rbDaily").Checked = true;
                Field<DateTimePicker>(uc, "dtpScheduleDate").Value = Field<DateTimePicker>(uc, "dtpScheduleTime").Value = dt;
                SaveSchedule(uc, DialogResult.Yes);
                TaskDefinition td = Task(sDir);
                Assert.Equal(dt, Assert.IsType<DailyTrigger>(td.Triggers.Single()).StartBoundary);
                Assert.Equal(Application.ExecutablePath, td.Actions.Single().Path);
                Assert.Equal(cGlobal.GetSchedulerCL_IdleTest(), td.Actions.Single().Arguments);

                Field<RadioButton>(uc, "rbWeekly").Checked = true;
                Field<CheckBox>(uc, "chkMonday").Checked = Field<CheckBox>(uc, "chkWednesday").Checked = true;
                Field<DateTimePicker>(uc, "dtpScheduleDate").Value = Field<DateTimePicker>(uc, "dtpScheduleTime").Value = dt;
                // The task that exists is replaced once the user agrees.
                Assert.Equal(new[] { "cms_schedule_create", "cms_schedule_success" }.Select(lang.cResourceManager.LoadString), SaveSchedule(uc, DialogResult.Yes));
                Assert.Equal(DaysOfTheWeek.Monday | DaysOfTheWeek.Wednesday, Assert.IsType<WeeklyTrigger>(Task(sDir).Triggers.Single()).DaysOfWeek);
                m = Restart(m);
                uc = Settings(m);
                Assert.True(Field<RadioButton>(uc, "rbWeekly").Checked);
                Assert.Equal(new[] { true, false, true }, new[] { "chkMonday", "chkTuesday", "chkWednesday" }.Select(s => Field<CheckBox>(uc, s).Checked));
                Assert.Equal(dt, Field<DateTimePicker>(uc, "dtpScheduleTime").Value);

                Field<RadioButton>(uc, "rbNoSchedule").Checked = true;
                SaveSchedule(uc, DialogResult.OK);
                Assert.Null(Task(sDir));
                m = Restart(m);
                uc = Settings(m);
                Assert.True(Field<RadioButton>(uc, "rbNoSchedule").Checked);
                Assert.False(Field<RadioButton>(uc, "rbWeekly").Checked);
                Drop(m);
            }
        }

        // The export grid lists the types the program offers with the vault's count of each; ticking one enables the
        // export, which behind the licence check asks for the master and archive passwords and writes a passworded archive.
        [Fact]
        public void ExportGridListsTheFormatsAndAnExportWritesAFile()
        {
            string sData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", NewDir());
            Assert.True(new cMasterPwd().SetPassword("Secret#1"));
            var oVault = new cPersonalInformationVault { Name = "Ex" };
            oVault.AddValues(new cPersonalInformationType().GetPersonalInformationTypeId("Credit Card"), "4111111111111111", "manual");
            Assert.True(oVault.Save());
            string sDir = NewDir(), sCwd = Environment.CurrentDirectory;
            frmMains m = Main();
            ucSettings uc = Settings(m);
            Call(uc, "HistoryTab_Click", null, EventArgs.Empty);
            var grid = Field<DataGridView>(uc, "dtgDataFormat");
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == "Social Security No");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[3].Value > 0);
            Assert.Equal(new object[] { "Credit Card", 1, "Ex" }, new[] { row.Cells[2].Value, row.Cells[3].Value, row.Cells[4].Value });
            Call(uc, "CheckGrid_CellClick", grid, new DataGridViewCellEventArgs(0, row.Index));
            Assert.True(Field<Control>(uc, "btnDataExport").Enabled);
            cGlobal.cRegDetails.IsRegistered = true;
            Environment.CurrentDirectory = sDir;
            try
            {
                Assert.StartsWith(lang.cResourceManager.LoadString("IDS_DATAEXPORTSUCCEED"), Answer(DialogResult.OK, () => Call(uc, "btnDataExport_Click", null, EventArgs.Empty), f =>
                {
                    if (f is frmResetMasterPwd)
                    {
                        Field<TextBox>(f, "txtPassword").Text = "Secret#1";
                        Call(f, "btnOk_Click", null, EventArgs.Empty);
                    }
                    else if (f is frmPassword)
                    {
                        Field<TextBox>(f, "txtNewPassword").Text = Field<TextBox>(f, "txtConfirmPassword").Text = "Zip#1";
                        Call(f, "cButton4_Click", null, EventArgs.Empty);
                    }
                }).Single());
            }
            finally
            {
                cGlobal.cRegDetails.IsRegistered = false;
                Environment.CurrentDirectory = sCwd;
            }
            Assert.Equal("PK", new string(File.ReadAllText(Path.Combine(sDir, "Export.xml")).Take(2).ToArray()));
            Drop(m);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sData);
        }

        [Fact]
        public void UtilityKitListsTheProductsOfTheUpdateServer()
        {
            frmMains m = Main();
            Call(m, "checkForUpdateToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Disk Tidy", "Web Guard" }, m.oUtilityKit.Controls.OfType<ucProducts>().Select(p => p.lblname.Text).OrderBy(s => s));
            Drop(m);
        }

        [Fact]
        public void FoldersChosenInThePickerAreWhereTheNextScanLooks()
        {
            string sDir = NewDir();
            File.WriteAllText(Path.Combine(sDir, "note.txt"), "SSN 123-45-6789");
            frmMains m = Main();
            Answer(DialogResult.OK, () => Call(m.oHomeUI, "lblWhat2SearchLocation_LinkClicked", null, null), f =>
            {
                if (!(f is frmWhat2SearchLocation)) return;
                Control uc = f.Controls[0];
                var lst = Field<ListView>(uc, "lstWhereToScan");
                lst.Items.Clear();
                lst.Items.Add(sDir);
                Field<RadioButton>(uc, "optSecificFileTypes").Checked = true;
                Call(uc, "btnPreviousStep_Click", null, EventArgs.Empty);
            });
            m.oHomeUI.what2search_chkFileSystem.Checked = Field<CheckBox>(m.oHomeUI, "chkSocialSecNo").Checked = true;
            bool bSaved = false;
            Assert.Empty(Answer(DialogResult.OK, () => bSaved = m.oHomeUI.SaveCustomScanSettings()));
            Assert.True(bSaved);
            cFileSystem oScan = new cFileSystem { What2Search = cGlobal.oWhat2Search };
            Assert.True(oScan.Scan());
            Assert.Contains(oScan.ScanResult.Rows.Cast<DataRow>(), r => Convert.ToString(r[4]) == "note.txt");
            Drop(m);
        }
    }
}
