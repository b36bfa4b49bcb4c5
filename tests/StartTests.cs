using System;
using System.Diagnostics;
using System.IO;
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

        static void Call(object o, string sMethod)
        {
            o.GetType().GetMethod(sMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        // The program's own exit ends the process, so the parent runs this test again in a child
        // process that starts through Program.Main and walks the window from a timer.
        [Fact]
        public void StartsAsUnregisteredTrialSwitchesTabsHidesToTrayRestoresAndExits()
        {
            if (sLog == null)
            {
                string log = Path.GetTempFileName(), store = Path.GetTempFileName();
                File.Delete(store);
                var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" -noshadow -method {2}.{3}", Assembly.GetEntryAssembly().Location,
                    typeof(StartTests).Assembly.Location, typeof(StartTests).FullName, nameof(StartsAsUnregisteredTrialSwitchesTabsHidesToTrayRestoresAndExits))) { UseShellExecute = false };
                psi.EnvironmentVariables["AIP_START_LOG"] = log;
                psi.EnvironmentVariables["AIPSYS_STORE"] = store;
                Process p = Process.Start(psi);
                Assert.True(p.WaitForExit(600000));
                Assert.Equal("up trial|settings|home|tray|restored|exit", File.ReadAllText(log).Trim());
                Assert.Equal(0, p.ExitCode);
                return;
            }
            var t = new Thread(() =>
            {
                int nStep = 0;
                var timer = new System.Windows.Forms.Timer { Interval = 500 };
                timer.Tick += delegate
                {
                    frmMains f = cGlobal.MainForm;
                    if (f == null || !f.Visible && nStep != 3) return;
                    string s = null;
                    switch (nStep++)
                    {
                        case 0: s = !cGlobal.cRegDetails.IsRegistered && !cGlobal.cRegDetails.IsExpired && cGlobal.cRegDetails.DaysLeft > 0 ? "up trial" : "up"; Call(f, "Settings_Click"); break;
                        case 1: s = f.oCurrentScreen == frmMains.eScreenName.idTabButtonSettings ? "settings" : "no settings"; Call(f, "HomeNavigationItemChanged"); break;
                        case 2: s = f.oCurrentScreen == frmMains.eScreenName.idTabButtonHome ? "home" : "no home"; Call(f, "btnClose_Click"); break;
                        case 3: s = !f.Visible && cGlobal.bHiddenToTray ? "tray" : "no tray"; f.contextMenuForSystray.Items[0].PerformClick(); break;
                        case 4: s = f.Visible ? "restored" : "not restored"; File.AppendAllText(sLog, s + "|exit"); timer.Stop(); f.contextMenuForSystray.Items[1].PerformClick(); return;
                    }
                    File.AppendAllText(sLog, s + "|");
                };
                timer.Start();
                typeof(frmMains).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join(540000);
            Environment.Exit(1);
        }
    }
}
