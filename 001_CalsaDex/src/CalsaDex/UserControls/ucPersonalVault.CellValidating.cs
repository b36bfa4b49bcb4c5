/*
 * Validates an edited cell of the vault grid PvGvDetails before the edit is committed, for the
 * value, hidden value and name columns. If one of these cells is left empty, the user is prompted
 * and either goes back to editing or has the row removed through a posted call. Otherwise the
 * item's category is looked up from its name, the visible and hidden value columns are kept in
 * step, and the value is checked by rules for that category and name. A valid value that is not a
 * duplicate enables Save and switches the row's delete image. An invalid or duplicate value
 * cancels the edit, reopens the cell, removes the row or reloads the vault, depending on the
 * user's answer. The fields m_bCellValidating, m_oCellCancelArgs, m_nEditRowIndex and
 * m_oDialogResult carry state between this handler, its later calls and the posted row removal.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;
using System.Linq;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;

namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        #region Main feature methods

        /// <summary>
        /// Handles the CellValidating event of the PvGvDetails control (validates the edited personal information).
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellCancelEventArgs"/> instance containing the event data.</param>
        private void PvGvDetails_CellValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Any exception is caught at the end and only logged. Whatever e.Cancel holds at that
            // moment then decides whether the edit is committed.
            try
            {
                #region Cell Content Validating

                // The m_bCellValidating flag is set to the outcome of the previous format check. A true value makes
                // this call skip every check once and then clears it, so the next call validates
                // again.
                if (m_bCellValidating)
                {
                    m_bCellValidating = false;
                    return;
                }
                else if (m_oCellCancelArgs != null)
                {
                    // A cancel stored in m_oCellCancelArgs by other code is applied to this one
                    // event and then cleared, so it refuses exactly one validation.
                    if (m_oCellCancelArgs.Cancel)
                    {
                        e.Cancel = true;
                        m_oCellCancelArgs.Cancel = false;
                        return;
                    }
                }

                // Rows marked read-only are never validated, whatever column was edited.
                if (PvGvDetails.Rows[e.RowIndex].ReadOnly)
                    return;

                // Convert.ToString turns a null cell value into an empty string, so the emptiness
                // tests below treat null and "" alike.
                String sCollectedPIValue = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                // The three blank-value blocks share one pattern. OK on the prompt cancels the
                // edit and keeps the user in the cell, and any other answer posts removal of the
                // whole row. Only a truly empty string counts here: a value of spaces passes
                // through to the trimmed check further down.
                if (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultInformation].Name)
                {
                    if (String.IsNullOrEmpty(Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                    {
                        m_oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("PV_Msg_DelBlankRow"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                        if (DialogResult.OK == m_oDialogResult)
                        {
                            e.Cancel = true;
                            return;
                        }

                        m_nEditRowIndex = e.RowIndex;
                        // The removal is posted with BeginInvoke rather than done here. Removing a
                        // row while its cell is still being validated would act on the grid
                        // mid-event. m_nEditRowIndex must be set before posting, because the
                        // delegate reads it.
                        PvGvDetails.BeginInvoke(new delPvRemoveRow(BeginInvoke_PVRemoveRow));
                        return;
                    }
                }

                // Same blank handling for the hidden value column, with its own prompt text taken
                // from the resources.
                if (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultInfoHidden].Name)
                {
                    if (string.IsNullOrEmpty(Convert.ToString(sCollectedPIValue)))
                    {
                        m_oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("PV_Msg_ImageRemove"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                        if (DialogResult.OK == m_oDialogResult)
                        {
                            e.Cancel = true;
                            return;
                        }

                        m_nEditRowIndex = e.RowIndex;
                        PvGvDetails.BeginInvoke(new delPvRemoveRow(BeginInvoke_PVRemoveRow));
                        return;
                    }
                }

                // Same blank handling for the name column. Emptying the name offers removal of the
                // row instead of keeping a nameless entry.
                if (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultName].Name)
                {
                    if (string.IsNullOrEmpty(Convert.ToString(sCollectedPIValue)))
                    {
                        m_oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("PV_Msg_DesRemove"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                        if (DialogResult.OK == m_oDialogResult)
                        {
                            e.Cancel = true;
                            return;
                        }

                        m_nEditRowIndex = e.RowIndex;
                        PvGvDetails.BeginInvoke(new delPvRemoveRow(BeginInvoke_PVRemoveRow));
                        return;
                    }
                }

                // From here on, only edits to the value, hidden value or name columns are checked.
                // Edits to any other column are accepted without checks.
                if ((PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultInformation].Name) ||
                    (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultName].Name) ||
                    (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultInfoHidden].Name))
                {
                    string sPIName = String.Empty;
                    // The item name is the edited text when the name column changed, and otherwise
                    // the value of cell 2 of the row. It is the key both for the category lookup
                    // and for the name-specific rules under enumOther.
                    if (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultName].Name)
                    {
                        sPIName = Convert.ToString(sCollectedPIValue);
                    }
                    else
                        sPIName = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[2].Value);

                    String sPIValue = String.Empty;
                    // enumOther remains the category when the type table is null or has no row for
                    // the looked-up id. Unknown names therefore get the generic, name-based rules.
                    ePersonalInformationCategory cPIType = ePersonalInformationCategory.enumOther;

                    cPersonalInformationType oPIType = new cPersonalInformationType();
                    // The id is resolved from the name before Load fills the table. The table is
                    // then filtered on that id, and the third item of the first matching row is
                    // cast to the category.
                    int nPIType = oPIType.GetPersonalInformationTypeId(sPIName);
                    oPIType.Load();
                    if (oPIType.PersonalInformationTypeTable != null)
                    {
                        // The filter is built by concatenation. For example, an id of 5 gives the
                        // expression PersonalInformationTypeId=5.
                        DataRow[] oRows = oPIType.PersonalInformationTypeTable.Select("PersonalInformationTypeId=" + nPIType);
                        if (oRows != null)
                        {
                            if (oRows.Length > 0)
                            {
                                cPIType = (ePersonalInformationCategory)Convert.ToInt32(oRows[0].ItemArray[2]);
                            }
                        }
                    }
                    oPIType = null;


                    // The visible and hidden value columns are kept equal. The edited side is
                    // copied into the other side when the target cell is editable, and the hidden
                    // column is the source whenever the visible one is read-only.
                    if (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultInformation].Name)
                    {
                        if (!PvGvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                        {
                            sPIValue = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].Value);
                            // Copying into the hidden column here keeps it current, because later
                            // steps and the duplicate scan of other rows read the hidden column.
                            PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value = sPIValue;
                        }
                        else
                            sPIValue = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value);
                    }
                    else if (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultInfoHidden].Name)
                    {
                        sPIValue = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value);
                        if (!PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].ReadOnly)
                        {
                            // An edit made in the hidden column is mirrored into the visible
                            // column only when that cell is editable.
                            PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].Value = sPIValue;
                        }
                    }
                    else if (PvGvDetails.Columns[e.ColumnIndex].Name == PvGvDetails.Columns[(int)enumVaultGridColumns.enumVaultName].Name)
                    {
                        if (!PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].ReadOnly)
                        {
                            #region PIDetails with Pwd
                            // When the name changes, PvChkShowPwd decides which column is the
                            // source. Unchecked, the visible value is copied into the hidden
                            // column; checked, the hidden value overwrites the visible one.
                            if (!PvChkShowPwd.Checked)
                            {
                                sPIValue = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].Value);
                                PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value = sPIValue;
                            }
                            else
                            {
                                sPIValue = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value);
                                if (!PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].ReadOnly)
                                {
                                    PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].Value = sPIValue;
                                }
                            }
                            #endregion
                        }
                        else
                            sPIValue = Convert.ToString(PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value);
                    }

                    // Trim makes a value made only of spaces count as blank. Such a value gets the
                    // PV_Msg_PIValue prompt in the else branch below instead of the format checks.
                    if (!string.IsNullOrEmpty(sPIValue.Trim()))
                    {
                        bool sSaveStatus = false;
                        // m_oDialogResult is cleared before the checks because the helpers take it
                        // by ref. Only a prompt shown during this call should then steer the
                        // Cancel and OK branches below.
                        m_oDialogResult = DialogResult.None;

                        #region Check Type
                        // Each case sets sSaveStatus and copies it into m_bCellValidating. A
                        // category with no case here leaves sSaveStatus false and m_oDialogResult
                        // None, so the cell is sent back to editing further down without any
                        // prompt.
                        switch (cPIType)
                        {
                            case ePersonalInformationCategory.enumSocialSecurityNo:
                                {
                                    sSaveStatus = IsValidSSN(sPIValue, ref m_oDialogResult, this.ParentForm);
                                    // Storing the result in the m_bCellValidating flag makes a successful check
                                    // suppress the next validation call. A repeated CellValidating
                                    // on the same cell then does not check it again.
                                    m_bCellValidating = sSaveStatus;
                                    break;
                                }
                            case ePersonalInformationCategory.enumCreditCard:
                                {
                                    sSaveStatus = IsValidCreditCard(sPIValue, ref m_oDialogResult, this.ParentForm);
                                    m_bCellValidating = sSaveStatus;
                                    break;
                                }
                            case ePersonalInformationCategory.enumTelephoneNo:
                                {
                                    sSaveStatus = m_oUtility.IsValidTelephoneNo(sPIValue, ref m_oDialogResult);
                                    m_bCellValidating = sSaveStatus;
                                    break;
                                }
                            case ePersonalInformationCategory.enumDate:
                                {
                                    // The date is passed by ref, so isValidDate may rewrite it
                                    // into a normalized form. The cell is cleared here, and the
                                    // result is written back further down only when it is valid.
                                    sSaveStatus = isValidDate(ref sPIValue, ref m_oDialogResult);
                                    PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value = "";
                                    m_bCellValidating = sSaveStatus;
                                    break;
                                }
                            case ePersonalInformationCategory.enumOther:
                                {
                                    string PInfoName = sPIName;
                                    // Under enumOther the item name picks the rule. The names are
                                    // compared exactly as written, including case.
                                    switch (PInfoName)
                                    {
                                        case "Passport":
                                        case "Derive Licence":
                                        case "ID Card":
                                            {
                                                // Passport, ID Card and the licence entry go through
                                                // cUtility.ValidateAlpNumeric without the
                                                // extra-characters argument that Address passes
                                                // below.
                                                if (!(cUtility.ValidateAlpNumeric(sPIValue)))
                                                {
                                                    m_oDialogResult = cMessageBox.Show(sPIName + " " + lang.cResourceManager.LoadString("PV_Msg_NumAlpNumVal"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                                                    // A failed check leaves sSaveStatus false. OK on
                                                    // this prompt leads to the cell being reopened
                                                    // below; Cancel restores cells 2 and 3 and reloads
                                                    // the vault.
                                                    sSaveStatus = false;
                                                    m_bCellValidating = sSaveStatus;
                                                }
                                                else
                                                {
                                                    sSaveStatus = true;
                                                    m_bCellValidating = sSaveStatus;
                                                }

                                                break;
                                            }
                                        case "Address":
                                            {
                                                // Address also accepts the characters in the second
                                                // argument: space, comma, period, hyphen, slash,
                                                // hash and apostrophe.
                                                if (!(cUtility.ValidateAlpNumeric(sPIValue, " ,.-/#'")))
                                                {
                                                    m_oDialogResult = cMessageBox.Show(sPIName + " " + lang.cResourceManager.LoadString("PV_Msg_NumAlpNumAddVal"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                                                    sSaveStatus = false;
                                                    m_bCellValidating = sSaveStatus;
                                                }
                                                else
                                                {
                                                    sSaveStatus = true;
                                                    m_bCellValidating = sSaveStatus;
                                                }

                                                break;
                                            }
                                        case "EMail ID":
                                            {
                                                // An e-mail value is checked by
                                                // cUtility.ValidateEmailAddress, and the prompt
                                                // appends the resource text to the item name.
                                                if (!(cUtility.ValidateEmailAddress(sPIValue)))
                                                {
                                                    m_oDialogResult = cMessageBox.Show(sPIName + " " + lang.cResourceManager.LoadString("_x2018_e_xxx_x2019__format"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                                                    sSaveStatus = false;
                                                    m_bCellValidating = sSaveStatus;
                                                }
                                                else
                                                {
                                                    // m_oDialogResult is reset so that an answer left over from
                                                    // an earlier prompt cannot trigger the Cancel branch
                                                    // below.
                                                    m_oDialogResult = DialogResult.None;
                                                    sSaveStatus = true;
                                                    m_bCellValidating = sSaveStatus;
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                // Any other name under enumOther is accepted without
                                                // a format check.
                                                sSaveStatus = true;
                                                m_bCellValidating = sSaveStatus;
                                                break;
                                            }
                                    }
                                    break;
                                }
                            case ePersonalInformationCategory.enumPassword:
                                {
                                    // Password values are accepted as entered, with no format
                                    // rule.
                                    sSaveStatus = true;
                                    m_bCellValidating = sSaveStatus;
                                    break;
                                }
                        }
                        #endregion

                        // Cancel on any invalid-format prompt restores the old value and name into
                        // columns 2 and 3, then reloads the whole grid from the vault. All unsaved
                        // edits are dropped. When the value was valid, the method just returns.
                        if (m_oDialogResult == DialogResult.Cancel)
                        {
                            m_nEditRowIndex = e.RowIndex;
                            // This branch runs only if the user pressed Cancel on a prompt shown
                            // during this call. A valid value that reaches here returns without
                            // the duplicate scan or enabling Save.
                            if (!sSaveStatus)
                            {
                                PvGvDetails.Rows[e.RowIndex].Cells[2].Value = m_sOldValue;
                                PvGvDetails.Rows[e.RowIndex].Cells[3].Value = m_sNewValue;
                                OpenVaultFile(cPersonalInformationVault.Fetch());
                                return;
                            }
                            else
                                return;
                        }
                        else if (!sSaveStatus)
                        {
                            // OK on a failed check clears cGlobal.IsAllowFromCustome_Vault. The
                            // edit is then cancelled and the cell reopened in the else branch
                            // further down.
                            if (DialogResult.OK == m_oDialogResult)
                            {
                                cGlobal.IsAllowFromCustome_Vault = false;
                            }
                        }

                        if (sSaveStatus)
                        {
                            #region CHECK IF ALREADY EXIST

                            if (cPIType == ePersonalInformationCategory.enumDate)
                            {
                                // A valid date is written back in the form isValidDate produced,
                                // into both value columns.
                                PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value = sPIValue;
                                if (!PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].ReadOnly)
                                {
                                    PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation].Value = sPIValue;
                                }
                            }

                            // The duplicate scan compares every other row that has a non-null
                            // visible value against the new value. For a row whose hidden column
                            // is read-only, it compares cell 2 of that row instead.
                            bool isRepeat = false;
                            //iterate loop and each time verifies if the row index is repeated twice
                            foreach (DataGridViewRow dr in PvGvDetails.Rows)
                            {
                                if (dr.Cells[(int)enumVaultGridColumns.enumVaultInformation].Value != null)
                                {
                                    if ((dr.Index != e.RowIndex))
                                    {
                                        string status = string.Empty;
                                        if (dr.Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].ReadOnly)
                                        {
                                            status = Convert.ToString(dr.Cells[2].Value);
                                        }
                                        else
                                            status = Convert.ToString(dr.Cells[(int)enumVaultGridColumns.enumVaultInfoHidden].Value);

                                        if (status != null)
                                        {
                                            //Comparing the current edited cell(pidetails) value with the already existing values(case insensitive comparison)               
                                            if (status.ToLower() == sPIValue.ToLower())
                                            {
                                                isRepeat = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // Both sides are lower-cased before comparing, so "Abc123" matches an
                            // existing "abc123" and sets isRepeat. A unique value enables Save.
                            if (!isRepeat)
                            {
                                btnSave.Enabled = true;
                                // Cell 0 is cast to DataGridViewImageButtonCell and the
                                // delete-column cell to DataGridViewImageButtonAddCell. The casts
                                // rely on those columns holding these custom cell types.
                                if ((e.RowIndex > -1) && (e.ColumnIndex > -1))
                                {
                                    DataGridViewImageButtonCell oButtonCell = (DataGridViewImageButtonCell)PvGvDetails.Rows[e.RowIndex].Cells[0];
                                    DataGridViewImageButtonAddCell oAddCell = (DataGridViewImageButtonAddCell)PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultDelete];
                                    // icon_delete is loaded into all three image slots only when
                                    // the add cell is not already in delete state and cell 0 is
                                    // enabled. Invalidate repaints the grid so the new image shows
                                    // at once.
                                    if (!oAddCell.DeleteState && oButtonCell.Enabled)
                                    {
                                        oAddCell.LoadOtherImages(Resources.icon_delete, Resources.icon_delete, Resources.icon_delete);
                                        PvGvDetails.Invalidate();
                                    }
                                }
                            }
                            else
                            {
                                // The duplicate prompt quotes the value between two resource
                                // texts. OK cancels the edit so the user can change the value, and
                                // any other answer posts removal of the row.
                                m_oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("PV_Msg_PI") + sPIValue + lang.cResourceManager.LoadString("PV_Msg_PIExitInPV"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                                if (DialogResult.OK == m_oDialogResult)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                m_nEditRowIndex = e.RowIndex;
                                PvGvDetails.BeginInvoke(new delPvRemoveRow(BeginInvoke_PVRemoveRow));
                                return;
                            }
                            #endregion
                        }
                        else
                        {
                            // For an invalid value, the current cell is moved to the value column
                            // being used: the hidden one when PvChkShowPwd is checked, otherwise
                            // the visible one. BeginEdit(true) is posted so that it runs after
                            // this event and reopens the cell with its text selected.
                            if (PvChkShowPwd.Checked)
                            {
                                m_oUtility.SetControlPropertyValue(PvGvDetails, "CurrentCell", PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInfoHidden]);
                                PvGvDetails.BeginInvoke(new delPvBeginEdit(PvGvDetails.BeginEdit), true);
                            }
                            else
                            {
                                m_oUtility.SetControlPropertyValue(PvGvDetails, "CurrentCell", PvGvDetails.Rows[e.RowIndex].Cells[(int)enumVaultGridColumns.enumVaultInformation]);
                                PvGvDetails.BeginInvoke(new delPvBeginEdit(PvGvDetails.BeginEdit), true);
                            }
                            // Cancelling the validation keeps focus in the cell until an accepted
                            // value is entered.
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // A blank value with a non-empty name prompts the user. Cancel posts
                        // removal of the row, and any other answer keeps the user in the cell. If
                        // the name is blank as well, nothing is checked and the edit is accepted.
                        if (!string.IsNullOrEmpty(sPIName))
                        {
                            m_oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("PV_Msg_PIValue"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                            if (m_oDialogResult == DialogResult.Cancel)
                            {
                                m_nEditRowIndex = e.RowIndex;
                                PvGvDetails.BeginInvoke(new delPvRemoveRow(BeginInvoke_PVRemoveRow));
                                return;
                            }
                            else
                                e.Cancel = true;
                        }
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Only the message is logged, under PV_Gridview_Cell_Validation, and the exception
                // is not rethrown.
                loggingProcessor.WriteLog("PV_Gridview_Cell_Validation", ex.Message);
            }
        }
        #endregion
    }
}
