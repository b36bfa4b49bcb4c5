/*
 * Drives the personal vault control's grid and its profile selector. Row clicks show an item's
 * details or delete it. Profiles can be created, selected and deleted. Hidden values are revealed
 * only after a confirmation form, the whole panel can be switched on and off, and checked rows can
 * be deleted in bulk. Handlers read grid cells by fixed column positions (1 selection box, 2 and 3
 * values, 4 masked value, 5 type, 6 location, 7 source or delete button, 8 id), so that column
 * order must hold. After a profile change, RefreshData, LoadVaultNames and OpenVaultFile run in
 * that order to reload the list and show the chosen profile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using ElreTia;
using CalsaDex;
using CalsaDex.Nags;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;
using CalsaDex.lang;


namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        #region Name Editing

        /// <summary>
        /// A click in a DataGridViewImageButtonAddColumn cell can delete the row, depending on the
        /// delete state of the column 7 cell. A click anywhere else fills the source, location and
        /// icon panel from that row. Separately, any click in column 0 or 1 is passed on to
        /// PvGvDetails_CellContentClick together with the header control.
        /// </summary>
        private void PvGvDetails_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header and row-header clicks report -1 and skip the row handling, but they can
                // still reach the forwarding step further down.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {

                    if (PvGvDetails.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)))
                    {
                        DataGridViewImageButtonCell buttonCell = (DataGridViewImageButtonCell)PvGvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex];

                        // Column 7 must hold a DataGridViewImageButtonAddCell. Otherwise the cast
                        // throws, and the outer catch logs the error before anything is deleted.
                        bool blDeleteState = ((DataGridViewImageButtonAddCell)PvGvDetails.Rows[e.RowIndex].Cells[7]).DeleteState;
                        if (blDeleteState)
                        {
                            bool DeleteConfirmation = (cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strWarningPVDelete"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, ParentForm) == DialogResult.Yes);
                            if (DeleteConfirmation)
                            {
                                // Custom rows exist only in the grid, so they are just removed.
                                // For other rows, the column 5 value is first passed to DeleteAll
                                // on a new vault object. If that call throws, the row stays in the
                                // grid.
                                if (isCustom)
                                {
                                    PvGvDetails.Rows.RemoveAt(e.RowIndex);
                                }
                                else
                                {
                                    string zup = PvGvDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                                    cPersonalInformationVault MyPersonalInfoStorage = new cPersonalInformationVault();
                                    MyPersonalInfoStorage.DeleteAll(zup);
                                    MyPersonalInfoStorage = null;
                                    PvGvDetails.Rows.RemoveAt(e.RowIndex);
                                }
                                // When the last row is gone, the show-password box is cleared and
                                // disabled and both action buttons are disabled. Invalidate makes
                                // the custom buttons repaint in their disabled look.
                                if (PvGvDetails.RowCount == 0)
                                {
                                    
                                    PvChkShowPwd.Checked = false;
                                    PvChkShowPwd.Enabled = false;
                                    btnSecondary.Enabled = false;
                                    btnPrimary.Enabled = false;
                                    btnSecondary.Invalidate();
                                    btnPrimary.Invalidate();
                                }
                                // Resets the header's select-all mark, because the set of rows has
                                // changed.
                                PvGvDetailsHeader.SetAllSelected(false);
                            }
                        }
                    }
                    else
                    {
                        // This inner try means a failure while reading the detail cells is logged
                        // on its own. Execution then continues, so the forwarding for columns 0
                        // and 1 still runs.
                        try
                        {
                            // Calling ToString on a null cell value throws here. In that case the
                            // labels keep their previous text and the error goes to the log.
                            m_sOldValue = PvGvDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                            m_sNewValue = PvGvDetails.Rows[e.RowIndex].Cells[3].Value.ToString();
                            lblSource.Visible = true;
                            lblLocation.Visible = true;
                            picIdentityIcon.Visible = true;
                            pnlIdentityIcon.Visible = true;
                            // Convert.ToString turns a null cell into an empty string, so a
                            // missing source shows only the localized prefix and ": ".
                            lblSource.Text = CalsaDex.lang.cResourceManager.LoadString("MSG_Source") + ": " + Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[7].Value);
                            lblLocation.Text = CalsaDex.lang.cResourceManager.LoadString("MSG_Location") + ": " + Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[6].Value);
                            picIdentityIcon.Image = GetSecureItemImageType(Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[5].Value), Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[3].Value));
                        }
                        catch (Exception ex)
                        {
                            loggingProcessor.WriteLog("CellClick event: " + ex.Message);
                        }
                    }
                }

                // A column index of -1 also passes this test, so row-header clicks are forwarded
                // too, possibly with a row index of -1.
                if (e.ColumnIndex <= 1)
                {
                    PvGvDetails_CellContentClick((DataGridView)sender, PvGvDetailsHeader, e.ColumnIndex, e.RowIndex);
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("CellClick event:", ex.Message);
            }
        }

        /// <summary>
        /// Starts editing the current cell. The true argument selects all of its content. The bool
        /// that BeginEdit returns is not used.
        /// </summary>
        public void CallPvGvbeginEdit()
        {
            try
            {
                PvGvDetails.BeginEdit(true);
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("CallPvGvbeginEdit->", ex.Message);
            }
        }

        /// <summary>
        /// Removes the given row directly, with no confirmation. An index out of range is caught
        /// and logged.
        /// </summary>
        private void DeleteConfirmationStateChanged(int RowIndex)
        {
            try
            {           
                PvGvDetails.Rows.RemoveAt(RowIndex);
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("DeleteConfirmationStateChanged: ", ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Runs only after an edit dialog was cancelled, and drops the row that was being added.
        /// m_bRemovingEditRow is set before RemoveAt and cleared after it, so a nested call during
        /// the removal skips a second RemoveAt. The row index is reset to -1 and the stored result
        /// to None, so a repeated call does nothing.
        /// </summary>
        private void DeleteCustomUserName()
        {
            try
            {
                if (m_oDialogResult == DialogResult.Cancel)
                {
                    if (m_nEditRowIndex >= 0)
                    {
                        if (!m_bRemovingEditRow)
                        {
                            m_bRemovingEditRow = true;
                            PvGvDetails.Rows.RemoveAt(m_nEditRowIndex);
                        }
                        m_nEditRowIndex = -1;
                        m_bRemovingEditRow = false;
                       
                    }
                    m_oDialogResult = DialogResult.None;
                }

            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("tsbtn_DeleteCustomUserName_Click: ", ex.Message);
            }
        }

        /// <summary>
        /// Opening the profile list, while a profile is selected, asks whether to delete that
        /// profile. On Yes, the profile name is resolved to its master id, which is set on the
        /// shared vault object before Delete is called.
        /// </summary>
        private void cbo_ProfileName_DropDown(Object sender, EventArgs e)
        {
            try
            {
                if (PvCboName.SelectedIndex != -1)
                {
                    bool retValue = (cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_Delete_Profile_Warning"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo,
                         cMessageBox.CMIcon.Question, ParentForm) == DialogResult.Yes);
                    if (retValue)
                    {
                        DataRowView drv = (DataRowView)PvCboName.Items[PvCboName.SelectedIndex];

                        // Column 1 of the bound row holds the profile name that is used for the id
                        // lookup.
                        string alpha = drv[1].ToString();

                        int master_id = m_oPersonalInformationVault.GetMasterIdFromName(alpha);

                        m_oPersonalInformationVault.Id = master_id;
                        // If Delete returns false, nothing is reloaded and no message is shown.
                        if (m_oPersonalInformationVault.Delete())
                        {
                            RefreshData();
                            LoadVaultNames();
                            // If any profiles remain, the first one is selected and opened.
                            // Otherwise RemovePvDataTable clears the grid data and the combo text
                            // is emptied.
                            if (PvCboName.Items.Count > 0)
                            {
                                PvCboName.SelectedIndex = 0;
                                alpha = ((DataRowView)PvCboName.Items[0]).Row.ItemArray[1].ToString();
                                OpenVaultFile(alpha);
                            }
                            else
                            {                              
                                RemovePvDataTable();
                                PvCboName.Text = string.Empty;
                            }
                            
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_ProfileDeleted"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                              cMessageBox.CMIcon.Information, ParentForm);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("tsbtn_DeleteCustomUserName_Click: ", ex.Message);
            }
        }

        /// <summary>
        /// Simple style turns the combo into an editable text field with its list always shown, and
        /// Select gives it focus so typing can start at once.
        /// </summary>
        private void btnSaveProfile_Click(object sender, EventArgs e)
        {
            try
            {
                PvCboName.DropDownStyle = ComboBoxStyle.Simple;
                PvCboName.Select();               
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("btnSaveProfile_Click: ", ex.Message);
            }    
            
        }

        private void tsLabel_SaveNewProfile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SaveNewProfile();
        }

        /// <summary>
        /// Works as a two-state toggle keyed on lnkFirst's current text, compared without regard to
        /// case. In the first state it switches to name-entry mode: the grid is emptied, the combo
        /// is swapped for the text box, and editing controls are disabled. In the second state it
        /// validates the typed name, rejects duplicates, saves, reloads, opens the new profile and
        /// restores list mode.
        /// </summary>
        private void SaveNewProfile()
        {
            try
            {               

                if (lnkFirst.Text.ToLower() == CalsaDex.lang.cResourceManager.LoadString("btnSelectExisting").ToLower())
                {                 
                    txtSearch.Text = string.Empty;
                    // The grid's DataSource must be a DataTable. Clearing its rows empties the
                    // grid, and assigning the table back rebinds it.
                    DataTable tempTble = (DataTable)PvGvDetails.DataSource;
                    tempTble.Rows.Clear();
                    PvGvDetails.DataSource = tempTble;                 
                    lnkFirst.Text = CalsaDex.lang.cResourceManager.LoadString("LBL_SaveNewProfile");
                    PvCboName.Visible = false;
                    lnkSecond.Visible = true;
                    txtSearch.Visible = true;
                    PvGvDetails.Enabled = false;
                    PvCboName.Enabled = false;
                    PvChkShowPwd.Checked = false;
                    PvChkShowPwd.Enabled = false;
                    btnPrimary.Enabled = false;
                    btnSave.Enabled = false;
                    btnPrimary.Invalidate();
                    btnSave.Invalidate();
                }
                else
                {
                    // A name made only of whitespace is rejected. A valid name is still stored
                    // exactly as typed, so "  Home " keeps its spaces.
                    if (string.IsNullOrEmpty(txtSearch.Text.Trim()))
                    {
                        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_EnterProfileName"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                         cMessageBox.CMIcon.Information, ParentForm);
                    }
                    else
                    {
                        cPersonalInformationVault personalinfo = new cPersonalInformationVault();
                        personalinfo.Name = txtSearch.Text;
                        // A result of -1 means no profile has this name. Any other id means the
                        // name is taken, and nothing is saved.
                        int master_id = personalinfo.GetMasterIdFromName(personalinfo.Name);
                        if (master_id != -1)
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_ProfileNameAlreadyExist"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                              cMessageBox.CMIcon.Information, ParentForm);
                        }
                        else
                        {
                            // If Save fails, no confirmation is shown, but the control still goes
                            // back to list mode below.
                            if (personalinfo.Save())
                            {
                                cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_ProfileCreated"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK,
                                 cMessageBox.CMIcon.Information, ParentForm);
                           
                                // The typed name is copied before the reload, then set as the
                                // combo text and opened as the new current profile.
                                string spName = txtSearch.Text;
                                RefreshData();
                                LoadVaultNames();
                                if (PvCboName.Items.Count > 0)
                                {
                                    PvCboName.Text = spName;
                                    OpenVaultFile(spName);
                                }
                            }
                            lnkFirst.Text = CalsaDex.lang.cResourceManager.LoadString("btnSaveProfile");
                            PvCboName.Visible = true;
                            txtSearch.Visible = false;
                            lnkSecond.Visible = false;
                            btnPrimary.Enabled = true;
                            btnSave.Enabled = true;
                            btnPrimary.Invalidate();
                            btnSave.Invalidate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("tsLabel_SaveNewProfile_LinkClicked:", ex.Message);
            }
        }

        /// <summary>
        /// Returns to list mode without saving anything. The profile list is reloaded, and
        /// whichever profile is selected afterwards is opened.
        /// </summary>
        private void tsLabel_SelectExistingProfile_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                lnkFirst.Text = CalsaDex.lang.cResourceManager.LoadString("LBL_SaveNewProfile");

                PvCboName.Visible = true;
                txtSearch.Visible = false;
                lnkSecond.Visible = false;

                LoadVaultNames();
                if (PvCboName.Items.Count > 0)
                {
                    // Reads the row at the current selection; this assumes LoadVaultNames leaves an
                    // item selected whenever the list is not empty.
                    string strText = ((DataRowView)PvCboName.Items[PvCboName.SelectedIndex]).Row.ItemArray[1].ToString();
                    OpenVaultFile(strText);
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("tsLabel_SelectExistingProfile_LinkClicked", ex.Message);
            }
        }

        /// <summary>
        /// Enter submits the profile name through SaveNewProfile. Marking it handled stops the text
        /// box from processing the key as well.
        /// </summary>
        private void txt_CustomeUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Convert.ToInt32(e.KeyChar) == // 13 CR
                        (int)Keys.Enter)
                {
                    SaveNewProfile();
                    e.Handled = true;
                    return;
                }

                // Characters that cGlobal.IsInvalidNameChar rejects are swallowed, so they never
                // reach the name box.
                if (cGlobal.IsInvalidNameChar(e.KeyChar))
                {
                    e.Handled = true;
                }


             }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("txt_CustomeUserName_KeyPress", ex.Message);
            }
        }      

        /// <summary>
        /// Every change of the box runs this, including the reset to false that happens when the
        /// user declines. Trace: the user ticks the box, declines the alert, the box is set back to
        /// false, this handler fires again, and the else branch hides column 3 and shows column 4.
        /// </summary>
        private void PvChkShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            ucPersonalVault_Load();
        }
        /// <summary>
        /// When the box is checked and the alert form returns Yes, plain column 3 is shown and
        /// masked column 4 is hidden. When the box is unchecked, the reverse applies.
        /// </summary>
        private void ucPersonalVault_Load()
        {
            try
            {
                if (PvChkShowPwd.Checked)
                {
                    AlertOnShowPass alertOnShowPass = new AlertOnShowPass();
                    // Starts as No, so any answer other than Yes, such as closing the alert,
                    // unchecks the box.
                    DialogResult showPassKeep = DialogResult.No;
                    ShowExternalForm(alertOnShowPass, true);
                    showPassKeep = alertOnShowPass.DialogResult;
                    if (showPassKeep == DialogResult.Yes)
                    {
                        PvGvDetails.Columns[4].Visible = false;
                        PvGvDetails.Columns[3].Visible = true;
                    }
                    else
                    {
                        PvChkShowPwd.Checked = false;
                    }
                }
                else
                {
                    PvGvDetails.Columns[4].Visible = true;
                    PvGvDetails.Columns[3].Visible = false;
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("PvChkShowPwd_CheckedChanged: ", ex.Message);
            }
        }
        /// <summary>
        /// Handling DataError stops the grid's default error dialog. Bad cell values are only
        /// logged.
        /// </summary>
        private void PvGvDetails_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            loggingProcessor.WriteLog("PvGvDetails_DataError: ", e.Exception.Message);
        }

        /// <summary>
        /// Paints only header cells, and only while the header control exists and is visible. The
        /// current select-all state is passed through so the painter can draw it.
        /// </summary>
        private void PvGvDetails_CellPaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1 && PvGvDetailsHeader != null && PvGvDetailsHeader.Visible)
                {
                    DataGridViewCustomHeaderPainter.HeaderImage = Resources.header_Grid_BG;
                    DataGridViewCustomHeaderPainter.Paint(e, PvGvDetailsHeader.IsSelectAll(), true);
                }    
                
            }
            catch(Exception ex)
            {
                loggingProcessor.WriteLog("PvGvDetails_CellPaint: ", ex.Message);
            }

        }

        /// <summary>
        /// Reads chkOption's state rather than the sender's state. The toggle is skipped while
        /// sQxipZ2ufQ is true.
        /// </summary>
        private void cHK_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!sQxipZ2ufQ)
                    tglAllSelect(chkOption.Checked);
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("CheckBox_CheckedChanged:" + ex.Message);
            }
        }

        /// <summary>
        /// Enables or disables the links and the grid together. Turning on enables the
        /// show-password box only when rows exist. Turning off also unchecks that box, which
        /// re-masks the values through its CheckedChanged handler. In both cases the header's
        /// select-all mark is cleared.
        /// </summary>
        private void tglAllSelect(bool _isCheck)
        {
            try
            {
                lnkOption.Enabled = _isCheck;
                lnkInformation.Enabled = _isCheck;
                PvGvDetails.Enabled = _isCheck;

                if (_isCheck)
                {
                    if (PvGvDetails.RowCount > 0)
                    {
                        PvChkShowPwd.Enabled = true;
                    }
                }
                else
                {
                    PvChkShowPwd.Checked = false;
                    PvChkShowPwd.Enabled = false;
                }

                PvGvDetailsHeader.SetAllSelected(false);
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("tglAllSelect", ex.Message);
            }
        }

        /// <summary>
        /// Only acts while chkOption is checked. Unregistered installs are only shown a no-traces
        /// message or the limit reminder. Registered installs go through master password setup or
        /// reset. Any Abort result unchecks the option and returns before tglAllSelect; otherwise
        /// the data is refreshed. When the option is unchecked, only tglAllSelect(false) runs.
        /// </summary>
        private void btnMoveToVault_Click(object sender, EventArgs e)
        {
            try
            {
                if (chkOption.Checked)
                {
                    cGlobal.PVLoadPacket = true;
                    cPersonalInformationVault mypersoalInfo = new cPersonalInformationVault();
                    mypersoalInfo.Load();
                    DialogResult dgv_Result = DialogResult.Abort;

                    if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                    {
                        frmLimitReminder objLimitReminder = new frmLimitReminder();
                        // Adds the row counts of scan result tables 0 to 9 onto the form's
                        // TracesLeft. Null tables add 0. For example, tables with 3, null and 2
                        // rows add 5. Each table is loaded twice per index, once for the null test
                        // and once for the count.
                        for (int i = 0; i <= 9; i++)
                        {
                            objLimitReminder.TracesLeft = objLimitReminder.TracesLeft + (objLimitReminder.LoadScanResultTable(i) == null ? 0 : objLimitReminder.LoadScanResultTable(i).Rows.Count);
                        }

                        if (objLimitReminder.TracesLeft == 0)
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_NoTracesToMove"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            dgv_Result = DialogResult.Abort;
                        }
                        else
                        {
                            // TracesFixed is set to 0 before the reminder form is shown.
                            objLimitReminder.StartPosition = FormStartPosition.CenterParent;
                            objLimitReminder.TracesFixed = 0;
                            ShowExternalForm(objLimitReminder, true);
                            // On the unregistered path the result is Abort in both branches, so
                            // the option is always unchecked afterwards.
                            dgv_Result = DialogResult.Abort;
                        }
                    }
                    else
                    {
                        // Is the Master Password set
                        bool flag = mypersoalInfo.VaultMasterTable != null &&
                                    mypersoalInfo.VaultMasterTable.Rows.Count != 0;
                        if (!flag)
                        {
                            DialogResult dialogResult = cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strWarningSetMasterPassword"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question);

                            if (DialogResult.Yes == dialogResult)
                            {
                                frmPersonalInformationWizard frmpwdWizard = new
                                frmPersonalInformationWizard(false, false);
                                frmpwdWizard.StartPosition = FormStartPosition.CenterParent;
                                ShowExternalForm(frmpwdWizard, true);
                                // Only an Abort from the wizard stops the refresh. Any other
                                // result, including Cancel, continues to f_RefreshData.
                                dgv_Result = frmpwdWizard.DialogResult;
                            }
                            else
                            {
                                dgv_Result = DialogResult.Abort;
                            }
                        }
                        else
                        {
                            frmResetMasterPwd frm = new frmResetMasterPwd();
                            // The reset form is shown through the main form when one exists, and
                            // otherwise through this control.
                            if (cGlobal.MainForm != null)
                            {
                                cGlobal.MainForm.ShowExternalForm(frm, true);
                            }
                            else
                            {
                                this.ShowExternalForm(frm, true);
                            }
                            dgv_Result = frm.DialogResult;
                        }
                    }

                    // The vault object is disposed only after every dialog has closed, because the
                    // master-table check above depends on what it loaded.
                    mypersoalInfo.Dispose();
                    mypersoalInfo = null;

                    // An Abort unchecks the option and returns, so tglAllSelect is skipped on this
                    // path.
                    if (dgv_Result == DialogResult.Abort)
                    {

                        chkOption.Checked = false;
                        return;

                    }

                    f_RefreshData();
                    ElreTia.cGlobal.IsDeleteFromVaut = false;
                }

                tglAllSelect(chkOption.Checked);

            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("btnMoveToVault_Click:", ex.Message);
            }
        }

        private void btnNewKeyword_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                btnNewKeyword_Method();
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("btnNewKeyword_Click: ", ex.Message);
            }
        }

        /// <summary>
        /// Opens the add-custom-type dialog with a reference to the grid and IsInsertedInDB set to
        /// true. Once the modal dialog closes, it is disposed, and the columns are re-laid-out and
        /// the data refreshed, whatever the dialog's result was.
        /// </summary>
        private void btnNewKeyword_Method()
        {
            try
            {
                frmNewKeyword objfrmNewKeyword = new frmNewKeyword();

                objfrmNewKeyword.IsInsertedInDB = true;
                objfrmNewKeyword.PvDetails = PvGvDetails;
                objfrmNewKeyword.DialogTitle = CalsaDex.lang.cResourceManager.LoadString("LBL_AddCustomType");
                objfrmNewKeyword.SaveButtonTitle = CalsaDex.lang.cResourceManager.LoadString("LBL_Add");

                objfrmNewKeyword.StartPosition = FormStartPosition.CenterParent;
          
                ShowExternalForm(objfrmNewKeyword, true);
                objfrmNewKeyword.Dispose();
                objfrmNewKeyword = null;
                AdjustGridColumns();
                f_RefreshData();
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("btnNewKeyword_Method: ", ex.Message);
            }
        }

        /// <summary>
        /// Collects the rows whose column 1 box is ticked and builds their column 8 ids into a
        /// comma-separated list. For example, ticked rows 0 and 2 with ids 11 and 14 give "11,14"
        /// and the index list [0, 2]. After one confirmation, the ids are deleted from storage, the
        /// rows are removed from the grid, and the detail panel is reset.
        /// </summary>
        private void btnDeleteSelected_Click(object sender, EventArgs e)
        {
            bool blAll = false;
            List<int> selectedIndex = null;
            try
            {
                string strStoreAnalyIds = string.Empty;

                if (!blAll)
                {
                    selectedIndex = new List<int>();
                    for (int i = 0; i < PvGvDetails.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(PvGvDetails.Rows[i].Cells[1].Value))
                        {
                            selectedIndex.Add(i);
                            string rtemp = Convert.ToString(PvGvDetails.Rows[i].Cells[8].Value);
                            strStoreAnalyIds = strStoreAnalyIds + rtemp + ',';
                        }
                    }
                    // Drops the trailing comma added after the last id.
                    strStoreAnalyIds = strStoreAnalyIds.TrimEnd(',');
                    // When no row is ticked, a warning is shown, the secondary button is disabled,
                    // and the method returns without asking for confirmation.
                    if (string.IsNullOrEmpty(strStoreAnalyIds))
                    {
                        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strWarningSelectOneProfile"),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Information);
                        btnSecondary.Enabled = false;
                        btnSecondary.Invalidate();
                        return;
                    }
                }

                bool retValue = (cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_ConfirmDeleteProfile"),
                    cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.Yes);
                if (retValue)
                {
                    cPersonalInformationVault PVCollection = new cPersonalInformationVault();
                    // The whole comma-separated id list goes to storage in a single call.
                    PVCollection.DeleteSelected(strStoreAnalyIds, blAll);
                    PVCollection = null;

                    if (blAll)
                    {
                        DataTable tempTble = (DataTable)PvGvDetails.DataSource;
                        tempTble.Rows.Clear();
                        PvGvDetails.DataSource = tempTble;
                    }
                    else
                    {
                        // Loop thru all rows from the last row to the first and
                        // delete any items that are marked                        
                        for (int i = PvGvDetails.Rows.Count - 1; i >= 0; i--)
                        {
                            // Removing from the last index down keeps the stored indexes valid.
                            // Going upward, removing row 0 first would shift the original row 2 to
                            // index 1.
                            if (selectedIndex.Contains(i))
                            {
                                PvGvDetails.Rows.RemoveAt(i);
                            }
                        }
                    }
                    selectedIndex = null;

                    if (blAll)
                    {
                        PvChkShowPwd.Checked = false;
                        PvChkShowPwd.Enabled = false;
                        btnSecondary.Enabled = false;
                        btnPrimary.Enabled = false;
                        btnSecondary.Invalidate();
                        btnPrimary.Invalidate();
                    }

                    PvGvDetailsHeader.SetAllSelected(false);
                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("MSG_ProfileDeleted"), cGlobal.GetProductName(),
                        cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);

                    // If rows remain, the first one is selected and its source, location and icon
                    // are shown, using fixed English label prefixes. If the grid is empty, the
                    // panel is hidden and the show-password box is cleared and disabled.
                    if (PvGvDetails.Rows.Count > 0)
                    {
                        PvGvDetails.Rows[0].Selected = true;
                        lblSource.Visible = true;
                        lblLocation.Visible = true;
                        picIdentityIcon.Visible = true;
                        pnlIdentityIcon.Visible = true;
                        lblSource.Text = "Source: " + Convert.ToString(PvGvDetails.Rows[0].Cells[7].Value);
                        lblLocation.Text = "Location: " + Convert.ToString(PvGvDetails.Rows[0].Cells[6].Value);
                        picIdentityIcon.Image = GetSecureItemImageType(Convert.ToString(PvGvDetails.Rows[0].Cells[5].Value), Convert.ToString(PvGvDetails.Rows[0].Cells[3].Value));
                        PvChkShowPwd.Enabled = true;
                    }
                    else
                    {
                        lblSource.Visible = false;
                        lblLocation.Visible = false;
                        picIdentityIcon.Visible = false;
                        pnlIdentityIcon.Visible = false;
                        PvChkShowPwd.Checked = false;
                        PvChkShowPwd.Enabled = false;
                    }
                    // Reloads the profile names, and leaves the secondary button disabled until
                    // rows are ticked again.
                    LoadVaultNames();
                    btnSecondary.Enabled = false;
                    btnSecondary.Invalidate();
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("DeletePVSelectedRows:", ex.Message);
            }
        }        
    }
}
