/*
 * Runs a multi-step wizard that collects a name and email, sets a master password, saves the
 * personal information grid and registers the user with a remote service. btnNext_Click validates
 * the first tab and checks the name against stored records before moving to tab 1.
 * btnPasswordNext_Click checks the two password boxes and then calls btnApply_Click.
 * btnApply_Click sets the password and fills a cPersonalInformationVault from the grid. It then
 * saves a new record or updates the existing one. The Tag values of the name and email boxes carry
 * the stored record id between steps, with -1 meaning none, and saveDataToService performs the
 * registration off the UI thread.
 */
#region Namespace Inclusions
using System;
using ElreTia;
using System.Windows.Forms;
using CalsaDex.lang;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using Microsoft.Win32.TaskScheduler;
using System.ServiceProcess;
using System.Windows.Forms.Design;
using System.Data.SQLite;
using CalsaDex.AIPRegistration;
#endregion

namespace CalsaDex
{
    public partial class frmPersonalInformationWizard : Form
    {
        #region Methods

        /// <summary>
        /// Validates the name and email tab and moves to the password tab only when every check
        /// passes; each failed check shows one message and stops at the first problem.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            try
            {

                string NameText = string.Empty;
                // Any exception from these steps, including a non-numeric Tag passed to
                // Convert.ToInt32, is caught and only logged, so the wizard stays on the first
                // tab.
                ElreTia.cPersonalInformationVault _PIData = null;

                int _HumanId = -1;
                int _CheckMasterId = -1;


                // The raw check comes before the trimmed check so that an empty box gets the
                // nameFieldBlank message and a whitespace-only box gets nullString.
                if (string.IsNullOrEmpty(txtPersonalInfoName.Text))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("nameFieldBlank"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return;
                }

                if (string.IsNullOrEmpty(txtPersonalInfoName.Text.Trim()))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("nullString"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return;
                }

                if (string.IsNullOrEmpty(txtPersonalInfoEmail.Text))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("emailFieldBlank"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return;
                }

                if (string.IsNullOrEmpty(txtPersonalInfoEmail.Text.Trim()))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("nullString"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return;
                }

                // The untrimmed text is validated here, so leading or trailing spaces make the
                // pattern fail even though the value saved later is trimmed.
                if (!IsValidEmail(txtPersonalInfoEmail.Text))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("validEmail"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return;
                }

                NameText = txtPersonalInfoName.Text.Trim();

                _PIData = new ElreTia.cPersonalInformationVault();

                // GetMasterIdFromName returning -1 is treated as "no stored record has this name".
                _CheckMasterId = _PIData.GetMasterIdFromName(NameText);
                _HumanId = -1;
                // A null or empty Tag leaves _HumanId at -1, meaning the wizard is not editing an
                // existing record.
                if (txtPersonalInfoName.Tag != null)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(txtPersonalInfoName.Tag)))
                    {
                        _HumanId = Convert.ToInt32(txtPersonalInfoName.Tag);
                    }
                }

                if (_CheckMasterId != -1)
                {
                    // A name that is already stored is allowed only when it belongs to the record
                    // being edited. Example: the name maps to id 5 and Tag holds 5, so it passes;
                    // if Tag is empty, -1 differs from 5 and nameExists is shown.
                    if (_CheckMasterId != _HumanId)
                    {
                        _PIData.Dispose();
                        _PIData = null;
                        // If the name already belongs to another master id
                        // then show a message.
                        cMessageBox.Show(lang.cResourceManager.LoadString("nameExists"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        return;
                    }
                }

                btnFinish.Text = lang.cResourceManager.LoadString("qApply");
                // Tab 1 is the password step, and focus goes to FIIGeOb8Um3 because its text is
                // what btnApply_Click passes to SetPassword.
                tabWizard.SelectedIndex = 1;
                _PIData.Dispose();
                _PIData = null;
                FIIGeOb8Um3.Focus();

            }
            catch (Exception _Excpn)
            {
                this.mLogger.WriteLog("Exception occured in PIVGenUI_Load", _Excpn.Message);
            }
        }

        private bool IsValidEmail(string Email)
        {
            string Pattern;
            bool IsMatch;

            Pattern = "^[\\w_%+-]+(\\.[\\w_%+-]+)*@[a-zA-Z0-9-]+(\\.[a-zA-Z0-9-]+)*(\\.[a-zA-Z]{2,4})$";
            IsMatch = Regex.IsMatch(Email, Pattern);

            return IsMatch;
        }

        /// <summary>
        /// This method is used to check whether the given text box
        /// is blank or not
        /// </summary>
        /// <returns></returns>
        private bool IsNotNullEmail(TextBox textBx, string errMsg)
        {
            bool flag = true;

            // Whitespace-only text counts as blank; the error provider mark is set on failure and
            // cleared on success so a stale mark does not linger.
            if (textBx.Text.Trim() == string.Empty)
            {
                errorProvider.SetError(textBx, errMsg);
                flag = false;
            }
            else
            {
                errorProvider.SetError(textBx, string.Empty);
            }
            return flag;
        }

        #region  Method 2 Ends

        private bool IsPasswordConfirmed()
        {
            bool flag = true;
            // Both boxes are compared after trimming, so "abc " and "abc" count as equal here.
            if (!FIIGeOb8Um3.Text.Trim().Equals(uQCGe7oxGAX.Text.Trim()))
            {
                errorProvider.SetError(uQCGe7oxGAX, lang.cResourceManager.LoadString("PwdConfirmpwdMismatch"));
                flag = false;
            }
            else
            {
                errorProvider.SetError(uQCGe7oxGAX, string.Empty);
            }
            return flag;
        }

        private void btnPasswordNext_Click(object sender, EventArgs e)
        {
            try
            {
                // The && short-circuits, so when the first box is blank the second box's error
                // mark is not updated.
                if ((this.IsNotNullEmail(this.FIIGeOb8Um3, lang.cResourceManager.LoadString("qPassword")) && this.IsNotNullEmail(this.uQCGe7oxGAX, lang.cResourceManager.LoadString("qReenterPassword"))))
                {
                    // This compares the raw text, so trailing spaces must match as well.
                    if (FIIGeOb8Um3.Text != uQCGe7oxGAX.Text)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("PwdConfirmpwdMismatch"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        return;
                    }
                    else
                    {
                        // On a match, the apply logic runs directly with the same sender and event
                        // arguments.
                        this.btnApply_Click(sender, e);
                    }
                }
            }
            catch (Exception _Excpn)
            {
                this.mLogger.WriteLog("Exception occured in PIVGenUI_KeyDown", _Excpn.Message);
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            tabWizard.SelectedIndex = 0;
        }
        #endregion

        #region Button Click Events
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Abort;
            Close();
        }

        /// <summary>
        /// Saving happens only if SetPassword accepts the trimmed text of FIIGeOb8Um3. Whether or
        /// not it does, the dialog then closes with DialogResult.OK.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The delegate is bound now and invoked later with BeginInvoke, so the network
            // registration does not block the UI thread.
            CallService svcCaller = new CallService(this.saveDataToService);

            DialogResult _Result = DialogResult.None;
            ElreTia.cMasterPwd objMPasswd = new ElreTia.cMasterPwd();
            if (objMPasswd.SetPassword(FIIGeOb8Um3.Text.Trim()))
            {

                string NameText = txtPersonalInfoName.Text.Trim();
                string EMailId = txtPersonalInfoEmail.Text.Trim();
                CalsaDex.AIPRegistration.cUser userDetail = new CalsaDex.AIPRegistration.cUser();
                ElreTia.cPersonalInformationVault _PIData = new ElreTia.cPersonalInformationVault();

                int _HumanId = -1;
                if (txtPersonalInfoName.Tag != null)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(txtPersonalInfoName.Tag)))
                    {
                        _HumanId = Convert.ToInt32(txtPersonalInfoName.Tag);
                    }
                }
                int _EMAILHumanId = -1;
                if (txtPersonalInfoEmail.Tag != null)
                {
                    if (!string.IsNullOrEmpty(Convert.ToString(txtPersonalInfoEmail.Tag)))
                    {
                        _EMAILHumanId = Convert.ToInt32(txtPersonalInfoEmail.Tag);
                    }
                }

                // Email and IsEmailSentToServer are set through the class rather than the
                // instance, so their values are shared by every cPersonalInformationVault.
                _PIData.Name = NameText;
                ElreTia.cPersonalInformationVault.Email = EMailId;
                ElreTia.cPersonalInformationVault.IsEmailSentToServer = false;

                bool emptyNotValid = false;
                /* Populate the Personal Info Vault in the same order in which it was
                 * displayed in the datagridview*/
                foreach (DataGridViewRow drNew in dgPersonalInformationKeywords.Rows)
                {
                    // Rows whose first cell has DeleteState false are skipped entirely.
                    if (!((DataGridViewImageButtonAddCell)drNew.Cells[0]).DeleteState)
                    {
                        continue;
                    }
                    // A row is stored only when its type, value and third cells are all non-null.
                    // If no language settings are loaded, a complete row is still skipped without
                    // being added.
                    if ((drNew.Cells[1].Value != null) && (drNew.Cells[2].Value != null) && (drNew.Cells[3].Value != null))
                    {
                        string CellVal = string.Empty;

                        if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                        {
                            string _langName = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                            // For a non-English language the type id is read from the first
                            // column's Tag and the value is added with the LTR resource string.
                            // For English the id is looked up from the displayed type name and RTL
                            // is used.
                            if (_langName != "en")
                            {
                                CellVal = drNew.Cells[1].Tag.ToString();
                                string UserInputPassportNo = drNew.Cells[2].Value.ToString();

                                ElreTia.cPersonalInformationType _PIType = new ElreTia.cPersonalInformationType();
                                int _ParentId = Convert.ToInt32(CellVal);
                                _PIType = null;
                                _PIData.AddValues(_ParentId, UserInputPassportNo, lang.cResourceManager.LoadString("LTR"));
                            }
                            else
                            {
                                CellVal = drNew.Cells[1].Value.ToString();
                                string UserInputPassportNo = drNew.Cells[2].Value.ToString();

                                ElreTia.cPersonalInformationType _PIType = new ElreTia.cPersonalInformationType();
                                int _ParentId = _PIType.GetPersonalInformationTypeId(CellVal);
                                _PIType = null;
                                _PIData.AddValues(_ParentId, UserInputPassportNo, lang.cResourceManager.LoadString("RTL"));
                            }
                        }
                        continue;
                    }
                    // An incomplete row whose add cell is enabled sets emptyNotValid; the row
                    // itself is not stored.
                    if (((DataGridViewImageButtonAddCell)drNew.Cells[0]).Enabled == true)
                    {
                        emptyNotValid = true;
                    }
                }

                // No id in either Tag means this is a new record, so it is saved. A known id means
                // the existing record is updated instead.
                if ((_HumanId == -1) && (_EMAILHumanId == -1))
                {
                    // Means use no Name nor Email is registered on the server

                    if ((ElreTia.cWin32APIs.IsInternetConnected() == true))
                    {
                        // The flag is set true before Save only on this connected path; otherwise
                        // it keeps the false value set above.
                        ElreTia.cPersonalInformationVault.IsEmailSentToServer = true;
                        if (_PIData.Save() == true)
                        {
                            // Register Name and Email with Manage
                            try
                            {
                                userDetail.Email = EMailId;

                                // Instantiate all the fields for AIP class
                                AIPClient client = new AIPClient();

                                // Device is built as the OS name, then edition and version lines,
                                // each ending with a line break from AppendLine.
                                StringBuilder os = new StringBuilder(string.Empty);
                                os.AppendLine(JCS.cOSVersionInfo.Name);
                                os.AppendLine("OS Edition: " + JCS.cOSVersionInfo.Edition);
                                os.AppendLine("Version: " + JCS.cOSVersionInfo.VersionString);

                                userDetail.Device = os.ToString();

                                // Storing the new record's id in both Tags makes a later Apply
                                // take the Update branch instead of saving a duplicate.
                                txtPersonalInfoName.Tag = _PIData.GetMasterIdFromName(NameText);
                                txtPersonalInfoEmail.Tag = txtPersonalInfoName.Tag;

                                // The registration is fired and forgotten: no callback is given,
                                // and the result is never collected.
                                svcCaller.BeginInvoke(userDetail, null, null);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        if (_PIData.Save() == true)
                        {
                            txtPersonalInfoName.Tag = _PIData.GetMasterIdFromName(NameText);
                            txtPersonalInfoEmail.Tag = txtPersonalInfoName.Tag;
                        }
                    }
                }
                else
                {
                    // The id to update comes from the name box's Tag even when only the email
                    // box's Tag was set.
                    _PIData.Id = _HumanId;
                    _PIData.Update();
                }

                _PIData.Dispose();
                _PIData = null;
                tabWizard.SelectedIndex = 2;
            }
            else
            {
                cMessageBox.Show(lang.cResourceManager.LoadString("MasterPasswdSetFailed"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();

            try
            {
                // Detaches this handler from btnFinish so later Finish clicks do not run the apply
                // logic again; any exception from the removal is ignored.
                btnFinish.Click -= new EventHandler(btnApply_Click);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both the success codes (USER_CREATED, USER_ALREADY_EXSISTS) and every other result log
        /// the service's message under the same tag. Any exception, including a network failure, is
        /// swallowed, so a failed registration leaves no trace in the UI.
        /// </summary>
        public void saveDataToService(CalsaDex.AIPRegistration.cUser cUserDetail)
        {
            try
            {
                AIPClient client = new AIPClient();
                cRetVal _rVal = client.RegisterUser(cUserDetail);
                if ((_rVal.ErrorCode != eResultCodes.USER_CREATED) && (_rVal.ErrorCode != eResultCodes.USER_ALREADY_EXSISTS))
                {
                    mLogger.WriteLog("C# frmPrivacyInfoWiz", _rVal.ErrorMsg.ToString());
                }
                else
                {
                    mLogger.WriteLog("C# frmPrivacyInfoWiz", _rVal.ErrorMsg.ToString());
                }
            }
            catch
            {
            }
        }
        #endregion

        private void btnBack_Click_1(object sender, EventArgs e)
        {
            // Returns to the password tab (index 1) from the final tab.
            tabWizard.SelectedIndex = 1;
        }


        #endregion
    }
}
