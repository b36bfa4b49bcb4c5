/*
 * Scans one block of text for personal data and collects each hit as a row of a result table.
 * ProcessText first picks the option set for the calling module, then runs fixed patterns for
 * social security, card and telephone numbers, and then searches for values stored in the personal
 * and custom vault tables. Each candidate passes a character-boundary check and then
 * AddProcessedResult, which drops values listed in the exclusion table before adding a row. The
 * option set chosen at the start of ProcessText is kept in a field that every helper reads, so the
 * helpers only work during or after that call. The Stop flag and the ScanProgress event are
 * checked and raised between matches, so a caller can follow a long scan and end it early.
 */
namespace ElreTia
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Collections.Generic;

    /// <summary>
    /// Holds one result table per scan and a logger. The table in Result is replaced on every
    /// ProcessText call and released by Dispose, so a caller that needs the hits must read or copy
    /// them before the next scan or before disposing.
    /// </summary>
    public class cFilterText : IDisposable
    {
        #region Fields
        /// <summary>
        /// Describes what to search: the scan options for each module, the personal and custom
        /// vault tables and the exclusion list. It must be set before ProcessText is called,
        /// because the option lookup at the top of ProcessText reads through it outside the try
        /// block.
        /// </summary>
        private cWhat2Search _What2search;
        /// <summary>
        /// Cancellation flag, read before each match and each vault row. Once it is true, the
        /// running method jumps to its exit label and ProcessText returns false. Nothing in
        /// ProcessText sets it back to false, so a caller must clear it before scanning again with
        /// the same instance.
        /// </summary>
        private bool _Stop;
        /// <summary>
        /// Hits of the latest scan. ProcessText builds a new table at the start of each call, and
        /// AddProcessedResult appends to it.
        /// </summary>
        private DataTable _Result;
        private cLogger m_Logger;
        /// <summary>
        /// Chooses which option set ProcessText reads. Its integer value is also matched against
        /// the CallingModule column of the vault search options, so the same vault entry can be on
        /// for one module and off for another.
        /// </summary>
        private eCallingModule m_CallingModule;
        /// <summary>
        /// Option set picked at the start of ProcessText. Both IsVaultSearchEnabled overloads,
        /// GetSelectedVaultTypeRows and every section test read it, so they rely on ProcessText
        /// having assigned it first. The constructor leaves it null.
        /// </summary>
        private cCommonSearchOptions SearchOpt = null;
        #endregion

        #region Delegates and Events
        /// <summary>
        /// Raised with this instance as sender before each regex match and each vault row is
        /// examined, and also between the sections of ProcessText. Handlers run inside the scan,
        /// before the Stop check that follows, so a handler that sets Stop ends the scan at once.
        /// </summary>
        public event delScanProgress ScanProgress;
        public delegate void delScanProgress(object Sender);

        #endregion

        #region Properties

        public eCallingModule CallingModule
        {
            get
            {
                return this.m_CallingModule;
            }
            set
            {
                this.m_CallingModule = value;
            }
        }
        public cWhat2Search What2search
        {
            get
            {
                return this._What2search;
            }

            set
            {
                this._What2search = value;
            }
        }

        /// <summary>
        /// A caller, or a ScanProgress handler, sets this to end a running scan at the next check.
        /// Rows already added stay in Result.
        /// </summary>
        public bool Stop
        {
            get
            {
                return _Stop;
            }

            set
            {
                this._Stop = value;
            }
        }

        /// <summary>
        /// A caller may replace the table through the setter, but ProcessText replaces it again on
        /// every call.
        /// </summary>
        public DataTable Result
        {
            get
            {
                return this._Result;
            }

            set
            {
                this._Result = value;
            }
        }




        #endregion

        #region Constructor Destructor
        /// <summary>
        /// Starts with the file-system option set and copies the logging settings from cGlobal.
        /// What2search still has to be assigned before ProcessText can run.
        /// </summary>
        public cFilterText()
        {
            this._Stop = false;
            m_Logger = new cLogger();
            m_CallingModule = eCallingModule.FileSystem;
            SearchOpt = null;
            this.AssignGlobalVariables();
        }
        #endregion
                #region Functions

        /// <summary>
        /// Assigns global variables for File Text Editors.
        /// </summary>
        private void AssignGlobalVariables()
        {
            // Copies the logging switch and area from cGlobal and tags log entries with this class
            // name.
            m_Logger.Logging = cGlobal.Logging;
            m_Logger.Area = cGlobal.Area;
            m_Logger.ClassName = "cFilterText";
        }
        /// <summary>
        /// Returns true only when every section ran to its end without an exception. A Stop request
        /// or a caught exception gives false, and an empty or null sText gives true at once. When
        /// ExclusionListInRecentScan is given, vault values seen in a recent scan are left out:
        /// SSN, card and telephone vault rows are matched by their PII column, and other vault
        /// values through a LIKE filter.
        /// </summary>
        public bool ProcessText(string sText, DataTable ExclusionListInRecentScan = null)
        {
            // This lookup runs before the try block, so a null What2search or a missing option
            // object throws to the caller instead of being logged. For any module other than
            // Outlook and FileSystem, SearchOpt keeps its earlier value. On a new instance that
            // value is null, so the first option test inside the try throws, the exception is
            // logged and false is returned.
            switch (this.m_CallingModule)
            {
                case eCallingModule.Outlook:
                    SearchOpt = this._What2search.ScanOptions.OutlookSearchOptions.SearchOptions;
                    break;

                case eCallingModule.FileSystem:
                    SearchOpt = this._What2search.ScanOptions.FileSystemScanOptions.SearchOptions;
                    break;
            }

            #region Variable Declaration
            bool _RetVal = false;
            bool _isToBeExcluded = false;
            string _RegEx = string.Empty;
            ArrayList _ExcludeSSN = new ArrayList();
            MatchCollection _RegexMatches = null;
            #endregion

            // The table is built before the empty-text check, so even an empty input leaves a
            // fresh, empty five-column table in place of the previous result.
            this._Result = new DataTable();
            this._Result.Columns.Add("PIIType");
            this._Result.Columns.Add("PII");
            this._Result.Columns.Add("PII_RefType");
            this._Result.Columns.Add("PII_MaskedValue");
            this._Result.Columns.Add("CategoryId");

            // An empty or null text ends here with success and an empty result table. The option
            // set has already been chosen above.
            if (string.IsNullOrEmpty(sText)) { return true; }

            _RegEx = string.Empty;
            // These strings are never reported as social security numbers, even when they fit the
            // pattern. Each hit is looked up in this list after spaces and some punctuation have
            // been removed from it.
            _ExcludeSSN.Add("888-88-8888");
            _ExcludeSSN.Add("000-00-0000");
            _ExcludeSSN.Add("111-11-1111");
            _ExcludeSSN.Add("(000) 000-0000");
            _ExcludeSSN.Add("111-111-1111 111-1111 1111-111 (111) 111 1111");
            _ExcludeSSN.Add("111111111");
            _ExcludeSSN.Add("123456789");
            _ExcludeSSN.Add("(111) 111-1111");
            _ExcludeSSN.Add("(555) 555-5555");
            _ExcludeSSN.Add("000000000");
            _ExcludeSSN.Add("111 1111");
            try
            {
                // The SSN section runs when the general SSN option is on, or when vault search is
                // on and an active SSN vault entry exists for this module. In the right operand
                // the single & also calls IsVaultSearchEnabled when SearchInfoFromVault is false.
                if (this.SearchOpt.GeneralSearchOptions.SocialSecNo || (this.SearchOpt.SearchInfoFromVault & this.IsVaultSearchEnabled(ePersonalInformationCategory.enumSocialSecurityNo)))
                {
                    #region SSN
                    // The leading (?<!\d) wants no digit before the number without taking a
                    // character, so m.Value is the number itself. The alternatives accept a first
                    // digit of 0-6 followed by 8 digits, as 3-2-4 groups split by dashes, spaces
                    // or nothing, for example "123-45-6789". The trailing lookahead rejects a match followed by a digit
                    // or a dot, so "123-45-67890" and "123-45-6789.5" are skipped.
                    _RegEx = "(?<!\\d)(?!\\.)([0-6]\\d{2}-\\d{2}-\\d{4}|[0-6]\\d{2} \\d{2} \\d{4}|[0-6]\\d{2}\\d{2}\\d{4}|[0-6]\\d{2}-\\d{2}\\d{4}|[0-6]\\d{2}-\\d{6}|[0-6]\\d{2} \\d{6}|[0-6]\\d{8}|[0-6]\\d{2} \\d{2} \\d{4})(?![0-9\\.])";
                    _RegexMatches = Regex.Matches(sText, _RegEx, RegexOptions.IgnoreCase);
                    if (_RegexMatches.Count > 0)
                    {
                        foreach (Match m in _RegexMatches)
                        {
                            // The event fires before each match is examined, so a handler can
                            // count progress or set Stop. The check just below then leaves without
                            // looking at the match.
                            if (this.ScanProgress != null)
                            {
                                this.ScanProgress(this);
                            }

                            if (this._Stop == true)
                            {
                                goto BailedOut;
                            }

                            string _value = m.Value;

                            // The hit is stripped of spaces, tabs, line breaks, quotes, angle
                            // brackets, commas, semicolons, colons and the literal texts "D." and
                            // "&nbsp", and only for the exclusion lookup. For example, "000 00
                            // 0000" becomes "000000000", which is in the list. The value stored
                            // later is still the raw match.
                            string _TempExcProcessed = Regex.Replace(_value, "D\\.|,|;|:|\"|'|<|>|\t|\r|\n|&nbsp|\\s|[ ]|[\\t]|[\\r]|[\\n]| ", "");

                            //Check for Exceptional data
                            if (this.bCheckWholeWord(sText, m))
                            {
                                // ArrayList.IndexOf compares with Equals, so only an exact string
                                // match against the list entries counts. Spaces were removed from
                                // the match above; differences in dashes are not forgiven.
                                int iPosition = _ExcludeSSN.IndexOf(_TempExcProcessed);

                                if (iPosition != -1)
                                {
                                    _isToBeExcluded = true;
                                }

                                // The flag is reset as soon as it is read, so the next match
                                // starts out not excluded. Without the reset, one listed value
                                // would suppress every later match in this loop.
                                if (_isToBeExcluded)
                                {
                                    _isToBeExcluded = false;//check next
                                }
                                else
                                {
                                    // The first three characters of the raw match are used as the
                                    // prefix. Every alternative of the pattern starts with three
                                    // digits, so for "123 45 6789" the prefix is "123". The hit is
                                    // reported only when cGlobal.GetSSNState returns a non-empty
                                    // string for it.
                                    string Area_Code = m.Value.Substring(0, 3);
                                    if (cGlobal.GetSSNState(Area_Code) != string.Empty)
                                    {//valid areacode check from SSN list
                                        // This flag is set once the vault branch has handled the
                                        // hit, which stops the generic "Social Security No" row
                                        // below from being added for the same value.
                                        // AddProcessedResult returns true even when the exclusion
                                        // table drops the row, so the flag means the hit was
                                        // handled, not that a row was stored.
                                        bool _isVaultEntryAdded = false;

                                        string _SSN = m.Value;
                                        string _RefType = string.Empty;
                                        string _Category = string.Empty;

                                        // The vault rows for this category are fetched again for
                                        // every match, with recent-scan exclusions applied. A null
                                        // result comes back only when the lookup failed before
                                        // anything was selected, and an empty array skips the
                                        // comparison.
                                        if (this.SearchOpt.SearchInfoFromVault & this.IsVaultSearchEnabled(ePersonalInformationCategory.enumSocialSecurityNo))
                                        {
                                            //check vault search
                                            DataRow[] _PersonalInfoSelectedRows = this.GetSelectedVaultTypeRows(ePersonalInformationCategory.enumSocialSecurityNo, ExclusionListInRecentScan);
                                            if (_PersonalInfoSelectedRows != null)
                                            {
                                                if (_PersonalInfoSelectedRows.Length > 0)
                                                {
                                                    bool _isVaultTypelFound = false;
                                                    _RefType = string.Empty;
                                                    _Category = string.Empty;
                                                    foreach (DataRow _row in _PersonalInfoSelectedRows)
                                                    {
                                                        if (this.ScanProgress != null)
                                                        {
                                                            this.ScanProgress(this);
                                                        }

                                                        if (this._Stop == true)
                                                        {
                                                            // The goto leaves every loop and skips the line that
                                                            // sets the return value, so ProcessText returns
                                                            // false while the rows found so far stay in Result.
                                                            _PersonalInfoSelectedRows = null;
                                                            goto BailedOut;
                                                        }

                                                        //check whether info from vault matched with PII // SSN
                                                        string _PROCESS_SSN = _row[1].ToString();
                                                        // SSNs are compared as exact strings, with
                                                        // separators included.
                                                        // Card and phone numbers, by contrast, are compared
                                                        // as digits only.
                                                        if (_SSN == _PROCESS_SSN)
                                                        {
                                                            _isVaultTypelFound = true;
                                                            // Column 4 of the vault row becomes PIIType. Column
                                                            // 2 is an id into the vault master table, and the
                                                            // second column of that master row is stored as
                                                            // PII_RefType.
                                                            _RefType = _row[4].ToString();
                                                            _Category = this.GetVaultCategoryName(_row[2].ToString());
                                                            break;//processing matched
                                                        }
                                                    }

                                                    // When several vault rows hold the same value, only
                                                    // the first one found supplies the type and the
                                                    // category, because the loop breaks on its first
                                                    // match.
                                                    if (_isVaultTypelFound)
                                                    {
                                                        if (this.AddProcessedResult(_RefType, _SSN, _Category, string.Empty))
                                                        {
                                                            _isVaultEntryAdded = true;
                                                        }
                                                    }
                                                }
                                                _PersonalInfoSelectedRows = null;
                                            }
                                        }

                                        // The generic row has a fixed PIIType text, a fixed
                                        // category id and an empty PII_RefType. It is skipped when
                                        // the vault branch has already handled the hit, so a value
                                        // stored in the vault is reported once, under its vault
                                        // type.
                                        if (this.SearchOpt.GeneralSearchOptions.SocialSecNo)
                                        {
                                            if (!_isVaultEntryAdded)
                                            {
                                                if (this.AddProcessedResult("Social Security No", _SSN, string.Empty, "97EBD568-880A-4b56-8B66-23F7F554DFAC"))
                                                {
                                                    _isVaultEntryAdded = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                // One enumerator serves the three vault table loops below, and each loop reassigns
                // it before use.
                System.Collections.IEnumerator enumerator;
                // Progress and Stop are also checked between sections. A Stop set while the SSN
                // section ran ends the scan here, even when that section found no matches.
                if (this.ScanProgress != null)
                {
                    this.ScanProgress(this);
                }
                if (this._Stop == true)
                {
                    goto BailedOut;
                }
                // The | operators evaluate both sides, so IsVaultSearchEnabled for cards is called
                // even when the general card option is already on.
                if (this.SearchOpt.GeneralSearchOptions.CreditCard | (this.SearchOpt.SearchInfoFromVault & this.IsVaultSearchEnabled(ePersonalInformationCategory.enumCreditCard)))
                {
                    #region CreditCard
                    // The first group accepts 16 digits that start with 4, 6011 or 51 to 55, in
                    // groups of four, each group optionally preceded by one whitespace character
                    // or a dash. It also accepts 3 followed by a character from [4,7] and 13 more
                    // digits, with no separators. The second group accepts 2131 or 1800 followed
                    // by 11 digits, or 35 and three digits followed by 11 more. \b needs a word
                    // boundary at both ends, and the lookahead rejects a digit or dot right after
                    // the match. For example, "5105 1051 0510 5100" is one hit.
                    _RegEx = @"(\b(4\d{3}[\s-]?\d{4}[\s-]?\d{4}[\s-]?\d{4}|6011[\s-]?\d{4}[\s-]?\d{4}[\s-]?\d{4}|3[4,7]\d{13}|5[1-5]\d{2}[\s-]?\d{4}[\s-]?\d{4}[\s-]?\d{4})\b|(\b(2131|1800|35\d{3})\d{11}\b))(?![0-9\.])(?![0-9])";
                    _RegexMatches = Regex.Matches(sText, _RegEx, RegexOptions.IgnoreCase);
                    if (_RegexMatches.Count > 0)
                    {
                        foreach (Match m in _RegexMatches)
                        {
                            if (this.ScanProgress != null)
                            {
                                this.ScanProgress(this);
                            }
                            if (this._Stop == true)
                            {
                                goto BailedOut;
                            }
                            string _value = m.Value;
                            // cCreditcard.IsValidCreditCard checks this trimmed copy. The boundary
                            // and layout check just below still works on the untrimmed match.
                            _value = _value.Trim(new char[] { ' ', '-' });

                            //Check for Exceptional data
                            if (this.bCheckWholeWordCreditCard(sText, m))
                            {
                                bool _bIsCreditCardValid = false;
                                // A card is reported only after both the boundary-and-layout check
                                // and this validity check pass.
                                _bIsCreditCardValid = cCreditcard.IsValidCreditCard(_value);

                                if (_bIsCreditCardValid)
                                {
                                    bool _isVaultEntryAdded = false;

                                    // From here on _RegEx holds the trimmed match text instead of
                                    // a pattern, and that text is what gets stored and compared
                                    // with vault values. The telephone section assigns a new
                                    // pattern before using _RegEx again.
                                    _RegEx = m.Value;
                                    _RegEx = _RegEx.Trim(new char[] { ' ', '-' });

                                    string _RefType = string.Empty;
                                    string _Category = string.Empty;

                                    // Vault card rows are fetched per hit, as in the SSN section,
                                    // and recent-scan rows with the same PII value are removed
                                    // first.
                                    if (this.SearchOpt.SearchInfoFromVault & this.IsVaultSearchEnabled(ePersonalInformationCategory.enumCreditCard))
                                    {
                                        //check vault search
                                        DataRow[] _PersonalInfoSelectedRows = this.GetSelectedVaultTypeRows(ePersonalInformationCategory.enumCreditCard, ExclusionListInRecentScan);
                                        if (_PersonalInfoSelectedRows != null)
                                        {
                                            if (_PersonalInfoSelectedRows.Length > 0)
                                            {
                                                bool _isVaultTypelFound = false;
                                                _RefType = string.Empty;
                                                _Category = string.Empty;
                                                foreach (DataRow _row in _PersonalInfoSelectedRows)
                                                {
                                                    if (this.ScanProgress != null)
                                                    {
                                                        this.ScanProgress(this);
                                                    }
                                                    if (this._Stop == true)
                                                    {
                                                        _PersonalInfoSelectedRows = null;
                                                        goto BailedOut;
                                                    }

                                                    //check whether info from vault matched with PII
                                                    string _PROCESS_CREDITCARD = _row[1].ToString();

                                                    string _src = _PROCESS_CREDITCARD;
                                                    // Both sides are reduced to digits, so the vault
                                                    // value "1234-5678-9012-3456" matches the hit "1234
                                                    // 5678 9012 3456".
                                                    _src = Regex.Replace(_src, @"[\D]", string.Empty).ToString();

                                                    string _src1 = _RegEx;
                                                    _src1 = Regex.Replace(_src1, @"[\D]", string.Empty).ToString();

                                                    if (_src1 == _src)
                                                    {
                                                        _isVaultTypelFound = true;
                                                        _RefType = _row[4].ToString();
                                                        _Category = this.GetVaultCategoryName(_row[2].ToString());
                                                        break;//processing matched
                                                    }
                                                }

                                                if (_isVaultTypelFound)
                                                {
                                                    if (this.AddProcessedResult(_RefType, _RegEx, _Category, string.Empty))
                                                    {
                                                        _isVaultEntryAdded = true;
                                                    }
                                                }
                                            }
                                            _PersonalInfoSelectedRows = null;
                                        }
                                    }

                                    // The generic card row is added only when no vault row handled
                                    // the value, with the same once-per-hit rule as in the SSN
                                    // section.
                                    if (this.SearchOpt.GeneralSearchOptions.CreditCard)
                                    {
                                        if (!_isVaultEntryAdded)
                                        {
                                            if (this.AddProcessedResult("Credit Card", _RegEx, string.Empty, "598A2EFB-1168-4071-95A5-0854E7B2B0F8"))
                                            {
                                                _isVaultEntryAdded = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                if (this.ScanProgress != null)
                {
                    this.ScanProgress(this);
                }

                if (this._Stop == true)
                {
                    goto BailedOut;
                }
                if (this.SearchOpt.GeneralSearchOptions.Telephone | (this.SearchOpt.SearchInfoFromVault & this.IsVaultSearchEnabled(ePersonalInformationCategory.enumTelephoneNo)))
                {
                    #region Telephone
                    // This pattern accepts "(ddd) ddd-dddd" with exactly one space, or
                    // "ddd-ddd-dddd". It has no digit guards, so in "1555-123-4567" the hit
                    // "555-123-4567" is found at index 1. bCheckWholeWord then rejects it, because
                    // the digit 1 comes right before it.
                    _RegEx = @"(\(\d{3}\) \d{3}-\d{4})|(\d{3}-\d{3}-\d{4})";
                    _RegexMatches = Regex.Matches(sText, _RegEx, RegexOptions.IgnoreCase);
                    if (_RegexMatches.Count > 0)
                    {
                        foreach (Match m in _RegexMatches)
                        {
                            if (this.ScanProgress != null)
                            {
                                this.ScanProgress(this);
                            }
                            if (this._Stop == true)
                            {
                                goto BailedOut;
                            }
                            string _value = m.Value;

                            //Check for Exceptional data
                            if (this.bCheckWholeWord(sText, m))
                            {
                                bool _isVaultEntryAdded = false;

                                // As in the card section, _RegEx now holds the matched text that
                                // is stored and compared.
                                _RegEx = m.Value;

                                string _RefType = string.Empty;
                                string _Category = string.Empty;

                                // Vault telephone rows are fetched per hit, with recent-scan rows
                                // removed by their PII value.
                                if (this.SearchOpt.SearchInfoFromVault & this.IsVaultSearchEnabled(ePersonalInformationCategory.enumTelephoneNo))
                                {
                                    //check vault search
                                    DataRow[] _PersonalInfoSelectedRows = this.GetSelectedVaultTypeRows(ePersonalInformationCategory.enumTelephoneNo, ExclusionListInRecentScan);
                                    if (_PersonalInfoSelectedRows != null)
                                    {
                                        if (_PersonalInfoSelectedRows.Length > 0)
                                        {
                                            bool _isVaultTypelFound = false;
                                            _RefType = string.Empty;
                                            _Category = string.Empty;
                                            foreach (DataRow _row in _PersonalInfoSelectedRows)
                                            {
                                                if (this.ScanProgress != null)
                                                {
                                                    this.ScanProgress(this);
                                                }
                                                if (this._Stop == true)
                                                {
                                                    _PersonalInfoSelectedRows = null;
                                                    goto BailedOut;
                                                }

                                                //check whether info from vault matched with PII
                                                string _PROCESS_TelePhNo = _row[1].ToString();

                                                string _src = _PROCESS_TelePhNo;
                                                // Both sides are compared as digits only, so "(555)
                                                // 123-4567" in the vault matches the hit
                                                // "555-123-4567", since both become 5551234567.
                                                _src = Regex.Replace(_src, @"[\D]", string.Empty).ToString();

                                                string _src1 = _RegEx;
                                                _src1 = Regex.Replace(_src1, @"[\D]", string.Empty).ToString();

                                                if (_src1 == _src)
                                                {
                                                    _isVaultTypelFound = true;
                                                    _RefType = _row[4].ToString();
                                                    _Category = this.GetVaultCategoryName(_row[2].ToString());
                                                    break;//processing matched
                                                }
                                            }

                                            if (_isVaultTypelFound)
                                            {
                                                if (this.AddProcessedResult(_RefType, _RegEx, _Category, string.Empty))
                                                {
                                                    _isVaultEntryAdded = true;
                                                }
                                            }
                                        }
                                        _PersonalInfoSelectedRows = null;
                                    }
                                }

                                if (this.SearchOpt.GeneralSearchOptions.Telephone)
                                {
                                    if (!_isVaultEntryAdded)
                                    {
                                        // The generic telephone row is added only when no vault
                                        // row handled the value.
                                        if (this.AddProcessedResult("Telephone No", _RegEx, string.Empty, "4B3FA0F6-EB6C-4b91-98B9-AA52959436F7"))
                                        {
                                            _isVaultEntryAdded = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                if (this.ScanProgress != null)
                {
                    this.ScanProgress(this);
                }

                if (this._Stop == true)
                {
                    goto BailedOut;
                }

                // This section runs only when vault search is on and a personal vault object
                // exists. The master table is searched first. After that come either the custom
                // vault detail rows, in selected search, or the personal vault detail rows, in
                // complete search.
                if (this.SearchOpt.SearchInfoFromVault)
                {
                    if (this._What2search.PersonalInformationVault != null)
                    {
                        int iPInfoTypeId = 0;
                        // When the master table is null, the master pass is skipped and
                        // iPInfoTypeId stays 0. The branches below read their own type ids from
                        // each row.
                        if (this._What2search.PersonalInformationVault.VaultMasterTable != null)
                        {
                            //traverse from master table, all infos are required means that only will search
                            cPersonalInformationType _pInfType = new cPersonalInformationType();
                            // The numeric type id for the master pass comes from
                            // cPersonalInformationType for a fixed key string. Through
                            // IsVaultSearchEnabled it decides whether the pass runs, and it is
                            // stored as the CategoryId of each hit.
                            iPInfoTypeId = Convert.ToInt32(_pInfType.GetPersonalInformationTypeId("1EEFD9F9-A5A2-418f-8020-518F1DE58642"));
                            _pInfType = null;

                            if (this.IsVaultSearchEnabled(iPInfoTypeId))
                            {   //identify information that is eligible for processing
                                // Each master row is searched through RegEx_Verify. The row's
                                // column 1 text is both the literal searched for and the value
                                // stored as PII_RefType, and the fixed key string is stored as
                                // PIIType. This loop raises no progress event and does not check
                                // Stop. Only RegEx_Verify checks Stop, per match, and when it
                                // leaves early this loop moves on to the next row.
                                enumerator = this._What2search.PersonalInformationVault.VaultMasterTable.Rows.GetEnumerator();
                                while (enumerator.MoveNext())
                                {
                                    DataRow _row = (DataRow)enumerator.Current;
                                    //FIND OUT TEXT
                                    this.RegEx_Verify(_row[1].ToString(), sText, _row[1].ToString(), "96dad452-f8d5-4ae3-a5f5-4aef3b574d5a", iPInfoTypeId.ToString());
                                }
                            }
                            _pInfType = null;
                        }
                        //processing remaining categories
                        if (!this.SearchOpt.SearchCompleteVault)
                        {//only detailed search


                            // In selected search the custom vault detail rows are read by
                            // position. Column 1 is the value to find, column 2 is the master id
                            // that gives the category name, column 3 is the type id that must be
                            // enabled, column 4 is the text stored as PIIType and column 5 is the
                            // category.
                            if (this._What2search.CustomInformationVault != null)
                            {
                                enumerator = this._What2search.CustomInformationVault.CustomVaultDetailTable.Rows.GetEnumerator();
                                while (enumerator.MoveNext())
                                {
                                    DataRow _row = (DataRow)enumerator.Current;

                                    if (this.ScanProgress != null)
                                    {
                                        this.ScanProgress(this);
                                    }
                                    if (this._Stop == true)
                                    {
                                        goto BailedOut;
                                    }

                                    // Convert.ToInt32 throws for a DBNull or non-numeric value.
                                    // This line is outside the per-row try, so such a value ends
                                    // the whole scan through the outer catch and ProcessText
                                    // returns false.
                                    iPInfoTypeId = Convert.ToInt32(_row[3]);
                                    if (this.IsVaultSearchEnabled(iPInfoTypeId))
                                    {
                                        // The cast accepts any integer, and a value not named in
                                        // the switch below goes to the default case.
                                        ePersonalInformationCategory _Category = (ePersonalInformationCategory)Convert.ToInt32(_row[5]);

                                        string _RefType = this.GetVaultCategoryName(_row[2].ToString());
                                        string _src = _row[4].ToString();

                                        // SSN, card and telephone rows are skipped here, because
                                        // the pattern sections above already compared those vault
                                        // values with their hits. Date rows go to KeyWord_Verify,
                                        // so that other written forms of the date are found too.
                                        switch (_Category)
                                        {
                                            case ePersonalInformationCategory.enumSocialSecurityNo:
                                            case ePersonalInformationCategory.enumCreditCard:
                                            case ePersonalInformationCategory.enumTelephoneNo:
                                                break;
                                            case ePersonalInformationCategory.enumDate:
                                                this.KeyWord_Verify(_row[1].ToString(), sText, _RefType, _src, iPInfoTypeId.ToString());
                                                break;
                                            default:
                                                // Any exception in this block, such as a value that
                                                // makes the filter impossible to parse, is swallowed
                                                // without logging, and the loop goes on with the
                                                // next row.
                                                try
                                                {
                                                    // When there is no recent-scan list, or the list is
                                                    // empty, every row is searched.
                                                    if (ExclusionListInRecentScan == null)
                                                    {
                                                        this.RegEx_Verify(_row[1].ToString(), sText, _RefType, _src, iPInfoTypeId.ToString());
                                                    }
                                                    else
                                                    {//Recent scan exclusion list
                                                        if (ExclusionListInRecentScan.Rows.Count == 0)
                                                        {
                                                            this.RegEx_Verify(_row[1].ToString(), sText, _RefType, _src, iPInfoTypeId.ToString());
                                                        }
                                                        else
                                                        {
                                                            // The filter finds recent-scan rows whose
                                                            // PRocessedInfo contains this row's column 4 text
                                                            // and whose FullStr ends with the value. Single
                                                            // quotes are doubled so that the value can sit
                                                            // inside a quoted DataTable expression, for example
                                                            // the value it's becomes FullStr LIKE '%it''s'.
                                                            string _ExcFilter = "PRocessedInfo LIKE '%" + _src.Replace("'", "''") + "%' AND FullStr LIKE '%" + _row[1].ToString().Replace("'", "''") + "'";
                                                            if (ExclusionListInRecentScan.Select(_ExcFilter).Length == 0)
                                                            {
                                                                this.RegEx_Verify(_row[1].ToString(), sText, _RefType, _src, iPInfoTypeId.ToString());
                                                            }
                                                            else
                                                            {//Check with Category
                                                                // The same filter is built again. The first select
                                                                // already found rows, so this test holds, and the
                                                                // row is searched only when its type id is 9.
                                                                _ExcFilter = "PRocessedInfo LIKE '%" + _src.Replace("'", "''") + "%' AND FullStr LIKE '%" + _row[1].ToString().Replace("'", "''") + "'";
                                                                if (ExclusionListInRecentScan.Select(_ExcFilter).Length > 0)
                                                                {
                                                                    if (iPInfoTypeId == 9)
                                                                    {//To fix wrong detection of custom vault in the recent scan exclusion list.
                                                                        this.RegEx_Verify(_row[1].ToString(), sText, _RefType, _src, iPInfoTypeId.ToString());
                                                                    }
                                                                    else
                                                                    {
                                                                        // Found in a recent scan and left out of this one, as in
                                                                        // the complete-vault branch below.
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception ex) { }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {//all complete vault
                            // In complete-vault mode the personal vault detail rows are used, with
                            // the same column layout. IsVaultSearchEnabled returns true for every
                            // type id in this mode, so every row is considered.
                            if (this._What2search.PersonalInformationVault.VaultDetailTable != null)
                            {
                                //Processing vault detail table
                                enumerator = this._What2search.PersonalInformationVault.VaultDetailTable.Rows.GetEnumerator();
                                while (enumerator.MoveNext())
                                {
                                    DataRow _row = (DataRow)enumerator.Current;

                                    if (this.ScanProgress != null)
                                    {
                                        this.ScanProgress(this);
                                    }
                                    if (this._Stop == true)
                                    {
                                        goto BailedOut;
                                    }

                                    // As in the selected branch, a DBNull or non-numeric type id
                                    // or category throws outside the per-row try and ends the scan
                                    // through the outer catch.
                                    iPInfoTypeId = Convert.ToInt32(_row[3]);
                                    if (this.IsVaultSearchEnabled(iPInfoTypeId))
                                    {
                                        ePersonalInformationCategory _Category = (ePersonalInformationCategory)Convert.ToInt32(_row[5]);

                                        string _RefType = this.GetVaultCategoryName(_row[2].ToString());
                                        string _src = _row[4].ToString();

                                        switch (_Category)
                                        {
                                            case ePersonalInformationCategory.enumSocialSecurityNo:
                                            case ePersonalInformationCategory.enumCreditCard:
                                            case ePersonalInformationCategory.enumTelephoneNo:
                                                break;
                                            case ePersonalInformationCategory.enumDate:
                                                // Unlike the selected branch, no type id is passed
                                                // here, so date hits in complete mode get an empty
                                                // CategoryId.
                                                this.KeyWord_Verify(_row[1].ToString(), sText, _RefType, _src);
                                                break;
                                            default:
                                                // An exception raised while a row is filtered or
                                                // searched is swallowed here without logging, and
                                                // the next row is processed.
                                                try
                                                {
                                                    if (ExclusionListInRecentScan == null)
                                                    {
                                                        this.RegEx_Verify(_row[1].ToString(), sText, _RefType, _src, iPInfoTypeId.ToString());
                                                    }
                                                    else
                                                    {//Recent scan exclusion list
                                                        // In this branch a match in the recent-scan list
                                                        // always skips the row, with no type-id case as in
                                                        // the selected branch. An empty recent-scan table
                                                        // selects nothing, so every row is searched.
                                                        string _ExcFilter = "PRocessedInfo LIKE '%" + _src.Replace("'", "''") + "%' AND FullStr LIKE '%" + _row[1].ToString().Replace("'", "''") + "'";
                                                        if (ExclusionListInRecentScan.Select(_ExcFilter).Length == 0)
                                                        {
                                                            this.RegEx_Verify(_row[1].ToString(), sText, _RefType, _src, iPInfoTypeId.ToString());
                                                        }
                                                    }
                                                }
                                                catch (Exception ex) { }
                                                break;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

                if (_ExcludeSSN != null)
                {
                    _ExcludeSSN.Clear();
                    _ExcludeSSN = null;
                }

                if (_RegexMatches != null)
                {
                    _RegexMatches = null;
                }
                // This line is reached only when every section has finished. Each goto BailedOut
                // jumps past it and leaves _RetVal false.
                _RetVal = true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The partly filled Result stays as it is,
                // and false is returned.
                this.m_Logger.WriteLog("ProcessText", ex.Message);
            }
        // Normal completion and every Stop exit end at this label, and rows already added to
        // Result are kept either way.
        BailedOut:
            return _RetVal;
        }

        /// <summary>
        /// Function returns True if particular search category is enabled.
        /// </summary>
        /// <param name="intPInfoTypeId"></param>
        /// <returns></returns>
        private bool IsVaultSearchEnabled(int intPInfoTypeId)
        {
            bool _RetVal = false;
            string filter = null;
            try
            {
                // In complete-vault mode every type counts as enabled. Otherwise a type is enabled
                // only when VaultSearchOptions has at least one row with this PersonalInfoType_Id,
                // Active=1, this module's number and a Category other than 3. A null or empty
                // options table gives false.
                if (!this.SearchOpt.SearchCompleteVault)
                {
                    if (this.SearchOpt.VaultSearchOptions != null)
                    {
                        if (this.SearchOpt.VaultSearchOptions.Rows.Count > 0)
                        {
                            // For example, type id 12 with a module value of 1 gives the filter
                            // PersonalInfoType_Id=12 AND Active=1 AND CallingModule=1 AND
                            // (Category<>3).
                            filter = "PersonalInfoType_Id=" + intPInfoTypeId + " AND Active=1 AND CallingModule=" + (int)this.m_CallingModule;
                            filter += " AND (Category<>3)";
                            DataRow[] _FiltredRows = this.SearchOpt.VaultSearchOptions.Select(filter);
                            if (_FiltredRows != null)
                            {
                                if (_FiltredRows.Length > 0)
                                {
                                    _RetVal = true;
                                }
                                _FiltredRows = null;
                            }
                        }
                    }
                }
                else
                {
                    _RetVal = true;
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a column missing from VaultSearchOptions, is logged and
                // gives false, so that type is left out of the vault search.
                this.m_Logger.WriteLog("bVaultSearchEnabled", ex.Message);
            }
            return _RetVal;
        }

        /// <summary>
        /// Function returns True if particular search category is enabled.
        /// </summary>
        /// <param name="Category"></param>
        /// <returns></returns>
        private bool IsVaultSearchEnabled(ePersonalInformationCategory Category)
        {
            bool _RetVal = false;
            string filter = null;
            try
            {
                // The rule is the same as in the type-id overload, but rows are matched by their
                // Category column. Because the filter also requires Category<>3, a category whose
                // value is 3 always gives false outside complete-vault mode.
                if (!this.SearchOpt.SearchCompleteVault)
                {
                    if (this.SearchOpt.VaultSearchOptions != null)
                    {
                        if (this.SearchOpt.VaultSearchOptions.Rows.Count > 0)
                        {
                            filter = "Category=" + (int)Category + " AND Active=1 AND CallingModule=" + (int)this.m_CallingModule + " AND (Category<>3)";
                            DataRow[] _FiltredRows = this.SearchOpt.VaultSearchOptions.Select(filter);
                            if (_FiltredRows != null)
                            {
                                if (_FiltredRows.Length > 0)
                                {
                                    _RetVal = true;
                                }
                                _FiltredRows = null;
                            }
                        }
                    }
                }
                else
                {
                    _RetVal = true;
                }
            }
            catch (Exception ex)
            {
                // As in the other overload, a failed select is logged and the category counts as
                // disabled.
                this.m_Logger.WriteLog("IsVaultSearchEnabled", ex.Message);
            }
            return _RetVal;
        }

        /// <summary>
        /// Function to filter records from VaultTable depends on given parameter
        /// </summary>
        /// <param name="PInfoCategory"></param>
        /// <returns></returns>
        private DataRow[] GetSelectedVaultTypeRows(ePersonalInformationCategory PInfoCategory, DataTable ExclusionListInRecentScan = null)
        {
            DataRow[] _RetVal = null;
            string _IDs = null;
            try
            {
                // In selected mode, the enabled option rows for this category supply ids from
                // their column 1. Custom vault rows must carry one of those ids in FullStr and
                // have Refference_Info_Type_Id=-1. In complete mode every personal vault detail
                // row of the category is taken.
                if (!this.SearchOpt.SearchCompleteVault)
                {
                    string _filter = "Category=" + (int)PInfoCategory + " AND Active=1 AND CallingModule=" + (int)this.m_CallingModule;
                    _filter += " AND (Category<>3)";
                    DataRow[] DesiredRows = this.SearchOpt.VaultSearchOptions.Select(_filter);
                    if (DesiredRows != null)
                    {
                        if (DesiredRows.Length > 0)
                        {//Taking Pii_Type Ids
                            if (this._What2search.CustomInformationVault != null)
                            {
                                if (this._What2search.CustomInformationVault.CustomVaultDetailTable != null)
                                {//Both Advanced Vault and Custom Vault are not NULLs
                                    _IDs = string.Empty;
                                    foreach (DataRow _FRow in DesiredRows)
                                    {
                                        // This builds a comma-terminated list: option rows with
                                        // ids 4 and 7 give "4,7,", which goes inside IN( ) in the
                                        // filter below.
                                        _IDs += Convert.ToInt32(_FRow[1]) + ",";
                                    }

                                    if (this._What2search.CustomInformationVault.CustomVaultDetailTable.Rows.Count > 0)
                                    {//Custom Vault has some values
                                        _RetVal = this._What2search.CustomInformationVault.CustomVaultDetailTable.Select("Category=" + (int)PInfoCategory + " AND Refference_Info_Type_Id=-1 AND FullStr IN(" + _IDs + ")");
                                    }
                                }
                            }
                        }
                        DesiredRows = null;
                    }
                }
                else
                {
                    if (this._What2search.PersonalInformationVault.VaultDetailTable != null)
                    {
                        if (this._What2search.PersonalInformationVault.VaultDetailTable.Rows.Count > 0)
                        {
                            _RetVal = this._What2search.PersonalInformationVault.VaultDetailTable.Select("Category=" + (int)PInfoCategory);
                        }
                    }
                }

                // Rows whose PII column equals the PII of any recent-scan row are dropped, with
                // both sides converted to strings. When nothing was selected, the result is an
                // empty array, not null.
                List<DataRow> _ExcludedRows = new List<DataRow>();
                List<DataRow> _FinalCollectiton = new List<DataRow>();

                if (_RetVal != null)
                {
                    foreach (DataRow _currrow in _RetVal)
                    {
                        _FinalCollectiton.Add(_currrow);
                        if (ExclusionListInRecentScan != null)
                        {
                            foreach (DataRow _exc in ExclusionListInRecentScan.Rows)
                            {
                                if (Convert.ToString(_currrow["PII"]) == Convert.ToString(_exc["PII"]))
                                {
                                    _ExcludedRows.Add(_currrow);
                                    break;
                                }
                            }
                        }

                    }
                }
                _FinalCollectiton.RemoveAll(x => _ExcludedRows.Contains(x));
                _RetVal = _FinalCollectiton.ToArray();
                _ExcludedRows = null;
                _FinalCollectiton = null;
            }
            catch (Exception ex)
            {
                // After an exception the method returns whatever _RetVal held at that point. That
                // is null if a select failed, or the unfiltered rows if the PII comparison failed,
                // for example because a table has no PII column.
                this.m_Logger.WriteLog("GetSelectedVaultTypeRows", ex.Message);
            }
            return _RetVal;
        }

        /// <summary>
        /// Function to retrieve actual desired value against it's ID from aVault table
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetVaultCategoryName(string id)
        {
            string Retval = string.Empty;
            try
            {
                if (this._What2search.PersonalInformationVault.VaultDetailTable != null)
                {
                    // The master row whose Id equals the numeric id is looked up, and its second
                    // column is returned. A non-numeric id throws in Convert.ToInt32, is logged
                    // and gives an empty name. An id with no master row also gives an empty name.
                    DataRow[] _DesiredRows = this._What2search.PersonalInformationVault.VaultMasterTable.Select("Id=" + Convert.ToInt32(id));
                    if (_DesiredRows != null)
                    {
                        if (_DesiredRows.Length > 0)
                        {
                            Retval = _DesiredRows[0].ItemArray[1].ToString();
                        }
                        _DesiredRows = null;
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("GetVaultCategoryName", ex.Message);
            }
            return Retval;
        }

        /// <summary>
        /// Using this function when handling Keyword and RegEx Searches
        /// which requires text to be passed as the regular expression and Items retrived from Detail Table
        /// </summary>
        /// <param name="part1">Regular Expression</param>
        /// <param name="FromText">Text To be Searched</param>
        /// <param name="part3">Category</param>
        /// <param name="Part4">RefID</param>
        /// <param name="CategoryID"></param>
        /// <returns></returns>
        private bool RegEx_Verify(string part1, string FromText, string part3, string Part4, string CategoryID = "")
        {
            // Retval is never set to true, so the method returns false in every case, and the
            // callers in this class ignore the result.
            bool Retval = false;
            try
            {
                // part1 is escaped, so it is searched as literal text, without regard to case.
                // Each hit goes through bCheckWholeWord: for the value "alpha" in "alpha alphabet"
                // the first hit is kept, and the second is rejected because a letter follows it. A
                // kept hit is stored with Part4 as PIIType, the matched text in the source text's
                // own casing as PII, part3 as PII_RefType and CategoryID as CategoryId.
                if (!string.IsNullOrEmpty(part1))
                {
                    string _RegExOf1 = Regex.Escape(part1);

                    MatchCollection _RegexMatches = Regex.Matches(FromText, _RegExOf1, RegexOptions.IgnoreCase);

                    foreach (Match m in _RegexMatches)
                    {
                        if (this.ScanProgress != null)
                        {
                            this.ScanProgress(this);
                        }

                        // Stop ends only this method. The caller goes on and has to check Stop
                        // itself.
                        if (this._Stop == true)
                        {
                            goto BailedOut;
                        }

                        string part2 = m.Value;


                        if (this.bCheckWholeWord(FromText, m))
                        {
                            this.AddProcessedResult(Part4, part2, part3, CategoryID);
                        }
                    }
                    if (_RegexMatches != null)
                    {
                        _RegexMatches = null;
                    }
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("RegEx_Verify", ex.Message);
            }

        BailedOut:
            return Retval;
        }


        /// <summary>
        /// Using this function when handling Custom Vault (Date)
        /// which requires text to be passed as the regular expression  and Items retrived from Detail Table
        /// </summary>
        /// <param name="part1"></param>
        /// <param name="FromText"></param>
        /// <param name="part3"></param>
        /// <param name="Part4"></param>
        /// <param name="CategoryID"></param>
        /// <returns></returns>
        private bool KeyWord_Verify(string part1, string FromText, string part3, string Part4, string CategoryID = "")
        {
            //handling keyword, Date keywords
            bool Retval = false;
            try
            {
                MatchCollection _RegexMatches;
                string str1 = part1;

                // part1 has to be a date written as dd-MM-yyyy. The date is written out in further
                // formats joined with |, which makes a regex alternation. Month names come from
                // the current culture, and in a custom format / stands for the culture's date
                // separator. In an English culture, "05-03-2021" gives
                // "05-03-2021|05-Mar-2021|05-March-2021|03-05-2021|...". A value that does not
                // parse throws, is logged, and nothing is searched.
                if (!string.IsNullOrEmpty(str1))
                {
                    DateTime dt = System.DateTime.ParseExact(part1, "dd-MM-yyyy", null);
                    str1 = str1 + "|" + dt.ToString("dd-MMM-yyyy");
                    str1 = str1 + "|" + dt.ToString("dd-MMMM-yyyy");
                    str1 = str1 + "|" + dt.ToString("MM-dd-yyyy");
                    str1 = str1 + "|" + dt.ToString("dd-MM-yyyy");
                    str1 = str1 + "|" + dt.ToString("MMM-dd-yyyy");
                    str1 = str1 + "|" + dt.ToString("dd/MMMM/yyyy");
                    str1 = str1 + "|" + dt.ToString("dd/MM/yyyy");
                    str1 = str1 + "|" + dt.ToString("MM/dd/yyyy");
                    str1 = str1 + "|" + dt.ToString("MMM/dd/yyyy");
                    str1 = str1 + "|" + dt.ToString("dd.MMM.yyyy");
                    str1 = str1 + "|" + dt.ToString("dd.MMMM.yyyy");
                    str1 = str1 + "|" + dt.ToString("dd.MM.yyyy");
                    str1 = str1 + "|" + dt.ToString("MM.dd.yyyy");
                    str1 = str1 + "|" + dt.ToString("MMM.dd.yyyy");
                    str1 = str1 + "|" + dt.ToString("dd MMM yyyy");
                    str1 = str1 + "|" + dt.ToString("yyyy-MMM-dd");
                    str1 = str1 + "|" + dt.ToString("yyyy-MMMM-dd");
                    str1 = str1 + "|" + dt.ToString("MM dd yyyy");
                }
                // A null part1 makes this call throw, and the exception is logged. An empty part1
                // leaves the pattern empty, which yields a zero-length match at each position.
                _RegexMatches = Regex.Matches(FromText, str1, RegexOptions.IgnoreCase);

                foreach (Match m in _RegexMatches)
                {
                    if (this.ScanProgress != null)
                    {
                        this.ScanProgress(this);
                    }

                    if (this._Stop == true)
                    {
                        goto BailedOut;
                    }

                    string part2 = m.Value;

                    // Hits pass the same boundary test as the literal searches and are stored with
                    // the same column order as in RegEx_Verify.
                    if (this.bCheckWholeWord(FromText, m))
                    {
                        this.AddProcessedResult(Part4, part2, part3, CategoryID);
                    }
                }

                if (_RegexMatches != null)
                {
                    _RegexMatches = null;
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("KeyWord_Verify", ex.Message);
            }

        BailedOut:
            return Retval;
        }

        /// <summary>
        /// Storing processed result
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <param name="param4"></param>
        /// <returns></returns>
        private bool AddProcessedResult(string param1, string param2, string param3, string param4 = "")
        {
            bool Retval = false;
            try
            {
                // A row is added only when bCheckExclusionTable finds no matching exclusion entry,
                // and cGlobal.returnMaskedValue builds the masked column from the value. The
                // return value is true whenever no exception occurred, whether or not a row was
                // stored, and callers use it to mark a hit as handled.
                if (this.bCheckExclusionTable(param1, param2))
                {
                    object[] rowResult = { param1, param2, param3, cGlobal.returnMaskedValue(param2), param4 };
                    // The column order is PIIType, PII, PII_RefType, PII_MaskedValue, CategoryId,
                    // matching the table built in ProcessText.
                    this._Result.Rows.Add(rowResult);
                }
                Retval = true;
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("AddProcessedResult", ex.Message);
            }

            return Retval;
        }

        /// <summary>
        /// Function to check whether information from PrimaryStorage and PrimaryStorageExclusion //exclusion list
        /// </summary>
        /// <param name="param1">string</param>
        /// <param name="param2">PI Info</param>
        /// <returns></returns>
        private bool bCheckExclusionTable(string param1, string param2)
        {
            // Starts as true, meaning keep the hit, and turns false at the first exclusion row
            // that matches. An exception, including one from a null ExclusionList, is logged and
            // leaves true, so the hit is kept.
            bool _RetVal = true;
            try
            {
                if (this._What2search.ExclusionList.ExclusionTable != null)
                {
                    foreach (DataRow _rowExcl in this._What2search.ExclusionList.ExclusionTable.Rows)
                    {
                        // Each exclusion row is compared by the category in its own column 4, not
                        // by the type of the hit, and param1 plays no part. For example, a
                        // telephone-category entry "(555) 123-4567" also excludes the hit
                        // "555-123-4567", whichever section found it, because both reduce to
                        // 5551234567.
                        ePersonalInformationCategory _CurrCategory = (ePersonalInformationCategory)Convert.ToInt32(_rowExcl[4]);
                        string _CurrVal = _rowExcl[1].ToString();
                        switch (_CurrCategory)
                        {
                            case ePersonalInformationCategory.enumSocialSecurityNo:
                                // SSN entries must equal the hit exactly, with dashes and spaces
                                // included.
                                if (_CurrVal == param2)
                                {
                                    _RetVal = false;
                                    goto BailedOut;
                                }
                                break;
                            case ePersonalInformationCategory.enumCreditCard:
                            case ePersonalInformationCategory.enumTelephoneNo:
                                if (this._bClearsAllNonDecimal(_CurrVal, param2))
                                {
                                    _RetVal = false;
                                    goto BailedOut;
                                }
                                break;
                            case ePersonalInformationCategory.enumDate:
                                if (this._bCompareDateValues(_CurrVal, param2))
                                {
                                    _RetVal = false;
                                    goto BailedOut;
                                }
                                break;
                            default:
                                if (this._bComparenonDateNonDecimalValues(_CurrVal, param2))
                                {
                                    _RetVal = false;
                                    goto BailedOut;
                                }
                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("bCheckExclusionTable", ex.Message);
            }

        BailedOut:
            return _RetVal;
        }
        /// <summary>
        /// Every non-digit is removed from both strings before they are compared, so "(555)
        /// 123-4567" and "555.123.4567" both become "5551234567" and count as equal.
        /// </summary>
        private bool _bClearsAllNonDecimal(string param1, string param2)
        {
            bool _RetVal = false;
            try
            {
                string _categoryVAlue = param1;
                _categoryVAlue = Regex.Replace(_categoryVAlue, @"[\D]", string.Empty);
                string _LookedUpT = param2;
                _LookedUpT = Regex.Replace(_LookedUpT, @"[\D]", string.Empty);
                if (_LookedUpT == _categoryVAlue)
                {
                    _RetVal = true;
                    goto BailedOut;
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("_bClearsAllNonDecimal", ex.Message);
            }

        BailedOut:
            return _RetVal;
        }
        /// <summary>
        /// Function to compare GeneralText vs Regular expression text (formats text to LOWER CASE)
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        private bool _bComparenonDateNonDecimalValues(string param1, string param2)
        {
            bool _RetVal = false;
            try
            {
                string _categoryVAlue = param1;
                // Null or empty strings are left as they are, and ToLower uses the current
                // culture. The test is whole-string equality after lowercasing, so "Alpha" matches
                // "ALPHA" but not "Alpha beta".
                if (!string.IsNullOrEmpty(_categoryVAlue))
                {
                    _categoryVAlue = _categoryVAlue.ToLower();
                }

                string _LookedUpT = param2;
                if (!string.IsNullOrEmpty(_LookedUpT))
                {
                    _LookedUpT = _LookedUpT.ToLower();
                }

                if (_LookedUpT == _categoryVAlue)
                {
                    _RetVal = true;
                    goto BailedOut;
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("_bComparenonDecimalValues", ex.Message);
            }

        BailedOut:
            return _RetVal;
        }
        /// <summary>
        /// Function to compare Date values
        /// </summary>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <returns></returns>
        private bool _bCompareDateValues(string param1, string param2)
        {
            bool _RetVal = false;
            try
            {
                string _categoryVAlue = param1;

                // The stored exclusion value must parse as dd-MM-yyyy. A value that does not parse
                // throws, is logged and gives false. An empty stored value also gives false.
                if (!string.IsNullOrEmpty(_categoryVAlue))
                {
                    DateTime dt = System.DateTime.ParseExact(param1, "dd-MM-yyyy", null);
                    _categoryVAlue += "|" + dt.ToString("dd-MMM-yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd-MMMM-yyyy");
                    _categoryVAlue += "|" + dt.ToString("MM-dd-yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd-MM-yyyy");
                    _categoryVAlue += "|" + dt.ToString("MMM-dd-yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd/MMM/yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd/MMMM/yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd/MM/yyyy");
                    _categoryVAlue += "|" + dt.ToString("MM/dd/yyyy");
                    _categoryVAlue += "|" + dt.ToString("MMM/dd/yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd.MMM.yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd.MMMM.yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd.MM.yyyy");
                    _categoryVAlue += "|" + dt.ToString("MM.dd.yyyy");
                    _categoryVAlue += "|" + dt.ToString("MMM.dd.yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd MMM yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd MMMM yyyy");
                    _categoryVAlue += "|" + dt.ToString("dd MM yyyy");
                    _categoryVAlue += "|" + dt.ToString("MM dd yyyy");
                    _categoryVAlue += "|" + dt.ToString("MMM dd yyyy");
                    _categoryVAlue += "|" + dt.ToString("yyyy-MM-dd");
                    // Contains runs on the whole joined string, so the hit counts when it appears
                    // anywhere in it. For example, the hit "05/03/2021" is found for the stored
                    // value "05-03-2021" in a culture whose date separator is /.
                    _RetVal = _categoryVAlue.Contains(param2);
                    if (_RetVal)
                    {
                        goto BailedOut;
                    }
                }

            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("_bCompareNonDecimalValues", ex.Message);
            }

        BailedOut:
            return _RetVal;
        }
        /// <summary>
        /// Returns true only when neither character directly before or after the match is an ASCII
        /// letter or digit. A match at the very start or end of the text leaves that side at -1,
        /// which counts as a boundary. Lowercasing first folds A-Z into the 97-122 range, so only one
        /// letter range is tested. If an exception is thrown, it is logged and the initial true is
        /// returned.
        /// </summary>
        private bool bCheckWholeWord(string FromText, Match m)
        {
            bool _RetVal = true;
            string _before, _after;
            _before = string.Empty;
            _after = string.Empty;
            bool match1 = true;
            bool match2 = true;
            int matchingCharBefore = -1;
            int matchingCharAfter = -1;
            try
            {
                // Only ASCII letters and digits block a match. In "id:123-45-6789" the character
                // before the match is ':' and nothing follows it, so the match is whole. In
                // "x123-45-6789" the x makes it fail, while "é123-45-6789" still passes.
                if (m.Index > 0)
                {
                    _before = FromText.Substring(m.Index - 1, 1);
                    _before = _before.ToLower();
                    matchingCharBefore = _before[0];
                }
                if (!(FromText.Length <= (m.Index + m.Length)))
                {
                    _after = FromText.Substring(m.Index + m.Length, 1);
                    _after = _after.ToLower();
                    matchingCharAfter = _after[0];
                }

                if (!(((matchingCharBefore >= 97) & (matchingCharBefore <= 122)) || ((matchingCharBefore >= 48) & (matchingCharBefore <= 57))))
                {
                    match1 = false;

                }
                if (!(((matchingCharAfter >= 97) & (matchingCharAfter <= 122)) || ((matchingCharAfter >= 48) & (matchingCharAfter <= 57))))
                {
                    match2 = false;
                }
                _RetVal = !match1 && !match2;
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("bCheckWholeWord", ex.Message);
            }
            return _RetVal;
        }

        /// <summary>
        /// Uses the same boundary rule as bCheckWholeWord, after which the separator layout of the
        /// raw match must pass bCheckCardDigits. When the first character of the match is a digit,
        /// the character before the match is tested. Otherwise the first character of the match
        /// itself is tested, and the end of the match is handled the same way with its last
        /// character.
        /// </summary>
        private bool bCheckWholeWordCreditCard(string FromText, Match m)
        {
            bool _RetVal = true;
            string _before, _after;
            _before = string.Empty;
            _after = string.Empty;
            bool match1 = true;
            bool match2 = true;
            int matchingCharBefore = -1;
            int matchingCharAfter = -1;
            try
            {
                if (m.Index > 0)
                {
                    int matchingCharOfValue = m.Value[0];
                    if ((matchingCharOfValue >= 48) & (matchingCharOfValue <= 57)) // check for digit
                    {
                        _before = FromText.Substring(m.Index - 1, 1); // include nearest outer char
                    }
                    else
                    {
                        _before = FromText.Substring(m.Index, 1); // bcoz we don't need forenearest char
                    }
                    _before = _before.ToLower();
                    matchingCharBefore = _before[0];
                }
                if (!(FromText.Length <= (m.Index + m.Length)))
                {
                    int matchingCharOfValue = m.Value[m.Value.Length-1];
                    if ((matchingCharOfValue >= 48) & (matchingCharOfValue <= 57)) // check for digit
                    {
                        _after = FromText.Substring(m.Index + m.Length, 1);
                    }
                    else
                    {
                        _after = FromText.Substring(m.Index + m.Length - 1, 1);
                    }
                    _after = _after.ToLower();
                    matchingCharAfter = _after[0];
                }

                if (!(((matchingCharBefore >= 97) & (matchingCharBefore <= 122)) || ((matchingCharBefore >= 48) & (matchingCharBefore <= 57))))
                {
                    match1 = false;

                }
                if (!(((matchingCharAfter >= 97) & (matchingCharAfter <= 122)) || ((matchingCharAfter >= 48) & (matchingCharAfter <= 57))))
                {
                    match2 = false;
                }
                _RetVal = !match1 && !match2;

                // The layout is checked only for matches that pass the boundary test. An exception
                // in the boundary part is logged and leaves the initial true.
                if (_RetVal){
                    _RetVal = bCheckCardDigits(m.Value);
                }
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("bCheckWholeWordCreditCard", ex.Message);
            }
            return _RetVal;
        }

        /// <summary>
        /// Checks the layout of the characters in a card match. A dash, else a space, must sit
        /// between every group of four; with neither, only a value made of nothing but digits
        /// passes: "1234567812345678" and "1234 5678 1234 5678" pass, "1234 56781234 5678" fails.
        /// Any exception is logged and gives false.
        /// </summary>
        private bool bCheckCardDigits(String param1)
        {
            bool _RetVal = false;
            try
            {
                int num = -1;
                String symbol = @"-";
                // The dash is looked for first and the space only when there is no dash, so a
                // value with both is judged by its dash positions alone.
                num = param1.IndexOf(symbol);
                if (num == -1)
                {
                symbol = " ";
                num = param1.IndexOf(symbol);
                }
                // A separator other than a dash or space, such as a tab, which the card pattern
                // accepts as \s, leaves num at -1. The digits-only test below then fails, so such
                // a hit is dropped.
                if (num != -1)
                {
                int len = -1;
                // The first separator must be at index 3 or 4. From there, every 4th or every 5th
                // character respectively must be that separator, up to the end. For "1234 5678
                // 1234 5678" the first space is at 4, so indexes 4, 9 and 14 are checked. A first
                // separator at any other index leaves _RetVal false.
                if (num == 3)
                 {
                    len = 4;
                }
                if (num == 4)
                {
                    len = 5;
                }
                if (len != -1)
                {
                    while (num < param1.Length)
                    {
                        if (param1[num].ToString() != symbol) {
                        return false;
                        }
                        num += len;
                    }
                    _RetVal = true;
                }
                }
                else
                {
                    string _TempExcProcessed = param1;
                    _TempExcProcessed = Regex.Replace(_TempExcProcessed, @"[\D]", string.Empty);
                    if (_TempExcProcessed == param1)
                    {
                          _RetVal = true;
                    }
                }
                
            }
            catch (Exception ex)
            {
                this.m_Logger.WriteLog("bCheckCardDigits", ex.Message);
            }
            return _RetVal;
        }

        #endregion
        /// <summary>
        /// Clears and disposes the result table and then drops it, so a Result reference taken
        /// earlier now points to an emptied, disposed table. Copy the results before disposing. The
        /// logger reference is only dropped.
        /// </summary>
        public void Dispose()
        {
            if (this._Result != null)
            {
                this._Result.Clear();
                this._Result.Dispose();
                this._Result = null;
            }
            if (this.m_Logger != null)
            {
                this.m_Logger = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
