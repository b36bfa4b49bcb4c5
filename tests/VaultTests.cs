using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalsaDex.AIPRegistration;
using CalsaDex.UserControls;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    // Runs alone: it points the data folder (XDG_DATA_HOME) at a fresh temp dir per test.
    [CollectionDefinition("Vault", DisableParallelization = true)]
    [Collection("Vault")]
    public class VaultTests : IDisposable
    {
        readonly string sData = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public void Dispose() => Environment.SetEnvironmentVariable("XDG_DATA_HOME", sData);

        public VaultTests()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "vault-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sDir);
        }

        static string[] Values() { cPersonalInformationVault o = new cPersonalInformationVault(); o.Load(); return o.VaultDetailTable.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["value"]).ToArray(); }

        [Fact]
        public void EntriesAndKeywordsAreAddedEditedDeletedAndKept()
        {
            cPersonalInformationVault.Email = "bo@example.org";
            Assert.True(new cPersonalInformationVault { Name = "Bo" }.Save());
            int nId = new cPersonalInformationVault().GetMasterIdFromName("Bo");
            cPersonalInformationType oType = new cPersonalInformationType { Name = "Locker code" };
            oType.Save();
            oType.Id = oType.GetPersonalInformationTypeId("Locker code");
            Assert.NotEqual(-1, oType.Id);

            cPersonalInformationVault oVault = new cPersonalInformationVault { Name = "Bo", Id = nId };
            Assert.True(oVault.AddValues(oType.Id, "4711", "manual"));
            Assert.True(oVault.AddValues(oType.Id, "0815", "manual"));
            Assert.True(oVault.InsertSelectedRecords());
            Assert.Equal(new[] { "4711", "0815" }, Values());

            oVault = new cPersonalInformationVault { Name = "Bo", Id = nId };
            oVault.AddValues(oType.Id, "4712");
            Assert.True(oVault.Update());
            Assert.Equal(new[] { "4712" }, Values());
            oType.PersonalInformationCategory = ePersonalInformationCategory.enumTelephoneNo;
            Assert.True(oType.Update());

            oVault = new cPersonalInformationVault { Name = "Bo", Id = nId };
            Assert.True(oVault.Update());
            Assert.Empty(Values());
            Assert.True(oType.Delete());
            Assert.Equal(-1, oType.GetPersonalInformationTypeId("Locker code"));
            Assert.Equal("Bo", cPersonalInformationVault.Fetch());
        }

        // A fresh type table holds the credit card type once, in the credit card category.
        [Fact]
        public void TheCreditCardTypeIsSeededOnceAsACard()
        {
            cPersonalInformationType oType = new cPersonalInformationType();
            oType.Load();
            System.Data.DataRow[] aRows = oType.PersonalInformationTypeTable.Select("Name = 'Credit Card'");
            Assert.Single(aRows);
            Assert.Equal((int)ePersonalInformationCategory.enumCreditCard, Convert.ToInt32(aRows[0]["PersonalInformationCategory"]));
        }

        [Fact]
        public void SetupCreatesAProfileWhosePasswordUnlocksTheVault()
        {
            using (frmPersonalInformationWizard oWizard = new frmPersonalInformationWizard(false, false))
            {
                ((TextBox)Get(oWizard, "txtPersonalInfoName")).Text = "Ann";
                ((TextBox)Get(oWizard, "txtPersonalInfoEmail")).Text = "ann@example.org";
                Answering(DialogResult.OK, () => Call(oWizard, "btnNext_Click", null, EventArgs.Empty));
                Assert.Equal(1, ((TabControl)Get(oWizard, "tabWizard")).SelectedIndex);
                ((TextBox)Get(oWizard, "FIIGeOb8Um3")).Text = "Secret#1";
                ((TextBox)Get(oWizard, "uQCGe7oxGAX")).Text = "Secret#1";
                Answering(DialogResult.OK, () => Call(oWizard, "btnPasswordNext_Click", null, EventArgs.Empty));
                Assert.Equal(DialogResult.OK, oWizard.DialogResult);
            }
            Assert.NotEqual(-1, new cPersonalInformationVault().GetMasterIdFromName("Ann"));
            cPersonalInformationVault.Fetch(out int nId, out string sEmail);
            Assert.Equal("ann@example.org", sEmail);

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
            new cMasterPwd().ValidatePassword("Secret#1", out bReg, out bDb);
            Assert.False(bReg || bDb);
        }

        // The value box as the wizard joins it: the characters of a card number, an SSN, a phone number and a name or ID go in
        // key by key, editing keys too; any other special character is refused.
        [Fact]
        public void TheValueBoxTakesEachCategorysCharactersAndRefusesSpecialOnes()
        {
            SettingsScreenTests.Ready();
            using (frmPersonalInformationWizard oWizard = new frmPersonalInformationWizard(false, false))
            {
                Control oBox = (Control)Get(oWizard, "vA6GezCXZUe");
                Func<char, bool> bTakes = c =>
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oBox, new object[] { e });
                    return !e.Handled;
                };
                foreach (string sValue in new[] { "4111 1111-1111 1111", "123-45-6789", "+1 (555) 123-4567 x2", "ORG-5521 Ann Lee", "\b\u0003\u0016" })
                    Assert.All(sValue, c => Assert.True(bTakes(c), "refused " + c));
                Assert.All("!#$%&*./:;<=>?@_~\"'", c => Assert.False(bTakes(c), "took " + c));
            }
        }

        // First-time setup through the wizard's own buttons: keywords of three categories go into the list, Next moves on,
        // the password step refuses an empty or mismatched confirmation, and Apply stores the profile and its keywords.
        [Fact]
        public void TheWizardsNextMovesOnAndItsKeywordsAreStored()
        {
            SettingsScreenTests.Ready();
            using (frmPersonalInformationWizard oWizard = new frmPersonalInformationWizard(false, false))
            {
                oWizard.Show();
                Application.DoEvents();
                cNavigateButton oNext = (cNavigateButton)Get(oWizard, "btnNext");
                Assert.True(oNext.Visible && oNext.Enabled);
                Assert.Equal(lang.cResourceManager.LoadString("tiNext"), oNext.Text);
                ((TextBox)Get(oWizard, "txtPersonalInfoName")).Text = "Ann";
                ((TextBox)Get(oWizard, "txtPersonalInfoEmail")).Text = "ann@example.org";
                ComboBox oTypes = (ComboBox)Get(oWizard, "cmbPersonalInfoSensitive");
                foreach (string[] aKeyword in new[] { new[] { "Credit Card", "4111111111111111" }, new[] { "Social Security No", "123-45-6789" }, new[] { "Telephone No", "(555) 123-4567" } })
                {
                    oTypes.SelectedIndex = oTypes.FindStringExact(aKeyword[0]);
                    ((TextBox)Get(oWizard, "vA6GezCXZUe")).Text = aKeyword[1];
                    ((cMultiResButton)Get(oWizard, "btnMarkAsSensitive")).PerformClick();
                }
                Assert.Equal(3, ((DataGridView)Get(oWizard, "dgPersonalInformationKeywords")).RowCount);
                Answering(DialogResult.OK, oNext.PerformClick);
                TabControl oTabs = (TabControl)Get(oWizard, "tabWizard");
                Assert.Equal(1, oTabs.SelectedIndex);

                cNavigateButton oApply = (cNavigateButton)Get(oWizard, "POfGdsFkyD1");
                Assert.True(oApply.Visible && oApply.Enabled);
                ((TextBox)Get(oWizard, "FIIGeOb8Um3")).Text = "Secret#1";
                foreach (string sConfirm in new[] { "", "Secret#2" })
                {
                    ((TextBox)Get(oWizard, "uQCGe7oxGAX")).Text = sConfirm;
                    Answering(DialogResult.OK, oApply.PerformClick);
                    Assert.Equal(1, oTabs.SelectedIndex);
                    Assert.Equal(-1, new cPersonalInformationVault().GetMasterIdFromName("Ann"));
                }
                ((TextBox)Get(oWizard, "uQCGe7oxGAX")).Text = "Secret#1";
                Answering(DialogResult.OK, oApply.PerformClick);
                Assert.Equal(DialogResult.OK, oWizard.DialogResult);
            }
            Assert.NotEqual(-1, new cPersonalInformationVault().GetMasterIdFromName("Ann"));
            Assert.Equal(new[] { "4111111111111111", "123-45-6789", "(555) 123-4567" }, Values());
        }

        // Shred with security from the shred/exclude box, behind the licence check: the ticked finding's value goes into the
        // vault and its file is shredded.
        [Fact]
        public void ShredWithSecurityMovesAFindingIntoTheVault()
        {
            cPersonalInformationVault.Email = "bo@example.org";
            Assert.True(new cPersonalInformationVault { Name = "Bo" }.Save());
            string sDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vault-" + Guid.NewGuid().ToString("N"))).FullName;
            string sFile = Path.Combine(sDir, "card.txt");
            File.WriteAllText(sFile, "card 4111 1111 1111 1111");
            frmMains m = SettingsScreenTests.Main();
            m.ShowScreen(5, 5, 0);
            ucScanner oScanner = m.oScannerUI;
            DataGridView oGrid = (DataGridView)Get(oScanner, "dataGridView5");
            DataTable t = new cFileSystem().ScanResult.Clone();
            t.Rows.Add("Credit Card", "4111 1111 1111 1111", "Credit Card", sFile, "card.txt", "1", "");
            oGrid.DataSource = t;
            Application.DoEvents();
            Call(oScanner, "Grid5_CellClick", oGrid, new DataGridViewCellEventArgs(0, 0));
            bool bExpired = cGlobal.cRegDetails.IsExpired;
            cGlobal.cRegDetails.IsRegistered = true;
            cGlobal.cRegDetails.IsExpired = false;
            try
            {
                cShredExcludeBox oBox = new cShredExcludeBox(new List<int> { 1 }, true, 0);
                oBox.Controls.Find("pnlContainer", true)[0].Controls.OfType<RadioButton>().First(r => Convert.ToString(r.Tag) == "ShredWithSecurity").Checked = true;
                Call(oBox, "btnOKNew_Click", null, EventArgs.Empty);
                Assert.Equal(ucScanner.AIPAction.ShredWithSecurity, ucScanner.eAIPAction);
                Assert.True(oScanner.PerformShredExcludeAction());
                BackgroundWorker oWorker = (BackgroundWorker)Get(oScanner, "backgroundWorker2");
                Wait(() => !oWorker.IsBusy);
            }
            finally
            {
                cGlobal.cRegDetails.IsRegistered = false;
                cGlobal.cRegDetails.IsExpired = bExpired;
            }
            Assert.False(File.Exists(sFile));
            Assert.Equal(new[] { "4111 1111 1111 1111" }, Values());
            SettingsScreenTests.Drop(m);
        }

        // A finding the vault already holds (same value, same place) is not stored a second time.
        [Fact]
        public void AFindingTheVaultHoldsIsNotStoredTwice()
        {
            cPersonalInformationVault.Email = "bo@example.org";
            Assert.True(new cPersonalInformationVault { Name = "Bo" }.Save());
            frmMains m = SettingsScreenTests.Main();
            ucScanner.bAddToVault = true;
            try
            {
                MethodInfo oAdd = typeof(ucScanner).GetMethod("AddIdentitiesToCustomVault", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(string), typeof(string) }, null);
                for (int i = 0; i < 2; i++)
                    oAdd.Invoke(m.oScannerUI, new object[] { "Credit Card", "4111 1111 1111 1111", "Credit Card" });
            }
            finally
            {
                ucScanner.bAddToVault = false;
                SettingsScreenTests.Drop(m);
            }
            Assert.Equal(new[] { "4111 1111 1111 1111" }, Values());
        }

        // Two clicks on the vault grid's header tick tick every row, then untick them all.
        [Fact]
        public void TheVaultHeaderTickTicksAllRowsThenUnticksThem()
        {
            using (ucPersonalVault oVault = new ucPersonalVault())
            {
                DataGridView oGrid = new DataGridView { AllowUserToAddRows = false };
                oGrid.Columns.Add("Key", "");
                oGrid.Columns.Add(new DataGridViewCheckBoxColumn());
                oGrid.Rows.Add(3);
                cDataGridViewCheckBoxHeaderCell oHeader = new cDataGridViewCheckBoxHeaderCell();
                MethodInfo oClick = typeof(ucPersonalVault).GetMethod("PvGvDetails_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridView), typeof(cDataGridViewCheckBoxHeaderCell), typeof(int), typeof(int) }, null);
                foreach (bool bTicked in new[] { true, false })
                {
                    oClick.Invoke(oVault, new object[] { oGrid, oHeader, 1, -1 });
                    Assert.All(oGrid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(bTicked, r.Cells[1].Value));
                }
            }
        }

        // An ordinary SSN, with or without dashes, passes the check the exclusion list uses.
        [Fact]
        public void AnOrdinarySsnPassesTheExclusionCheck()
        {
            DialogResult eAnswer = DialogResult.None;
            bool bValid = false;
            foreach (string sSsn in new[] { "123-45-6789", "123456789" })
            {
                Answering(DialogResult.OK, () => bValid = new cUtility((Form)null).IsValidSSN(sSsn, ref eAnswer));
                Assert.True(bValid, sSsn);
            }
        }

        // In a detailed vault search, a vault value the recent-scan exclusion list holds is left out, as in a complete one.
        [Fact]
        public void ADetailedVaultSearchLeavesOutAValueTheRecentScanExcluded()
        {
            cWhat2Search w = new cWhat2Search { ScanOptions = new cScanOptions(), PersonalInformationVault = new cPersonalInformationVault(), CustomInformationVault = new cCustomInformationVault() };
            w.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions { SearchOptions = new cCommonSearchOptions { SearchInfoFromVault = true } };
            DataTable dtOptions = w.ScanOptions.FileSystemScanOptions.SearchOptions.VaultSearchOptions, dtCustom = new DataTable(), dtRecent = new DataTable();
            foreach (string sColumn in new[] { "PersonalInfoType_Id", "Active", "CallingModule", "Category" }) dtOptions.Columns.Add(sColumn, typeof(int));
            dtOptions.Rows.Add(5, 1, (int)eCallingModule.FileSystem, (int)ePersonalInformationCategory.enumOther);
            for (int i = 0; i < 6; i++) dtCustom.Columns.Add("c" + i);
            dtCustom.Rows.Add(1, "Bo Ek", 0, 5, "Name", (int)ePersonalInformationCategory.enumOther);
            w.CustomInformationVault.CustomVaultDetailTable = dtCustom;
            dtRecent.Columns.Add("PRocessedInfo");
            dtRecent.Columns.Add("FullStr");
            dtRecent.Rows.Add("Name", "Bo Ek");
            cFilterText oFilter = new cFilterText { What2search = w };
            Assert.True(oFilter.ProcessText("Dear Bo Ek, hello", null));
            Assert.Equal(1, oFilter.Result.Rows.Count);
            Assert.True(oFilter.ProcessText("Dear Bo Ek, hello", dtRecent));
            Assert.Equal(0, oFilter.Result.Rows.Count);
        }

        // The wizard's type list gives the chosen type's id as its value.
        [Fact]
        public void TheWizardsTypeListGivesTheTypeId()
        {
            using (frmPersonalInformationWizard oWizard = new frmPersonalInformationWizard(false, false))
            {
                ComboBox oTypes = (ComboBox)Get(oWizard, "cmbPersonalInfoSensitive");
                Assert.Equal(((DataRowView)oTypes.SelectedItem)["Id"], oTypes.SelectedValue);
            }
        }

        // With no vault entry, the scanner's vault check does not report a vault.
        [Fact]
        public void TheScannersVaultCheckFindsNoVaultWhenItIsEmpty()
        {
            frmMains m = SettingsScreenTests.Main();
            try { Assert.False((bool)typeof(ucScanner).GetMethod("IsPIVaultExists", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m.oScannerUI, null)); }
            finally { SettingsScreenTests.Drop(m); }
        }

        static void Wait(Func<bool> bDone)
        {
            for (DateTime dtEnd = DateTime.Now.AddSeconds(20); !bDone() && DateTime.Now < dtEnd; System.Threading.Thread.Sleep(20)) Application.DoEvents();
        }

        // The vault tab as the main window opens it: an unregistered, expired copy meets the limit reminder; behind the licence check an
        // empty vault offers the setup wizard and a set-up one asks for the master password.
        [Fact]
        public void VaultTabOpensOnlyBehindTheLicenceCheckAndThroughItsPrompts()
        {
            using var _ = SettingsScreenTests.Licence(false, true, 0);
            frmMains m = SettingsScreenTests.Main();
            var aSeen = new List<string>();
            Action oOpen = () => Call(m, "SecureValut_Click", null, EventArgs.Empty);
            Action<Form> oCancel = f => { aSeen.Add(f.GetType().Name); if (!(f is frmShowTransDialog)) f.DialogResult = DialogResult.Cancel; };
            SettingsScreenTests.Answer(DialogResult.OK, oOpen, oCancel);
            Assert.Contains(nameof(frmLimitReminder), aSeen);
            Assert.NotEqual(frmMains.eScreenName.idTabButtonSecureVault, m.oCurrentScreen);

            using (SettingsScreenTests.Licence(true, false, 30))
            {
                Assert.Equal(new[] { lang.cResourceManager.LoadString("idLoadPersonalVault_No_Info_Found") }, SettingsScreenTests.Answer(DialogResult.No, oOpen));
                Assert.NotEqual(frmMains.eScreenName.idTabButtonSecureVault, m.oCurrentScreen);
                SettingsScreenTests.Answer(DialogResult.Yes, oOpen, f =>
                {
                    if (!(f is frmPersonalInformationWizard)) return;
                    ((TextBox)Get(f, "txtPersonalInfoName")).Text = "Ann";
                    ((TextBox)Get(f, "txtPersonalInfoEmail")).Text = "ann@example.org";
                    Call(f, "btnNext_Click", null, EventArgs.Empty);
                    ((TextBox)Get(f, "FIIGeOb8Um3")).Text = ((TextBox)Get(f, "uQCGe7oxGAX")).Text = "Secret#1";
                    Call(f, "btnPasswordNext_Click", null, EventArgs.Empty);
                });
                Assert.Equal(frmMains.eScreenName.idTabButtonSecureVault, m.oCurrentScreen);
                Assert.True(m.oVaultUI.Visible);
                SettingsScreenTests.Drop(m);

                m = SettingsScreenTests.Main();
                aSeen.Clear();
                SettingsScreenTests.Answer(DialogResult.OK, oOpen, oCancel);
                Assert.Contains(nameof(frmResetMasterPwd), aSeen);
                Assert.NotEqual(frmMains.eScreenName.idTabButtonSecureVault, m.oCurrentScreen);
                SettingsScreenTests.Answer(DialogResult.No, oOpen, f =>
                {
                    if (f is frmResetMasterPwd p && Submit(p, "wrong", eAnswer: DialogResult.No) == DialogResult.None) Submit(p, "Secret#1");
                });
                Assert.Equal(frmMains.eScreenName.idTabButtonSecureVault, m.oCurrentScreen);
                ComboBox oNames = (ComboBox)Get(Get(m.oVaultUI, "oVault"), "PvCboName");
                Wait(() => oNames.Items.Count > 0);
                // The names column the list shows is a hidden string, so the row itself is checked.
                Assert.Contains(oNames.Items.Cast<System.Data.DataRowView>(), r => r.Row.ItemArray.Contains("Ann"));
                SettingsScreenTests.Drop(m);
            }
        }

        static object Get(object o, string sName) => o.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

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
    }
}
