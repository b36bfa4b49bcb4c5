using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalsaDex.AIPRegistration;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class VaultTests
    {
        public VaultTests()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "vault-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sDir);
        }

        [Fact]
        public void LicenceCheckKeepsAnUnregisteredUserOut()
        {
            Assert.False(new cArmadilloHelper().IsRegistered());
        }

        [Fact]
        public void SetupCreatesAProfileWhosePasswordUnlocksTheVault()
        {
            Assert.StartsWith(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), cGlobal.GetAppdataApplicationPath());
            cMasterPwd oPwd = new cMasterPwd();
            Assert.False(oPwd.IsMasterPasswordSet());
            Assert.True(oPwd.SetPassword("Secret#1"));
            Assert.True(oPwd.IsMasterPasswordSet());
            cPersonalInformationVault oVault = new cPersonalInformationVault { Name = "Ann" };
            cPersonalInformationVault.Email = "ann@example.org";
            Assert.True(oVault.AddValues(1, "4111111111111111", "LTR"));
            Assert.True(oVault.AddValues(3, "555-0100", "LTR"));
            Assert.True(oVault.Save());

            oVault = new cPersonalInformationVault();
            Assert.True(oVault.Load());
            Assert.Equal("Ann", oVault.VaultMasterTable.Rows[0]["name"]);
            Assert.Equal(new[] { "4111111111111111", "555-0100" }, oVault.VaultDetailTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["value"]));
            Assert.Equal(0, oVault.GetMasterIdFromName("Ann"));
            cPersonalInformationVault.Fetch(out int nId, out string sEmail);
            Assert.Equal("ann@example.org", sEmail);

            oPwd.ValidatePassword("Secret#1", out bool bReg, out bool bDb);
            Assert.True(bReg && bDb);
            oPwd.ValidatePassword("wrong", out bReg, out bDb);
            Assert.False(bReg || bDb);
        }

        [Fact]
        public void ForgotPasswordReachesTheAccountService()
        {
            using (HttpListener oListener = new HttpListener())
            {
                oListener.Prefixes.Add("http://127.0.0.1:8733/");
                oListener.Start();
                Task<string> tRequest = Task.Run(() =>
                {
                    HttpListenerContext oContext = oListener.GetContext();
                    string sBody = new StreamReader(oContext.Request.InputStream).ReadToEnd();
                    byte[] aReply = System.Text.Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><ForgotPasswordResponse xmlns=\"http://tempuri.org/\"><ForgotPasswordResult xmlns:a=\"http://schemas.datacontract.org/2004/07/AIPWCF\"><a:ErrorCode>EMAIL_SENT_SUCCESS</a:ErrorCode><a:ErrorMsg>sent</a:ErrorMsg></ForgotPasswordResult></ForgotPasswordResponse></s:Body></s:Envelope>");
                    oContext.Response.ContentType = "text/xml; charset=utf-8";
                    oContext.Response.OutputStream.Write(aReply, 0, aReply.Length);
                    oContext.Response.Close();
                    return oContext.Request.Headers["SOAPAction"] + sBody;
                });
                cRetVal oRet = new AIPClient().ForgotPassword(new cUserDetails { Email = "ann@example.org", Password = "Secret#1" });
                Assert.Equal(eResultCodes.EMAIL_SENT_SUCCESS, oRet.ErrorCode);
                Assert.Equal("sent", oRet.ErrorMsg);
                Assert.Contains("ann@example.org", tRequest.Result);
            }
        }

        static object Get(object o, string sName) => o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static void Call(object o, string sName, params object[] aArgs) => o.GetType().GetMethod(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, aArgs);

        // Runs the action while every message box it raises is answered with the given button.
        static void Answering(DialogResult eButton, Action oAction)
        {
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                foreach (cMessageBox oBox in Application.OpenForms.OfType<cMessageBox>().ToList())
                    oBox.Controls.OfType<Button>().First(b => b.DialogResult == eButton || b.DialogResult == DialogResult.OK).PerformClick();
            };
            oTimer.Start();
            try { oAction(); } finally { oTimer.Stop(); }
        }

        static DialogResult Submit(frmResetMasterPwd oForm, string sPassword, string sNew = "", string sConfirm = "", DialogResult eAnswer = DialogResult.OK)
        {
            ((TextBox)Get(oForm, "txtPassword")).Text = sPassword;
            ((TextBox)Get(oForm, "txtNewPassword")).Text = sNew;
            ((TextBox)Get(oForm, "txtConfirmPassword")).Text = sConfirm;
            Answering(eAnswer, () => Call(oForm, "btnOk_Click", null, EventArgs.Empty));
            return oForm.DialogResult;
        }

        [Fact]
        public void PasswordFormSetsUnlocksRefusesAndChangesThePassword()
        {
            using (frmResetMasterPwd oForm = new frmResetMasterPwd())
                Assert.Equal(DialogResult.OK, Submit(oForm, "", "Secret#1", "Secret#1"));
            using (frmResetMasterPwd oForm = new frmResetMasterPwd())
            {
                Assert.Equal(DialogResult.None, Submit(oForm, "wrong", eAnswer: DialogResult.No));
                Assert.Equal(DialogResult.OK, Submit(oForm, "Secret#1"));
            }
            using (frmResetMasterPwd oForm = new frmResetMasterPwd())
            {
                Call(oForm, "lnkResetPassword_LinkClicked", null, null);
                Assert.Equal(DialogResult.OK, Submit(oForm, "Secret#2", "Secret#1", "Secret#2"));
            }
            new cMasterPwd().ValidatePassword("Secret#2", out bool bReg, out bool bDb);
            Assert.True(bReg && bDb);
        }
    }
}
