using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AIP.FreeTrail;
using CalsaDex.lang;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public partial class LicenceTests
    {
        [Fact]
        public void FreeKeyRequestIsRefused()
        {
            string message = null;
            bool purchase = false;
            Assert.False(FreeAppTrialProtection.RequestKey("user@example.com", ref message, ref purchase));
            Assert.False(FreeAppTrialProtection.VerifyKey("user@example.com", Key, ref message));
        }

        [Fact]
        public void CheckForUpdatesReportsNoNewerVersion()
        {
            using (frmUpdates upd = new frmUpdates())
            {
                upd.fCheckForUpdate();
                Assert.False(upd.bIsUpdateAvailable);
                Assert.Contains(upd.Controls.OfType<Label>(), l => l.Text == string.Format(cResourceManager.LoadString("SET_CHECK_FOR_UPDATE_MSG"), cGlobal.GetProductName()));
            }
            cUpdator updator = new cUpdator();
            Assert.Equal(cEnumUpdator.eUpdateStatus.None, updator.CheckForUpdate(true, cEnumUpdator.eCheckForUpdateType.Check_Primary_Server, string.Empty));
            Assert.Equal("1-800-555-0100", updator.PhoneDetails.DefaultPhoneNo);
        }

        // Download fetches the offered file from the update server, named as the lower-cased update.ini names it.
        [Fact]
        public void DownloadFetchesTheOfferedFile()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            string sUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)l.LocalEndpoint).Port + "/";
            l.Stop();
            Assert.True(new LocalServices.UpdateServer().Start(sUrl));
            string sFile = Path.Combine(cGlobal.GetUpdatePath(), "disktidysetup.exe");
            File.Delete(sFile);
            frmUpdates upd = new frmUpdates();
            typeof(frmUpdates).GetField("oUpdate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(upd, new cUpdateDetails { UpdateUrl = sUrl + "disktidysetup.exe", LocalDownloadPath = sFile });
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(upd.Controls.OfType<Button>().First(), new object[] { EventArgs.Empty });
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "www", "DiskTidySetup.exe")), File.ReadAllText(sFile));
        }

        // About tells an unregistered, expired copy that its licence has expired and offers to register.
        [Fact]
        public void AboutTellsAnExpiredCopyToRegister()
        {
            using var _ = SettingsScreenTests.Licence(false, true, 0);
            using (frmAbout about = new frmAbout())
            {
                Assert.Equal(cResourceManager.LoadString("licence_expired"), ((Control)typeof(frmAbout).GetField("aboutLblRegOrTrial", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(about)).Text);
                Assert.Equal(cResourceManager.LoadString("Au_Register_now"), ((Control)typeof(frmAbout).GetField("uc_MultiResButton1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(about)).Text);
            }
        }

        // From the main window: the register tab refuses any key, help checks for updates and opens about, a click on the window opens live support.
        [Fact]
        public void MainWindowRefusesKeysFindsNoUpdateAndOpensAboutAndSupport()
        {
            using var _ = SettingsScreenTests.Licence(false, true, 0);
            frmMains m = SettingsScreenTests.Main();
            var aSeen = new List<string>();
            Action<Form> oAct = f =>
            {
                aSeen.Add(f.GetType().Name);
                if (f is frmRegistration)
                {
                    ((TextBox)typeof(frmRegistration).GetField("txtRegKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f)).Text = Key;
                    Call(f, "OnSubmitClicked", null, EventArgs.Empty);
                }
                if (!(f is frmShowTransDialog || f is frmHelp)) f.DialogResult = DialogResult.Abort;
            };
            Assert.Equal(new[] { cResourceManager.LoadString("RegCodeInValidMsg") }, SettingsScreenTests.Answer(DialogResult.OK, () => Call(m, "NavigationItemChanged", null, EventArgs.Empty), oAct));
            Assert.False(cGlobal.cRegDetails.IsRegistered || new cArmadilloHelper().IsRegistered());

            Call(m, "btnHelp_Click", null, EventArgs.Empty);
            frmHelp help = Application.OpenForms.OfType<frmHelp>().Single(f => !f.InvokeRequired);
            Assert.Equal(new[] { string.Format(cResourceManager.LoadString("SET_CHECK_FOR_UPDATE_MSG"), cGlobal.GetProductName()) }, SettingsScreenTests.Answer(DialogResult.OK, () => Call(help, "btnCheckUpdates_Click", null, EventArgs.Empty)));
            Call(m, "btnHelp_Click", null, EventArgs.Empty);
            SettingsScreenTests.Answer(DialogResult.OK, () => Call(Application.OpenForms.OfType<frmHelp>().Single(f => !f.InvokeRequired), "btnAbout_Click", null, EventArgs.Empty), oAct);
            Assert.Contains(nameof(frmAbout), aSeen);

            Call(m, "frmMains_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 100, 0));
            Assert.Contains(Application.OpenForms.OfType<frmLiveSupport>(), f => f.Visible);
            m.HideLiveSupportNag();
            SettingsScreenTests.Drop(m);
        }
    }
}
