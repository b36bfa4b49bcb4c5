/*
 * Validates credit-card and four-digit card-number text entered in the personal vault and shows a
 * localized message box when the text is rejected. The same code drives the vault screen's name
 * combo box, the details grid and the save flow. VaultControlAccess is the shared routine that
 * sets which controls and buttons are enabled, and it is rerun after selection changes, saves and
 * refreshes. Saving checks rows, a selection, a flag and registration before SaveVault runs, then
 * reselects and reopens the entry that was chosen before the save. Refreshing either starts the
 * background loader or reloads names, saves and opens the first vault entry on the UI thread.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls
{
    public  partial class ucPersonalVault : UserControl
    {
        #region Events
        /// <summary>
        /// Returns true only for text that is exactly four digits, and otherwise shows an OK-only
        /// message owned by oParentForm. The pattern is anchored, so Replace changes the text only
        /// when the whole string is four digits, optionally with up to 100 characters and a
        /// whitespace before or after. For example, "card 1234" matches and is longer than four
        /// characters, so it gets the "only 4 digits" message. "123", "12345" and "abcd" do not
        /// match, so they get the "less than" message. A null sText throws inside Replace; the
        /// error is logged and false is returned with oDialogResult left at OK.
        /// </summary>
        public bool IsValidFourDigitCCN(string sText, ref DialogResult oDialogResult, Form oParentForm)
        {
            // Reset so that callers see OK unless a message box actually ran and returned
            // something else.
            oDialogResult = DialogResult.OK;
            bool bIsValid = false;
            try
            {
                string sPattern = @"^(?:.{1,100}\s)?(\d{4})(?:\s.{1,100})?$";
                string sText1 = Regex.Replace(sText, sPattern, string.Empty);
                // A bare "1234" is also erased by the pattern, so this branch fires only when the
                // text changed and is not exactly four characters long.
                if (sText != sText1 && sText.Length != 4)
                {
                    oDialogResult = cMessageBox.Show("Only 4 digits are entered in the field."
                                 , cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                 cMessageBox.CMIcon.Information, oParentForm);
                }
                else if (sText.Length != 4 || sText1.Length != 0)
                {
                    // Covers every non-match, including longer digit runs like "12345", because
                    // the pattern needs whitespace around any extra text.
                    oDialogResult = cMessageBox.Show("Less than 4 digits was entered in the field."
                                 , cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                 cMessageBox.CMIcon.Information, oParentForm);
                }
                else
                {
                    // Reached only when the length is 4 and Replace erased the whole string, so
                    // the text is four characters that \d accepts.
                    bIsValid = true;
                }
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in IsValidFourDigitCCN method!", ex.Message);
            }
            return bIsValid;
        }

        /// <summary>
        /// Validate Credit Card
        /// </summary>
        public bool IsValidCreditCard(string sText, ref DialogResult oDialogResult,Form oParentForm)
        {
            // Returns true only when the whole text is one card number that passes both checks.
            // Each rejection shows an OK/Cancel question box, and its result goes back through
            // oDialogResult so the caller can tell OK from Cancel.
            oDialogResult = DialogResult.OK;
            bool bIsValid = false;
            try
            {
                // Finds 13 to 16 digits that may be separated by spaces or hyphens, such as "4111
                // 1111 1111 1111" or "4111-1111-1111-1111".
                string sPattern = @"\b(?:\d[ -]*?){13,16}\b";

                Match oMatch = Regex.Match(sText, sPattern, RegexOptions.IgnoreCase);

                if (!string.IsNullOrEmpty(oMatch.Value))
                {
                    // The length limit is checked only after a number was found, so text over 100
                    // characters with no number gets the invalid-format message instead.
                    if (sText.Length > 100)
                    {
                        oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("CL_PERSONALINFORMATIONWIZARD_CREDITCARD_STRING_MANY_ERROR_MESSAGE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                                       cMessageBox.CMIcon.Question, oParentForm);
                    }
                    else if (oMatch.Length == sText.Length)
                    {
                        // The number must pass the cCreditcard check first;
                        // isValidCCInvalidPattern runs only on numbers that passed it.
                        bIsValid = ElreTia.cCreditcard.IsValidCreditCard(sText);

                        if (bIsValid)
                            bIsValid = isValidCCInvalidPattern(sText);

                        if (!bIsValid)
                        {
                            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("CL_PERSONALINFORMATIONWIZARD_CREDITCARD_STRING_INVALIDFORMAT_ERROR_MESSAGE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                                       cMessageBox.CMIcon.Question, oParentForm);
                        }
                    }
                    else
                    {
                        oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("CL_PERSONALINFORMATIONWIZARD_CREDITCARD_CONTAINSPLAINTEXT_ERROR_MESSAGE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                    cMessageBox.CMIcon.Question, oParentForm);
                    }
                }
                else
                {
                    oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("CL_PERSONALINFORMATIONWIZARD_CREDITCARD_STRING_INVALIDFORMAT_ERROR_MESSAGE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                        cMessageBox.CMIcon.Question, oParentForm);
                }
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in IsValidCreditCard (Password Vault) method!", ex.Message);
            }
            return bIsValid;
        }

        /// <summary>
        /// Uses the same pattern and branch logic as the overload above. The differences are that
        /// the messages come from resources, are owned by this.ParentForm and offer OK and Cancel,
        /// so the result written to oDialogResult can be Cancel.
        /// </summary>
        public bool IsValidFourDigitCCN(string sText, ref DialogResult oDialogResult)
        {
            oDialogResult = DialogResult.OK;
            bool bIsValid = false;
            try
            {
                string sPattern = @"^(?:.{1,100}\s)?(\d{4})(?:\s.{1,100})?$";
                string sText1 = Regex.Replace(sText, sPattern, string.Empty);
                if (sText != sText1 && sText.Length != 4)
                {
                    oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("CL_CREDITCARD_FOURDIGIT_STRING_MANY_ERROR_MESSAGE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                       cMessageBox.CMIcon.Question, this.ParentForm);
                }
                else if (sText.Length != 4 || sText1.Length != 0)
                {
                    oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("CL_CREDITCARD_FOURDIGIT_STRING_FEW_ERROR_MESSAGE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel,
                       cMessageBox.CMIcon.Question, this.ParentForm);
                }
                else
                {
                    bIsValid = true;
                }            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in ValidateCreditCardPass method!", ex.Message);
            }
            return bIsValid;
        }


        private void PvCboName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when the combo has no selection; in that case the shared
                // enable/disable rules are applied instead.
                if (PvCboName.SelectedIndex != -1)
                {
                    this.btnPrimary.Text = lang.cResourceManager.LoadString("CL_PERSONALINFOVAULT_ADD_EDITTEXT");
                    PvGvDetails.Enabled = true;
                    DataRowView oDr = ((DataRowView)PvCboName.Items[PvCboName.SelectedIndex]);
                }
                else
                {
                    VaultControlAccess();
                }
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in PvCboName_SelectedIndexChanged method!", ex.Message);

            }
        }
        private void PvCboName_SelectedIndexChanging(object sender, EventArgs e)
        {
            try
            {
                // Applies the control rules when the selection is being cleared, so the buttons
                // and grid match the empty selection.
                if (PvCboName.SelectedIndex == -1)
                {
                    VaultControlAccess();
                }
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in PvCboName_SelectedIndexChanging method!", ex.Message);
            }
        }

        /// <summary>
        /// Manages the control status.
        /// </summary>
        private void VaultControlAccess()
        {
            try
            {
                // The first block depends only on whether any vault names exist. With none, the
                // name combo, grid, save button and show-password option are disabled, and the
                // primary button shows the clone text.
                if (PvCboName.Items.Count > 0)
                {
                    PvGvDetails.Enabled = true;
                    PvCboName.Enabled = true;
                    this.btnPrimary.Text = lang.cResourceManager.LoadString("CL_PERSONALINFOVAULT_ADD_EDITTEXT");
                    btnSave.Enabled = true;
                    this.btnPrimary.Enabled = true;
                }
                else
                {
                    PvCboName.Enabled = false;
                    btnSave.Enabled = false;
                    this.btnPrimary.Text = lang.cResourceManager.LoadString("CL_PERSONALINFOVAULT_CLONE_EDITTEXT");
                    PvGvDetails.Enabled = false;
                    this.PvChkShowPwd.Checked = false;
                    this.PvChkShowPwd.Enabled = false;
                    this.btnPrimary.Enabled = false;
                }

                //
                //Control the status of save button
                //
                if (GetVaultDetailRowCount() > 0)
                {
                    if (ifAnyCheckboxSelected())
                    {
                        btnSecondary.Enabled = true;
                        this.btnPrimary.Enabled = true;
                    }
                    else
                    {
                        btnSecondary.Enabled = false;
                        this.btnPrimary.Enabled = false;
                    }
                }
                else
                {
                    btnSecondary.Enabled = false;
                    this.btnPrimary.Enabled = false;
                }
                //Refresh the buttons
                btnSecondary.Invalidate();
                this.btnPrimary.Invalidate();

            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in VaultControlAccess method!", ex.Message);
            }
        }
        /// <summary>
        /// Scans the grid's column at index 1 as a checkbox and returns true at the first row whose
        /// value converts to true; a null value counts as false.
        /// </summary>
        public  bool ifAnyCheckboxSelected()
        {
            try
            {
                for (int iCb = 0; iCb < PvGvDetails.Rows.Count; iCb++)
                {
                    if (Convert.ToBoolean(PvGvDetails.Rows[iCb].Cells[1].Value))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in ifAnyCheckboxSelected method!", ex.Message);
                return false;
            }
        }

        public  void PvCbtnSave_Click(object sender, EventArgs e)
        {
            // Row validation runs outside the try, so an exception from RowsValidate is not logged
            // here and goes to the caller.
            if (!RowsValidate())   return;
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(PvCboName.SelectedValue)))
                {
                    // When LdPiKLYd9B is false the save block is skipped and the flag is then set
                    // to true below, so only a later click with a selection reaches the save.
                    if (LdPiKLYd9B)
                    {
                        if (cGlobal.cRegDetails.IsRegistered)
                        {
                            // Both static collections on cPersonalInformationVault are emptied
                            // before each save.
                            cPersonalInformationVault.mNotDisplayedData.Clear();
                            cPersonalInformationVault.mRemovedData.Clear();
                            // The branch is chosen by comparing the button's current text with the
                            // localized add/edit string set in VaultControlAccess and
                            // PvCboName_SelectedIndexChanged.
                            if (this.btnPrimary.Text == lang.cResourceManager.LoadString("CL_PERSONALINFOVAULT_ADD_EDITTEXT"))
                            {
                                if (sQxipZ2ufQ)
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("CL_PVAULT_BTNADD_ADMIN_PERMISSION_WARNING_MESSAGE"),
                                            cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                                cMessageBox.CMIcon.Information, this.ParentForm);
                                }
                            }
                            else
                            {
                                if (sQxipZ2ufQ)
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("CL_PVAULT_1FILLORMOREKEY"),
                                            cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                                cMessageBox.CMIcon.Information, this.ParentForm);
                                    // Close does not return from this method; execution continues
                                    // into the save steps below.
                                    this.ParentForm.Close();
                                }
                            }
                            string sLastItemSelected = string.Empty;
                            if (PvCboName.Items.Count > 0)
                            {
                                // The entry shown at column 1 of the selected row is read before
                                // SaveVault and VaultControlAccess, so the same entry can be
                                // reselected and reopened afterwards.
                                sLastItemSelected = ((DataRowView)PvCboName.Items[PvCboName.SelectedIndex]).Row.ItemArray[1].ToString();
                            }
                            SaveVault();
                            VaultControlAccess();

                            if (PvCboName.Items.Count > 0)
                            {
                                PvCboName.Text = sLastItemSelected;
                                OpenVaultFile(sLastItemSelected);
                            }
                        }
                    }
                    LdPiKLYd9B = true;
                }
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in rbtnSave_Click method!", ex.Message);
            }
        }

        #region Form handling for New keyword
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // When sQxipZ2ufQ is false and no vault master data exists, the first-use wizard
                // must finish with a result other than Abort before the new-keyword dialog opens.
                if (!sQxipZ2ufQ)
                {
                    // Code for 'First Time Use Wizard' ...
                    cPersonalInformationVault oCPI = new cPersonalInformationVault();
                    oCPI.Load();

                    // Starts as Abort, so the wizard's result alone decides whether to stop. When
                    // vault data already exists, OK is used and the method carries on.
                    DialogResult _FrmDlgRes = DialogResult.Abort;
                    if (oCPI.VaultMasterTable==null || oCPI.VaultMasterTable.Rows.Count == 0)
                    {
                        frmPersonalInformationWizard frm = new frmPersonalInformationWizard(false,false);
                        frm.StartPosition = FormStartPosition.CenterParent;

                        ShowExternalForm(frm,true);

                        _FrmDlgRes = frm.DialogResult;

                    }
                    else
                    {
                        _FrmDlgRes = DialogResult.OK;
                    }


                    // The vault loaded here is used only for the emptiness check and is disposed
                    // right after it.
                    oCPI.Dispose();
                    oCPI = null;


                    if (_FrmDlgRes == DialogResult.Abort)
                    {
                        return;
                    }
                }



                // Code for 'New Keyword' ...
                frmNewKeyword frm2 =new frmNewKeyword();

                // The dialog is given the live details grid rather than a copy of the data.
                frm2.PvDetails = PvGvDetails;
                frm2.DialogTitle = lang.cResourceManager.LoadString("CL_PASSWORD_ADD_NEWKEYWORD_TITLE");

                frm2.SaveButtonTitle = lang.cResourceManager.LoadString("CL_PERSONALINFOVAULT_EDIT");
                frm2.StartPosition = FormStartPosition.CenterParent;
                ShowExternalForm(frm2,true);

                frm2.Dispose();
                frm2 = null;

                //there might be new records coming in , and we need to display in personal information vault in Profile Manger , cannot used saved Combo list as linked to OF
                LoadVaultNames();
                f_RefreshData();
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in linkLabel1_LinkClicked method!", ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Passes ViewData_Invoke to ControlExtensions.UIThread so the view update is routed
        /// through that helper instead of being called directly from the caller's thread.
        /// </summary>
        private void SetVisibility(bool bIsUpdate)
        {
            try
            {
                ControlExtensions.UIThread(this, () => ViewData_Invoke(bIsUpdate));
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in SetVisibility method!", ex.Message);
            }
        }
        public void f_RefreshData()
        {
            try
            {

                // The view is updated first when either flag is set; the background loader is
                // started in every case.
                if (ShowVaultControls || cGlobal.hWKGQIMJIJM)
                {
                    SetVisibility(true);
                }
                // BackgroundWorker.RunWorkerAsync throws InvalidOperationException while the
                // worker is still busy; a second refresh during a load is then logged here and
                // does not start.
                bgwLoader.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in _RefreshData method!", ex.Message);
            }
        }
        /// <summary>
        /// initialise personal vault page 
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // When called from another thread, the method runs itself again on the UI thread
                // with a blocking Invoke and returns, so the rest always runs on the UI thread.
                if (this != null && InvokeRequired)
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        RefreshData();
                    });
                    return;
                }

                lblSource.Visible = false;
                lblLocation.Visible = false;
                picIdentityIcon.Visible = false;
                pnlIdentityIcon.Visible = false;

                // Order matters here: names are loaded, the vault is saved, and then the control
                // rules are applied to the refreshed combo and grid.
                LoadVaultNames();

                SaveVault();

                VaultControlAccess();

                //Force combobox to select using name 
                string sText = string.Empty;
                if (m_oPersonalInformationVault.VaultMasterTable != null)
                {
                    if (m_oPersonalInformationVault.VaultMasterTable.Rows.Count > 0)
                    {
                        sText = Convert.ToString(m_oPersonalInformationVault.VaultMasterTable.Rows[0]["Name"]);
                    }
                }
                m_oPersonalInformationVault.Name = sText;
                OpenVaultFile(sText);

                if (!sQxipZ2ufQ)
                {
                    ShowHidePasswordText(chkOption.Checked);
                }
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in RefreshData method!", ex.Message);
            }
        }
        private void PvGvDetails_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing each pending edit at once makes a checkbox click update the cell
                // value right away, so ifAnyCheckboxSelected sees the new state.
                if (PvGvDetails.IsCurrentCellDirty)
                {
                    PvGvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                this.loggingProcessor.WriteLog("Error in PvGvDetails_CurrentCellDirtyStateChanged method!.", ex.Message);
            }
        }

        private void PvGvDetails_CellContentClick(object sender, EventArgs e)
        {
            MethodInvoker oDel = null;
            try
            {
                if (PvGvDetails != null)
                {
                    if (PvGvDetails.CurrentCell != null)
                    {

                        // Stores the clicked cell's coordinates in a field so the delayed delegate
                        // below can find the cell again.
                        m_oCellCancelArgs = new DataGridViewCellCancelEventArgs(PvGvDetails.CurrentCell.ColumnIndex, PvGvDetails.CurrentCell.RowIndex);
                        if (!m_oCellCancelArgs.Cancel)
                        {
                            if (oDel == null)
                            {
                                // When the delegate runs, a DialogResult of None moves the current
                                // cell back to the stored cell; any other result marks the row as
                                // edited.
                                oDel = delegate()
                                {
                                    try
                                    {
                                        if (m_oDialogResult == DialogResult.None)
                                        {
                                            PvGvDetails.CurrentCell = PvGvDetails[m_oCellCancelArgs.ColumnIndex,
                                                                                  m_oCellCancelArgs.RowIndex];
                                        }
                                        else
                                        {
                                            m_bRowEdited = true;

                                        }
                                    }
                                    catch (ArgumentOutOfRangeException) { return; }
                                    catch (InvalidOperationException) { };
                                };

                            }
                            try
                            {
                                // BeginInvoke queues the delegate to run after the current click
                                // has been handled. It throws InvalidOperationException when the
                                // control has no window handle, and that is ignored.
                                this.BeginInvoke(oDel);
                            }
                            catch (InvalidOperationException) { }
                        }
                        else
                        {
                            if (m_oDialogResult != DialogResult.None)
                            {
                                m_bRowEdited = true;
                            }
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                this.loggingProcessor.WriteLog("Error in PvGvDetails_CellContentClick method!", exc.Message);
            }
        }

        #endregion
    }
}
