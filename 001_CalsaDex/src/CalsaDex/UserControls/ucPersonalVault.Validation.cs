/*
 * Validates values typed into the personal vault and fills the vault detail grid. The credit card,
 * dashed SSN, fuzzy SSN, four-digit SSN, date and e-mail checks return true only when the value
 * passes. When a value fails, most of them show an OK/Cancel prompt and hand the user's answer
 * back through the ref DialogResult, so the caller can still accept it. The nine-digit SSN check
 * shows an information box instead. Every method catches its own exceptions, logs them through
 * loggingProcessor and returns false. PopulatePvDetailGridView calls RemovePvDataTable first,
 * which empties the grid and puts the buttons into add mode. It then fills the rows for one
 * category and switches the buttons to edit mode when that category is found.
 */
using System;
using ElreTia;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    /// <summary>
    /// Personal vault GUI
    /// </summary>
    public partial class ucPersonalVault : UserControl
    {
        #region Controls Event Handlers
        
        /// <summary>
        /// clears detail grid view contents
        /// </summary>
        /// <returns></returns>
        private bool RemovePvDataTable()
        {
            // The result stays false unless every step below completes; any exception skips the
            // remaining steps, including the button changes.
            bool isSuccess = false;

            try
            {
                // A DataSource that is not a DataTable throws on the cast, and a null DataSource
                // throws on the Rows access. Either way the catch below logs it and returns false.
                DataTable pvDataTable = (DataTable)PvGvDetails.DataSource;
                pvDataTable.Rows.Clear();
                // The same table instance is assigned back after its rows are cleared, so the grid
                // shows no rows.
                PvGvDetails.DataSource = pvDataTable;

                if (ActiveControl != null)
                {
                    // btnSave is disabled below, so focus is moved off it first; otherwise the
                    // focused control would be a disabled button.
                    if (ActiveControl.Name == btnSave.Name)
                    {
                        btnPrimary.Select();
                        btnPrimary.Focus();
                    }
                }
                // Puts the primary button into add mode; PopulatePvDetailGridView switches it to
                // edit mode when it finds a category.
                this.btnPrimary.Text = lang.cResourceManager.LoadString("Genericui-add-item");
                this.btnSave.Enabled = false;
                isSuccess = true;
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:clearContents", ex.Message);
            }
            
            return isSuccess;
        }

        /// <summary>
        /// verifies the credit card entered by the user
        /// </summary>
        /// <param name="sText">credit card to verify</param>
        /// <param name="oDialogResult">result of the user action</param>
        /// <returns>true if entered value is credit card or user accepts to consider non credit card information otherwise returns false</returns>
        private bool isValidCreditCard(string sText, ref DialogResult oDialogResult)
        {
            // Starts at OK so that a passing value, which shows no prompt, reports OK. If sText is
            // null, Regex.Match throws, the catch logs it, and the method returns false with OK
            // still set.
            oDialogResult = DialogResult.OK;
            bool isValidCC = false;
            try
            {
                //reference: http://stackoverflow.com/questions/2861404/evaluating-a-credit-card-type-for-questionable-cards

                string pattern = @"(^4[0-9]{12}(?:[0-9]{3})?$)|(^5[1-5][0-9]{14}$)|(^6(?:011|5[0-9][0-9])[0-9]{12}$)|(^3[47][0-9]{13}$)|(^3(?:0[0-5]|[68][0-9])[0-9]{11}$)|(^(?:2131|1800|35\d{3})\d{11}$)";

                // Each alternative is anchored and accepts only digits with a fixed prefix and
                // length. For example, 4 followed by 12 or 15 digits gives 13 or 16 digits, 51 to
                // 55 followed by 14 digits gives 16, and 34 or 37 followed by 13 digits gives 15.
                Match emailMatch = System.Text.RegularExpressions.Regex.Match(sText, pattern, RegexOptions.IgnoreCase);
                // An empty Value means no alternative matched at all.
                if (!string.IsNullOrEmpty(emailMatch.Value))
                {
                    // $ also matches just before a final newline, so "4111111111111111\n" matches
                    // 16 characters of 17. That case falls to the else prompt.
                    if (emailMatch.Length == sText.Length)
                    {
                        // Only a value that fits one of the patterns reaches the
                        // ElreTia.cCreditcard check.
                        isValidCC = ElreTia.cCreditcard.IsValidCreditCard(sText);
                        if (isValidCC)
                        {
                            // Reached only after the checksum passes; since the pattern above
                            // allows only digits, the grouping check then sees no separator and
                            // passes.
                            isValidCC = isValidCCInvalidPattern(sText);
                        }
                        // The prompt asks the user whether to keep a value that fits the shape but
                        // failed the later checks. The method still returns false, and the answer
                        // comes back only through oDialogResult.
                        if (!isValidCC)
                        {
                            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-verify-ccvalid"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                        }
                    }
                    else
                    {
                        // Reached only when the match is shorter than the text, which happens in
                        // the trailing-newline case.
                        oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-isnot-ccvalid"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                    }
                }
                else
                {
                    // Any text that fits no pattern, including an empty string, lands here.
                    oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-value-empty"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                }
                
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:isValidCreditCard", ex.Message);
            }
            return isValidCC;
        }

        /// <summary>
        /// verifies a credit card
        /// </summary>
        /// <param name="sText">credit card to verify</param>
        /// <returns>false if invalid, true otherwise</returns>
        private bool isValidCCInvalidPattern(string sText)
        {
            // Starts false, so a separator found at any position other than 3 or 4 returns false.
            bool isValidPattern = false;
            try
            {
                // The pattern is divided into 4 parts just to check the pattern.
                //  5610 5910 5882 3423
                //  0123 4567 8901 2345

                int pos = -1;
                string temp = "-1";

                // The full-width hyphen is searched first. The en dash is tried only when no
                // full-width hyphen occurs, and the ASCII hyphen is not treated as a separator.
                string sSeparator = "－";
                pos = sText.IndexOf(sSeparator);
                if (pos == -1)
                {
                    sSeparator = "–";
                    pos = sText.IndexOf(sSeparator);
                }

                // pos holds the first occurrence of whichever separator was found.
                if (pos != -1)
                {
                    int period = -1;
                    // A first separator at index 3 means groups of three characters plus a
                    // separator, so separators should repeat every 4 characters. At index 4 the
                    // groups are four characters, so they repeat every 5.
                    if (pos == 3)
                    {
                        period = 4;
                    }
                    if (pos == 4)
                    {
                        period = 5;
                    }
                    // The loop checks only the separator positions, never the characters between
                    // them. For "1234–5678–9012–3456" (19 characters) it checks indexes 4, 9 and
                    // 14, then stops at 19 and passes.
                    if (period != -1)
                    {
                        // Check the pattern
                        while (pos < sText.Length)
                        {
                            temp = sText[pos].ToString();
                            if (temp != sSeparator)
                            {
                                // The first separator slot holding any other character fails the
                                // whole value at once.
                                return isValidPattern;
                            }
                            else
                            {
                                pos = pos + period;
                            }
                        }
                        // A text ending exactly on a separator slot also passes, because the loop
                        // only checks that the index stays below the length.
                        isValidPattern = true;
                    }
                }
                else
                {
                    // With no separator, the value passes only when it holds nothing but digits,
                    // because removing every other character must leave the text unchanged.
                    temp = sText;
                    // An empty string also passes here, since nothing is removed. A null sText
                    // throws at the IndexOf above and is logged as false.
                    temp = System.Text.RegularExpressions.Regex.Replace(temp, "[^0-9]", string.Empty);
                    if (temp == sText) // there is nothing valid to remove from sText 
                    {
                        isValidPattern = true;
                    }
                }

            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:isValidCCInvalidPattern", ex.Message);
            }
            return isValidPattern;
        }

        /// <summary>
        /// verifies a social security number
        /// </summary>
        /// <param name="sText">ssn to verify</param>
        /// <returns>true if entered value is a 9 digit social security number otherwise returns false</returns>
        private bool isValidSocialSecurityNumber(string sText)
        {
            // Returns a plain bool with no DialogResult. Its message boxes offer only OK, so the
            // user cannot accept a failing value.
            bool isValidSocialSecurityNumber = false;
            try
            {
                // Length is tested before parsing. The length check reports a wrong-length value
                // and the parse reports a non-numeric one.
                if (sText.Length == 9)
                {
                    long nNumber = 0;

                    // long.TryParse with its default style also accepts a leading sign or
                    // surrounding white space, so nine characters such as "-12345678" pass too.
                    if (long.TryParse(sText, out nNumber))
                    {
                        isValidSocialSecurityNumber = true;
                    }
                    else
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("Someui-value-notssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);   
                    }
                }
                else
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("Someui-maximum-digit-hit"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this.ParentForm);   
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:isValidSocialSecurityNumber", ex.Message);
            }
            return isValidSocialSecurityNumber;
        }

        /// <summary>
        /// verifies a social security number
        /// </summary>
        /// <param name="sText">ssn to verify</param>
        /// <param name="oDialogResult">result of the user action</param>
        /// <returns>true if entered value is social security number or user accepts to consider non social security information otherwise returns false</returns>
        private bool isValidSocialSecurityNumberEx(string sText, ref DialogResult oDialogResult)
        {
            // Unlike the other checks that take a DialogResult, oDialogResult is not reset here. A
            // value that passes with no prompt leaves the caller's value unchanged.
            bool isValidSocialSecurityNumber = false;

            // The lookup below compares the value with its dashes removed, so an entry here can be
            // found only when it is written as nine plain digits.
            string[] possibleSSN = { "000-00-0000", "010-00-0000", "100-00-0000", "020-21-0000", "220-00-0000", "333-33-3333", "123-12-1023", "022-10-0000","212314564" };

            try
            {
                // Only the dashed form "ddd-dd-dddd" matches. The area may not be 000, 666 or
                // start with 9, the middle group may not be 00, and the last group may not be
                // 0000. "123-45-6789" matches; "123456789" does not.
                string pattern = @"^(?!219099999|078051120)(?!666|000|9\d{2})\d{3}-(?!00)\d{2}-(?!0{4})\d{4}$";

                Match emailMatch = System.Text.RegularExpressions.Regex.Match(sText, pattern, RegexOptions.IgnoreCase);
                if (!string.IsNullOrEmpty(emailMatch.Value))
                {
                    // Because of the anchors, a shorter match is possible only when the text ends
                    // in a newline.
                    if (emailMatch.Length == sText.Length)
                    {
                        // "123-45-6789" becomes "123456789" before the list lookup.
                        string temp = emailMatch.Value.Replace("-", "");
                        bool found = false;
                        int i = Array.IndexOf(possibleSSN, temp);
                        if (i != -1)
                        {
                            found = true;  //  this SSN is invalid, according to wiki this is not a valid SSN.

                            oDialogResult = cMessageBox.Show(sText + lang.cResourceManager.LoadString("Someui-isnot-ssnvalid"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                        }
                        else
                        {
                            // The first three characters are the area digits, because the pattern
                            // puts three digits before the first dash.
                            string sInitialSSN = emailMatch.Value.Substring(0, 3);
                            // A non-empty result from ElreTia.cGlobal.GetSSNState for those three
                            // digits is what finally accepts the number. An empty result asks the
                            // user whether to keep it.
                            if (ElreTia.cGlobal.GetSSNState(sInitialSSN) != string.Empty)
                            {
                                isValidSocialSecurityNumber = true;
                            }
                            else
                            {
                                oDialogResult = cMessageBox.Show(sText + lang.cResourceManager.LoadString("Someui-unrecognized-ssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                            }
                        }
                    }
                    else
                    {
                        oDialogResult = cMessageBox.Show(sText + lang.cResourceManager.LoadString("Someui-isnot-ssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);   
                    }
                }
                else
                {
                    // Text that fails the pattern, including the undashed nine-digit form, gets
                    // this prompt.
                    oDialogResult = cMessageBox.Show(sText + lang.cResourceManager.LoadString("Someui-isnot-sstn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                }
                
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:isValidSSN", ex.Message);
            }
            return isValidSocialSecurityNumber;
        }

        /// <summary>
        /// Checks if sText is a valid date. If sText is a valid date but invalid format,
        /// then correct it to a valid format.
        /// 
        /// See: http://stackoverflow.com/questions/3142495/c-sharp-regex-for-this-datetime-format-mm-dd-yyyy
        /// See: http://stackoverflow.com/questions/13103364/c-sharp-regex-date-time-validation
        /// </summary>
        /// <param name="sText">date to verify</param>
        /// <param name="oDialogResult">result of the user action</param>
        /// <returns>true if entered value is date or user accepts to consider non date information otherwise returns false</returns>
        private bool isValidDate(ref string sText, ref DialogResult oDialogResult)
        {
            bool isValiddate = false;
            try
            {
                DateTime oDT = new DateTime();
                // The invariant culture and DateTimeStyles.None accept only the exact
                // month/day/year layout with no surrounding white space. Impossible dates such as
                // "02/30/2021" fail.
                if (DateTime.TryParseExact(sText, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out oDT))
                {
                    // sText is passed by ref and rewritten here. ToString uses the current
                    // culture, where '/' stands for that culture's date separator, so the
                    // rewritten text keeps '/' only where the culture uses it.
                    sText = oDT.ToString("MM/dd/yyyy");
                    isValiddate = true;
                }
                else
                {
                    // As in the dashed SSN check, oDialogResult is set only on failure, so a
                    // passing date leaves the caller's value unchanged.
                    oDialogResult = cMessageBox.Show(sText + lang.cResourceManager.LoadString("Someui-isnot-correct-date"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                    isValiddate = false;
                }
                
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:isValidDate", ex.Message);
            }
            return isValiddate;
        }

        /// <summary>
        /// verifies an e-mail address
        /// </summary>
        /// <param name="sText">e-mail address to verify</param>
        /// <param name="oDialogResult">result of the user action</param>
        /// <returns>true if entered value is e-mail address otherwise returns false</returns>
        private bool isValidEmail(string sText, ref DialogResult oDialogResult)
        {
            bool isValidEmail = false;
            try
            {
                string emailPattern = @"^[\w-]+(\.[\w-]+)*@([\w-]+\.)+[a-zA-Z]+$";

                Match emailMatch = System.Text.RegularExpressions.Regex.Match(sText, emailPattern, RegexOptions.IgnoreCase);
                if (!string.IsNullOrEmpty(emailMatch.Value))
                {
                    // Because of the anchors, a match shorter than the text happens only for a
                    // trailing newline, which gets its own message.
                    if (emailMatch.Length == sText.Length)
                    {
                        isValidEmail = true;
                    }
                    else
                    {
                        oDialogResult = cMessageBox.Show(sText + lang.cResourceManager.LoadString("Someui-isnot-email"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                    }
                }
                else
                {
                    // No match at all, for example a missing @ or a digit in the last label, gives
                    // this prompt.
                    oDialogResult = cMessageBox.Show(sText + lang.cResourceManager.LoadString("Someui-value-notemail"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:isValidEmail", ex.Message);
            }
            return isValidEmail;
        }

        /// <summary>
        /// verifies a 4 digit social security number
        /// </summary>
        /// <param name="sText">4 digit ssn to verify</param>
        /// <param name="oDialogResult">result of the user action</param>
        /// <returns>true if entered value is ssn or user accepts to consider non ssn information otherwise returns false</returns>
        public bool IsValidFourDigitSSN(string sText, ref DialogResult oDialogResult)
        {
            // This method is public and resets oDialogResult, so a passing value reports OK.
            oDialogResult = DialogResult.OK;
            bool isValue = false;

            try
            {
                // contains only digits
                string sPattern = @"[\D]";
                // \D removes every character that is not a digit. If the result differs from the
                // input, the input held something other than digits.
                string sRemoveInvalidDigits = System.Text.RegularExpressions.Regex.Replace(sText, sPattern, string.Empty);

                // The check for non-digit characters comes before the length check. "12a4"
                // therefore gets the not-a-four-digit-SSN prompt rather than the too-short one.
                if (sText != sRemoveInvalidDigits)
                {
                    oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-not-4digit-ssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);   
                }
                else
                {
                    // An empty string contains no non-digits and reaches this check with length 0,
                    // so it gets the too-short prompt.
                    if (sText.Length != 4)
                    {
                        oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-digits-short"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this.ParentForm);
                    }
                    else
                    {
                        isValue = true;
                    }
                }

                
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("ucPersonalVault.cs:IsValidFourDigitSSN", ex.Message);
            }
            return isValue;
        }

        /// <summary>
        /// performs fuzzy search on the value and returns all security numbers retrieved
        /// </summary>
        /// <param name="sText">ssn to verify</param>
        /// <param name="oDialogResult">result of the user action</param>
        /// <param name="oParentForm">the parent form</param>
        /// <returns>true if entered value is security number or user accepts to consider non social security information otherwise returns false</returns>
        public bool IsValidSSN(string sText, ref DialogResult oDialogResult, Form oParentForm)
        {
            // This public variant takes the owner form from the caller for its prompts instead of
            // using this.ParentForm.
            oDialogResult = DialogResult.OK;
            bool isSocialSecurityNumber = false;

            string[] possibleSSN = { "000-00-0000", "010-00-0000", "100-00-0000", "020-21-0000", "220-00-0000", "333-33-3333", "123-12-1023", "022-10-0000", "212314564" };

            try
            {
                // http://en.wikipedia.org/wiki/Social_Security_number
                // SSN formatted number.

                string pattern = @"(?!219099999|078051120)(?!666|000|9\d{2})\d{3}[-]?(?!00)\d{2}[-]?(?!0{4})\d{4}";

                // The pattern is not anchored, so Regex.Match returns the leftmost place where
                // nine digits, with optional dashes after the third and fifth, pass every
                // lookahead. Each dash is optional on its own, so "123-456789" also matches.
                Match emailMatch = System.Text.RegularExpressions.Regex.Match(sText, pattern, RegexOptions.IgnoreCase);
                if (!string.IsNullOrEmpty(emailMatch.Value))
                {
                    // Because the pattern is not anchored, this length test is what rejects extra
                    // text. For "9123456789" the area 912 fails at index 0, the match "123456789"
                    // starts at index 1, and its 9 characters against a length of 10 lead to the
                    // seems-SSN prompt.
                    if (emailMatch.Length == sText.Length)
                    {
                        // The dashes are removed so the value can be compared with the list. Only
                        // the plain-digit entry "212314564" can be found there, and it is area
                        // 212, group 31, serial 4564, which passes the pattern.
                        string temp = emailMatch.Value.Replace("-", "");
                        bool found = false;
                        int i = Array.IndexOf(possibleSSN, temp);
                        if (i != -1)
                        {
                            found = true;  //  this SSN is invalid, according to wiki this is not a valid SSN.
                        }
                        if (sText.Length > 20)
                        {
                            found = false;
                            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-value-not-ssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
                        }
                        else if (found)
                        {
                            found = false;
                            // A number found in the list is never accepted automatically. The user
                            // is asked, and the method returns false whatever they answer.
                            oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-seems-to-be-ssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
                        }
                        else
                        {
                            // The first three characters of the match are the area digits whether
                            // or not dashes follow them.
                            string sInitialSSN = emailMatch.Value.Substring(0, 3);
                            // As in the dashed check, a non-empty result from
                            // ElreTia.cGlobal.GetSSNState is the only path that returns true.
                            if (ElreTia.cGlobal.GetSSNState(sInitialSSN) != string.Empty)
                            {
                                isSocialSecurityNumber = true;
                            }
                            else
                            {
                                oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-matches-ssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
                            }
                        }
                    }
                    else
                    {
                        oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-value-seemsssn"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
                    }
                }
                else
                {
                    // "078051120" is excluded by the lookahead at index 0. From index 1 only eight
                    // digits remain, so nothing matches and this prompt is shown.
                    oDialogResult = cMessageBox.Show(lang.cResourceManager.LoadString("Someui-value-nottext"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, oParentForm);
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("Error: IsValidSSN ", ex.Message);
            }
            return isSocialSecurityNumber;
        }

        /// <summary>
        /// populates detail grid view with items based on the category
        /// </summary>
        /// <param name="sCategoryName">category to search</param>
        /// <returns>true on successful completion otherwise false</returns>
        private bool PopulatePvDetailGridView(string sCategoryName)
        {
            bool isSuccess = false;
            try
            {
                // Rows are appended only by the loop below, so the grid's own new-row line is
                // switched off.
                PvGvDetails.AllowUserToAddRows = false;

                // Irrespective of whehter it is time limit it clears the content
                RemovePvDataTable();
                // Rows are then added one at a time by incrementing RowCount, so the index of the
                // newest row is always RowCount - 1.
                PvGvDetails.RowCount = 0;

                int iCategoryID = -1;
                // -1 means the category name was not found. In that case the grid stays empty and
                // the buttons stay in the add mode set by RemovePvDataTable.
                iCategoryID = m_oPersonalInformationVault.GetMasterIdFromName(sCategoryName);
                
                if (iCategoryID != -1)
                { 
                    this.btnPrimary.Text = CalsaDex.lang.cResourceManager.LoadString("Genericui-edit-item");
                    btnSave.Enabled = true;
                    if (m_oPersonalInformationVault != null)
                    {
                        if (m_oPersonalInformationVault.VaultDetailTable != null)
                        {
                            // Merging into a fresh table combines the vault's detail rows with the
                            // static mNotDisplayedData rows, so both are filtered by category
                            // together without changing either source.
                            DataTable oDTCombinedPvData = new DataTable();
                            oDTCombinedPvData.Merge(m_oPersonalInformationVault.VaultDetailTable);
                            oDTCombinedPvData.Merge(ElreTia.cPersonalInformationVault.mNotDisplayedData);

                            // Builds a DataTable filter expression such as "MasterID=3" from the
                            // integer id.
                            DataRow[] oDataRows = oDTCombinedPvData.Select("MasterID=" + iCategoryID);
                            foreach (DataRow dr in oDataRows)
                            {
                                // The two Select calls are independent. A row is skipped when some
                                // removed row has the same ItemType (column 4) and some removed
                                // row, not necessarily the same one, has the same VaultID (column
                                // 1). Single quotes are doubled so that a value containing one
                                // stays a valid filter string literal.
                                if ((ElreTia.cPersonalInformationVault.mRemovedData != null && ElreTia.cPersonalInformationVault.mRemovedData.Rows.Count > 0) 
                                    && ElreTia.cPersonalInformationVault.mRemovedData.Select("ItemType='" + dr[4].ToString().Replace("'", "''") + "'").Length > 0 
                                    && ElreTia.cPersonalInformationVault.mRemovedData.Select("VaultID='" + dr[1].ToString().Replace("'", "''") + "'").Length > 0)
                                {
                                    continue;
                                }
                                // Adding one to RowCount appends an empty row, which the lines
                                // below fill by cell index.
                                PvGvDetails.RowCount++;
                                if (dr[1] != null)
                                {
                                    // Grid cell 2 gets column 1, the value compared with VaultID
                                    // in the filter above.
                                    PvGvDetails.Rows[PvGvDetails.RowCount - 1].Cells[2].Value = dr[1].ToString();
                                }
                                ElreTia.ePersonalInformationCategory eCategory = ElreTia.ePersonalInformationCategory.enumOther;

                                if (dr[5] != null)
                                {
                                    eCategory = (ElreTia.ePersonalInformationCategory)(Convert.ToInt32(dr[5]));
                                }
                                
                                // Cell 3 is filled from GeneratePassword.UnmaskStringValue() and
                                // made read-only, so it cannot be edited in the grid.
                                PvGvDetails.Rows[PvGvDetails.RowCount - 1].Cells[3].Value = CalsaDex.GeneratePassword.UnmaskStringValue();
                                PvGvDetails.Rows[PvGvDetails.RowCount - 1].Cells[3].ReadOnly = true;
                                
                                if (dr[4] != null)
                                {
                                    // Cell 1 holds the item type from column 4. Each branch below
                                    // writes that same text.
                                    PvGvDetails.Rows[PvGvDetails.RowCount - 1].Cells[1].Value = dr[4].ToString();
                                    string sType = dr[4].ToString();
                                    if (sType == "CreditCard")
                                    {
                                        PvGvDetails.Rows[PvGvDetails.RowCount - 1].Cells[1].Value = "CreditCard";
                                    }
                                    else if (sType == "Password")
                                    {
                                        PvGvDetails.Rows[PvGvDetails.RowCount - 1].Cells[1].Value = "Password";
                                    }
                                    else
                                    {
                                        PvGvDetails.Rows[PvGvDetails.RowCount - 1].Cells[1].Value = sType;
                                    }
                                }
                            }
                        }
                    }
                }
                // When sQxipZ2ufQ is false, the password cells are shown or hidden to match
                // chkOption. Otherwise the show-password checkbox is only enabled, and only when
                // at least one row was added.
                if (!sQxipZ2ufQ)
                {
                    ShowHidePasswordText(chkOption.Checked);
                }
                else
                {
                    if (PvGvDetails.RowCount > 0)
                    {
                        PvChkShowPwd.Enabled = true;
                    }
                }
                isSuccess = true;
            }
            catch (Exception ex)
            {
                // Any exception during filling, for example from the row conversions above, leaves
                // the rows added so far in the grid and returns false.
                loggingProcessor.WriteLog("ucPersonalVault.cs:combo_PvCategory", ex.Message);
            }
            return isSuccess;
        }

        #endregion
    }
}
