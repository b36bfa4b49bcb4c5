/*
 * Scans the current-user registry hive for text that matches the configured identities, collects
 * the hits in a DataTable, and can later redact or delete single values. Scan first sizes the work
 * with GetProgressMaximum. ScanKey then walks the hive depth-first and hands each key to
 * ScanKeyValues, which turns string-typed values into text, passes that text to a cFilterText
 * instance and copies the filter's result rows into the scan table through
 * AddFileInfo2ResultTable. The Stop flag is read by all of these loops and ends them early; Scan
 * never clears it. RedactValue reopens one value from its full key path, rewrites matches through
 * RedactText and IsValid, and writes the value back with its original kind, while DeleteValue
 * removes a value or blanks the default one.
 */
using System;
using System.Data;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace ElreTia
{
    /// <summary>
    /// Implements IDisposable so that the logger and the filter object created by this class can be
    /// released.
    /// </summary>
    public class cRegistry : IDisposable
    {

        #region "ENUMERATION and DELEGATES"

        /// <summary>
        /// Raised by ScanKey for each subkey it opens, by ScanKeyValues for each value it reads,
        /// and once at the end of Scan. Every call passes the same fileProgress object, so its
        /// fields change between calls.
        /// </summary>
        public delegate void delScanProgress(object Sender, cProgressEventArg oProgress);

        public event delScanProgress ScanProgress;

        /// <summary>
        /// Receives the scan table's row count after each row is added, together with that row's
        /// values.
        /// </summary>
        public delegate void delItemFoundProgress(int nItemFound,object[] itemFoundArray);

        public event delItemFoundProgress ItemFoundProgress;

        /// <summary>
        /// Raised twice per DeleteValue call when a key name is given: once before the attempt and
        /// once after it. Only the first is raised when the key name is empty.
        /// </summary>
        public delegate void delDeleteProgress(object Sender, cProgressEventArg oProgress);

        public event delDeleteProgress DeleteProgress;

        /// <summary>
        /// Raised by RedactValue at the start and at completion, and by RedactText when the
        /// progress percentage changes.
        /// </summary>
        public delegate void delRedactProgress(object Sender, cProgressEventArg oProgress);

        public event delRedactProgress RedactProgress;

        #endregion

        #region "PRIVATE MEMBER VARIABLES"

        /// <summary>
        /// Cancellation flag polled inside the scan loops. Because Scan never resets it, a caller
        /// must set Stop back to false before scanning again.
        /// </summary>
        private bool bStop;
        private cLogger objLogger;
        /// <summary>
        /// Progress object for the scan in progress. Scan creates it, and ScanKey and ScanKeyValues
        /// increment and report it, so those two must run only from within Scan.
        /// </summary>
        private cProgressEventArg fileProgress;

        /// <summary>
        /// Built once and then only cleared, so the ScanResult reference stays the same for the
        /// lifetime of this object.
        /// </summary>
        private DataTable dtScanResult;
        private cWhat2Search clsWhat2Search;
        /// <summary>
        /// Replaced by a new instance on every Scan. ScanKeyValues and AddFileInfo2ResultTable both
        /// depend on it being set.
        /// </summary>
        private cFilterText objFilterText;
        private char cRedactChar;
        /// <summary>
        /// Becomes the starting MaxLimit of redaction progress. It is -1 until a caller sets it.
        /// </summary>
        private int nItemCount;   // Maximum identities count

        /// <summary>
        /// Shared between RedactValue and RedactText. RedactValue creates it and sets it to null at
        /// the end, so RedactText must be called only from inside RedactValue.
        /// </summary>
        private cProgressEventArg objRedactInfo;
        /// <summary>
        /// Last progress percentage seen by RedactText. It keeps its value between calls, so the
        /// first match of a new redaction reports only if its percentage differs from the one left
        /// over.
        /// </summary>
        private int oldProg;

        #endregion

        #region " PROPERTIES"

        /// <summary>
        /// Setting this to true makes the scan methods return or break at their next check. While
        /// it stays true, Scan returns false without doing anything.
        /// </summary>
        public bool Stop
        {
            get
            {
                return bStop;
            }
            set
            {
                bStop = value;
            }
        }

        /// <summary>
        /// Returns winforms datatable loaded with extracted information & objects containing identified identities
        /// </summary>
        public DataTable ScanResult
        {
            // Scan clears the rows at its start, so a caller holding this table loses the earlier
            // results when the next scan begins.
            get { return dtScanResult; }
        }

        /// <summary>
        /// Object containing Identities to search
        /// </summary>
        public cWhat2Search What2Search
        {
            get { return clsWhat2Search; }
            set { clsWhat2Search = value; }
        }

        /// <summary>
        /// The character repeated over every redacted match. The constructor sets it to 'X'.
        /// </summary>
        public char RedactChar
        {
            get { return cRedactChar; }
            set { cRedactChar = value; }
        }

        /// <summary>
        /// Value to assign max.registy values count.
        /// </summary>
        public Int32 MaxIdentitiesCount   // Maximum identities count
        {
            get { return nItemCount; }
            set { nItemCount = value; }
        }

        #endregion

        #region " METHODS"

        /// <summary>
        /// Object initialization
        /// </summary>
        public cRegistry()
        {
            cGlobal.FixCulture();

            objLogger = new cLogger();

            fileProgress = null;
            cRedactChar = 'X';
            // -1 means no expected count. RedactText raises MaxLimit whenever progress passes it,
            // so the first match turns -1 into 1.
            this.nItemCount = -1;
            this.ScanProgress = null;
            objRedactInfo = new cProgressEventArg();
            oldProg=0;

            //load classname.area in logger
            InitializeLogger();
            // Builds the result table now, so ScanResult is not null even before the first scan.
            ResetScanResultMemTable();
        }

        private void InitializeLogger()
        {
            // Copies the logging switch and the area from cGlobal, then sets the class name from
            // the shared string lookup.
            objLogger.Logging = cGlobal.Logging;
            objLogger.Area = cGlobal.Area;
            objLogger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1232);//"cRegistry"
        }

        /// <summary>
        /// Counts the subkeys beneath key recursively, adding SubKeyCount at each level. For
        /// example, a root with 2 subkeys, the first of which has 3 subkeys and the second none,
        /// gives 2 + 3 = 5. This matches ScanKey, which adds 1 for each subkey it opens.
        /// </summary>
        private Int64 GetProgressMaximum(RegistryKey key)
        {
            Int64 nMaximum = 0;
            string[] regKeys;
            RegistryKey subKey;

            try
            {
                // SubKeyCount includes subkeys that may later fail to open. Those are counted here
                // but never incremented by ScanKey, which is why Scan sets progress to the maximum
                // at the end.
                nMaximum = nMaximum + key.SubKeyCount;
                regKeys = key.GetSubKeyNames();

                foreach (string s in regKeys)
                {
                    try
                    {

                        if (bStop)
                        {
                            // Returns the partial count reached so far when Stop is set.
                            return nMaximum;
                        }

                        // Opened with write access, as ScanKey opens them. A subkey that cannot be
                        // opened goes to the catch below and adds nothing beyond its place in
                        // SubKeyCount.
                        subKey = key.OpenSubKey(s, true);
                        if (subKey != null)
                        {
                            // Uses the same exclusion test as ScanKey, so only branches that
                            // ScanKey will enter are counted. The test skips a subkey whose
                            // lower-cased full name matches either of two looked-up names or whose
                            // bare name matches a third, and, on OS major version 6 or later, one
                            // whose full name matches any of three more.
                            if (subKey.Name.ToLower() != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1210).ToLower() &
                                s.ToLower() != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1234).ToLower() &
                                subKey.Name.ToLower() != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1239).ToLower() &
                                !(System.Environment.OSVersion.Version.Major >= 6 &
                                    (subKey.Name.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1241).ToLower() | subKey.Name.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1246).ToLower() | subKey.Name.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1249).ToLower())))
                            {
                                // The recursion descends only into subkeys that pass the test, but
                                // each subkey has already been counted once through its parent's
                                // SubKeyCount.
                                nMaximum = nMaximum + GetProgressMaximum(subKey);
                            }

                            // Each subkey is closed after use, so at most one handle per recursion
                            // level stays open.
                            subKey.Close();
                            subKey = null;

                        }
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            catch (Exception ex)
            {
                // An outer failure, such as GetSubKeyNames throwing, is logged and the count
                // reached so far is returned.
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1253), ex.Message);
            }
            return nMaximum;
        }

        /// <summary>
        /// Recursive method to extract registry keys and values.
        /// </summary>
        private bool ScanKey(RegistryKey key, DataTable dtExclusionList = null)
        {
            // Returns true only when this key's subkey list was read and fully walked without an
            // outer exception. A stop returns false from this level, and the results of the
            // recursive calls are ignored.
            bool bScanKey = false;
            RegistryKey subKey = default(RegistryKey);
            try
            {
                // Values are scanned before the subkeys, so result rows appear in depth-first
                // pre-order.
                ScanKeyValues(key, dtExclusionList);
                // Now, find all the sub keys under me and make a recursive call to ourself
                string[] regKeys = key.GetSubKeyNames();

                foreach (string s in regKeys)
                {
                    try
                    {
                        //chk for Stop flag enabled.
                        if (bStop)
                            return bScanKey;

                        //get subkey
                        subKey = key.OpenSubKey(s, true);

                        if (subKey != null)
                        {
                            // Counted before the exclusion test, so a skipped branch still
                            // advances progress by one. This matches GetProgressMaximum, which
                            // counts every subkey through SubKeyCount.
                            fileProgress.Progress = fileProgress.Progress + 1;//+1

                            //raise scan progress event
                            if (ScanProgress != null)
                            {
                                // The status text is updated only when someone is subscribed.
                                fileProgress.CustomStatus = subKey.Name;
                                ScanProgress(this, fileProgress);
                            }

                            // Applies the same exclusions as GetProgressMaximum. The subkey is
                            // still counted and closed even when it is not entered.
                            if (subKey.Name.ToLower() != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1210).ToLower() &
                                s.ToLower() != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1234).ToLower() &
                                subKey.Name.ToLower() != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1239).ToLower() &
                                !(System.Environment.OSVersion.Version.Major >= 6 &
                                    (subKey.Name.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1241).ToLower() | subKey.Name.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1246).ToLower() | subKey.Name.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1249).ToLower())))
                            {
                                // The return value is ignored, so a failure deeper in the tree
                                // does not change this level's result.
                                ScanKey(subKey, dtExclusionList);
                            }

                            //close subkey
                            subKey.Close();
                            subKey = null;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (regKeys != null)
                {
                    regKeys = null;
                }

                bScanKey = true;
            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1255), ex.Message);
            }
            return bScanKey;
        }

        /// <summary>
        /// Extracts Key & build datatable(key name,value & data)
        /// </summary>
        private bool ScanKeyValues(RegistryKey key, DataTable dtExclusionList = null)
        {
            // Returns false when stopped partway through the value list or when the value names
            // cannot be read. A failure on one value is swallowed and the loop moves on.
            bool bScanKeyValues = false;
            string[] regValues = null;
            string sValueName;
            object objValue;
            string sValue;
            try
            {

                //Get Key Values Strings
                regValues = key.GetValueNames();

                foreach (string oValue in regValues)
                {
                    sValueName = oValue;

                    if (bStop)
                        return bScanKeyValues;

                    try
                    {
                        //Raise scan progress event
                        if (ScanProgress != null)
                            ScanProgress(this, fileProgress);

                        sValue = string.Empty;
                        // A null result, such as a value removed since the names were read, leaves
                        // sValue empty.
                        objValue = key.GetValue(sValueName);
                        if (objValue != null)
                        {
                            // Only String, ExpandString and MultiString produce text. Binary,
                            // DWord and other kinds go to the filter as an empty string.
                            switch (key.GetValueKind(sValueName))
                            {
                                case RegistryValueKind.String:
                                case RegistryValueKind.ExpandString:
                                    // ExpandString is read here in its expanded form, because
                                    // GetValue is called without DoNotExpandEnvironmentNames.
                                    sValue = objValue.ToString();
                                    break;
                                case RegistryValueKind.MultiString:
                                    // Joins the elements with CRLF. For example, {"a", "b"}
                                    // becomes "a\r\nb", the same joining that RedactValue later
                                    // reverses.
                                    sValue = string.Join("\r\n", (string[])objValue);
                                    break;
                            }
                        }

                        //Filter values with text filter and add identified text to exclusion list&Statistics grid
                        objFilterText.ProcessText(sValue, dtExclusionList);

                        // Runs for every value, including non-text ones. The rows added are
                        // whatever objFilterText.Result holds after the ProcessText call just
                        // made.
                        AddFileInfo2ResultTable(key.Name, sValueName);
                    }
                    catch (Exception)
                    {
                    }

                }

                if (regValues != null)
                {
                    regValues = null;
                }

                bScanKeyValues = true;
            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248), ex.Message);
            }
            return bScanKeyValues;
        }


        private bool AddFileInfo2ResultTable(string sKey, string sSubKey)
        {
            // Adds one scan row per row of the filter result and returns true even when Stop
            // breaks the loop early. The first three filter columns are copied as they are; the
            // key and value name come from the arguments.
            bool bAddFileInfo2ResultTable = false;
            DataRow newRow;
            string sValue;
            try
            {
                if (objFilterText.Result != null)
                {
                    foreach (DataRow orow in objFilterText.Result.Rows)
                    {
                        if (bStop)
                            break;

                        // Columns are filled by position, so this order must match the column
                        // order built in ResetScanResultMemTable.
                        newRow = dtScanResult.NewRow();
                        newRow[0] = orow[0];
                        newRow[1] = orow[1];
                        newRow[2] = orow[2];
                        newRow[3] = sKey;

                        sValue = sSubKey;
                        if (string.IsNullOrEmpty(sSubKey))
                        {
                            // The empty value name of a key's default value is shown as a
                            // looked-up label in this column. The next column keeps the raw empty
                            // name so that RedactValue and DeleteValue can address the default
                            // value.
                            sValue = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1224);
                        }
                        newRow[4] = sValue;
                        newRow[5] = sSubKey;

                        sValue = Convert.ToString(orow[1]);
                        // Stores a masked form of the matched text, produced by
                        // cGlobal.returnMaskedValue, next to the unmasked text kept in column 1.
                        newRow[6] = cGlobal.returnMaskedValue(sValue);

                        sValue = null;
                        // Column 4 of the filter row goes to the last of the eight columns.
                        newRow[7] = orow[4];//start position

                        dtScanResult.Rows.Add(newRow);

                        if (ItemFoundProgress != null)
                        {
                            if (dtScanResult != null)
                            {
                                // Sends the new total, for example 1 after the first hit, along
                                // with the row's values.
                                ItemFoundProgress(dtScanResult.Rows.Count, newRow.ItemArray);
                            }
                        }
                    }
                }

                // Everything is gone fine;
                bAddFileInfo2ResultTable = true;

            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1243), ex.Message);
            }
            return bAddFileInfo2ResultTable;
        }

        /// <summary>
        /// Sets ScanResult datatable structure
        /// </summary>
        private void ResetScanResultMemTable()
        {

            try
            {
                // Columns are added only on the first call. Later calls keep the structure and
                // only drop the rows. Columns.Add with a name alone creates string columns, so
                // every stored value is held as text.
                if (dtScanResult == null)
                {
                    dtScanResult = new DataTable(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1142));//"Result"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1258));//"Chk"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1262));//"Value"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1263));//"IdentityType"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1254));//"Key"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1341));//"ValueName"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1256));//"Data"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1026));//"start"
                    dtScanResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1976));//"Tag"
                }

                // Clear all rows first
                dtScanResult.Rows.Clear();

            }
            catch (Exception ex)
            {
                // A failure is only logged, so ScanResult may be left with rows or without
                // columns.
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1344), ex.Message);
            }
        }

        /// <summary>
        /// enterence method to scan registry for sensitive information identities
        /// </summary>
        public bool Scan(DataTable ExclusionListInRecentScan = null)
        {
            //function returns true or false indicating method has exited gracefully or forcibly
            bool bScan = false;
            // Returns true when the walk finished or was stopped during it. Returns false when
            // Stop was already set beforehand or when an exception escaped.
            try
            {

                //check Stop flag enabled or not
                if (!bStop)
                {
                    // Initialize DataTable to load result
                    ResetScanResultMemTable();

                    //initialize filetext clss to perform filter on values
                    objFilterText = new cFilterText();
                    objFilterText.CallingModule = eCallingModule.FileSystem;

                    // Each scan creates a new filter and attaches the empty handler below, so
                    // filter progress is not passed on to this class's events.
                    objFilterText.ScanProgress += objFilterText_ScanProgress;


                    // What2Search must be assigned before Scan, because the filter takes whatever
                    // reference is held at this moment.
                    objFilterText.What2search = clsWhat2Search;

                    //set up & initialize progressevent notification arguments
                    fileProgress = new cProgressEventArg();
                    fileProgress.StartTime = DateTime.Now;
                    // Walks the whole hive once just to size the progress bar, before the second
                    // walk that does the scanning.
                    fileProgress.MaxLimit = GetProgressMaximum(Registry.CurrentUser);

                    // Start Recursive Call
                    ScanKey(Registry.CurrentUser, ExclusionListInRecentScan);

                    // A stopped scan keeps its partial progress. Only a scan that runs to the end
                    // is forced to the maximum.
                    if (bStop)
                    {
                        fileProgress.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1338);//"completed"
                    }
                    else
                    {
                        fileProgress.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1203);//"scanning completed"
                        // Needed because subkeys that failed to open, or were skipped while
                        // stopped, leave Progress below MaxLimit.
                        fileProgress.Progress = fileProgress.MaxLimit;//to make progress bar value to max once scan completes
                    }

                    if (ScanProgress != null)
                    {
                        // Final report, sent whether or not the scan was stopped.
                        ScanProgress(this, fileProgress);

                    }
                    bScan = true;
                }
            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1218), ex.Message);
            }
            return bScan;
        }

        /// <summary>
        /// Raised by text filter after processing each line in specified value
        /// </summary>
        private void objFilterText_ScanProgress(object oProgress)
        {
        }

        /// <summary>
        /// redact registry value against provided identity to redact
        /// </summary>
        public bool RedactValue(string sKeyName, string sValueName, string sValueToReplace)
        {

            //make retulst true or false indicating succeed or fail
            bool bRedactValue = false;
            // Expects sKeyName to be a full path starting with the current-user hive name, and
            // treats sValueToReplace as a regular expression. Returns true even when the key or
            // value is not found.
            RegistryKey subKey;
            object objValue;
            string sValue;
            string[] ssValues;

            try
            {
                // Each call gets a new progress object whose maximum comes from
                // MaxIdentitiesCount.
                objRedactInfo = new cProgressEventArg();
                objRedactInfo.MaxLimit = nItemCount;
                objRedactInfo.Progress = 0;
                objRedactInfo.StartTime = DateTime.Now;
                objRedactInfo.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1244);
                if (RedactProgress != null)
                {
                    RedactProgress(this, objRedactInfo);
                }

                // An empty key name skips all registry work and the completion event, but the
                // method still returns true.
                if (!string.IsNullOrEmpty(sKeyName))
                {

                    subKey = null;
                    // A path equal to the hive name addresses the hive root itself.
                    if (Registry.CurrentUser.Name.ToLower() == sKeyName.ToLower())
                    {
                        subKey = Registry.CurrentUser;
                    }
                    else
                    {
                        // Drops the hive name and its backslash. For example,
                        // "HKEY_CURRENT_USER\Software\A" becomes "Software\A". A path that does
                        // not start with the hive name would point somewhere else or throw, and a
                        // throw is logged and returns false.
                        sKeyName = sKeyName.Substring(Registry.CurrentUser.Name.Length + 1);
                        subKey = Registry.CurrentUser.OpenSubKey(sKeyName, true);
                    }

                    //check key is there or not
                    if (subKey != null)
                    {

                        //get value from subkey
                        objValue = subKey.GetValue(sValueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                        // Reading with DoNotExpandEnvironmentNames keeps %NAME% placeholders in
                        // ExpandString values, so the text written back still expands later.
                        // Non-text kinds leave sValue empty and are not rewritten.
                        sValue = string.Empty;
                        if (objValue != null)
                        {
                            switch (subKey.GetValueKind(sValueName))
                            {
                                case RegistryValueKind.String:
                                case RegistryValueKind.ExpandString:
                                    sValue = objValue.ToString();
                                    break;
                                case RegistryValueKind.MultiString:
                                    sValue = string.Join("\r\n", (string[])objValue);
                                    break;
                            }

                            if (!string.IsNullOrEmpty(sValue))
                            {
                                // redact value
                                sValue = RedactText(sValue, sValueToReplace);
                                // Writes back with the kind just read, so a String stays a String
                                // and an ExpandString stays an ExpandString.
                                switch (subKey.GetValueKind(sValueName))
                                {
                                    case RegistryValueKind.String:
                                    case RegistryValueKind.ExpandString:
                                        subKey.SetValue(sValueName, sValue, subKey.GetValueKind(sValueName));
                                        break;
                                    case RegistryValueKind.MultiString:

                                        // Splitting on CRLF reverses the join above. For example,
                                        // "a\r\nXXXX" becomes {"a", "XXXX"}.
                                        ssValues = sValue.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                                        subKey.SetValue(sValueName, ssValues, subKey.GetValueKind(sValueName));
                                        break;
                                }
                            }

                        }
                        // The key is closed whether or not a value was found.
                        subKey.Close();
                        subKey = null;
                    }

                    // The completion event is raised only when a key name was given, even if the
                    // key did not exist.
                    objRedactInfo.CustomStatus=cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1245);//redaction completed"
                    if (RedactProgress != null)
                    {
                        RedactProgress(this, objRedactInfo);
                    }
                }
                objRedactInfo = null;
                bRedactValue = true;

            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1332), ex.Message);
            }

            return bRedactValue;
        }


        /// <summary>
        /// redact provided text with Redaction char specified
        /// </summary>
        private string RedactText(string sSource, string sPattern)
        {
            // Starts as the untouched input, so an empty pattern or an exception gives back the
            // original text.
            string sRedactText = sSource;
            MatchCollection Matches;
            string sText;
            try
            {

                if (!string.IsNullOrEmpty(sPattern))
                {
                    //Find all occurrences of given pattern
                    Matches = Regex.Matches(sSource, sPattern, RegexOptions.IgnoreCase);
                    // Matches are found once, case-insensitively, on the text as it was before any
                    // replacement.
                    if (Matches != null)
                    {
                        if (Matches.Count > 0)
                        {
                            foreach (Match Match in Matches)
                            {
                                // A match touching an ASCII letter or digit on either side is left
                                // as it is.
                                if (IsValid(sSource, Match))
                                {
                                    sText = string.Empty;
                                    // Builds a run of RedactChar as long as the match. For
                                    // example, "id 1234 x" with pattern "1234" (index 3, length 4)
                                    // becomes "id XXXX x".
                                    sText = sText.PadLeft(Match.Length, cRedactChar);
                                    // Remove and then Insert at the same index with the same
                                    // length keeps the text length unchanged, so the indexes of
                                    // the later matches, taken from the original text, still point
                                    // at the right characters.
                                    sSource = sSource.Remove(Match.Index, Match.Length);
                                    sSource = sSource.Insert(Match.Index, sText);

                                    // increment progress
                                    objRedactInfo.Progress = objRedactInfo.Progress + 1;
                                    // Raises the maximum so progress can never go past it. With
                                    // MaxLimit -1, the first match moves both Progress and
                                    // MaxLimit to 1.
                                    if (objRedactInfo.Progress > objRedactInfo.MaxLimit)
                                    {
                                        objRedactInfo.MaxLimit = objRedactInfo.Progress;
                                    }

                                    //Raise progress event
                                    if (objRedactInfo.ProgressPercentage != oldProg)
                                    {
                                        // Reports only when the percentage has changed, which
                                        // limits the number of events when there are many matches.
                                        if (RedactProgress != null)
                                        {
                                            RedactProgress(this, objRedactInfo);
                                        }
                                    }

                                    // Updated after every valid match, whether or not an event was
                                    // raised.
                                    oldProg = objRedactInfo.ProgressPercentage;
                                }
                            }
                        }
                        Matches = null;
                    }
                }
                sRedactText = sSource;

            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1350), ex.Message);
            }
            return sRedactText;
        }

        /// <summary>
        /// Validates whether the found instance of text is valid or not by cheking preceeding and following characters
        /// </summary>
        private bool IsValid(string sSource, Match oMatch)
        {

            // Starts as true, so a match is accepted when an exception occurs or when no
            // neighbouring character is found.
            bool bIsValid = true;
            string sPre;
            string sPost;
            bool bPreValid;
            bool bPostValid;

            int nPreValue;
            int nPostValue;

            try
            {
                sPre = string.Empty;
                sPost = string.Empty;
                bPreValid = true;
                bPostValid = true;

                nPreValue = -1;
                nPostValue = -1;

                //fetch preceeding & following characters for found pattern in given text
                if (oMatch.Index > 0)
                {
                    // Reads only the single character just before the match and lower-cases it, so
                    // upper-case letters are tested as lower-case.
                    sPre = sSource.Substring(oMatch.Index - 1, 1);
                    sPre = sPre.ToLower();
                    nPreValue = Convert.ToChar(sPre);
                }
                // A match that ends at the end of the text has no following character, and
                // nPostValue stays -1.
                if (sSource.Length > oMatch.Index + oMatch.Length)
                {
                    sPost = sSource.Substring(oMatch.Index + oMatch.Length, 1);
                    sPost = sPost.ToLower();
                    nPostValue = Convert.ToChar(sPost);
                }


                // The codes 97 to 122 are 'a' to 'z' and 48 to 57 are '0' to '9'. For example, in
                // "abc123" the match "123" at index 3 follows 'c' (99), so it is rejected.
                // Non-ASCII letters and punctuation do not block a match.
                if (((nPreValue >= 97 & nPreValue <= 122) | (nPreValue >= 48 & nPreValue <= 57)))
                {
                    bPreValid = false;
                }


                if (((nPostValue >= 97 & nPostValue <= 122) | (nPostValue >= 48 & nPostValue <= 57)))
                {
                    bPostValid = false;
                }

                // Both sides must pass. A match surrounded by spaces, or at both ends of the text,
                // is accepted.
                bIsValid = bPreValid & bPostValid;

            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1803), ex.Message);
            }

            return bIsValid;
        }

        /// <summary>
        /// delete provided value record.
        /// </summary>
        public bool DeleteValue(string sKeyName, string sValueName)
        {

            // Returns true whenever no exception escapes the outer try, including when the key or
            // value does not exist.
            bool bDeleteValue = false;
            cProgressEventArg oProgress = new cProgressEventArg();
            // Progress counts a single action, going from 0 to 1.
            oProgress.MaxLimit = 1;
            oProgress.Progress = 0;
            oProgress.StartTime = DateTime.Now;
            oProgress.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1339);

            RegistryKey subKey;
            RegistryValueKind oRegValueKind;

            //update UI
            if (DeleteProgress != null)
            {
                // Raised before the try, so an exception thrown by a handler here reaches the
                // caller instead of being logged.
                DeleteProgress(this, oProgress);
            }

            try
            {
                //Check Key name is null or empty
                //if not delete the specified value from key
                //else nothing to delete so returns.
                if (!string.IsNullOrEmpty(sKeyName))
                {
                    //open registry key
                    subKey = null;
                    if (Registry.CurrentUser.Name.ToLower() == sKeyName.ToLower())
                    {
                        subKey = Registry.CurrentUser;
                    }
                    else
                    {
                        // Removes the hive prefix in the same way as RedactValue. For example,
                        // "HKEY_CURRENT_USER\Software\A" becomes "Software\A".
                        sKeyName = sKeyName.Substring(Registry.CurrentUser.Name.Length + 1);
                        subKey = Registry.CurrentUser.OpenSubKey(sKeyName, true);
                    }

                    //before attempt chk whether key and value available or not
                    if (subKey != null)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(sValueName))
                            {
                                // The false argument means a missing value is silently ignored
                                // rather than raising an error.
                                subKey.DeleteValue(sValueName, false);
                            }
                            else
                            {
                                // An empty name refers to the key's default value, which is
                                // blanked instead of deleted while keeping its kind. If the
                                // default value is not set, GetValueKind throws and the catch
                                // below ignores it.
                                oRegValueKind = subKey.GetValueKind(sValueName);
                                subKey.SetValue(sValueName, string.Empty, oRegValueKind);
                            }

                        }
                        catch (Exception)
                        {
                            //just ignore since we try to delete using diff method(Default & Custom Value)
                        }
                        // The key is closed whether or not the delete or blank succeeded.
                        subKey.Close();
                        subKey = null;
                    }

                    //progress update
                    oProgress.Progress = oProgress.Progress + 1;
                    // The completion report is sent even when the key was not found.
                    oProgress.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1208);//"delete action completed"
                    if (DeleteProgress != null)
                    {
                        DeleteProgress(this, oProgress);
                    }
                }

                //everything is gone well
                bDeleteValue = true;
            }
            catch (Exception ex)
            {
                objLogger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1209), ex.Message);
            }

            oProgress = null;
            return bDeleteValue;
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Only the logger and the filter hold disposable objects. The progress reference is
            // simply dropped.
            System.GC.SuppressFinalize(this);
            if (objLogger != null)
            {
                objLogger.Dispose();
                objLogger = null;
            }
            if (fileProgress != null)
            {
                fileProgress = null;
            }

            if (objFilterText != null)
            {
                // After this, ScanKeyValues has no filter until the next Scan creates a new one.
                objFilterText.Dispose();
                objFilterText = null;
            }
        }

        #endregion
    }
    #endregion

}
