/*
 * Checks a keyword typed into the new-keyword dialog and stores it in an exclusion list. flgDone
 * first checks the keyword text. When the "Other" category is chosen, it also checks the name
 * given for a new type. It then looks up the chosen type's category in the personal information
 * type table. That category selects a format validator from utility; types without one get a
 * length and content check keyed on the combo box's displayed text. The method returns true only
 * when every check passes and the exclusion list saves, and most failures show one message box and
 * return false.
 */
using System;
using ElreTia;
using System.Data;
using System.Windows.Forms;

namespace CalsaDex
{
    public partial class frmNewKeyword : Form
    {

        /// <summary>
        /// The caller gets true only after the keyword has been added and saved. The combo box must
        /// have a selection, because SelectedIndex indexes Items directly and -1 would throw.
        /// </summary>
        bool flgDone()
        {
            // Stays false until a save succeeds, so every early return of flgPassed reports
            // failure.
            bool flgPassed = false;

            // Each combo item is a DataRowView; column 0 of its row holds the type id as text,
            // such as "5", or "-1".
            string keywordTypeId = ((DataRowView)cboCategories.Items[cboCategories.SelectedIndex]).Row.ItemArray[0].ToString();
            // Trimmed so that "  abc " is checked and stored as "abc".
            string keyword = txtKeyword.Text.Trim();
            // The comment box supplies the name for a new type; it is only examined in the "Other"
            // branch below.
            string keywordTypeName = txtComment.Text.Trim();

            // A keyword that is empty after trimming stops here with a message.
            if (String.IsNullOrEmpty(Convert.ToString(keyword)))
            {
                cMessageBox.Show(lang.cResourceManager.LoadString("JCISEX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                return flgPassed;
            }

            if (String.IsNullOrEmpty(Convert.ToString(keyword.Trim())))
            {
                cMessageBox.Show(lang.cResourceManager.LoadString("JCUSEX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                return flgPassed;
            }

            ElreTia.cPersonalInformationType personalInformationType = new ElreTia.cPersonalInformationType();
            // The id text is parsed once and reused for the table lookup and for the save; text
            // that is not a number makes Convert.ToInt32 throw a FormatException.
            int xpersonalInformationTypeId = Convert.ToInt32(keywordTypeId);
            // Entered when the displayed text is "Other" or the id is "-1". The type name must
            // then pass each check below before the category lookup begins.
            if ((cboCategories.Text == "Other") || (keywordTypeId == "-1"))
            {
                if (String.IsNullOrEmpty(Convert.ToString(keywordTypeName)))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("JCYSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return flgPassed;
                }

                if (String.IsNullOrEmpty(Convert.ToString(keywordTypeName.Trim())))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("JCZSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return flgPassed;
                }

                // ToLower makes the comparison ignore case, so "OTHER" and "Other" are both
                // refused.
                if (keywordTypeName.ToLower() == "other")
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("JCPSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return flgPassed;
                }

                // The code treats any id other than -1 as an existing type with this name, so a
                // duplicate type name is refused.
                if (personalInformationType.GetPersonalInformationTypeId(keywordTypeName) != -1)
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("JCQSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return flgPassed;
                }

                // "date" and "password" are refused as type names, again compared in lowercase.
                if ((keywordTypeName.ToLower() == "date" || keywordTypeName.ToLower() == "password"))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("JCRSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return flgPassed;
                }

            }

            // Remains enumOther unless the lookup below finds the type's row. With enumOther,
            // validation falls through to the checks on the combo text in the switch's default
            // branch.
            ElreTia.ePersonalInformationCategory category = ElreTia.ePersonalInformationCategory.enumOther;

            // When language settings exist, the lowercased NameAbbv picks one of two branches.
            // Both branches do the same table lookup, but they guard it with different values.
            if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
            {
                string iso639Language = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                if (iso639Language != "en")
                {
                    // The non-English guard compares the id string, not the displayed text, with
                    // "Other". Any numeric id passes, so the lookup always runs; an id of -1
                    // simply finds no row and leaves the category as enumOther.
                    if (keywordTypeId != "Other")
                    {

                        // Load fills PersonalInformationTypeTable. The null check that follows
                        // covers a table that did not load.
                        personalInformationType.Load();
                        if (personalInformationType.PersonalInformationTypeTable != null)
                        {
                            // The filter becomes, for example, "personalInformationTypeId=5".
                            // Column 2 of the first matching row holds the category number, which
                            // is cast to the enum.
                            DataRow[] rows = personalInformationType.PersonalInformationTypeTable.Select("personalInformationTypeId=" + xpersonalInformationTypeId);
                            if (rows != null)
                            {
                                if (rows.Length > 0)
                                {
                                    category = (ElreTia.ePersonalInformationCategory)Convert.ToInt32(rows[0].ItemArray[2]);
                                }
                            }
                        }
                    }
                }
                else
                {

                    // The English branch skips the lookup when the displayed text is "Other", so
                    // the category stays enumOther.
                    if (cboCategories.Text != "Other")
                    {
                        personalInformationType.Load();
                        if (personalInformationType.PersonalInformationTypeTable != null)
                        {
                            DataRow[] rows = personalInformationType.PersonalInformationTypeTable.Select("personalInformationTypeId=" + xpersonalInformationTypeId);
                            if (rows != null)
                            {
                                if (rows.Length > 0)
                                {
                                    category = (ElreTia.ePersonalInformationCategory)Convert.ToInt32(rows[0].ItemArray[2]);
                                }
                            }
                        }
                    }                    
                }
            }
            else
            {
                // With no language settings, the same guard and lookup as the English branch
                // apply.
                if (cboCategories.Text != "Other")
                {
                    personalInformationType.Load();
                    if (personalInformationType.PersonalInformationTypeTable != null)
                    {
                        DataRow[] rows = personalInformationType.PersonalInformationTypeTable.Select("personalInformationTypeId=" + xpersonalInformationTypeId);
                        if (rows != null)
                        {
                            if (rows.Length > 0)
                            {
                                category = (ElreTia.ePersonalInformationCategory)Convert.ToInt32(rows[0].ItemArray[2]);
                            }
                        }
                    }
                }
            }
            // The type object is no longer used; the rest of the method uses only category and the
            // parsed id.
            personalInformationType = null;

            // If Load returns false, the duplicate check is skipped. The keyword is still
            // validated, added and saved through this same object.
            ElreTia.cExclusionList exclusionList = new ElreTia.cExclusionList();
            if (exclusionList.Load())
            {
                if (exclusionList.IsValueExist(keyword))
                {
                    // The message places the quoted keyword between two resource strings, and the
                    // method stops without touching the list.
                    cMessageBox.Show(lang.cResourceManager.LoadString("JCSSFX") + " '" + keyword + "' " + lang.cResourceManager.LoadString("JCTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return false;
                }
            }

            // Each branch of the switch below sets flgValid. It decides the outcome together with
            // the dialog result captured by the validators.
            bool flgValid = false;
            // Stays None unless a validator sets it. The SSN and credit card validators also
            // receive this form, apparently to own their prompts.
            DialogResult drToDoWithSuspend = DialogResult.None;

            // Each named category has its own validator in utility. All other categories,
            // including enumOther, use the checks on the displayed text.
            switch (category)
            {
                case ElreTia.ePersonalInformationCategory.enumSocialSecurityNo:
                    flgValid = utility.IsValidSSN(keyword, ref drToDoWithSuspend, this);
                    break;
                case ElreTia.ePersonalInformationCategory.enumCreditCard:
                    flgValid = utility.IsValidCreditCard(keyword, ref drToDoWithSuspend, this);
                    break;
                case ElreTia.ePersonalInformationCategory.enumTelephoneNo:
                    flgValid = utility.IsValidTelephoneNo(keyword, ref drToDoWithSuspend);
                    break;
                case ElreTia.ePersonalInformationCategory.enumDate:
                    // keyword is passed by ref, so IsValidDate may rewrite it. The rewritten value
                    // is the one saved and shown back in the text box further down.
                    flgValid = utility.IsValidDate(ref keyword, ref drToDoWithSuspend);
                    break;
                default:

                    // Each label sets its own maximum length, followed in most cases by a content
                    // check. The limits are 50 for names, licence, health care and passport
                    // numbers; 20 for plates; 100 for departmental, employee and bank numbers; 12
                    // for tax numbers; 75 for student numbers; and 200 for everything else.
                    switch (cboCategories.Text)
                    {
                        case "Common Given Name":
                        case "Common Surname":
                            // For example, a 51-character given name is refused, while one of 50
                            // characters goes on to the text check.
                            if (keyword.Length > 50)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCUSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                // Names use IsValidKeywordText and must pass it; most other labels
                                // instead refuse text for which IsDateNameOrWord is true.
                                if (!ElreTia.cScanDictionary.IsValidKeywordText(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCWSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                        case "Vehicle Plate Number":
                            // Plates have the tightest limit apart from tax numbers: a
                            // 21-character plate is refused.
                            if (keyword.Length > 20)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCXSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                if (!ElreTia.cScanDictionary.IsValidKeywordText(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCYSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                        case "Driver's Licence Number":
                        case "Health Care Number":
                        case "Passport Number":
                            if (keyword.Length > 50)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCZSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                // Identity numbers that look like a date, name or word are
                                // refused, even when they are within the length limit.
                                if (ElreTia.cScanDictionary.IsDateNameOrWord(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCATSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                        case "Departmental Number":
                            if (keyword.Length > 100)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCBTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                if (ElreTia.cScanDictionary.IsDateNameOrWord(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCCTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                        case "Employee Number":
                            if (keyword.Length > 100)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCDTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                if (ElreTia.cScanDictionary.IsDateNameOrWord(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCETSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else if (ElreTia.cScanDictionary.IsJustNumbers(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCFTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                        case "Tax Number":
                            // For example, a 13-character tax number is refused, while one of 12
                            // characters is accepted unless IsDateNameOrWord returns true.
                            if (keyword.Length > 12)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCNTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                if (ElreTia.cScanDictionary.IsDateNameOrWord(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCOTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                        case "Student Number":
                            // Student numbers get only the length check; any text of 75 characters
                            // or fewer is accepted.
                            if (keyword.Length > 75)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCGTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                flgValid = true;
                            }
                            break;
                        case "Bank Account":
                            if (keyword.Length > 100)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCHTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                if (ElreTia.cScanDictionary.IsDateNameOrWord(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCITSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                        case "Username":
                        // "Username" and every label not listed share this branch, including a new
                        // type reached through "Other" that has no category row.
                        default:
                            if (keyword.Length > 200)
                            {
                                cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCLTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                flgValid = false;
                            }
                            else
                            {
                                if (ElreTia.cScanDictionary.IsDateNameOrWord(keyword))
                                {
                                    cMessageBox.Show(cboCategories.Text + " " + lang.cResourceManager.LoadString("JCMTSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                    flgValid = false;
                                }
                                else
                                {
                                    flgValid = true;
                                }
                            }
                            break;
                    }

                    break;
            }

            // Checked before flgValid, so a Cancel chosen in a validator's prompt ends the method
            // without saving, whatever the flag says.
            if (drToDoWithSuspend == DialogResult.Cancel) { return flgPassed; }

            if (flgValid == false) { return flgPassed; }

            // Only the date validator can rewrite the keyword, so only this category copies the
            // value back to the text box.
            if (category == ElreTia.ePersonalInformationCategory.enumDate)
            {
                txtKeyword.Text = keyword;
            }

            // The keyword is stored under the id parsed from the combo row. The new type name from
            // the comment box is not passed here.
            exclusionList.AddValues(xpersonalInformationTypeId, keyword);

            // Only a successful Save sets the result to true and shows the confirmation. If Save
            // fails, the method returns false without a message.
            if (exclusionList.Save())
            {
                flgPassed = true;
                cMessageBox.Show(lang.cResourceManager.LoadString("JCUSFX"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
            }

            return flgPassed;
        }
            
    }
}
