using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalsaDex.AIPRegistration;
using CalsaDex.lang;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    [Collection("Settings")]
    public partial class LicenceTests
    {
        const string Key = "AIP-1234-5678-9ABC-DEF0";

        static LicenceTests()
        {
            Environment.SetEnvironmentVariable("LOCALSERVICES_DATA", Path.Combine(Path.GetTempPath(), "ls-" + Guid.NewGuid().ToString("N")));
            LocalServices.Server.StartAll();
            SettingsScreenTests.Ready();
        }

        // Runs act, answers the first message box it shows with OK and returns that box's text.
        static string Shown(Action act)
        {
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                cMessageBox box = Application.OpenForms.OfType<cMessageBox>().FirstOrDefault();
                if (box == null)
                    return;
                timer.Stop();
                text = box.Controls.OfType<Label>().First().Text;
                box.Controls.OfType<Button>().First().PerformClick();
            };
            timer.Start();
            act();
            timer.Stop();
            return text;
        }

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        [Fact]
        public void AnyKeyIsRefusedAndTheProgramStaysUnregistered()
        {
            using var _ = SettingsScreenTests.Licence(false, true, 0);
            using (frmRegistration reg = new frmRegistration())
            {
                reg.Show();
                ((TextBox)typeof(frmRegistration).GetField("txtRegKey", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reg)).Text = Key;
                Assert.Equal(cResourceManager.LoadString("RegCodeInValidMsg"), Shown(() => Call(reg, "OnSubmitClicked", null, EventArgs.Empty)));
                Assert.Equal(cResourceManager.LoadString("RegistrationFailAppln"), Shown(() => Call(reg, "backgroundWorkerActivate_DoWork", null, new DoWorkEventArgs(new[] { Key }))));
            }
            cArmadilloHelper arm = new cArmadilloHelper();
            Assert.False(arm.IsRegistered());
            Assert.False(arm.InstallKey(string.Empty, Key, true));
            Assert.False(cGlobal.cRegDetails.IsRegistered);
            Assert.NotEqual(1, Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.REGSTR_ISREGISTERED, 0)));
        }

        // Choosing to upgrade where the program offers it (a schedule on an unregistered copy) opens the registration form.
        [Fact]
        public void UpgradeChoiceOpensTheRegistrationForm()
        {
            using var _ = SettingsScreenTests.Licence(false, true, 0);
            frmMains m = SettingsScreenTests.Main();
            Call(m, "Settings_Click", null, EventArgs.Empty);
            SettingsTests.Field<RadioButton>(m.oSettingsUI, "rbDaily").Checked = true;
            var aSeen = new List<string>();
            Assert.Equal(new[] { cResourceManager.LoadString("cms_pro_version") }, SettingsScreenTests.Answer(DialogResult.Yes, () => Call(m.oSettingsUI, "ucSettings_Save", null, EventArgs.Empty), f =>
            {
                aSeen.Add(f.GetType().Name);
                if (f is frmRegistration) f.DialogResult = DialogResult.Abort;
            }));
            Assert.Contains(nameof(frmRegistration), aSeen);
            SettingsScreenTests.Drop(m);
        }

        // The offer nag's "do not show again" is the flag the start-up reads before showing it; a first install records a date the install-day count reads.
        [Fact]
        public void OfferNagNeverShownAgainAndFirstInstallDateIsReadBack()
        {
            using var _ = SettingsScreenTests.Licence(true, false, 30);
            using (frmUnRegisteredNagIndefinately nag = new frmUnRegisteredNagIndefinately())
            {
                nag.Show();
                nag.chkDontAskAgain.Checked = true;
                Call(nag, "chkDontAskAgain_Click", null, EventArgs.Empty);
            }
            Assert.Equal(0, Convert.ToInt32(cGlobal.GetRegistryValue("NAG_STARTUP", 1)));
            cGlobal.PARAM_LIST = new List<string> { cGlobal.PARAM_FIRSTINSTALL };
            frmMains m = null;
            var aSeen = new List<string>();
            try
            {
                SettingsScreenTests.Answer(DialogResult.OK, () => m = SettingsScreenTests.Main(), f => { if (!(f is frmShowTransDialog)) f.DialogResult = DialogResult.OK; });
                Assert.Equal("0", cGlobal.GetDaysSinceInstall());
                SettingsScreenTests.Answer(DialogResult.OK, () => Call(m, "showDiscountNag"), f => aSeen.Add(f.GetType().Name));
                Assert.DoesNotContain(nameof(frmUnRegisteredNagIndefinately), aSeen);
            }
            finally
            {
                cGlobal.PARAM_LIST = new List<string>();
                cGlobal.SetRegistryValue("NAG_STARTUP", 1, Microsoft.Win32.RegistryValueKind.DWord);
                if (m != null) SettingsScreenTests.Drop(m);
            }
        }
    }
}
