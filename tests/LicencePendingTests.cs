using System.Linq;
using System.Windows.Forms;
using AIP.FreeTrail;
using CalsaDex.lang;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    // Waits on cGlobal.6 (cUpdator, FreeAppTrialProtection) and frmMains (frmHelp, frmAbout).
    public partial class LicenceTests
    {
        [Fact]
        public void FreeKeyRequestIsRefused()
        {
            string message = null;
            bool purchase = false;
            Assert.False(FreeAppTrialProtection.RequestKey("user@example.com", ref message, ref purchase));
            Assert.False(FreeAppTrialProtection.VerifyKey("user@example.com", Key, ref message));
            Assert.Equal(FreeTrialKeyStatus.KEY_ALREADY_USED, (FreeTrialKeyStatus)int.Parse(new WebClientEx().DownloadString("http://127.0.0.1:8732/?email=user@example.com")));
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

        [Fact]
        public void HelpAndAboutOpen()
        {
            foreach (Form form in new Form[] { new frmHelp(), new frmAbout() })
                using (form)
                {
                    form.Show();
                    Assert.True(form.Visible);
                }
        }
    }
}
