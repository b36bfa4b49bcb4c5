/*
 * Validates and constrains the keyword grid of the personal-information wizard. When a cell is
 * left, the add-row validator works out the row's category and checks the entered value for that
 * category. It rejects duplicates across rows, and depending on the user's answer it either keeps
 * the cell in edit or queues RemovePendingRow through BeginInvoke with mCurrentRowIndex. The
 * fields mIsDirty, mPendingCellCancelArgs, mButtonClicked and mCurrentRowIndex are shared with the
 * rest of the form and steer this flow. Key filtering works as a chain: validating columns 2 or 3
 * subscribes EditingControlShowing, that handler hooks KeyPress on the editor, and
 * m_PvGrid_MakeCellReadOnly unsubscribes. Header cells are drawn with a custom painter.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Xml.Xsl;
using ElreTia;


using System.Runtime;
using Xceed.Zip;
using Xceed.Compression;
using Xceed.FileSystem;
using System.Web;
using System.Web.Services;
using System.ServiceProcess;

namespace CalsaDex
{
  public partial class frmPersonalInformationWizard : Form
  {
    #region Methods.....

    #region Event Methods .........

    #region Members

    /// <summary>
    /// Event method of the grid cell validating for add row
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_PvGrid_CellValidateing_AddRow(Object sender, DataGridViewCellCancelEventArgs e)
    {
      // A set mIsDirty skips exactly one validation pass and clears itself, so the next validating
      // event runs the full checks.
      if (this.mIsDirty == true)
      {
        this.mIsDirty = false;
      }
      else 
      {
        // A pending cancel recorded elsewhere on the form is applied to this event once, then
        // reset so the following validation proceeds normally.
        if (this.mPendingCellCancelArgs != null)
        {
          if (this.mPendingCellCancelArgs.Cancel == true)
          {
            e.Cancel = true;
            this.mPendingCellCancelArgs.Cancel = false;
            return;
          }
        }
        try
        {
          // Read-only rows are never validated; the event completes and focus may leave.
          if (this.dgPersonalInformationKeywords.Rows[e.RowIndex].ReadOnly == true)
          {
            return;
          }
          // During CellValidating the cell's Value still holds the committed value, not the text
          // in the editor, so this is the value before the current edit.
          string strOldCellValue = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
          // An empty cell in this column asks the user; OK cancels the event to keep them in the
          // cell, any other answer schedules removal of the row.
          if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdDataSource09")
          {
            if (String.IsNullOrEmpty(Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)) == true)
            {
              this.mButtonClicked = cMessageBox.Show(lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardBtnRemoveMsg01"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
              if (DialogResult.OK == this.mButtonClicked)
              {
                e.Cancel = true;
                return;
              }
              else
              {
                this.mCurrentRowIndex = e.RowIndex;
                // BeginInvoke runs RemovePendingRow after this event returns, so the row is not
                // removed while the grid is still validating it; mCurrentRowIndex tells it which
                // row.
                this.dgPersonalInformationKeywords.BeginInvoke(new delPvRemoveRow(RemovePendingRow));
              }
              return;
            }
          }
          // Same prompt-then-keep-or-remove pattern for an empty cell in this column, with its own
          // message.
          if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdNM01")
          {
            if (String.IsNullOrEmpty(Convert.ToString(strOldCellValue)) == true)
            {
              this.mButtonClicked = cMessageBox.Show(lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardBtnRemoveMsg02"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
              if (DialogResult.OK == this.mButtonClicked)
              {
                e.Cancel = true;
                return;
              }
              else
              {
                this.mCurrentRowIndex = e.RowIndex;
                this.dgPersonalInformationKeywords.BeginInvoke(new delPvRemoveRow(RemovePendingRow));
              }
              return;
            }
          }
          // Same pattern again for this column; the three checks return early, so at most one
          // prompt is shown.
          if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdNM02")
          {
            if (String.IsNullOrEmpty(Convert.ToString(strOldCellValue)) == true)
            {
              this.mButtonClicked = cMessageBox.Show(lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardBtnRemoveMsg03"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
              if (DialogResult.OK == this.mButtonClicked)
              {
                e.Cancel = true;
                return;
              }
              else
              {
                this.mCurrentRowIndex = e.RowIndex;
                this.dgPersonalInformationKeywords.BeginInvoke(new delPvRemoveRow(RemovePendingRow));
              }
              return;
            }
          }
          //for editing specific value only
          if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdDataSource09" || this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdNM02" || this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdNM01")
          {
            string strDefCategoryValue = String.Empty; //value after user input
            String strPersonalInformationTypeTemp = String.Empty; //name of the category
            // For this column the cell itself holds the type name; for the other two columns the
            // name is read from column 1 of the row.
            if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdNM02")
            {
              strPersonalInformationTypeTemp = Convert.ToString(strOldCellValue);
            }
            else
            {
              strPersonalInformationTypeTemp = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[1].Value);
            }
            String strPvDefValue = String.Empty;
            ePersonalInformationCategory enumPvDefCategoryDateType = ePersonalInformationCategory.enumOther;
            //get the category of the "JIRA Name" from database
            cPersonalInformationType instPersonalInformationType = new cPersonalInformationType();

            // The type id is fetched first, then the full table is loaded and filtered with an
            // expression built from a resource string plus that id. If no row matches, the
            // category stays enumOther.
            int iPIId = instPersonalInformationType.GetPersonalInformationTypeId(Convert.ToString(strPersonalInformationTypeTemp));
            instPersonalInformationType.Load();
            if (instPersonalInformationType.PersonalInformationTypeTable != null)
            {
              DataRow[] drResultValue = instPersonalInformationType.PersonalInformationTypeTable.Select("frmPersonalInformationWizard_WizardSQL1" + iPIId);
              if (drResultValue != null)
              {
                if (drResultValue.Length > 0)
                {
                  // The third column of the first matching row holds the category code, cast to
                  // the enum.
                  enumPvDefCategoryDateType = (ePersonalInformationCategory)Convert.ToInt32(drResultValue[0].ItemArray[2]);
                }
              }
            }
            instPersonalInformationType = null;
            // Column 2 or column 3 holds the value depending on the validated column and on which
            // cell is read-only; the value is copied across so both columns agree before checking.
            if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdDataSource09")
            {
              // When editable, column 3 is the source and is mirrored into column 2; otherwise
              // column 2 already holds the value.
              if (this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly == false)
              {
                strDefCategoryValue = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].Value);
                this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Value = strDefCategoryValue;
              }
              else
              {
                strDefCategoryValue = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Value);
              }
            }
            else if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdNM01")
            {
              // For this column, column 2 is the source and is mirrored into column 3 only when
              // column 3 can be edited.
              strDefCategoryValue = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Value);
              if (this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].ReadOnly == false)
              {
                this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].Value = strDefCategoryValue;
              }
            }
            else if (this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "frmPersonalInformationWizard_WizardGrdNM02")
            {
              if (this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].ReadOnly == false)
              {
                // chkIncludePersonalInfo decides the copy direction: unchecked copies column 3
                // into column 2, checked copies column 2 into column 3.
                if (this.chkIncludePersonalInfo.Checked == false)
                {
                  strDefCategoryValue = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].Value);
                  this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Value = strDefCategoryValue;
                }
                else
                {
                  strDefCategoryValue = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Value);
                  if (this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].ReadOnly == false)
                  {
                    this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].Value = strDefCategoryValue;
                  }
                }
              }
              else
              {
                strDefCategoryValue = Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Value);
              }
            }
            // Only a non-blank value is checked by category; a blank value with a known type name
            // falls to the prompt further below.
            if (String.IsNullOrEmpty(strDefCategoryValue.Trim()) == false)
            {
              bool blnValue = false;
              cUtility Utility = new cUtility(this);
              // mButtonClicked is reset so a Cancel from an earlier dialog is not read as the
              // answer here; validators receive it by ref and set it when they show a message.
              this.mButtonClicked = DialogResult.None;
              switch (enumPvDefCategoryDateType)
              {
                case ePersonalInformationCategory.enumSocialSecurityNo:
                  blnValue = new cUtility(this).IsValidFourDigitSSN(strDefCategoryValue, ref this.mButtonClicked, this);
                  break;
                case ePersonalInformationCategory.enumCreditCard:
                  blnValue = new cUtility(this).IsValidFourDigitCCN(strDefCategoryValue, ref this.mButtonClicked, this);
                  break;
                case ePersonalInformationCategory.enumTelephoneNo:
                  blnValue = new cUtility(this).IsValidTelephoneNo(strDefCategoryValue, ref this.mButtonClicked);
                  break;
                case ePersonalInformationCategory.enumDate:
                  // The date goes in by ref so the validator can rewrite it; the rewritten text is
                  // later stored back into both columns.
                  blnValue = new cUtility(this).IsValidDate(ref strDefCategoryValue, ref this.mButtonClicked);
                  break;
                case ePersonalInformationCategory.enumOther:
                  // For enumOther the type name picks the check: the three email names use email
                  // validation, every other name, listed or not, falls to the alphanumeric check.
                  switch (strPersonalInformationTypeTemp)
                  {
                    case "Email Address":
                    case "Personal Email":
                    case "Corporate Email":
                      if (cUtility.ValidateEmailAddress(strDefCategoryValue) == false)
                      {
                        // The dialog result is kept in mBut tonClicked so a Cancel here leads to
                        // row removal below, while OK leaves blnValue false and returns the user
                        // to the cell.
                        this.mButtonClicked = cMessageBox.Show(strPersonalInformationTypeTemp + "frmPersonalInformationWizard_WizardMsgMsg04" + lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardBtnRemoveMsg04"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                        blnValue = false;
                      }
                      else
                      {
                        blnValue = true;
                      }
                      break;
                    case "SWIFT Code":
                    case "SWIFT/BIC Code":
                    case "Bank IBAN Code":
                    case "Alien/Other Code":
                    case "Routing Number":
                    case "Bank Account Code":
                    case "Drivers License No":
                    case "Passport Number":
                    case "Employee ID":
                    case "Medicare/NHS Number":
                    default:
                      if (cUtility.ValidateAlpNumeric(strDefCategoryValue) == false)
                      {
                        this.mButtonClicked = cMessageBox.Show(strPersonalInformationTypeTemp + "frmPersonalInformationWizard_WizardMsgMsg04" + lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardBtnRemoveMsg05"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                        blnValue = false;
                      }
                      else
                      {
                        blnValue = true;
                      }
                      break;
                  }// switch end
                  break;
                // Passwords are accepted without a format check; any category not listed in this
                // switch leaves blnValue false.
                case ePersonalInformationCategory.enumPassword:
                  blnValue = true;
                  break;
              }
              Utility = null;
              // A Cancel from any validator's dialog removes the row instead of returning to edit.
              if (this.mButtonClicked == DialogResult.Cancel)
              {
                this.mCurrentRowIndex = e.RowIndex;
                this.dgPersonalInformationKeywords.BeginInvoke(new delPvRemoveRow(RemovePendingRow));
                return;
              }
              if (blnValue == true)
              {
                // Only dates are written back, because only the date validator can change
                // strDefCategoryValue.
                if (enumPvDefCategoryDateType == ePersonalInformationCategory.enumDate)
                {
                  this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Value = strDefCategoryValue;
                  this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3].Value = strDefCategoryValue;
                }
                Boolean blnSame = false;
                // Duplicate check: every other row with a non-null column 1 is compared
                // case-insensitively, using column 3 when editable and column 2 otherwise.
                // Example: "AB12" entered in row 4 matches "ab12" in row 1, so blnSame becomes
                // true.
                foreach (DataGridViewRow dgvr in this.dgPersonalInformationKeywords.Rows)
                {
                  if (dgvr.Cells[1].Value != null)
                  {
                    if (dgvr.Index != e.RowIndex)
                    {
                      String strCompNewText = String.Empty;
                      if (dgvr.Cells[3].ReadOnly == false)
                      {
                        strCompNewText = Convert.ToString(dgvr.Cells[3].Value);
                      }
                      else
                      {
                        strCompNewText = Convert.ToString(dgvr.Cells[2].Value);
                      }
                      if (strCompNewText != null)
                      {
                        if (strCompNewText.ToLower() == strDefCategoryValue.ToLower())
                        {
                          blnSame = true;
                        }
                      }
                    }
                  }
                }
                if (blnSame == false)
                {
                  // A unique value turns the row's add/delete button into the delete icon, unless
                  // it is already in delete state or cell 0 is disabled; Invalidate repaints the
                  // grid.
                  if (e.RowIndex > -1 && e.ColumnIndex > -1)
                  {
                    DataGridViewImageButtonCell dgvImgBtnCell = (DataGridViewImageButtonCell)dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[0];
                    if ((dgPersonalInformationKeywords.Rows[e.RowIndex].Cells["btnDeleteUpdate"] as DataGridViewImageButtonAddCell).DeleteState == false)
                    {
                      if (dgvImgBtnCell.Enabled == true)
                      {
                        (dgPersonalInformationKeywords.Rows[e.RowIndex].Cells["btnDeleteUpdate"] as DataGridViewImageButtonAddCell).LoadOtherImages(CalsaDex.Properties.Resources.icon_delete, CalsaDex.Properties.Resources.icon_delete, CalsaDex.Properties.Resources.icon_delete);
                        this.dgPersonalInformationKeywords.Invalidate();
                      }
                    }
                  }
                }
                else
                {
                  // On a duplicate, OK cancels so the user can correct the value; any other answer
                  // schedules removal of the row.
                  this.mButtonClicked = cMessageBox.Show(Convert.ToString(lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardMsgMsg01")) + strDefCategoryValue + lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardMsgMsg02"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                  if (DialogResult.OK == this.mButtonClicked)
                  {
                    e.Cancel = true;
                    return;
                  }
                  else
                  {
                    this.mCurrentRowIndex = e.RowIndex;
                    this.dgPersonalInformationKeywords.BeginInvoke(new delPvRemoveRow(RemovePendingRow));
                  }
                  return;
                }
              }
              else
              {
                // An invalid value whose dialog was not cancelled moves focus to column 2 if
                // visible, else column 3. Editing restarts after this event via BeginInvoke, and
                // cancelling stops the cell from being left meanwhile.
                if (this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Visible == true)
                {
                  this.dgPersonalInformationKeywords.CurrentCell = this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2];
                  this.dgPersonalInformationKeywords.BeginInvoke(new delForBeginEdit(dgPersonalInformationKeywords.BeginEdit), true);
                }
                else
                {
                  this.dgPersonalInformationKeywords.CurrentCell = this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[3];
                  this.dgPersonalInformationKeywords.BeginInvoke(new delForBeginEdit(dgPersonalInformationKeywords.BeginEdit), true);
                }
                e.Cancel = true;
                return;
              }
            }
            else if (String.IsNullOrEmpty(strPersonalInformationTypeTemp) == false)
            {
              // A blank value with a type chosen prompts the user; Cancel removes the row, any
              // other answer keeps them in the cell.
              this.mButtonClicked = cMessageBox.Show(lang.cResourceManager.LoadString("frmPersonalInformationWizard_WizardMsgMsg03"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
              if (this.mButtonClicked == DialogResult.Cancel)
              {
                this.mCurrentRowIndex = e.RowIndex;
                this.dgPersonalInformationKeywords.BeginInvoke(new delPvRemoveRow(RemovePendingRow));
                return;
              }
              e.Cancel = true;
              return;
            }
          }
        }
        catch (Exception exp)
        {
          // Exceptions are only logged with their message; the event is not cancelled, so the cell
          // can still be left.
          this.mLogger.WriteLog("frmPersonalInformationWizard_WizardException09", exp.Message);
        }
      }
    }

    /// <summary>
    /// Event method of the grid cell validating for remove row
    /// </summary>
    /// <param name="sender">this</param>
    /// <param name="e">cell validating event</param>
    private void m_PvGrid_CellValidateing_RemoveRow(Object sender, DataGridViewCellCancelEventArgs e)
    {
      //****check for header
      if (e.RowIndex != -1)
      {
        // Only the value columns 2 and 3 of data rows get the key filter; the header row has index
        // -1. The subscription is removed again in m_PvGrid_MakeCellReadOnly.
        if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
        {
          this.dgPersonalInformationKeywords.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.m_PvGrid_EditingControlShowing);
        }
      }
    }

    /// <summary>
    /// Event method of the grid cell paint method
    /// </summary>
    /// <param name="sender">this</param>
    /// <param name="e">paint event</param>
    private void m_PvGrid_PaintCell(Object sender, DataGridViewCellPaintingEventArgs e)
    {
      try
      {
        // Only header cells, with row index -1, are drawn by the custom painter; data cells are
        // left to the grid.
        if (e.RowIndex == -1)
        {
          // The header background image is assigned before every header paint call.
          DataGridViewCustomHeaderPainter.HeaderImage = CalsaDex.Properties.Resources.header_Grid_BG;
          DataGridViewCustomHeaderPainter.Paint(e);
        }
      }
      catch (Exception exp)
      {
        // Paint errors are logged with a distinct key, so a failing header does not stop the grid
        // from drawing.
        this.mLogger.WriteLog("frmPersonalInformationWizard_WizardException10", exp.Message);
      }
    }

    /// <summary>
    /// Event method of edit cell and remove the Editing Control showing event
    /// </summary>
    /// <param name="sender">this</param>
    /// <param name="e">grid cell click</param>
    private void m_PvGrid_MakeCellReadOnly(Object sender, DataGridViewCellEventArgs e)
    {
      //****remove event
      dgPersonalInformationKeywords.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(this.m_PvGrid_EditingControlShowing);
    }

    /// <summary>
    /// this event method for editing controll showing delegate
    /// </summary>
    /// <param name="sender">this</param>
    /// <param name="e">editing controll showing</param>
    private void m_PvGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      //***event keypress
      e.Control.KeyPress += new KeyPressEventHandler(this.m_PvGrid_KeyPress);
    }

    /// <summary>
    /// Event method of the keypress for grid 
    /// </summary>
    /// <param name="sender">this</param>
    /// <param name="e">Key press event</param>
    private void m_PvGrid_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Backspace (8), Ctrl+C (3) and Ctrl+V (22) always pass through without any length or key
      // filtering.
      if (e.KeyChar != 8 && e.KeyChar != 3 && e.KeyChar != 22)
      {
        //***first check for datagridview textbox editing control
        if (sender.GetType().Name == "frmPersonalInformationWizard_WizardGrdDataSource16")
        {
          // The sender is the grid's text editor, so MaxLength here caps the text of the cell
          // being edited.
          DataGridViewTextBoxEditingControl dgEdit = (DataGridViewTextBoxEditingControl)sender;
          // A row without a type name in column 1 gets the default limit of 200.
          if (this.dgPersonalInformationKeywords.CurrentRow.Cells[1].Value != null)
          {
            String strPIName = this.dgPersonalInformationKeywords.CurrentRow.Cells[1].Value.ToString();//***selected name from grid
            // MaxLength is set again on every key press from the row's type name, and some types
            // also drop keys by setting Handled. Example: for DataSource24 typing "a" fails
            // IsNumberKey, so the key is discarded and the limit is 20.
            switch (strPIName)
            {
              case "frmPersonalInformationWizard_WizardGrdDataSource17":
                dgEdit.MaxLength = 20;
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource18":
                dgEdit.MaxLength = 100;
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource19":
                dgEdit.MaxLength = 20;
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource20":
                dgEdit.MaxLength = 50;
                // Special characters are discarded for this type; other keys are kept.
                if (cGlobal.IsSpecialCharKey(e.KeyChar) == true)
                {
                  e.Handled = true;
                }
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource21":
                dgEdit.MaxLength = 100;
                if (cGlobal.IsSpecialCharKey(e.KeyChar) == true)
                {
                  e.Handled = true;
                }
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource22":
              case "frmPersonalInformationWizard_WizardGrdDataSource23":
                dgEdit.MaxLength = 50;
                // Only number keys are accepted for these two types.
                if (cGlobal.IsNumberKey(e.KeyChar) == false)
                {
                  e.Handled = true;
                }
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource24":
                dgEdit.MaxLength = 20;
                if (cGlobal.IsNumberKey(e.KeyChar) == false)
                {
                  e.Handled = true;
                }
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource25":
                dgEdit.MaxLength = 12;
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource26":
              case "frmPersonalInformationWizard_WizardGrdDataSource27":
                dgEdit.MaxLength = 50;
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource28":
                dgEdit.MaxLength = 75;
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource29":
              case "frmPersonalInformationWizard_WizardGrdDataSource30":
                dgEdit.MaxLength = 100;
                break;
              case "frmPersonalInformationWizard_WizardGrdDataSource31":
              // Unknown type names get the same 200-character limit as DataSource31.
              default:
                dgEdit.MaxLength = 200;
                break;
            }//switch
          }
          else
          {
            dgEdit.MaxLength = 200;
          }
        }//outer if
      }//main if
    }

    #endregion

    #endregion

    #endregion
  }
}
