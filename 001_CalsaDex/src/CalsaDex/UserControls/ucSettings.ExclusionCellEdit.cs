/*
 * Validates a row of the exclusion-list grid at the moment one of its cells is about to enter edit
 * mode, so the row's existing entry is checked before another edit starts. It first honors two
 * one-shot cancel flags shared with other code, then refuses to start editing an empty email,
 * domain or folder-path cell. Next it looks up the row's personal-information category from the
 * type name in column 1, and mirrors the value between columns 2 and 3 according to which one is
 * editable. It then checks the value with category format checkers or per-type length and
 * character rules, and compares it against the other rows for duplicates. A valid, unique row gets
 * delete icons on its button cell, an invalid value sends focus back to the value cell, and an
 * empty value offers removal of the row.
 */
using System;
using Microsoft.Win32.TaskScheduler;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Security.Permissions;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;
using System.Web.Services;
using System.Windows.Forms;
using CalsaDex.lang;
using Xceed.Zip;
using Xceed.Compression;
using Redemption;
using DocX = Novacode.DocX;
using EXCEL = Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;
using Newtonsoft.Json;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;
using Xceed.FileSystem;
using System.Net.Security;
using System.Web;
using System.Text.RegularExpressions;
using org.apache.pdfbox.pdmodel;
using org.apache.pdfbox.util;
using ElreTia;
using lang = CalsaDex.lang;
using System.Linq;

using System.Security.Cryptography;
using System.Xml.Serialization;



namespace CalsaDex.UserControls
{
    public partial class ucSettings : UserControl
    {
        /// <summary>
        /// Runs before the grid puts a cell into edit mode, and setting e.Cancel keeps the cell out
        /// of edit mode. Besides the grid it reads and writes the shared fields validationResult
        /// and objvalue, and reads the regular-expression checkbox. Any exception is caught, logged
        /// and swallowed, so a failure lets the edit go ahead unless e.Cancel was already set
        /// before the throw.
        /// </summary>
        private void gvExclusionlist_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A one-shot flag set elsewhere. When it is true it is cleared and this event returns
            // without cancelling and without any checks, so only the very next begin-edit is
            // skipped.
            if (_bCancelExclusionListForCellBegin)
            { _bCancelExclusionListForCellBegin = false; return; }

            // The tooltip form can hold a pending cancel request. It is consumed here, cancelling
            // exactly one edit, and the flag is reset so that later edits are not blocked by it.
            if (_frmGridTooltip != null)
            {
                if (_frmGridTooltip.Cancel)
                {
                    e.Cancel = true;
                    _frmGridTooltip.Cancel = false;
                    return;
                }
            }

            try
            {
                // For read-only rows the handler returns before any mirroring, validation or
                // duplicate scan, leaving the request to the grid's own handling.
                if (gvExclusionlist.Rows[e.RowIndex].ReadOnly)
                {
                    return;
                }
                // An empty email cell cannot be opened for editing. A message is shown and the
                // edit is cancelled. The domain and folder-path columns below repeat the same
                // pattern, each with its own message key.
                if (gvExclusionlist.Columns[e.ColumnIndex].Name == "grdColExclEmailAddress")
                {
                    if (String.IsNullOrEmpty(Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                    {
                        validationResult = cMessageBox.Show(lang.cResourceManager.LoadString("rs_Exclusion_cell_validation"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                        // The dialog offers only OK, and either result cancels the edit. Its
                        // result is kept in the shared validationResult field.
                        if (validationResult == DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // Same empty-cell block for the domain column, using the URL message key.
                if (gvExclusionlist.Columns[e.ColumnIndex].Name ==
                    "colDomainName")
                {
                    if (String.IsNullOrEmpty(Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                    {
                        validationResult = cMessageBox.Show(lang.cResourceManager.LoadString("rs_Exclusion_cell_validation_URL"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                        if (validationResult == DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                } 
                // Same empty-cell block for the folder-path column, using the file-path message
                // key.
                if (gvExclusionlist.Columns[e.ColumnIndex].Name == "grdColExclFolderPath")
                {
                    if (String.IsNullOrEmpty(Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                    {
                        validationResult = cMessageBox.Show(lang.cResourceManager.LoadString("rs_Exclusion_cell_validation_FilePath"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                        if (validationResult == DialogResult.OK)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // Only these three columns go on to the category lookup, mirroring and validation
                // below. Edits in any other column fall through this handler with no checks at
                // all.
                if (gvExclusionlist.Columns[e.ColumnIndex].Name == "colDomainName" || gvExclusionlist.Columns[e.ColumnIndex].Name == "grdColExclFolderPath" || gvExclusionlist.Columns[e.ColumnIndex].Name == "grdColExclEmailAddress")
                {
                    // Column 1 holds the information type name. It selects the category and, when
                    // the category is not one of the four with format checkers, it also selects
                    // the per-type rules in the nested switch.
                    string strInformationTyepName = Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[1].Value);
                    string strActualInformation = string.Empty;
                    // The category starts as Other. If the type id is not found in the table, the
                    // value falls into the name-based rules in the default branch.
                    ePersonalInformationCategory enumPersonalInformationCategory = ePersonalInformationCategory.enumOther;
                    cPersonalInformationType objPersonalInformationType = new cPersonalInformationType();
                    // The id is resolved from the name first, and Load then fills the type table.
                    // The Select below needs both the id and the loaded table.
                    int iInformationType = objPersonalInformationType.GetPersonalInformationTypeId(strInformationTyepName);
                    objPersonalInformationType.Load();
                    if (objPersonalInformationType.PersonalInformationTypeTable != null)
                    {
                        // Builds a filter on the loaded table. The third field (index 2) of the
                        // first matching row is cast to the category enum. With no match, or with
                        // a null table, the Other default stays.
                        DataRow[] rows = objPersonalInformationType.PersonalInformationTypeTable.Select("enumPersonalInformationTypeID = " + iInformationType);
                        if (rows != null)
                        {
                            if (rows.Length > 0)
                            {
                                enumPersonalInformationCategory = (ePersonalInformationCategory)(Convert.ToInt32(rows[0].ItemArray[2]));
                            }
                        }
                    }
                    objPersonalInformationType = null;
     

                    // Columns 2 and 3 carry the same value in two places, and which one is the
                    // source depends on which one is editable. For the email column: if the edited
                    // cell is editable, column 3 is read and copied into column 2; otherwise
                    // column 2 is read as it stands.
                    if (gvExclusionlist.Columns[e.ColumnIndex].Name == "grdColExclEmailAddress")
                    {
                        if (!gvExclusionlist.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                        {
                            strActualInformation = Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[3].Value);
                            gvExclusionlist.Rows[e.RowIndex].Cells[2].Value = strActualInformation;
                        }
                        else
                        {
                            strActualInformation = Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[2].Value);
                        }
                    }
                    else if (gvExclusionlist.Columns[e.ColumnIndex].Name == "colDomainName")
                    {
                        // For the domain column the source is always column 2. It is copied into
                        // column 3 only when column 3 is editable.
                        strActualInformation = Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[2].Value);
                        if (!gvExclusionlist.Rows[e.RowIndex].Cells[3].ReadOnly)
                        {
                            gvExclusionlist.Rows[e.RowIndex].Cells[3].Value = strActualInformation;
                        }
                    }
                    else if (gvExclusionlist.Columns[e.ColumnIndex].Name ==
                    "grdColExclFolderPath")
                    {
                        // For the folder path, when column 3 is editable the regular-expression
                        // checkbox sets the direction. Unchecked copies column 3 into column 2,
                        // and checked copies column 2 into column 3. When column 3 is read-only,
                        // column 2 is read without copying.
                        if (!gvExclusionlist.Rows[e.RowIndex].Cells[3].ReadOnly)
                        {
                            if (chkRegularExpression.Checked == false)
                            {
                                strActualInformation = Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[3].Value);
                                gvExclusionlist.Rows[e.RowIndex].Cells[2].Value = strActualInformation;
                            }
                            else
                            {
                                strActualInformation = Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[2].Value);
                                if (!gvExclusionlist.Rows[e.RowIndex].Cells[3].ReadOnly)
                                {
                                    gvExclusionlist.Rows[e.RowIndex].Cells[3].Value = strActualInformation;
                                }
                            }
                        }
                        else
                        {
                            strActualInformation = Convert.ToString(gvExclusionlist.Rows[e.RowIndex].Cells[2].Value);
                        }
                    }

                    // Trim is used only for this emptiness test. The untrimmed value is the one
                    // validated and compared. For example, a value of three spaces counts as empty
                    // and goes to the removal prompt at the end.
                    if (!string.IsNullOrEmpty(strActualInformation.Trim()))
                    {
                        // Stays false unless a branch below accepts the value. It decides between
                        // running the duplicate scan and sending focus back to the value cell.
                        bool isValidInput = false;
                        // The four known categories use format checkers, which may set validationResult.
                        // Every other category is checked by type name against a length limit and
                        // character rules.
                        switch (enumPersonalInformationCategory)
                        {
                            case ePersonalInformationCategory.enumSocialSecurityNo:
                                // validationResult is passed by ref, so a checker's dialog result
                                // overwrites the shared field. Only the returned bool decides
                                // acceptance here.
                                isValidInput = oUtility.IsValidSSN(strActualInformation, ref validationResult);
                                break;
                            case ePersonalInformationCategory.enumCreditCard:
                                isValidInput = oUtility.IsValidCreditCard(strActualInformation, ref validationResult);
                                break;
                            case ePersonalInformationCategory.enumTelephoneNo:
                                isValidInput = oUtility.IsValidTelephoneNo(strActualInformation, ref validationResult);
                                break;
                            case ePersonalInformationCategory.enumDate:
                                // Only the date checker takes the value itself by ref, so it can
                                // rewrite strActualInformation. The possibly rewritten value is
                                // written back to the grid after a successful check.
                                isValidInput = oUtility.IsValidDate(ref strActualInformation, ref validationResult);
                                break;
                            default:
                                // Each case tests length first and then character rules. The first
                                // failing test shows its message and rejects the value. For
                                // example, a 51-character value under strPID10 fails the
                                // 50-character limit, and IsValidEncoding is never called for it.
                                switch (strInformationTyepName)
                                {
                                    // These two types allow up to 50 characters and must also pass
                                    // IsValidEncoding.
                                    case lang.csLanguageHandler.strPID10:
                                    case lang.csLanguageHandler.strPID12:
                                        if (strActualInformation.Length > 50)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationFourty"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (!IsValidEncoding(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_CharValidation"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // This type allows up to 20 characters. A 21-character value
                                    // is rejected before the encoding check runs.
                                    case lang.csLanguageHandler.strPID11:
                                        if (strActualInformation.Length > 20)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenVlidationTwenty"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (!IsValidEncoding(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_CharValidation"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // This type allows up to 100 characters. It is then rejected
                                    // if IsWhiteSpaceChar reports a match, and after that if
                                    // IsSpecialChar does, in that order, each with its own
                                    // message.
                                    case lang.csLanguageHandler.strPID13:
                                        if (strActualInformation.Length > 100)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationHundred"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (IsWhiteSpaceChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_space_char_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (IsSpecialChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_CharValidation"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // These three types allow up to 50 characters and are rejected
                                    // when IsWhiteSpaceChar reports a match. There is no encoding
                                    // or special-character test.
                                    case lang.csLanguageHandler.strPID48:
                                    case lang.csLanguageHandler.strPID53:
                                    case lang.csLanguageHandler.strPID66:
                                        if (strActualInformation.Length > 50)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationFourty"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (IsWhiteSpaceChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_space_char_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // This type allows up to 100 characters, plus the whitespace
                                    // test.
                                    case lang.csLanguageHandler.strPID14:
                                        if (strActualInformation.Length > 100)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationHundred"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (IsWhiteSpaceChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_space_char_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // This type has the tightest limit, 12 characters. A
                                    // 12-character value passes the length test and a 13-character
                                    // value fails it.
                                    case lang.csLanguageHandler.strPID1001:
                                        if (strActualInformation.Length > 12)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationTwelve"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (IsWhiteSpaceChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_space_char_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // Custom information has only a 75-character limit. Spaces and
                                    // other characters are not checked, so any value of 75
                                    // characters or fewer is accepted.
                                    case
                                    lang.csLanguageHandler.strCustomInfo:
                                        if (strActualInformation.Length > 75)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationSeventyFive"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // This type allows up to 100 characters, plus the whitespace
                                    // test.
                                    case lang.csLanguageHandler.strPID302:
                                        if (strActualInformation.Length > 100)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationHundred"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (IsWhiteSpaceChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_space_char_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // This type allows up to 200 characters, plus the whitespace
                                    // test.
                                    case lang.csLanguageHandler.strPID67:
                                        if (strActualInformation.Length > 200)
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationTwoHundred"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else if (IsWhiteSpaceChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_space_char_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                    // Any type name not listed above gets a 200-character limit
                                    // and the whitespace test. Here the length message uses the
                                    // Information icon.
                                    default:
                                        if (strActualInformation.Length > 200)
                                        {
                                            cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_MaxLenValidationTwoHundred"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                            isValidInput = false;
                                        }

                                        else if (IsWhiteSpaceChar(strActualInformation))
                                        {
                                            validationResult = cMessageBox.Show(strInformationTyepName + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_space_char_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Question);
                                            isValidInput = false;
                                        }
                                        else
                                        {
                                            isValidInput = true;
                                        }
                                        break;
                                }
                                // Leaves the outer switch after the name-based rules have set
                                // isValidInput.
                                break;
                        }

                        if (isValidInput)
                        {
                            // A date value may have been rewritten by IsValidDate. It is stored in
                            // column 2, and in column 3 when that column is editable, so the grid
                            // and the duplicate scan both use the checked form.
                            if (enumPersonalInformationCategory == ePersonalInformationCategory.enumDate)
                            {
                                gvExclusionlist.Rows[e.RowIndex].Cells[2].Value = strActualInformation;
                                if (!gvExclusionlist.Rows[e.RowIndex].Cells[3].ReadOnly)
                                {
                                    gvExclusionlist.Rows[e.RowIndex].Cells[3].Value = strActualInformation;
                                }
                            }

                            // Compares the value against every other row whose type cell is
                            // non-null. Rows of any type take part, not only rows of the same
                            // type. The other row's value is read from column 3 when that is
                            // editable and from column 2 otherwise, the same source rule used for
                            // the current value.
                            bool isDuplicate = false;

                            foreach (DataGridViewRow row in gvExclusionlist.Rows)
                            {
                                if (row.Cells[1].Value !=    null && row.Index != e.RowIndex)
                                {
                                    string previousValue = string.Empty;
                                    if(!row.Cells[3].ReadOnly)
                                    {
                                        previousValue = Convert.ToString(row.Cells[3].Value);
                                    }
                                    else
                                    {
                                        previousValue = Convert.ToString(row.Cells[2].Value);
                                    }
                                    if (previousValue != null)
                                    {
                                        if (previousValue.ToLower() == strActualInformation.ToLower())
                                        {
                                            isDuplicate = true;
                                        }

                                    else if (strInformationTyepName == "rs_Tax_Id_No")
                                        {
                                            // This runs only when the case-insensitive comparison
                                            // fails and the current row's type name is
                                            // rs_Tax_Id_No. Hyphens are stripped from both values
                                            // and they are compared again, this time with case
                                            // kept. For example, "12-345" and "12345" become
                                            // equal.
                                            string previoudValForTax = previousValue;
                                            string stractualForTax = strActualInformation;
                                            previoudValForTax = Regex.Replace(previoudValForTax, @"-", "");

                                            stractualForTax = Regex.Replace(stractualForTax, @"-", "");
                                            if (previoudValForTax == stractualForTax)
                                            {
                                                isDuplicate = true;
                                            }
                                        }
                                    }
                                }    
                            }

                           
                            // A unique value leaves the edit running. When the button cell at
                            // FOLDER_LEVELPOLICY_POSITION is not already in its delete state and
                            // the image cell in column 0 is enabled, all three of the button
                            // cell's images are set to the delete icon and the grid is invalidated
                            // to repaint it.
                            if (!isDuplicate)
                            {
                                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                                {
                                    // Both casts throw if those cells are of other types. The
                                    // exception ends up in the catch below, which logs it and does
                                    // not cancel the edit.
                                    DataGridViewImageButtonCell imgCell = (DataGridViewImageButtonCell)(gvExclusionlist.Rows[e.RowIndex].Cells[0]);
                                    if (!((DataGridViewImageButtonAddCell)((DataGridViewImageButtonAddCell)(gvExclusionlist.Rows[e.RowIndex].Cells[Constants.FOLDER_LEVELPOLICY_POSITION]))).DeleteState)
                                    {
                                        if (imgCell.Enabled)
                                        {
                                            ((DataGridViewImageButtonAddCell)((DataGridViewImageButtonAddCell)(gvExclusionlist.Rows[e.RowIndex].Cells[Constants.FOLDER_LEVELPOLICY_POSITION]))).LoadOtherImages(Resources.icon_delete, Resources.icon_delete, Resources.icon_delete);
                                            gvExclusionlist.Invalidate();
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // The message names the type and the value. The edit is cancelled
                                // and the row keeps its current value.
                                cMessageBox.Show(strInformationTyepName + UIMessageFormat + strActualInformation + UIMessageFormat + lang.cResourceManager.LoadString("rs_eng_already_exists_msg"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                e.Cancel = true;
                            }
                        }
                        else 
                        {
                            // On a rejected value the current cell is moved back to the value
                            // cell: column 2 when regular expressions are on, column 3 otherwise.
                            // BeginEdit is queued through BeginInvoke so it runs after this
                            // handler returns, not inside the grid's own begin-edit processing.
                            // The edit that raised this event is cancelled.
                            if (chkRegularExpression.Checked)
                            {
                                oUtility.SetControlPropertyValue(gvExclusionlist, "CurrentCell", gvExclusionlist.Rows[e.RowIndex].Cells[2]);
                                gvExclusionlist.BeginInvoke((MethodInvoker)delegate { gvExclusionlist.BeginEdit(true); });
                            }
                            else
                            {
                                oUtility.SetControlPropertyValue(gvExclusionlist, "CurrentCell", gvExclusionlist.Rows[e.RowIndex].Cells[3]);
                                gvExclusionlist.BeginInvoke((MethodInvoker)delegate { gvExclusionlist.BeginEdit(true); });
                            }
                            e.Cancel = true;
                        }
                    }
                    else
                    { 
                        // An empty value with a known type gets an OK/Cancel prompt. OK cancels
                        // the edit so the row can be filled in. When the type name is also empty,
                        // nothing is shown and the edit goes ahead.
                        if (!String.IsNullOrEmpty(strInformationTyepName))
                        {
                            validationResult = cMessageBox.Show(lang.cResourceManager.LoadString("rs_Exclusion_cell_validation_Info"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question);
                            if (validationResult == DialogResult.Cancel)
                            {
                                // The queued delegate takes no arguments, so the row index reaches
                                // gvExclusionlist_gvExclusionRemoveRow through the shared objvalue
                                // field. BeginInvoke runs that method only after this handler has
                                // returned.
                                objvalue = e.RowIndex;
                                gvExclusionlist.BeginInvoke(new delExclusionlist_gvExclusionRemoveRow(gvExclusionlist_gvExclusionRemoveRow));
                            }
                            else
                                e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the type lookup, the casts or the dialogs are logged under this key
                // with only the exception message. e.Cancel is left as it was.
                oLogger.WriteLog("rs_eng_gvExclusionList_CellBeginEdit", ex.Message);
            }
        }
    }
}
