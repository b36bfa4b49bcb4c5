using System;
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

        [Fact]
        public void AccountServiceRecordsTheUserAndIssuesNoKey()
        {
            AIPClient client = new AIPClient();
            cUser user = new cUser { Email = Guid.NewGuid().ToString("N") + "@example.com", Device = "Linux" };
            Assert.Equal(eResultCodes.USER_CREATED, client.RegisterUser(user).ErrorCode);
            Assert.Equal(eResultCodes.USER_ALREADY_EXSISTS, client.RegisterUser(user).ErrorCode);
            Assert.Equal(eResultCodes.EMAIL_SENT_FAILURE, client.ForgotPassword(new cUserDetails { Email = user.Email, Password = "x" }).ErrorCode);
        }
    }
}
