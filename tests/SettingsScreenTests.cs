using System;
using System.Linq;
using System.Windows.Forms;
using CalsaDex.UserControls;
using ElreTia;
using Xunit;
using static CalsaDex.Tests.SettingsTests;

namespace CalsaDex.Tests
{
    public class SettingsScreenTests
    {
        // Language and fonts as Program.Main readies them, with the INI beside the tests.
        static SettingsScreenTests()
        {
            lang.cScanSettings oScan = lang.cGlobalSettings.oScanSettings;
            if (oScan.CurrentLangSettings == null)
            {
                oScan.CurrentLangSettings = new lang.cLanguageSettings(cGlobal.cGLOBAL_CODE_EN, "English", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "English.ini"),
                    "English", "Arial", 0, lang.cLanguageSettings.LanguageIdentifier.Lang_English, null, "english_flag") { CountryAbbv = "us" };
                oScan.LanguageDetails.Add(oScan.CurrentLangSettings);
                lang.cResourceManager.LoadStringsFromIni(oScan.CurrentLangSettings);
                cGlobal.InitFonts();
            }
        }

        static T Show<T>(Form f, T uc) where T : Control
        {
            f.Controls.Add(uc);
            return uc;
        }

        static Timer Answer(DialogResult r)
        {
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) => Application.OpenForms.OfType<cMessageBox>().ToList().ForEach(m => m.DialogResult = r);
            t.Start();
            return t;
        }

        static string[] Folders(ucSettings uc)
        {
            Call(uc, "ExcludedFoldersTab_Click", null, EventArgs.Empty);
            return Field<DataGridView>(uc, "I2eTgavCa0").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)).ToArray();
        }

        [Fact]
        public void ExcludedFoldersStayAfterReloadUntilRemoved()
        {
            using (var f = new Form())
            {
                var uc = Show(f, new ucSettings());
                var g = Field<DataGridView>(uc, "I2eTgavCa0");
                Folders(uc);
                g.RowCount++;
                g.Rows[g.RowCount - 1].Cells[1].Value = @"C:\Excluded";
                Assert.True((bool)Call(uc, "SaveExcludeFolders"));
                Assert.Contains(@"C:\Excluded", Folders(Show(f, new ucSettings())));
                Assert.True((bool)Call(uc, "RemoveExcludedFolder", @"C:\Excluded"));
                Assert.DoesNotContain(@"C:\Excluded", Folders(Show(f, new ucSettings())));
            }
        }

        [Fact]
        public void GeneralOptionsSaveAndLoad()
        {
            using (var f = new Form())
            using (Answer(DialogResult.OK))
            {
                var uc = Show(f, new ucSettings());
                Call(uc, "LoadGeneralSettings");
                bool[] bWanted = { false, true, false, true, true };
                string[] sBoxes = { "bO2ksGQ8fN", "QVOkhOHDnN", "nHgkwjpDJi", "sdckSVGNbj", "uF2kNonfYp" };
                for (int i = 0; i < sBoxes.Length; i++)
                {
                    Field<CheckBox>(uc, sBoxes[i]).Checked = bWanted[i];
                }
                Call(uc, "btnSaveSettings_Click", null, EventArgs.Empty);

                var r = Show(f, new ucSettings());
                Call(r, "LoadGeneralSettings");
                Assert.Equal(bWanted, sBoxes.Select(s => Field<CheckBox>(r, s).Checked));
            }
        }

        [Fact]
        public void ScheduleIsRefusedUnregisteredAndItsSettingsRoundTrip()
        {
            Environment.SetEnvironmentVariable("TASKSCHEDULER_DIR", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sched-" + Guid.NewGuid().ToString("N")));
            using (var f = new Form())
            using (Answer(DialogResult.No))
            {
                var uc = Show(f, new ucSettings());
                // Schedule types: pAkTjvNsAn none, cYHkTNKpP2 daily, Cu9kA1UX2W weekly; DgITrQZJ3V Monday to q45TQfJxfW Sunday.
                Field<RadioButton>(uc, "cYHkTNKpP2").Checked = true;
                Call(uc, "ucSettings_Save", null, EventArgs.Empty);
                Assert.False(Field<Control>(uc, "zALkcrqHML").Enabled);
                Assert.Empty(new Microsoft.Win32.TaskScheduler.TaskService().RootFolder.Tasks);

                Field<RadioButton>(uc, "Cu9kA1UX2W").Checked = true;
                Field<CheckBox>(uc, "DgITrQZJ3V").Checked = Field<CheckBox>(uc, "YBOT2P7Kh1").Checked = true;
                Call(uc, "saveTriggerSettings", 2 + 8, new DateTime(2030, 1, 7, 10, 30, 0));
                var r = Show(f, new ucSettings());
                Call(r, "ScheduleLoad");
                Assert.True(Field<RadioButton>(r, "Cu9kA1UX2W").Checked);
                Assert.Equal(new[] { true, false, true }, new[] { "DgITrQZJ3V", "V9hT3dkqWy", "YBOT2P7Kh1" }.Select(s => Field<CheckBox>(r, s).Checked));
                Assert.Equal(new DateTime(2030, 1, 7, 10, 30, 0), Field<DateTimePicker>(r, "pClk4LKXak").Value);

                Field<RadioButton>(uc, "pAkTjvNsAn").Checked = true;
                Call(uc, "saveTriggerSettings", 0, DateTime.Now);
                r = Show(f, new ucSettings());
                Call(r, "ScheduleLoad");
                Assert.True(Field<RadioButton>(r, "pAkTjvNsAn").Checked);
                Assert.False(Field<RadioButton>(r, "Cu9kA1UX2W").Checked);
            }
        }
        [Fact]
        public void UtilityKitListsTheProductsOfTheUpdateServerIni()
        {
            string sIni = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(LocalServices.UpdateServer).Assembly.Location), "www", "utilitieskit.ini");
            string sServed = System.IO.File.ReadAllText(sIni);
            System.IO.File.WriteAllText(sIni, "[AUXTutilitiesSection]\r\nTotalPBUtilities=2\r\n[UtilityProductName1]\r\nValue=Disk Tidy\r\n[UtilityProductName2]\r\nValue=Web Guard\r\n");
            LocalServices.Server.StartAll();
            try
            {
                new cUpdator().Check_Utility_kit();
            }
            finally
            {
                System.IO.File.WriteAllText(sIni, sServed);
            }
            using (var f = new Form())
            {
                var kit = Show(f, new ucUtilityKit());
                kit.GetType().GetField("products", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(kit, new ucProducts[3]);
                kit.RefreshDetails(true);
                Call(kit, "ArrangeProducts");
                Assert.Equal(new[] { "Disk Tidy", "Web Guard" }, kit.Controls.OfType<ucProducts>().Select(p => p.lblname.Text).OrderBy(s => s));
            }
        }
    }
}
