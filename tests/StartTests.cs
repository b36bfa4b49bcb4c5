using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class StartTests
    {
        static readonly string sLog = Environment.GetEnvironmentVariable("AIP_START_LOG");

        // The program's own exit ends the process, so the parent runs the test again in a child
        // process that starts through Program.Main with the given switches and walks the window
        // from a timer; each step appends what it saw to the log.
        static string RunChild(string sMethod, string sArgs, int nExit = 0, string sRegistry = null)
        {
            string log = Path.GetTempFileName();
            var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" -noshadow -method {2}.{3}", Environment.GetCommandLineArgs()[0],
                typeof(StartTests).Assembly.Location, typeof(StartTests).FullName, sMethod)) { UseShellExecute = false };
            psi.EnvironmentVariables["AIP_START_LOG"] = log;
            psi.EnvironmentVariables["AIP_START_ARGS"] = sArgs;
            if (sRegistry != null) psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = sRegistry;
            Process p = Process.Start(psi);
            Assert.True(p.WaitForExit(600000));
            Assert.Equal(nExit, p.ExitCode);
            return File.ReadAllText(log).Trim().TrimEnd('|');
        }

        static void Walk(Func<frmMains, int, string> step)
        {
            var t = new Thread(() =>
            {
                int nStep = 0;
                var timer = new System.Windows.Forms.Timer { Interval = 500 };
                timer.Tick += delegate
                {
                    frmMains f = cGlobal.MainForm;
                    if (f == null || !f.IsHandleCreated) return;
                    string s = step(f, nStep++);
                    if (s == null) nStep--;
                    else File.AppendAllText(sLog, s + "|");
                };
                timer.Start();
                typeof(frmMains).Assembly.EntryPoint.Invoke(null, new object[] { Environment.GetEnvironmentVariable("AIP_START_ARGS").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) });
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join(540000);
            Environment.Exit(1);
        }

        static void Click(frmMains f, string sMethod)
        {
            MethodInfo m = typeof(frmMains).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            f.BeginInvoke((MethodInvoker)(() => m.Invoke(f, new object[] { null, EventArgs.Empty })));
        }

        // A new user's copy is unregistered and expired: the home screen shows the expiry notice.
        [Fact]
        public void StartsUnregisteredAndExpiredSwitchesTabsHidesToTrayRestoresAndExits()
        {
            if (sLog == null)
            {
                Assert.Equal("up expired|settings|limit reminder|no vault|home|tray|restored|exit", RunChild(nameof(StartsUnregisteredAndExpiredSwitchesTabsHidesToTrayRestoresAndExits), ""));
                return;
            }
            Walk((f, nStep) =>
            {
                if (!f.Visible && nStep != 5) return null;
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                switch (nStep)
                {
                    case 0:
                        Control notice = (Control)typeof(UserControls.ucHome).GetField("rwfz77wmYp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f.oHomeUI);
                        bool bExpired = !cGlobal.cRegDetails.IsRegistered && cGlobal.cRegDetails.IsExpired && cGlobal.cRegDetails.DaysLeft == 0 && notice.Parent.Parent.Visible && notice.Text == lang.cResourceManager.LoadString("licence_expired");
                        Click(f, "Settings_Click");
                        return bExpired ? "up expired" : "up";
                    case 1: Click(f, "SecureValut_Click"); return f.oCurrentScreen == frmMains.eScreenName.idTabButtonSettings ? "settings" : "no settings";
                    case 2: if (dlg == null) return null; dlg.Close(); return dlg is frmLimitReminder ? "limit reminder" : dlg.GetType().Name;
                    case 3: if (dlg != null) return null; Click(f, "HomeNavigationItemChanged"); return f.oCurrentScreen != frmMains.eScreenName.idTabButtonSecureVault ? "no vault" : "vault";
                    case 4: Click(f, "btnClose_Click"); return f.oCurrentScreen == frmMains.eScreenName.idTabButtonHome ? "home" : "no home";
                    case 5: string s = !f.Visible && cGlobal.bHiddenToTray && f.notifyIconForSystray.Visible ? "tray" : "no tray"; f.contextMenuForSystray.Items[0].PerformClick(); return s;
                    case 6: f.BeginInvoke((MethodInvoker)(() => f.contextMenuForSystray.Items[1].PerformClick())); return "restored|exit";
                }
                return null;
            });
        }

        // The flag's menu lists English and German; choosing German stores it (in a registry of the test's own) and restarts,
        // and the next start shows the captions German.ini gives.
        [Fact]
        public void LanguageMenuChoiceShowsAfterARestart()
        {
            string[] aKeys = { "txtSecureVault", "txtSettings", "REGISTER" };
            if (sLog == null)
            {
                string sRegistry = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "aip-reg-" + Guid.NewGuid().ToString("N"))).FullName;
                Assert.Equal("English,Deutsch", RunChild(nameof(LanguageMenuChoiceShowsAfterARestart), "", 255, sRegistry));
                string[] aIni = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "German.ini"));
                string[] aShown = RunChild(nameof(LanguageMenuChoiceShowsAfterARestart), "", 0, sRegistry).Split(',');
                Assert.Equal(new[] { ((int)lang.cLanguageSettings.LanguageIdentifier.Lang_German__Standard_).ToString() }
                    .Concat(aKeys.Select(k => aIni.First(l => l.StartsWith(k + "=")).Substring(k.Length + 1))), aShown);
                SettingsScreenTests.Ready();
                Assert.NotEqual(aKeys.Select(lang.cResourceManager.LoadString), aShown.Skip(1));
                return;
            }
            Walk((f, nStep) =>
            {
                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv == "de")
                {
                    File.AppendAllText(sLog, lang.cGlobalSettings.oScanSettings.LanguageID + "," + string.Join(",", new Control[] { f.cSecureValut, f.cSetting, f.cRegister }.Select(c => c.Text)));
                    Environment.Exit(0);
                }
                if (nStep > 0) return null;
                var menu = SettingsTests.Field<ContextMenuStrip>(f, "contextMenuLanguage");
                f.BeginInvoke((MethodInvoker)(() => SettingsScreenTests.Answer(DialogResult.Yes, () => typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[1]) }))));
                return string.Join(",", menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
            });
        }

        [Fact]
        public void ScheduledScanSwitchStartsTheScan()
        {
            if (sLog == null)
            {
                Assert.Equal("scan", RunChild(nameof(ScheduledScanSwitchStartsTheScan), "/U"));
                return;
            }
            Walk((f, nStep) =>
            {
                if (!cGlobal.bScanScreenOpened) return null;
                File.AppendAllText(sLog, "scan");
                Environment.Exit(0);
                return null;
            });
        }
    }
}
