/*
 * Validates the keyword typed into the form and, when it passes, adds it to the exclusion list and
 * saves that list. It returns true only after a successful save. The category combo text gives a
 * personal information type id. For types other than Custom, the type table row for that id gives
 * a category, which selects either a validator in utility or, when none applies, length and
 * character rules chosen by the combo text. A Custom entry needs a comment that does not name an
 * existing type. Each failed check shows a message box and returns false, so the first failure
 * ends the attempt.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;

#endregion

namespace CalsaDex
{
    public partial class frmNewKeyword : Form
    {
        /// <summary>
        /// Starts from false; every return before the save hands back blnResult while it is still
        /// false, and it becomes true only once cExclusionList.Save succeeds.
        /// </summary>
        private bool SaveKeyword()
        {
            var blnResult = false;

            //get parameters
            var cmb = cboCategories.Text;
            // Trimming means a keyword of only spaces, such as "   ", becomes empty and is
            // rejected by the check below; the trimmed value, not the raw box text, is what gets
            // validated and stored.
            var txtsearchvalue = txtKeyword.Text.Trim();
            // The comment box is only examined for the Custom category, where it must hold a
            // usable type name.
            var txtExceptionValue = txtComment.Text.Trim();

            if (string.IsNullOrEmpty(Convert.ToString(txtsearchvalue)))
            {
                cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a1m#)"),
                    cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                return blnResult;
            }
            if (string.IsNullOrEmpty(Convert.ToString(txtsearchvalue.Trim())))
            {
                cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a1m#)"),
                    cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                return blnResult;
            }


            //Get selected personal information type id
            var cPersonalInformationType = new cPersonalInformationType();
            // The id is looked up from the combo text as displayed, and it is the id later stored
            // with the keyword by AddValues.
            var intPersonalInformationTypeId = cPersonalInformationType.GetPersonalInformationTypeId(cmb);

            // The comparison is exact and case-sensitive, so only the item spelled "Custom" takes
            // this branch.
            if (cmb == "Custom")
            {
                if (string.IsNullOrEmpty(Convert.ToString(txtExceptionValue)))
                {
                    cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a11m#)"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return blnResult;
                }
                if (string.IsNullOrEmpty(Convert.ToString(txtExceptionValue.Trim())))
                {
                    cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a11m#)"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return blnResult;
                }


                // Both sides are lowered before comparing, so "CUSTOM" or "custom" in the comment
                // is rejected as a type name.
                if (txtExceptionValue.ToLower() == "Custom".ToLower())
                {
                    cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a13m#)"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return blnResult;
                }
                // A result other than -1 means the comment already names a known type, so it
                // cannot serve as a custom name.
                if (cPersonalInformationType.GetPersonalInformationTypeId(txtExceptionValue) != -1)
                {
                    cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a14m#)"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return blnResult;
                }

                // The non-short-circuit | evaluates both comparisons; a case-insensitive match on
                // either name rejects the comment, independent of the id lookup above.
                if (txtExceptionValue.ToLower() == "Credit Card".ToLower() |
                    txtExceptionValue.ToLower() == "Social Security No".ToLower())
                {
                    cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a14m#)"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return blnResult;
                }
            }

            //Get dropdown value category
            var eCategory = ePersonalInformationCategory.enumOther;
            // Custom entries keep enumOther, so they skip the category validators and reach the
            // name switch below, where "Custom" falls to the default 200-character rule.
            if (cmb != "Custom")
            {
                // Load fills PersonalInformationTypeTable; if the table stays null the category
                // remains enumOther.
                cPersonalInformationType.Load();

                if (cPersonalInformationType.PersonalInformationTypeTable != null)
                {
                    // The filter is built by string concatenation with the numeric id, for example
                    // "Id=7". Column index 2 of the matching row holds the category number.
                    var rows = cPersonalInformationType.PersonalInformationTypeTable.Select("Id=" +
                                                                                      intPersonalInformationTypeId);

                    if (rows != null)
                    {
                        // With no matching row, for example an id the table lacks, the category
                        // stays enumOther and the name rules decide validity.
                        if (rows.Length > 0)
                        {
                            eCategory =
                                (ePersonalInformationCategory)
                                    Convert.ToInt32(rows[0].ItemArray[2]);
                        }
                    }
                }
            }
            // The type object is not used after the category is known.
            cPersonalInformationType = null;


            //get personal exclusion info
            var cExclusionList = new cExclusionList();

            // If the list fails to load, the duplicate check is skipped and validation continues;
            // this same instance is later used to add the value and save.
            if (cExclusionList.Load())
            {
                // A keyword already on the list stops the save; the message wraps the keyword in
                // parentheses between two resource strings, e.g. "(1234)".
                if (cExclusionList.IsValueExist(txtsearchvalue))
                {
                    cMessageBox.Show(
                        cResourceManager.LoadString("(#m1_4_6414a_a16m#)") +
                        "(" + txtsearchvalue + ")" +
                        cResourceManager.LoadString("(#m1_4_6414a_a17m#)"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return false;
                }
            }



            // blnIsValid stays false unless a validator or a name rule sets it;
            // blnIsCategoryChecked records that a category validator ran, so the name rules are
            // skipped.
            var blnIsValid = false;
            var blnIsCategoryChecked = false;


            // eResult is passed by ref to the validators, which may set it; a Cancel value is
            // checked after validation and aborts the save.
            var eResult = DialogResult.None;
            switch (eCategory)
            {
                // Only four categories run a utility validator; the SSN and credit card checks
                // also receive this form, while telephone and date do not.
                case ePersonalInformationCategory.enumSocialSecurityNo:

                    #region

                    //check social security	
                    blnIsValid = utility.IsValidSSN(txtsearchvalue, ref eResult, this);
                    blnIsCategoryChecked = true;

                    #endregion

                    break;
                case ePersonalInformationCategory.enumCreditCard:

                    #region

                    //check Credit Card	
                    blnIsValid = utility.IsValidCreditCard(txtsearchvalue, ref eResult, this);
                    blnIsCategoryChecked = true;

                    #endregion

                    break;
                case ePersonalInformationCategory.enumTelephoneNo:

                    #region

                    //check telephone no
                    blnIsValid = utility.IsValidTelephoneNo(txtsearchvalue, ref eResult);
                    blnIsCategoryChecked = true;

                    #endregion

                    break;
                // The date validator takes the keyword by ref, so it may replace txtsearchvalue
                // with another form of the date, which is later written back and stored.
                case ePersonalInformationCategory.enumDate:

                    #region

                    //check date
                    blnIsValid = utility.IsValidDate(ref txtsearchvalue, ref eResult);
                    blnIsCategoryChecked = true;

                    #endregion

                    break;
                // Other and Password set nothing here, so validity is left to the name switch
                // below.
                case ePersonalInformationCategory.enumOther:
                    break;
                case ePersonalInformationCategory.enumPassword:
                    break;
            }

            // These rules are keyed on the combo text, so a type name not listed here uses the
            // default case.
            if (!blnIsCategoryChecked)
            {
                switch (cmb)
                {
                    case "First Name":
                    case "Last Name":
                        // A first or last name of 51 characters fails on length before the
                        // alphanumeric test; a 50-character alphanumeric name passes.
                        if (txtsearchvalue.Length > 50)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a18m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (!cUtility.ValidateAlpNumeric(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a3m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // Store numbers allow at most 20 characters; 21 characters fails with its own
                    // message.
                    case "Store Number":
                        if (txtsearchvalue.Length > 20)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a19m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (!cUtility.ValidateAlpNumeric(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a3m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // These three share the 50-character limit but test for special characters
                    // instead of requiring alphanumerics.
                    case "Middle Name":
                    case "DOB":
                    case "Mobile No":
                        if (txtsearchvalue.Length > 50)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a18m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (cGlobal.HasSpecialChar(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a5m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // Email addresses get a 100-character limit and the special-character test.
                    case "Email Address":
                        if (txtsearchvalue.Length > 100)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a21m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (cGlobal.HasSpecialChar(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a5m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // Passport numbers add a third rule after length and special characters: a
                    // value with no digit at all, such as "ABCDEF", is rejected.
                    case "Passport No":
                        if (txtsearchvalue.Length > 100)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a21m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (cGlobal.HasSpecialChar(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a5m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (cGlobal.HasNoDigit(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a10m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // The tightest limit in this switch: 12 characters pass, 13 fail.
                    case "Driver Licence No":
                        if (txtsearchvalue.Length > 12)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a23m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (cGlobal.HasSpecialChar(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a5m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // Only length is checked here, so special characters are accepted up to 75
                    // characters.
                    case "Document No":
                        if (txtsearchvalue.Length > 75)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a24m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // Same limit and message as email addresses: up to 100 characters with no
                    // special characters.
                    case "Local Tax File No":
                        if (txtsearchvalue.Length > 100)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a21m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (cGlobal.HasSpecialChar(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a5m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                    // Provider No shares the default rule with any unlisted combo text, including
                    // Custom: up to 200 characters with no special characters.
                    case "Provider No":
                    default:
                        if (txtsearchvalue.Length > 200)
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a27m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else if (cGlobal.HasSpecialChar(txtsearchvalue))
                        {
                            cMessageBox.Show(cmb + " " + cResourceManager.LoadString("(#m1_4_6414a_a5m#)"),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            blnIsValid = false;
                        }
                        else
                        {
                            blnIsValid = true;
                        }
                        break;
                }
            }


            // A Cancel result from a validator returns false even when blnIsValid was set true.
            if (eResult == DialogResult.Cancel)
                return blnResult;

            // Covers both a failed validator and a failed name rule, whose message was already
            // shown.
            if (blnIsValid == false)
                return blnResult;

            // For dates the value from IsValidDate, possibly rewritten, is copied back into the
            // keyword box so it shows what is stored.
            if (eCategory == ePersonalInformationCategory.enumDate)
                txtsearchvalue = txtKeyword.Text = txtsearchvalue; //full date

            // The value is paired with the type id found from the combo text; nothing is persisted
            // until Save.
            cExclusionList.AddValues(intPersonalInformationTypeId, txtsearchvalue);
            // If Save returns false, no message is shown and the method returns false.
            if (cExclusionList.Save())
            {
                blnResult = true;
                cMessageBox.Show(cResourceManager.LoadString("(#m1_4_6414a_a2)"),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
            }

            
            return blnResult;
        }

    }
}
