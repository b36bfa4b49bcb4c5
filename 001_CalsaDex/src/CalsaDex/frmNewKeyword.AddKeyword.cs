/*
 * Validates a keyword typed in the new-keyword form and adds it under the category chosen in
 * cboCategories. The method reads the category id from the selected combo row. When the
 * custom-category choice is made, it also checks the category name typed in txtComment. It then
 * maps the id to a category through the type table and runs either a format validator or per-id
 * length and character rules. Next it rejects values already present in the form's grid, in
 * keywordList or in the vault's detail table, and rejects typed category names that clash with an
 * existing type. Finally it may save a new type, then either writes the value to storage or queues
 * it in the shared mNotDisplayedData table, depending on isInsertedInDB.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ElreTia;

namespace CalsaDex
{
    public partial class frmNewKeyword : Form
    {
        /// <summary>
        /// Returns true only after every check passes and the keyword is either inserted or queued.
        /// Each rejection returns false. Rejections raised in this method show a message box owned
        /// by this form first, while those coming back from the utility validators return here
        /// without one.
        /// </summary>
        private bool AddKeyword()
        {
            // Stays false on every early return; only the storage step near the end assigns it.
            bool bResult = false;
            // Requires a data-bound combo with an item selected, because the selected item is cast
            // straight to a DataRowView and indexed by SelectedIndex.
            var drvRow = (DataRowView)(cboCategories.Items[cboCategories.SelectedIndex]);
            // Column 0 of the bound row is kept as text because the per-id switch and the "1"
            // tests compare strings; the integer form is made separately for table filters and
            // storage.
            string sCategoryId = drvRow.Row.ItemArray[0].ToString();
            // Trimmed once here, so every length limit below counts characters without outer
            // spaces; for example "  abc  " is checked and stored as "abc".
            string sKeywordValue = txtKeyword.Text.Trim();
            // txtComment holds the user-typed category name. It is only checked when the "Other"
            // category, or id "1", is chosen.
            string sKeywordType = txtComment.Text.Trim();
            // Whitespace-only input is already empty after trimming, so it falls through to the
            // invalid-value message at the bottom, like an empty box.
            if (!string.IsNullOrEmpty(Convert.ToString(sKeywordValue).Trim()))
            {
                if (!string.IsNullOrEmpty(Convert.ToString(sKeywordValue.Trim())))
                {
                    // Serves the existing-name test and the category lookup below, and is set to
                    // null before validation begins.
                    cPersonalInformationType oPersonalInformationType = new cPersonalInformationType();
                    // Requires the id text to be an integer, since Convert.ToInt32 throws on
                    // non-numeric text.
                    int iCategoryId = Convert.ToInt32(sCategoryId);
                    // The custom-category path starts when the combo shows the localized
                    // "SID_OTHER" text or the id is "1". The same test appears again near the end
                    // to decide whether a new type is saved, so the two must stay identical.
                    if (cboCategories.Text == CalsaDex.lang.cResourceManager.LoadString("SID_OTHER") || sCategoryId == "1")
                    {
                        // A custom category needs a name, so an empty txtComment stops the add
                        // with the click-inside prompt.
                        if (string.IsNullOrEmpty(Convert.ToString(sKeywordType)))
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_CLICK_INSIDE_NEW_BOX"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            return bResult;
                        }
                        if (string.IsNullOrEmpty(Convert.ToString(sKeywordType.Trim())))
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_CLICK_INSIDE_NEW_BOX"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            return bResult;
                        }
                        // The localized "SID_OTHER" word itself cannot become a category name; the
                        // comparison ignores case.
                        if (sKeywordType.ToLower() == (CalsaDex.lang.cResourceManager.LoadString("SID_OTHER")).ToLower())
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_THIS_STRING_IS_RESERVED"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            return bResult;
                        }
                        // Any result other than -1 means a type with this name already exists,
                        // which ends the add.
                        if (oPersonalInformationType.GetPersonalInformationTypeId(sKeywordType) != -1)
                        {
                            if (!string.IsNullOrEmpty(Convert.ToString(sKeywordType)))
                            {
                                // Missing language settings count as "english"; otherwise the
                                // abbreviation is lower-cased, so "English" matches too.
                                string sUserInput = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null ? CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() : "english";
                                // Outside English, the user sees a message built from three
                                // resource strings about changing the language setting. In English
                                // only the reserved-keyword notice appears.
                                if (sUserInput.ToLower() != "english")
                                {
                                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_YOU_CANNOT_ADD_CUSTOM_KEYWORD") + ". " + Environment.NewLine + CalsaDex.lang.cResourceManager.LoadString("SID_GO_TO_SETTINGS_MENU") + ", " + Environment.NewLine + CalsaDex.lang.cResourceManager.LoadString("SID_SELECT_LANGUAGE_INTERNATIONAL_AND_THEN_YOU_CAN_ADD_CUSTOM_KEYWORD"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                }
                                else
                                {
                                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_RESERVED_CUSTOM_KEYWORD"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                }
                            }
                            // Returns false whichever message was shown.
                            return false;
                        }
                        // Besides the localized word, the literal "other" is refused, so the
                        // English word stays reserved even when the resource text differs.
                        if (sKeywordType.ToLower() == (CalsaDex.lang.cResourceManager.LoadString("SID_OTHER")).ToLower() | sKeywordType.ToLower() == "other")
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_RESERVED_CUSTOM_KEYWORD"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            return false;
                        }
                    }
                    // enumOther is the fallback when no type row matches the id. With it, the
                    // switch below skips the format validators and applies the per-id rules.
                    ePersonalInformationCategory oPersonalInformationCategory = ePersonalInformationCategory.enumOther;
                    // Three branches decide whether the category is looked up. Non-English
                    // settings skip the lookup only for id "1". English or missing settings skip
                    // it only when the combo shows the "SID_OTHER" text. So in non-English mode a
                    // combo showing "SID_OTHER" with an id other than "1" is still looked up.
                    if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != "english")
                        {
                            if (sCategoryId != "1")
                            {
                                // Load fills PersonalInformationTypeTable, which must happen
                                // before the Select filter runs.
                                oPersonalInformationType.Load();
                                if (oPersonalInformationType.PersonalInformationTypeTable != null)
                                {
                                    // Because iCategoryId is an int, the filter is always a plain
                                    // number expression, such as "Id = 5" for id 5.
                                    DataRow[] FndedRecords = oPersonalInformationType.PersonalInformationTypeTable.Select("Id = " + iCategoryId);
                                    if (FndedRecords != null)
                                    {
                                        if (FndedRecords.Length > 0)
                                        {
                                            // Column 2 of the first matching row is cast to the
                                            // category enum, and that value picks the validator in
                                            // the switch below.
                                            oPersonalInformationCategory = (ePersonalInformationCategory)Convert.ToInt32(FndedRecords[0].ItemArray[2]);
                                        }
                                    }
                                }
                            }
                        }        
                        else
                        {
                            // English path: the same lookup, skipped only when the combo shows the
                            // localized "SID_OTHER" text.
                            if (cboCategories.Text != CalsaDex.lang.cResourceManager.LoadString("SID_OTHER"))
                            {
                                oPersonalInformationType.Load();
                                if (oPersonalInformationType.PersonalInformationTypeTable != null)
                                {
                                    DataRow[] FndedRecords = oPersonalInformationType.PersonalInformationTypeTable.Select("Id = " + iCategoryId);
                                    if (FndedRecords != null)
                                    {
                                        if (FndedRecords.Length > 0)
                                        {
                                            oPersonalInformationCategory = (ePersonalInformationCategory)Convert.ToInt32(FndedRecords[0].ItemArray[2]);
                                        }
                                    }
                                }
                            }
                        }    
                    }
                    else
                    {
                        // Missing language settings take the same rule as English: look up unless
                        // the combo shows "SID_OTHER".
                        if (cboCategories.Text != CalsaDex.lang.cResourceManager.LoadString("SID_OTHER"))
                        {
                            oPersonalInformationType.Load();
                            if (oPersonalInformationType.PersonalInformationTypeTable != null)
                            {
                                DataRow[] FndedRecords = oPersonalInformationType.PersonalInformationTypeTable.Select("Id = " + iCategoryId);
                                if (FndedRecords != null)
                                {
                                    if (FndedRecords.Length > 0)
                                    {
                                        oPersonalInformationCategory = (ePersonalInformationCategory)Convert.ToInt32(FndedRecords[0].ItemArray[2]);
                                    }
                                }
                            }
                         }        
                    }
                   
                    

                    // The type object is dropped here; a separate instance is created later for
                    // the name-clash scan.
                    oPersonalInformationType = null;
                    // Exactly one switch branch sets this, and the add goes on only if it ends
                    // true.
                    bool bValidated = false;
                    // Starts as None and is passed by ref only to the four format validators, so
                    // only those branches can turn it into Cancel.
                    DialogResult eAnswer = DialogResult.None;
                    switch (oPersonalInformationCategory)
                    {
                        case ePersonalInformationCategory.enumSocialSecurityNo:
                            {
                                // The SSN and credit-card validators also receive this form,
                                // alongside the keyword and the answer slot.
                                bValidated = utility.IsValidSSN(sKeywordValue, ref eAnswer, this);
                                break;
                            }
                        case ePersonalInformationCategory.enumCreditCard:
                            {
                                bValidated = utility.IsValidCreditCard(sKeywordValue, ref eAnswer, this);
                                break;
                            }
                        case ePersonalInformationCategory.enumTelephoneNo:
                            {
                                bValidated = utility.IsValidTelephoneNo(sKeywordValue, ref eAnswer);
                                break;
                            }
                        case ePersonalInformationCategory.enumDate:
                            {
                                // IsValidDate takes the keyword by ref and may rewrite it. The
                                // rewritten text is the one checked for duplicates and stored, and
                                // it is copied back into txtKeyword below.
                                bValidated = utility.IsValidDate(ref sKeywordValue, ref eAnswer);
                                break;
                            }
                        // Categories without a format validator are judged by the raw combo id.
                        // Each id sets a maximum length and a character rule, and each message
                        // starts with the combo text.
                        default:
                            {                         
                                switch (sCategoryId)
                                {
                                    // Ids "0" and "1" share a 50-character limit and the
                                    // cUtility.ValidateAlpNumeric test.
                                    case "0":
                                    case "1":
                                        {
                                            // The length is taken after trimming; a 51-character
                                            // value fails here before the character test runs.
                                            if (sKeywordValue.Length > 50)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_50_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (!cUtility.ValidateAlpNumeric(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_NO_NUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                            break;
                                        }
                                    // Id "2" allows only 20 characters and then applies the same
                                    // ValidateAlpNumeric test as ids "0" and "1".
                                    case "2":
                                        {
                                            if (sKeywordValue.Length > 20)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_20_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (!cUtility.ValidateAlpNumeric(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_NO_NUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                            break;
                                        }
                                    // Ids "3" to "5" allow 50 characters and reject any value
                                    // cGlobal.HasSpecialChar flags. For example, a 60-character
                                    // value is stopped by the length check alone.
                                    case "3":
                                    case "4":
                                    case "5":
                                        {
                                            if (sKeywordValue.Length > 50)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_50_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (cGlobal.HasSpecialChar(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_ALPHANUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                            break;
                                        }
                                    // Id "6" raises the limit to 100 characters and keeps the
                                    // special-character test.
                                    case "6":
                                        {
                                            if (sKeywordValue.Length > 100)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_100_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (cGlobal.HasSpecialChar(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_ALPHANUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                           
                                            break;
                                        }
                                    // Id "7" adds a third test. After the 100-character limit and
                                    // the special-character check, a value for which
                                    // cGlobal.HasNoDigit returns true is rejected.
                                    case "7":
                                        {
                                            if (sKeywordValue.Length > 100)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_100_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (cGlobal.HasSpecialChar(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_ALPHANUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    if (cGlobal.HasNoDigit(sKeywordValue))
                                                    {
                                                        cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_NO_SPEICAL_CHAR"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                        bValidated = false;
                                                    }
                                                    else
                                                    {
                                                        bValidated = true;
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    // Id "8" has the tightest limit, 12 characters, plus the
                                    // special-character test.
                                    case "8":
                                        {
                                            if (sKeywordValue.Length > 12)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_12_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (cGlobal.HasSpecialChar(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_ALPHANUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                            break;
                                        }
                                    // Id "9" allows 75 characters and applies no character test,
                                    // so any text up to that length passes.
                                    case "9":
                                        {
                                            if (sKeywordValue.Length > 75)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_75_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                              bValidated = true;
                                            }
                                            break;
                                        }
                                    // Id "10" matches the id "6" rule: 100 characters and no
                                    // special characters.
                                    case "10":
                                        {
                                            if (sKeywordValue.Length > 100)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_100_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (cGlobal.HasSpecialChar(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_ALPHANUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                            break;
                                        }
                                    // Id "11" allows 200 characters with the special-character
                                    // test.
                                    case "11":
                                        {
                                            if (sKeywordValue.Length > 200)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_200_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (cGlobal.HasSpecialChar(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_ALPHANUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                            break;
                                        }
                                    // Any id not listed gets the same 200-character,
                                    // special-character rule as "11".
                                    default:
                                        {
                                            if (sKeywordValue.Length > 200)
                                            {
                                                cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_MAX_200_CHARACTERS"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                bValidated = false;
                                            }
                                            else
                                            {
                                                if (cGlobal.HasSpecialChar(sKeywordValue))
                                                {
                                                    cMessageBox.Show(cboCategories.Text + " " + CalsaDex.lang.cResourceManager.LoadString("SID_PLEASE_ENTER_ALPHANUMERIC"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                    bValidated = false;
                                                }
                                                else
                                                {
                                                    bValidated = true;
                                                }
                                            }
                                            break;
                                        }
                                }
                            }
                            break;
                    }            
                    // Checked before bValidated, so a Cancel answer ends the add silently even
                    // when the validator returned true.
                    if (eAnswer == DialogResult.Cancel)
                    {
                        return bResult;
                    }

                    // A failed rule has already shown its message in this method or inside the
                    // validator, so nothing more is shown here.
                    if (!bValidated)
                    {
                        return bResult;
                    }

                    // Puts the possibly reformatted date back into the text box so it shows
                    // exactly what is stored.
                    if (oPersonalInformationCategory == ePersonalInformationCategory.enumDate)
                    {
                        txtKeyword.Text = sKeywordValue;
                    }
                    // Loaded once here and used for the master name and id, the detail-table
                    // duplicate check and the final AddValues call.
                    cPersonalInformationVault oPersonalInformationVault = new cPersonalInformationVault();
                    oPersonalInformationVault.Load();
                    // Stays empty when the master table is null or has no rows, and
                    // GetMasterIdFromName is then asked for an empty name.
                    string sName = String.Empty;
                    if (oPersonalInformationVault.VaultMasterTable != null)
                    {
                        if (oPersonalInformationVault.VaultMasterTable.Rows.Count > 0)
                        {
                            // Only the first master row is used; any further rows are ignored.
                            sName = Convert.ToString(oPersonalInformationVault.VaultMasterTable.Rows[0]["Name"]);
                        }
                    }

                    int iMasterId = oPersonalInformationVault.GetMasterIdFromName(sName);
                    bool bFound = false;
                    // First duplicate check, against the form's grid. The comparison ignores case,
                    // so "ABC" matches a row showing "abc".
                    if (pvDetails != null)
                    {
                        foreach (DataGridViewRow DTRWRecored in pvDetails.Rows)
                        {
                            string sInformation = String.Empty;

                            // An editable column 3 supplies the text; when column 3 is read-only,
                            // column 2 is compared instead.
                            if (!DTRWRecored.Cells[3].ReadOnly)
                            {
                                sInformation = Convert.ToString(DTRWRecored.Cells[3].Value);
                            }
                            else
                            {
                                sInformation = Convert.ToString(DTRWRecored.Cells[2].Value);
                            }

                            if (sInformation != null)
                            {
                                if (sInformation.ToLower() == sKeywordValue.ToLower())
                                {
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                    }


                    // keywordList is searched only when the grid had no match, again ignoring
                    // case.
                    if (!bFound)
                    {
                        foreach (string sKeyword in keywordList)
                        {
                            if (sKeyword.ToLower() == sKeywordValue.ToLower())
                            {
                                bFound = true;
                                break;
                            }
                        }
                    }

                    // A duplicate from either source reports the keyword value with the
                    // already-added text and returns false.
                    if (bFound)
                    {
                        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_CATEGORY") + ": " + sKeywordValue + " -> " + CalsaDex.lang.cResourceManager.LoadString("SID_ALREADY_ADDED"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        return bResult;
                    }

                    bool bAbort = false;
                    // A fresh type instance whose GetData table holds the type names in column 1.
                    cPersonalInformationType oPersonalInformationType2 = new cPersonalInformationType();
                    // A typed category name that matches any existing type name, ignoring case,
                    // aborts the add. For the built-in categories, sKeywordType is whatever text
                    // sits in txtComment. That text can also match here.
                    DataTable oPersonalInformationTypeTable = oPersonalInformationType2.GetData();
                    // Linear scan that stops at the first case-insensitive name match.
                    for (int iIndex = 0; iIndex < oPersonalInformationTypeTable.Rows.Count; iIndex++)
                    {
                        if (string.Compare(oPersonalInformationTypeTable.Rows[iIndex].ItemArray[1].ToString(), sKeywordType, true) == 0)
                        {
                            bAbort = true;
                            break;
                        }
                    }

                    // The wording depends on whether the clashing name is the localized
                    // "SID_OTHER" word, but both messages return false.
                    if (bAbort)
                    {
                        if (sKeywordType.ToLower() == (CalsaDex.lang.cResourceManager.LoadString("SID_OTHER")).ToLower())
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_THIS_STRING_IS_RESERVED") + " " + sKeywordType, "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                        else
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_CATEGORY") + ": " + sKeywordType + " -> " + CalsaDex.lang.cResourceManager.LoadString("SID_ALREADY_ADDED"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Stop, this);
                        }
                        return bResult;
                    }


                    DataTable oPersonalInformationTable = new DataTable();
                    oPersonalInformationTable = oPersonalInformationVault.VaultDetailTable;
                    // Compares with ==, which is case-sensitive, unlike the grid and list checks.
                    // So a stored "abc" blocks "abc" here but not "ABC".
                    foreach (DataRow DTRWRecored in oPersonalInformationTable.Rows)
                    {
                        // Reads the "value" column of each detail row as text for the comparison.
                        if (sKeywordValue == Convert.ToString(DTRWRecored["value"]))
                        {
                            bAbort = true;
                            break;
                        }
                    }

                    if (bAbort)
                    {
                        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_CATEGORY") + ": " + sKeywordValue + " -> " + CalsaDex.lang.cResourceManager.LoadString("SID_ALREADY_ADDED"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        return bResult;
                    }


                    // The custom path saves the new type before AddValues so the value can carry
                    // the type's own id instead of the combo's id.
                    if ((cboCategories.Text == CalsaDex.lang.cResourceManager.LoadString("SID_OTHER") || sCategoryId == "1"))
                    {
                        cPersonalInformationType oNewPersonalInformationType = new cPersonalInformationType();
                        oNewPersonalInformationType.Name = sKeywordType;
                        // Save stores the typed name; the scan options are then saved through a
                        // fresh cScanOptions before the id is read back.
                        oNewPersonalInformationType.Save();

                        cScanOptions OBJSCRNOPTNS = new cScanOptions();
                        OBJSCRNOPTNS.SaveSearchOptionsOnly();
                        OBJSCRNOPTNS = null;
                        // Replaces the combo id with the id found for the name just saved, and
                        // that id is what AddValues receives.
                        iCategoryId = oNewPersonalInformationType.GetPersonalInformationTypeId(sKeywordType);
                        // The new type object is disposed once its id has been read.
                        oNewPersonalInformationType.Dispose();
                        oNewPersonalInformationType = null;
                    }

                    // Name and Id come from the first master row and are set on the vault before
                    // the value is added.
                    oPersonalInformationVault.Name = sName;
                    oPersonalInformationVault.Id = iMasterId;
                    // The third argument is the localized "SID_MANUAL" text, stored with the
                    // category id and the keyword.
                    oPersonalInformationVault.AddValues(iCategoryId, sKeywordValue, CalsaDex.lang.cResourceManager.LoadString("SID_MANUAL"));
                    // When isInsertedInDB is set, the keyword is written to storage right away and
                    // success is confirmed to the user. Otherwise it is only added to the shared
                    // mNotDisplayedData table and reported as success without saving.
                    if (isInsertedInDB)
                    {
                        // The method returns what InsertSelectedRecords returns, and the
                        // confirmation appears only when that is true.
                        bResult = oPersonalInformationVault.InsertSelectedRecords();
                        if (bResult)
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("SID_KEYWORD_ADDED"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                    }
                    else
                    {
                        // CreateCoulmns is called on the class before a row goes into the static
                        // mNotDisplayedData table, whose six values per row must match what it
                        // sets up.
                        cPersonalInformationVault.CreateCoulmns();
                         if ((cboCategories.Text == CalsaDex.lang.cResourceManager.LoadString("SID_OTHER") || sCategoryId == "1"))
                         {
                             // On the custom path the fifth value is the typed category name. On
                             // the built-in path that position holds the combo id string, so
                             // readers of this table get either form there.
                             cPersonalInformationVault.mNotDisplayedData.Rows.Add(10, sKeywordValue, 0, 1, sKeywordType, oPersonalInformationVault.Id);
                         }
                         else
                         {
                             cPersonalInformationVault.mNotDisplayedData.Rows.Add(10, sKeywordValue, 0, 1, sCategoryId, oPersonalInformationVault.Id);
                         }
                        // Queuing counts as success, although nothing is written to storage at
                        // this point.
                        bResult = true;
                    }

                    return bResult;
                }
                else
                {
                    // Reached only when the trimmed keyword is empty; shows the invalid-value
                    // message and returns false.
                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("GM_MSG_VALID_LSTNO_VALUE"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return bResult;
                }
            }
            else
            {
                // An empty or whitespace-only keyword ends here with the invalid-value message and
                // a false result.
                cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("GM_MSG_VALID_LSTNO_VALUE"), "Advanced Identity Protector", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                return bResult;
            }
        }
    }
}
