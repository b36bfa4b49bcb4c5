/*
 * Scans the mail store folder named in the current user's registry, parses each mail file, and
 * passes its decoded subject, body and, when enabled, its extracted attachments to a cFilterText.
 * Every match row is copied into one result DataTable. Scan resets the table, adjusts the
 * attachment extension lists, counts files for the progress maximum, and then f_Scan recurses
 * through MailMailPathMailFolder into f_LocateEmlFiles. One shared cProgressEventArg is changed by
 * each step and handed to ScanProgress listeners, and the m_Stop flag is checked throughout.
 * RedactMail separately masks pattern matches in one file, re-encodes the parts and splices them
 * back into its raw text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using Microsoft.Win32;
using System.Data;

namespace ElreTia
{
    /// <summary>
    /// Scanning and redacting emails in MS windows mail management app.
    /// </summary>
    public class cWindowsMail : IDisposable
    {
        #region Raising Events
        /// <summary>
        /// Handlers always receive this instance as Sender and the shared m_oProgressEvent object,
        /// so the same object arrives again and again with changed values; a handler that needs
        /// earlier values must copy them out.
        /// </summary>
        public delegate void delScanProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// Report progress during scanning.
        /// </summary>
        public event delScanProgress ScanProgress;

        /// <summary>
        /// Raised by f_ParseEmail once for each copied match. nItemFound is the result table's row
        /// count right after the add, and itemFoundArray holds the same eleven values that were
        /// added as that row, in column order.
        /// </summary>
        public delegate void delItemFoundProgress(int nItemFound, object[] itemFoundArray);
        /// <summary>
        /// Report progress when an item is found when scanning. 
        /// </summary>
        public event delItemFoundProgress ItemFoundProgress;

        /// <summary>
        /// Report progress during redacting.
        /// </summary>
        public delegate void delRedactProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// Report progress during redacting.
        /// </summary>
        public event delRedactProgress RedactProgress;
        #endregion
        #region Member Attributes
        /// <summary>
        /// Receives the message of each exception caught by the methods below. Those methods log
        /// and swallow their errors, so a failure usually shows up here and as a false or empty
        /// return, not as an exception to the caller.
        /// </summary>
        private cLogger oLogs;

        /// <summary>
        /// Rebuilt from scratch by every GetStorePaths call, so after a call it holds at most one
        /// path. It is null until the first call, and the constructor makes that call only on OS
        /// major version 6 or later.
        /// </summary>
        public List<string> m_StorePaths;

        /// <summary>
        /// Allow to send from the child thread a notification to the parent thread to stop execution and return forcefully when it is set to True.
        /// </summary>
        private bool m_Stop = false;
        /// <summary>
        /// Created once with eleven columns by f_InitData. It is emptied but never recreated at the
        /// start of each Scan, and f_ParseEmail appends rows to it positionally.
        /// </summary>
        private DataTable dataTableResult = null;

        /// <summary>
        /// Must be set through What2Search before Scan. Scan, the attachment and date filters and
        /// the size check all read from it without a null check, so a missing value ends Scan with
        /// a logged exception and a false result.
        /// </summary>
        private cWhat2Search m_oWhat2Search;
        /// <summary>
        /// A new one is created for each f_Scan and set to null when the store loop finishes
        /// normally. While it exists, f_ParseEmail reads its Result rows right after each
        /// ProcessText call.
        /// </summary>
        private cFilterText m_oFilterText;
        /// <summary>
        /// Null until Scan creates it. f_GetFilesCount, MailMailPathMailFolder and f_LocateEmlFiles
        /// write into it, so they only work after Scan has set it.
        /// </summary>
        private cProgressEventArg m_oProgressEvent = null;
        /// <summary>
        /// Repeated to the length of each match when RedactMail masks it. A 9-character match with
        /// 'X' becomes 'XXXXXXXXX', so the text length and every later offset stay unchanged.
        /// </summary>
        private char m_chRedactChar = 'X';

        /// <summary>
        /// Set only in the constructor, from the OS version and whether a store path was found.
        /// </summary>
        private bool m_WindowsMailInstalled = false;

        //Max number of identities or mails in database.
        private int m_nMaxIdentitiesCount = -1;

        /// <summary>
        /// Database file details of the Windows mail store.
        /// </summary>
        public cWindowsMailDeleteFromDB oWindowsMailDeleteFromDB;

        //Character set of the encoded text being handled.
        private string m_sCharSet;
        //Encoding type of the encoded subject.
        private string m_sEncoding;
        //True when the subject was found in encoded form.
        private bool m_bEncodedSubject;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public cWindowsMail()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            this.oLogs = new cLogger();

            m_Stop = false;
            m_oProgressEvent = null;
            m_chRedactChar = 'X';

            m_WindowsMailInstalled = false;

            //The maximum identities or mail in database to account for scanning. 
            m_nMaxIdentitiesCount = -1;
            // Created before GetStorePaths runs, because GetStorePaths writes the store folder and
            // a file name into this object.
            oWindowsMailDeleteFromDB = new cWindowsMailDeleteFromDB();
            m_sCharSet = string.Empty;
            m_sEncoding = string.Empty;
            m_bEncodedSubject = false;
            // Must come after the logger is created, because it writes the logging switch, area
            // and class name onto oLogs.
            this.f_LoadFromGlobal();

            m_WindowsMailInstalled = false;
            //Registry key for windows mail exists only when windows mail has been initialized.
            //Check for OS version - OS major version must be 6 or later
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // Fills m_StorePaths. On an OS major version below 6 it is not called, so the list
                // stays null and IsWindowsMailInstalled stays false.
                this.GetStorePaths();
                if (m_StorePaths.Count > 0)
                {
                    cGlobal.f_checkRedemption();
                    // Only a registry value that was found and read adds a path, so a non-empty
                    // list is the condition for reporting the store as present.
                    m_WindowsMailInstalled = true;
                }
            }

            // Builds the empty result table now, so ScanResult returns a table with its columns
            // even before the first Scan.
            this.f_InitData();
        }
        #endregion
        #region Member Properties
        /// <summary>
        /// Gets/Sets the Stop flag 
        /// </summary>
        public bool Stop
        {
            get { return m_Stop; }
            // Setting this to true makes the scan loops return at their next check. It is also
            // passed on to a running cFilterText or cGetText through their progress callbacks.
            // Scan never resets it, so a stopped instance returns false from every later Scan
            // until the flag is set back to false.
            set { m_Stop = value; }
        }

        /// <summary>
        /// Gets the Scan result as a datatable.
        /// </summary>
        public DataTable ScanResult
        {
            // Always the same table instance. Rows from the last scan remain until the next Scan
            // clears them, and Dispose sets it to null.
            get { return dataTableResult; }
        }

        /// <summary>
        /// Gets/Sets the search options/filter options etc.
        /// </summary>
        public cWhat2Search What2Search
        {
            get { return this.m_oWhat2Search; }
            set { this.m_oWhat2Search = value; }
        }

        /// <summary>
        /// Read only by RedactMail; scanning ignores it.
        /// </summary>
        public char RedactChar
        {
            get { return this.m_chRedactChar; }
            set { this.m_chRedactChar = value; }
        }

        /// <summary>
        /// Fixed at construction. Later GetStorePaths calls, including the ones Scan makes, do not
        /// update it.
        /// </summary>
        public bool IsWindowsMailInstalled
        {
            get { return m_WindowsMailInstalled; }
        }

        /// <summary>
        /// Gets/Sets the total maximum identities or mail in memory for progress calculations. 
        /// </summary>
        public int MaxIdentitiesCount
        {
            // Inside the class only the constructor writes it, to -1. RedactMail copies it as its
            // starting progress maximum and raises that copy whenever the match count goes past
            // it.
            get { return this.m_nMaxIdentitiesCount; }
            set { this.m_nMaxIdentitiesCount = value; }
        }

        #endregion

        /// <summary>
        /// Load global variables from central cGlobal Generic. function so we do not have to keep this up to date as we add more things globally.
        /// </summary>
        private void f_LoadFromGlobal()
        {
            this.oLogs.Logging = cGlobal.Logging;
            this.oLogs.Area = cGlobal.Area;
            this.oLogs.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701127849);
        }
        /// <summary>
        /// Obtain the store paths of the Windows mail identities from the registry.
        /// </summary>
        public void GetStorePaths()
        {
            try
            {
                // The field gets a new list rather than being cleared, so a list reference a
                // caller took earlier keeps its old contents.
                this.m_StorePaths = new List<string>();
                // Opens a key under HKEY_CURRENT_USER, so only the current user's store is found.
                // A missing key leaves the list empty and logs nothing.
                RegistryKey oRegistryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156587340));
                if (oRegistryKey != null)
                {
                    // A missing value under an existing key also leaves the list empty without
                    // logging.
                    object value = oRegistryKey.GetValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672386944));
                    if (value != null)
                    {
                        string str = value.ToString();
                        // Replaces %NAME% environment references stored in the registry value with
                        // their current values, giving a concrete folder path.
                        str = Environment.ExpandEnvironmentVariables(str);

                        // Appends the fixed suffix when the path does not already end with it.
                        // Later code then joins child folder names onto a path in a single,
                        // predictable form.
                        if (!str.EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53088529)))
                            str += cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312634329);

                        // The list was created empty just above, so this lookup returns -1 and the
                        // path is always added.
                        int nExists = this.m_StorePaths.IndexOf(str);
                        if (nExists == -1)
                        {
                            // Records the folder and a fixed file name on
                            // oWindowsMailDeleteFromDB, so that object reflects the path read by
                            // the most recent call.
                            this.oWindowsMailDeleteFromDB.DBFilePath = str;
                            this.oWindowsMailDeleteFromDB.DBFileName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236802823);
                            this.m_StorePaths.Add(str);
                        }
                    }
                    // The key is closed only on the success path; an exception skips this line and
                    // goes to the handler.
                    oRegistryKey.Close();
                    oRegistryKey = null;
                }
            }
            catch (Exception Ex)
            {
                // Registry and permission errors are logged and swallowed. The list then holds
                // whatever was added before the failure, possibly nothing.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(853225846 ^ 853426158), Ex.Message);
            }
        }

        /// <summary>
        /// Creates the result table on the first call only. Later calls keep its columns and just
        /// remove the rows.
        /// </summary>
        private void f_InitData()
        {
            try
            {
                if (this.dataTableResult == null)
                {
                    this.dataTableResult = new DataTable();
                    // Eleven columns are added in a fixed order. f_ParseEmail fills each row
                    // positionally: first three values from the filter's result row, then file
                    // name, sender, recipients, subject, sent date, folder, attachment flag and
                    // attachment file name. The column order here must stay aligned with that
                    // array.
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422110160));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827305292));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129280834));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637256169));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637256089));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24181437));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1637274717 ^ 1637256073));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236579158));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 40916424));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128375694));
                    this.dataTableResult.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712785940));
                
                }

                // Runs on every call, so each Scan starts with zero rows even though the table
                // object is reused.
                this.dataTableResult.Rows.Clear();
            }
            catch (Exception Ex)
            {
                // A failure here leaves the table in whatever state it reached. Scan still goes on
                // and may then fail when f_ParseEmail adds rows.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955172947), Ex.Message);
            }
        }

        /// <summary>
        /// Scan the Windows mail stores.
        /// </summary>
        /// <returns></returns>
        public bool Scan()
        {
            // Stays false unless f_Scan completes, so early stops and exceptions both yield false.
            bool bFlag = false;
            try
            {
                // A Stop that was already set before the call makes Scan return false at once,
                // without clearing the table or raising any event.
                if (!this.m_Stop)
                {
                    // Clears the previous results before anything else, so ScanResult only ever
                    // shows one run.
                    this.f_InitData();

                    cGlobal.f_checkRedemption();

                    // Prepares the lists that f_LocateEmlFiles consults for attachments. The two
                    // include modes add seven fixed entries to the inclusion list, and the two
                    // exclude modes let cGlobal add to the exclusion list. Any other mode leaves
                    // both lists as they are.
                    switch (this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                    {
                        case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                        case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                            // These entries go into the list held by the What2Search object, so
                            // the change is still there in that object after Scan returns.
                            this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579296798));
                            this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223810350));
                            this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1298967926));
                            this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653334356));
                            this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148855110));
                            this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 418964751));
                            this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625908845));
                            break;
                        case AttachmentSearchInFilters.ExcludeAllMultimediaExtentionFromSearchInAttachments:
                        case AttachmentSearchInFilters.ExcludeSomeExtentionInAttachmentsFromSearching:
                            cGlobal.AddToExclusionList(this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.ExclusionList);
                            break;
                    }

                    // A new progress object for each scan, so Progress restarts at zero. Every
                    // later step changes this same instance instead of creating its own.
                    this.m_oProgressEvent = new cProgressEventArg();

                    if (this.ScanProgress != null)
                    {
                        // The first status event goes out before any file is counted, which gives
                        // a listener a chance to set Stop before the slow folder walk.
                        this.m_oProgressEvent.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688728101);
                        this.ScanProgress(this, this.m_oProgressEvent);
                    }

                    // Picks up a Stop set by a listener while it handled the event above.
                    if (this.m_Stop)
                        return false;

                    // Walks the identity folders once just to count files. GetStorePaths is called
                    // again inside, so f_Scan then uses a freshly read store list. Each message
                    // parsed later adds one to Progress, so a file that parses into several
                    // messages can push Progress past this maximum.
                    long nMaxIdentitiesCount = this.f_GetMaxIdentitiesCount();
                    this.m_oProgressEvent.MaxLimit = nMaxIdentitiesCount;
                    this.m_oProgressEvent.Progress = 0;

                    // f_Scan returns false only when stopped early or when an exception escapes
                    // inside it. Either way Scan just raises a different final status event and
                    // returns false without throwing.
                    bool bIsScanCompleted = this.f_Scan();
                    if (bIsScanCompleted)
                    {
                        if (this.ScanProgress != null)
                        {
                            this.m_oProgressEvent.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-546419382 ^ -546322082);
                            this.m_oProgressEvent.FileName = string.Empty;
                            this.m_oProgressEvent.Path = string.Empty;
                            this.ScanProgress(this, this.m_oProgressEvent);
                        }

                        // True only when f_Scan reported completion, even if no file was found.
                        bFlag = true;
                    }
                    else
                    {
                        if (this.ScanProgress != null)
                        {
                            this.m_oProgressEvent.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638489992);
                            this.m_oProgressEvent.FileName = string.Empty;
                            this.m_oProgressEvent.Path = string.Empty;
                            this.ScanProgress(this, this.m_oProgressEvent);
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // Any exception, including a null What2Search or a listener that throws, is logged
                // and becomes a false return.
                bFlag = false;
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -565259), Ex.Message);
            }

            return bFlag;
        }

        /// <summary>
        /// Sums f_GetFilesCount over each first-level child folder of each store path. A stop or an
        /// exception ends the loop, and the running total so far is returned.
        /// </summary>
        private long f_GetMaxIdentitiesCount()
        {
            long nTotalFiles = 0;
            string sFolder;
            try
            {
                // Rereads the registry, so a list a caller placed in the public m_StorePaths field
                // is replaced before counting and before f_Scan uses it.
                this.GetStorePaths();

                foreach (string sMailsStorePath in m_StorePaths)
                {
                    if (this.m_Stop)
                        return nTotalFiles;

                    if (!string.IsNullOrEmpty(sMailsStorePath))
                    {
                        if (Directory.Exists(sMailsStorePath))
                        {
                            DirectoryInfo oDirectoriesInfo = new DirectoryInfo(sMailsStorePath);

                            //Obtain the folder identity name
                            DirectoryInfo[] arrDirectory = oDirectoriesInfo.GetDirectories();
                            foreach (DirectoryInfo oDirectoryInfo in arrDirectory)
                            {
                                sFolder = oDirectoryInfo.FullName;
                                // Makes sure the folder ends with the suffix, then passes it as
                                // both the current and the root folder. The root value is what the
                                // skip rule inside f_GetFilesCount compares against.
                                if (!sFolder.EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253338711)))
                                    sFolder = sFolder + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-78445278 ^ -78427380);

                                // Folders that fail inside f_GetFilesCount add what was counted
                                // before the failure, possibly 0. The sum is never reduced.
                                nTotalFiles += this.f_GetFilesCount(sFolder, sFolder);
                            }
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                // Errors such as an unreadable store folder are logged, and the total counted so
                // far is returned as the progress maximum.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413604849), Ex.Message);
            }

            return nTotalFiles;
        }

        /// <summary>
        /// Finds the total number of mail files to scan in a folder and its sub-folders.
        /// </summary>
        /// <param name="sPathName">The folder involved.</param>
        /// <param name="sRootPath">The root folder involved.</param>
        /// <returns></returns>
        private long f_GetFilesCount(string sPathName, string sRootPath)
        {
            // Counts matching files in sPathName and, recursively, in its subfolders. sRootPath is
            // passed down unchanged and used only by the skip rule.
            long nFileCount = 0;
            string[] files;
            string[] folders;

            try
            {
                // Raises a status event for each folder visited. It writes into m_oProgressEvent
                // only when a listener is attached, which is why Scan creates that object first.
                if (this.ScanProgress != null)
                {
                    this.m_oProgressEvent.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2051911573);
                    this.m_oProgressEvent.Path = sPathName;
                    this.ScanProgress(this, this.m_oProgressEvent);
                }

                // Lets a Stop set during the event above end counting before this folder is read.
                if (this.m_Stop)
                    return nFileCount;

                if (!string.IsNullOrEmpty(sPathName))
                {
                    // Skips a folder only when its lower-cased path ends with one fixed string and
                    // also equals the lower-cased root plus another fixed string. The early return
                    // leaves out that folder and everything beneath it, but same-named folders
                    // deeper down are still counted.
                    if (sPathName.ToLower().EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271693958)))
                    {
                        if (sRootPath.ToLower() + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1626200909) == sPathName.ToLower())
                            return nFileCount;
                    }
                }
                // Counts only the files in this folder that match the search pattern; the
                // subfolders are added by the recursion below.
                files = Directory.GetFiles(sPathName, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413609909));
                if (files != null)
                    nFileCount += (long)files.LongLength;

                // Each child gets the suffix appended and is visited with the original root. The
                // case-insensitive comparison keeps a child that equals the current path from
                // being visited again.
                folders = Directory.GetDirectories(sPathName);
                foreach (string sItem in folders)
                {
                    // Checked before each child, so a stop returns the partial count including
                    // this folder's own files.
                    if (this.m_Stop)
                        return nFileCount;

                    string sFolder = sItem + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056160795);
                    if (sFolder.ToLower() != sPathName.ToLower())
                    {
                        nFileCount += this.f_GetFilesCount(sFolder, sRootPath);
                    }
                }
            }
            catch (Exception Ex)
            {
                // An access error ends the count for this folder. Files already counted here are
                // still returned, but the remaining subfolders are left out.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314629886), Ex.Message);
            }

            return nFileCount;
        }

        /// <summary>
        /// Scans the mail folders of every store path.
        /// </summary>
        /// <returns></returns>
        private bool f_Scan()
        {
            // False by default so an early stop or an exception reports failure to Scan.
            bool bFlag = false;

            try
            {
                // With no store paths nothing is scanned, and the method still returns true.
                if (this.m_StorePaths.Count > 0)
                {
                    // A new cFilterText for each run, wired so that its progress callbacks
                    // re-raise ScanProgress and pass on a Stop. It shares the caller's What2Search
                    // object rather than a copy.
                    this.m_oFilterText = new cFilterText();

                    this.m_oFilterText.CallingModule = eCallingModule.Outlook;
                    this.m_oFilterText.ScanProgress += new cFilterText.delScanProgress(this.m_oFilterText_ScanProgress);
                    this.m_oFilterText.What2search = this.m_oWhat2Search;

                    foreach (string sMailsStorePath in m_StorePaths)
                    {
                        if (!string.IsNullOrEmpty(sMailsStorePath))
                        {
                            if (Directory.Exists(sMailsStorePath))
                            {
                                //Enumerate all folders and store them in oDirectoriesInfo
                                DirectoryInfo oDirectoriesInfo = new DirectoryInfo(sMailsStorePath);

                                //Obtain the folder identity name
                                DirectoryInfo[] arrDirectory = oDirectoriesInfo.GetDirectories();
                                // Each first-level child of a store path is scanned as its own
                                // root. It is passed as both the folder to scan and the root for
                                // the skip rule in MailMailPathMailFolder, matching how
                                // f_GetMaxIdentitiesCount counted.
                                foreach (DirectoryInfo oDirectoryInfo in arrDirectory)
                                {
                                    string sFolder = oDirectoryInfo.FullName;
                                    if (!sFolder.EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1986875927 ^ -1986862137)))
                                        sFolder = sFolder + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830238824);

                                    // The return value is not used; progress and results travel
                                    // through the shared fields.
                                    this.MailMailPathMailFolder(sFolder, sFolder);
                                }

                                arrDirectory = null;
                                oDirectoriesInfo = null;
                            }
                        }

                        // Checked after each store path. An early return leaves m_oFilterText
                        // assigned, and Dispose later releases it.
                        if (this.m_Stop)
                            return bFlag;

                    }

                    // Only the reference is dropped here. Once null, Dispose has nothing left to
                    // release from this field.
                    this.m_oFilterText = null;

                }

                // Set after all store paths were walked, whether or not any folder existed.
                bFlag = true;
            }
            catch (Exception Ex)
            {
                // An exception that escapes the loops, such as one from GetDirectories on a store
                // folder, makes the whole scan report incomplete.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575296767), Ex.Message);
            }

            return bFlag;
        }

        /// <summary>
        /// Re-raises each cFilterText progress tick as ScanProgress with the shared scan progress
        /// object, unchanged. When Stop is set, it casts the sender back to cFilterText and sets
        /// its Stop so that text processing ends early.
        /// </summary>
        private void m_oFilterText_ScanProgress(object Sender)
        {
            try
            {
                if (this.ScanProgress != null)
                {
                    this.ScanProgress(this, this.m_oProgressEvent);
                }


                if (this.m_Stop)
                {
                    cFilterText m_filterText = (cFilterText)Sender;
                    m_filterText.Stop = true;
                }
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118924256), Ex.Message);
            }

        }

        /// <summary>
        /// Scans the mail files of a folder and of its sub-folders.
        /// </summary>
        /// <param name="sPathName"></param>
        /// <param name="sRootPath"></param>
        /// <returns></returns>
        private bool MailMailPathMailFolder(string sPathName, string sRootPath)
        {
            // Depth-first walk: status event, skip rule, this folder's files through
            // f_LocateEmlFiles, then each subfolder with the same root.
            bool bFlag = false;
            string[] folders;
            try
            {
                // Gives listeners the folder being entered before any of its files are parsed.
                if (this.ScanProgress != null)
                {
                    this.m_oProgressEvent.CustomStatus = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149856872);
                    this.m_oProgressEvent.Path = sPathName;
                    this.ScanProgress(this, this.m_oProgressEvent);
                }

                if (this.m_Stop)
                    return bFlag;

                if (!string.IsNullOrEmpty(sPathName))
                {

                    // Skip rule of the same shape as in f_GetFilesCount. A folder whose
                    // lower-cased path ends with one fixed string and equals the root plus another
                    // fixed string is not scanned, and neither is anything under it.
                    if (sPathName.ToLower().EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253120339)))
                    {
                        if (sRootPath.ToLower() + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1224042448) == sPathName.ToLower())
                            return bFlag;
                    }
                }

                // Scans this folder's own files before any of its subfolders, so results arrive in
                // depth-first folder order.
                this.f_LocateEmlFiles(sPathName);

                if (this.m_Stop)
                    return bFlag;

                // Each child gets the suffix appended and the original root. The case-insensitive
                // comparison stops a child equal to the current path from being scanned again.
                folders = Directory.GetDirectories(sPathName);
                foreach (string sItem in folders)
                {
                    string sFolder = sItem + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276246146);
                    if (sFolder.ToLower() != sPathName.ToLower())
                    {
                        this.MailMailPathMailFolder(sFolder, sRootPath);
                    }

                    // Checked after each child returns, so a stop raised deep in the tree unwinds
                    // every level without visiting further siblings.
                    if (this.m_Stop)
                        return bFlag;
                }
            }
            catch (Exception Ex)
            {
                // An error in this folder, such as being unable to list subfolders, skips its
                // remaining subfolders. Sibling folders higher up are still scanned by their
                // callers.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140805454), Ex.Message);
            }

            return bFlag;
        }

        /// <summary> 
        /// Scan the mail files of a folder. Check for the matching element and if match found call the delegate function.
        /// </summary>
        /// <param name="sPathName"></param>
        /// <returns></returns>
        private bool f_LocateEmlFiles(string sPathName)
        {
            // Parses each matching file in one folder, filters its messages by date, searches
            // subject and body, then optionally searches attachments. Every match goes to
            // f_ParseEmail, and Progress rises once per message or per oversized file.
            bool bFlag = false;
            cEmlParser oEmlParser = null;

            try
            {
                // One parser serves every file in the folder. Its path is set once, and
                // EmlFileName is swapped for each file before each Parse call.
                oEmlParser = new cEmlParser();
                oEmlParser.AutoLoadEmlList = false;
                oEmlParser.EmlFilePath = sPathName;
                string[] arrEmlFile = Directory.GetFiles(sPathName, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830218606));
                if (arrEmlFile != null)
                {
                    foreach (string sItem in arrEmlFile)
                    {
                        try
                        {
                            // A file that disappeared since the listing is skipped without
                            // touching Progress.
                            if (File.Exists(sItem))
                            {
                                FileInfo oFileInfo = new FileInfo(sItem);
                                // The file length is checked against the optional size limit from
                                // What2Search before the file is parsed.
                                int nSize = (int)oFileInfo.Length;
                                oFileInfo = null;
                                // An oversized file is not parsed, but it still advances Progress
                                // by one and raises an event, so the count stays in step with the
                                // file total that f_GetMaxIdentitiesCount produced.
                                if (!this.f_IsMailFileSizeInAcceptableRange(nSize))
                                {
                                    if (this.m_Stop)
                                    {
                                        return bFlag;
                                    }
                                    else
                                    {
                                        this.m_oProgressEvent.Progress++;
                                        if (this.ScanProgress != null)
                                        {
                                            this.ScanProgress(this, this.m_oProgressEvent);
                                        }
                                    }

                                    continue;
                                }

                            }
                            else
                            {
                                continue;
                            }

                            if (this.m_Stop)
                                return bFlag;

                            //Obtain the file name to scan
                            string sFileName = Path.GetFileName(sItem);
                            oEmlParser.EmlFileName = sFileName;

                            //Parse the eml files in the eml file path 
                            List<cEml> oEmlList = oEmlParser.Parse();

                            // Every parsed message advances Progress by one and raises
                            // ScanProgress before any filtering. Messages later skipped by the
                            // date filter still count towards the bar.
                            foreach (cEml oEml in oEmlList)
                            {
                                if (this.m_Stop)
                                    return bFlag;

                                this.m_oProgressEvent.Progress++;

                                if (this.ScanProgress != null)
                                {
                                    this.ScanProgress(this, this.m_oProgressEvent);
                                }

                                if (this.m_Stop)
                                    return bFlag;

                                // Stays DateTime.MinValue when there is no sent date or it cannot
                                // be parsed. Such a message bypasses the date filter entirely and
                                // is always searched.
                                DateTime dateTimeMessageSent = DateTime.MinValue;
                                if (oEml.SentDate != null)
                                {
                                    
                                    // The first regex match inside the raw sent-date text, if any,
                                    // replaces that text before parsing. With no match the whole
                                    // raw text is tried against the exact format.
                                    string sPattern = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1434762828 ^ -1434794676);
                                    string s8601DateFormat = oEml.SentDate;
                                    MatchCollection matches8601Format = Regex.Matches(oEml.SentDate, sPattern, RegexOptions.IgnoreCase);
                                    if (matches8601Format.Count > 0)
                                        s8601DateFormat = matches8601Format[0].Value;

                                    // A null format provider means the current culture's date
                                    // rules are used with the fixed format string. A failed parse
                                    // leaves the date filter unapplied.
                                    bool bParsable = DateTime.TryParseExact(s8601DateFormat, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113532162), null, System.Globalization.DateTimeStyles.None, out dateTimeMessageSent);
                                    if (bParsable)
                                    {
                                        // Each continue below moves on to the next message in the
                                        // foreach, not out of the switch, so a message outside the
                                        // chosen range is neither searched nor reported. In the
                                        // before mode only dates strictly later than CheckDate are
                                        // skipped, so a message sent exactly at CheckDate passes
                                        // both the before and after modes.
                                        switch (this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.OnlyCheckNewerMails)
                                        {
                                            case EmailSearchInSpecificTime.AllEmails:
                                                break;
                                            case EmailSearchInSpecificTime.EmailSearchInBeforeSpecificDate:
                                                if (dateTimeMessageSent > this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                                    continue;
                                                break;
                                            case EmailSearchInSpecificTime.EmailSearchInAfterSpecificDate:
                                                if (dateTimeMessageSent < this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                                    continue;
                                                break;
                                            case EmailSearchInSpecificTime.EmailsOfCurrentYear:
                                                // Compares against the local clock's year, read
                                                // again for each message, so a scan running across
                                                // New Year compares against two different years.
                                                if (dateTimeMessageSent.Year != DateTime.Now.Year)
                                                    continue;
                                                break;
                                        }
                                    }
                                }

                                // The decoded subject is what gets searched here and reported in
                                // the subject column for body matches; attachment matches report
                                // the raw subject instead.
                                string msgBody = string.Empty;
                                if (oEml.Subject != null)
                                {
                                    msgBody = this.f_GetSubject(oEml.Subject.Trim());
                                }

                                // The subject and decoded body are joined with a line break and
                                // passed to ProcessText as one text.
                                string sMessage = msgBody + Environment.NewLine;
                                sMessage = sMessage + this.f_GetMessageBody(oEml);

                                //Look for report pattern i.e. 'matching element' within the body of eml files.
                                m_oFilterText.ProcessText(sMessage, null);

                                // Recipients are joined with a fixed separator string. For To
                                // entries a and b the value is a, then the separator, then b; an
                                // empty or missing list gives an empty string.
                                string sMailTo = string.Empty;
                                if (oEml.To != null)
                                {
                                    foreach (string sTo in oEml.To)
                                    {
                                        if (!string.IsNullOrEmpty(sMailTo))
                                        {
                                            sMailTo = sMailTo + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625909217) + sTo;
                                        }
                                        else
                                        {
                                            sMailTo = sTo;
                                        }
                                    }
                                }
                                // Copies the rows that ProcessText has just left in the filter's
                                // Result. The folder column is Path.GetDirectoryName of the
                                // scanned folder path, and the attachment flag is false.
                                this.f_ParseEmail(sFileName, oEml.From, sMailTo, msgBody, dateTimeMessageSent.ToString(), Path.GetDirectoryName(sPathName), false, string.Empty);

                                if (this.m_Stop)
                                    return bFlag;

                                //Scan only if box clicked.
                                if (this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.ScanAttachments)
                                {
                                    if (oEml.Attachments != null)
                                    {
                                        foreach (cAttachment oAttachment in oEml.Attachments)
                                        {
                                            string sAttachmentFilename = oAttachment.FileName;
                                            // The extension is compared without its leading dot
                                            // and in lower case. An attachment without an
                                            // extension is compared as an empty string.
                                            string sAttachmentExt = Path.GetExtension(sAttachmentFilename);
                                            if (!string.IsNullOrEmpty(sAttachmentExt))
                                            {
                                                sAttachmentExt = sAttachmentExt.Substring(1);
                                                sAttachmentExt = sAttachmentExt.ToLower();
                                            }

                                            // The exclusion list applies in every mode. The
                                            // inclusion list is consulted only in the two include
                                            // modes, where an unlisted extension skips to the next
                                            // attachment.
                                            if (!this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.ExclusionList.Contains(sAttachmentExt))
                                            {
                                                switch (this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                                                {
                                                    case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                                                    case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                                                        if (!this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Contains(sAttachmentExt))
                                                            continue;
                                                        break;
                                                    case AttachmentSearchInFilters.ExcludeAllMultimediaExtentionFromSearchInAttachments:
                                                    case AttachmentSearchInFilters.ExcludeSomeExtentionInAttachmentsFromSearching:
                                                        break;
                                                }

                                                //Get the attachment from the eml body.
                                                string sAttachmentName = Path.Combine(cGlobal.GetAppdataApplicationPath(), Path.GetFileName(oAttachment.FileName));
                                                // One fixed transfer encoding is decoded with
                                                // Convert.FromBase64String and written as raw bytes;
                                                // any other encoding is written as text through
                                                // StreamWriter.
                                                if (oAttachment.ContentTransferEncoding == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860223208))
                                                {
                                                    byte[] buffer = Convert.FromBase64String(oAttachment.Content.ToString());//make sure it is in byte format
                                                    // In this branch the size limit applies to the
                                                    // decoded byte count; in the text branch it applies
                                                    // to the content's character count.
                                                    if (this.f_IsMailFileSizeInAcceptableRange(buffer.Length))
                                                    {
                                                        // FileMode.CreateNew throws when a file of that name
                                                        // already exists. The exception goes to the per-file
                                                        // handler below, which ends work on the current mail
                                                        // file.
                                                        FileStream oStream = new FileStream(sAttachmentName, FileMode.CreateNew);
                                                        oStream.Write(buffer, 0, buffer.Length);
                                                        oStream.Close();
                                                        oStream.Dispose();
                                                        oStream = null;
                                                    }
                                                    buffer = null;
                                                }
                                                else
                                                {
                                                    if (oAttachment.Content != null)
                                                    {
                                                        if (this.f_IsMailFileSizeInAcceptableRange(oAttachment.Content.ToString().Length))
                                                        {
                                                            StreamWriter sw = new StreamWriter(sAttachmentName);
                                                            sw.Write(oAttachment.Content.ToString());
                                                            sw.Close();
                                                            sw.Dispose();
                                                            sw = null;
                                                        }
                                                    }
                                                }


                                                // If the size check prevented the write, no file
                                                // exists and the attachment is skipped without a
                                                // row.
                                                if (File.Exists(sAttachmentName))
                                                {
                                                    cGetText oGetText = new cGetText();
                                                    oGetText.FilePathName = sAttachmentName;
                                                    oGetText.ReadProgress += new cGetText.delReadProgress(this.m_oGetText_ReadProgress);
                                                    // The ReadProgress handler re-raises scan progress
                                                    // and passes a Stop on to this reader while it
                                                    // extracts text.
                                                    string sBody = oGetText.GetText();

                                                    // Only attachments that yield text are searched. The
                                                    // row is marked as an attachment and carries the
                                                    // attachment's file name and the message's raw
                                                    // subject.
                                                    if (sBody.Length > 0)
                                                    {
                                                        m_oFilterText.ProcessText(sBody, null);
                                                        this.f_ParseEmail(sFileName, oEml.From, sMailTo, oEml.Subject, dateTimeMessageSent.ToString(), Path.GetDirectoryName(sPathName), true, sAttachmentFilename);
                                                    }

                                                    // The extracted copy is removed after scanning,
                                                    // whether or not any text came out of it.
                                                    File.Delete(sAttachmentName);

                                                    oGetText = null;
                                                }

                                                if (this.m_Stop)
                                                    return bFlag;
                                            }
                                        }
                                    }
                                }


                            } //end oEmls

                            // Drops the parsed messages before the next file so only one file's
                            // messages are held at a time.
                            oEmlList.Clear();
                            oEmlList = null;
                        }
                        catch (Exception Exc)
                        {
                            // Any failure while handling one mail file is logged together with the
                            // file path, and the loop moves on to the next file.
                            this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688728203), Exc.Message);
                            this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291834913) + sItem);
                        } //end for Eml list
                    }
                }

                arrEmlFile = null;
                bFlag = true;
            }
            catch (Exception Exc)
            {
                // Failures outside the per-file loop, such as an unreadable folder, are logged
                // with the folder path and make the method return false.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140805672), Exc.Message);
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521901730) + sPathName);
            }
            finally
            {
                if (oEmlParser != null)
                {
                    oEmlParser = null;
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Get message body from eml.
        /// </summary>
        /// <param name="oEml"></param>
        /// <returns></returns>
        private string f_GetMessageBody(cEml oEml)
        {
            // Stays empty unless decoding succeeds, so any error returns an empty body rather than
            // the raw text.
            string sBody = string.Empty;

            try
            {
                // Convert.ToString turns a null TextBody into an empty string.
                string sTextBody = Convert.ToString(oEml.TextBody);

                string sCharSet = oEml.CharSet;
                string sContentTransferEncoding = oEml.ContentTransferEncoding;
                // When the message declares no transfer encoding, the encoding and charset of its
                // first part are used instead. An empty Parts list throws here, and the method
                // then returns an empty body after logging.
                if (string.IsNullOrEmpty(sContentTransferEncoding))
                {
                    if (oEml.Parts != null)
                    {
                        sContentTransferEncoding = oEml.Parts[0].ContentTransferEncoding;
                        sCharSet = oEml.Parts[0].CharSet;
                    }
                }

                // Normalised to an empty string so the Contains checks below cannot throw on null.
                if (string.IsNullOrEmpty(sContentTransferEncoding))
                {
                    sContentTransferEncoding = string.Empty;
                    sCharSet = string.Empty;
                }

                // The first branch decodes with the system default code page and ignores sCharSet;
                // the second branch passes the charset on to DecodeHex.
                if (sContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993309704)))
                {
                    byte[] encodedBytes = Convert.FromBase64String(sTextBody);
                    string sDecodedString = Encoding.Default.GetString(encodedBytes);
                    sTextBody = sDecodedString;
                }
                else if (sContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-714187461 ^ -714135565)))
                {
                    sTextBody = this.DecodeHex(sTextBody, sCharSet);
                }

                sBody = sTextBody;
            }
            catch (Exception Ex)
            {
                // Malformed input, such as invalid base64, ends up here, and an empty body is
                // searched.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800917810), Ex.Message);
            }

            return sBody;
        }
        /// <summary>
        /// Converts hex to normal text.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="sCharSet"></param>
        /// <returns></returns>
        private string DecodeHex(string value, string sCharSet)
        {
            // Returns the input unchanged when decoding fails.
            string sDecoded = value;

            try
            {
                string sDecodedHex = string.Empty;
                // Stored in the shared field because the MatchEvaluator callback reads m_sCharSet
                // rather than a parameter. This also changes the charset that DoEncode and
                // DoEncodeBase64 later write into a re-encoded subject.
                this.m_sCharSet = sCharSet;
                // The pattern is three fixed pieces joined by Environment.NewLine, so its line
                // breaks follow the platform's newline.
                string sPattern = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1963992655) + Environment.NewLine + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002672047) + Environment.NewLine + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1253318777 ^ -1253333073);

                //Match the pattern.
                Regex patternRegex = new Regex(sPattern, RegexOptions.IgnoreCase);
                // Each match is replaced by whatever f_DecodeHexMatchEvaluator returns for it, and
                // text outside the matches is kept as is.
                sDecodedHex = sDecodedHex + patternRegex.Replace(value, new MatchEvaluator(this.f_DecodeHexMatchEvaluator));

                sDecoded = sDecodedHex;
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 489064013), Ex.Message);
            }

            return sDecoded;
        }

        /// <summary>
        /// Encodes a line in the quoted-printable format and wraps it into lines of limited length.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string f_EncodeQuotedPrintable(string value)
        {
            // Returns the input unchanged if an error occurs.
            string sEncoded = value;
            string sText = string.Empty;

            try
            {
                int nIndex = 0;
                while (nIndex < value.Length)
                {
                    char ch = value[nIndex];
                    int charCode = ch;
                    // Character codes 33 to 126 other than 61 are copied as they are, and so are
                    // tab and space. Every other code, 61 included, is written through a fixed
                    // format string with its numeric value. For 'a=b', 'a' and 'b' are copied and
                    // the 61 between them is formatted.
                    if ((!(charCode == 61) & ((charCode >= 33) & (charCode <= 126))))
                    {
                        sText = sText + (char)charCode;
                    }
                    else if (charCode == 9 || charCode == 32)
                    {
                        sText = sText + (char)charCode;
                    }
                    else
                    {
                        sText = sText + string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -568525), charCode.ToString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24596069)));
                    }

                    nIndex++;
                }

                string sWrapped = string.Empty;
                // Text longer than 72 characters is cut into pieces of up to 73 characters. Each
                // cut falls after the last occurrence of a fixed string within the first 73
                // characters, or at 73 when there is none, and every piece except the last gets a
                // fixed string and a line break appended. With no occurrence, 100 characters give
                // pieces of 73 and 27; with one at index 40, the pieces are 41 and 59.
                if (sText.Length > 72)
                {
                    while (sText.Length > 72)
                    {
                        string sLine = sText.Substring(0, 73);
                        int nSpace = sLine.LastIndexOf(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751740983));
                        int nLength = 73;
                        if (nSpace >= 0 && nSpace < 73)
                            nLength = nSpace + 1;

                        sWrapped = sWrapped + sText.Substring(0, nLength) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1063913120) + Environment.NewLine;
                        sText = sText.Substring(nLength);
                    }

                    sWrapped = sWrapped + sText;
                    sText = sWrapped;
                }

                // If the encoded text ends with the given string, its last character is replaced
                // by a fixed prefix and the value 32 in the fixed format.
                if (sText.EndsWith(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413499073)))
                {
                    int nSpaceCode = 32;
                    sText = sText.Substring(0, sText.Length - 1) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381958070) + nSpaceCode.ToString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166716782));
                }

                sEncoded = sText;
            }
            catch (Exception Ex)
            {
                // On error the unencoded input is returned, so the caller still gets some text for
                // the line.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414336702), Ex.Message);
            }

            return sEncoded;
        }

        /// <summary>
        /// Decodes an encoded subject and remembers its character set and encoding type.
        /// </summary>
        /// <param name="sSubject"></param>
        /// <returns></returns>
        private string f_GetSubject(string sSubject)
        {
            // Returns the subject unchanged unless the whole subject is one encoded word that
            // decodes successfully.
            string sDecoded = sSubject;

            try
            {
                string sPattern = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712778696);
                // Regex.Match never returns null, so the real test below is whether the match
                // covers the whole trimmed subject. A subject with other text around the encoded
                // part is returned as is.
                Match oMatch = Regex.Match(sSubject, sPattern, RegexOptions.IgnoreCase);
                string sEncodedText = string.Empty;
                string sText = sSubject;
                string sDecodedHex = string.Empty;
                if (oMatch != null)
                {
                    if (oMatch.Value == sSubject)
                    {
                        // Requires at least five groups, which counts the whole match plus four
                        // captures. Group 1 is taken as the charset, group 2 as the encoding and
                        // group 3 as the encoded text.
                        if (oMatch.Groups.Count >= 5)
                        {
                            this.m_sCharSet = oMatch.Groups[1].Value;
                            this.m_sEncoding = oMatch.Groups[2].Value;
                            sEncodedText = oMatch.Groups[3].Value;
                            // Sets the flag RedactMail checks before re-encoding the subject. This
                            // method never clears it, which is why RedactMail resets it before
                            // each call.
                            this.m_bEncodedSubject = true;

                            if (this.m_sEncoding.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -986113706))
                            {
                                byte[] encodedBytes = Convert.FromBase64String(sEncodedText);
                                Encoding oEncoding = Encoding.GetEncoding(this.m_sCharSet);
                                // Decodes with the declared charset. An unknown charset name makes
                                // GetEncoding throw, and the raw subject is returned.
                                sText = oEncoding.GetString(encodedBytes);
                            }
                            else if (this.m_sEncoding.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213751931))
                            {
                                // The other encoding replaces each hex match through the evaluator
                                // and then turns underscores into spaces, so encoded text 'a_b'
                                // decodes to 'a b'.
                                Regex patternRegex = new Regex(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977964754), RegexOptions.IgnoreCase);
                                sDecodedHex = sDecodedHex + patternRegex.Replace(sEncodedText, new MatchEvaluator(this.f_DecodeHexMatchEvaluator));
                                sDecodedHex = sDecodedHex.Replace('_', ' ');
                                sText = sDecodedHex;
                            }
                        }

                        // Reached even when the encoding is neither kind or groups are missing;
                        // sText is then still the original subject.
                        sDecoded = sText;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Bad base64 or an unknown charset is logged and the raw subject returned. The
                // charset, encoding and flag may already have been set by then.
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148613638), Ex.Message);
            }

            return sDecoded;
        }

        /// <summary>
        /// Evaluates the hex values of the match
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private string f_DecodeHexMatchEvaluator(Match m)
        {
            try
            {
                //Converts hex to characters.
                string value = m.Groups[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413832097)].Value;
                if (!string.IsNullOrEmpty(value))
                {
                    // The group is parsed as base 16 and must fit one byte: '41' gives 65, which
                    // ASCII-compatible charsets decode as 'A'. Values above 255 make
                    // Convert.ToByte throw, and that match is replaced with nothing.
                    int num = Convert.ToInt32(value, 16);
                    // An empty or unknown m_sCharSet makes GetEncoding throw, so every match is
                    // then replaced with an empty string.
                    return Encoding.GetEncoding(this.m_sCharSet).GetString(new byte[] { Convert.ToByte(num) });
                }
                else
                    return string.Empty;
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1814009503), Ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds an encoded subject word. Codes 33 to 126 other than 61 are copied, and every
        /// other code, space included, is written through a fixed format. The result is wrapped
        /// between fixed strings with m_sCharSet and m_sEncoding, which f_GetSubject stored.
        /// </summary>
        private string DoEncode(string value)
        {
            string sDecoded = string.Empty;

            try
            {
                string sMOLRow = value;
                int nIndex = 0;
                while (nIndex < sMOLRow.Length)
                {
                    char ch = sMOLRow[nIndex];
                    int charCode = ch;
                    if ((!(charCode == 61) & ((charCode >= 33) & (charCode <= 126))))
                    {
                        sDecoded = sDecoded + ch;
                    }
                    else
                    {
                        sDecoded = sDecoded + string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-714187461 ^ -714091115), ((int)charCode).ToString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561838063)));
                    }

                    nIndex++;
                }

                // Returns an empty string on error, because sDecoded is only assigned the full
                // wrapped value here.
                sDecoded = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734195838) + this.m_sCharSet + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917866326) + this.m_sEncoding + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126618841) + sDecoded + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060474304);
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1298966114), Ex.Message);
            }

            return sDecoded;
        }
        /// <summary>
        /// Encodes the text with the charset f_GetSubject stored, as base64 with a line break every
        /// 76 characters, and wraps it like DoEncode. Any error, such as an unknown charset,
        /// returns an empty string.
        /// </summary>
        private string DoEncodeBase64(string value)
        {
            string sDecoded = string.Empty;

            try
            {
                Encoding secodingType = Encoding.GetEncoding(this.m_sCharSet);
                byte[] bToEncode = secodingType.GetBytes(value);
                sDecoded = Convert.ToBase64String(bToEncode, Base64FormattingOptions.InsertLineBreaks);

                sDecoded = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751700701) + this.m_sCharSet + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977983988) + this.m_sEncoding + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149908052) + sDecoded + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827331032);
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118920960), Ex.Message);
            }

            return sDecoded;
        }
        /// <summary>
        /// Chooses the encoder that matches the encoding f_GetSubject recorded. An encoding that
        /// matches neither fixed string yields an empty string.
        /// </summary>
        private string doEncodeReverse(string value)
        {
            string sDecoded = string.Empty;

            try
            {
                if (this.m_sEncoding.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692123616))
                    sDecoded = this.DoEncodeBase64(value);
                else if (this.m_sEncoding.ToLower() == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955171687))
                    sDecoded = this.DoEncode(value);
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198853271), Ex.Message);
            }

            return sDecoded;
        }

        /// <summary>
        /// Checks whether the size is within the accepted limit, otherwise the system resources may get overwhelmed.
        /// </summary>
        /// <param name="nBytes"></param>
        /// <returns></returns>
        private bool f_IsMailFileSizeInAcceptableRange(int nBytes)
        {
            // Returns true unless the limit is switched on and the size in MB exceeds
            // AttachmentFileSize. With a limit of 5, a size that converts to exactly 5 passes and
            // one that converts to 5.1 is rejected. The same attachment limit is used for whole
            // mail files, and errors default to accepting.
            bool bFlag = true;
            try
            {
                double nSizeInMB = cGlobal.GetSizeInMBFromBytes(nBytes);

                if (this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize)
                {
                    if (nSizeInMB > this.m_oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize)
                    {
                        bFlag = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163634548), Ex.Message);
            }

            return bFlag;
        }

        /// <summary>
        /// Let callee know what is happening
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="oProgress"></param>
        private void m_oGetText_ReadProgress(object Sender, cProgressEventArg oProgress)
        {
            // Ignores the reader's own progress argument and re-raises ScanProgress with the
            // shared scan object, so listeners see activity but no new counts. When Stop is set,
            // it casts the sender to cGetText and sets its Stop.
            try
            {
                if (this.ScanProgress != null)
                {
                    this.ScanProgress(this, this.m_oProgressEvent);
                }

                if (this.m_Stop)
                {
                    cGetText m_oGetText = (cGetText)Sender;
                    m_oGetText.Stop = true;

                }
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964284491), Ex.Message);
            }

        }
        /// <summary>
        /// Send the details of the matched item back to calling unit 
        /// </summary>
        /// <param name="sEmlFilename"></param>
        /// <param name="sMailFrom"></param>
        /// <param name="sMailTo"></param>
        /// <param name="sMailSubject"></param>
        /// <param name="sMailDateSent"></param>
        /// <param name="sFolderPath"></param>
        /// <param name="bIsAttachment"></param>
        /// <param name="sAttachmentFilename"></param>
        /// <returns></returns>
        private bool f_ParseEmail(string sEmlFilename, string sMailFrom, string sMailTo, string sMailSubject, string sMailDateSent, string sFolderPath, bool bIsAttachment, string sAttachmentFilename)
        {
            // Copies each row currently in the filter's Result into the scan table, extended with
            // the message details. It relies on ProcessText having just been called for the text
            // in question.
            bool bFlag = false;

            try
            {
                // A null Result adds no rows, but the method still returns true.
                if (this.m_oFilterText.Result != null)
                {
                    foreach (DataRow oRow in this.m_oFilterText.Result.Rows)
                    {
                        // A stop breaks out of the copy loop, and the method still returns true
                        // with only some rows added.
                        if (this.m_Stop)
                            break;

                        // Only the first three columns of each filter row are copied; any further
                        // columns are dropped.
                        object[] arrList = { oRow[0], oRow[1], oRow[2], sEmlFilename, sMailFrom, sMailTo, sMailSubject, sMailDateSent, sFolderPath, bIsAttachment, sAttachmentFilename };

                        // Rows.Add with an object array fills the columns in order, so the array
                        // must stay eleven long and aligned with the columns made in f_InitData.
                        this.dataTableResult.Rows.Add(arrList);

                        if (this.ItemFoundProgress != null)
                        {
                            if (this.dataTableResult != null)
                            {
                                // Reports the row count after the add, so the first match of a
                                // scan reports 1.
                                this.ItemFoundProgress(this.dataTableResult.Rows.Count, arrList);
                            }
                        }

                        arrList = null;

                    } //end foreach 
                }

                bFlag = true;
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291544925), Ex.Message);
            }

            return bFlag;
        }

        /// <summary>
        /// Redact matched items
        /// </summary>
        /// <param name="sFilePathName"></param>
        /// <param name="sPattern"></param>
        /// <returns></returns>
        public bool RedactMail(string sFilePathName, string sPattern)
        {
            // Becomes true after any message is written back, and a later exception does not clear
            // it. A file that parses into no messages returns false.
            bool bDone = false;
            try
            {
                // The starting maximum is whatever the caller placed in MaxIdentitiesCount, -1 by
                // default. With -1, the first match raises Progress to 1, which is above -1, so
                // MaxLimit becomes 1.
                int nMaxItems = m_nMaxIdentitiesCount;
                cProgressEventArg oProgress = new cProgressEventArg();
                oProgress.MaxLimit = nMaxItems;
                oProgress.Progress = 0;

                if (this.RedactProgress != null)
                {
                    this.RedactProgress(this, oProgress);
                }

                // The last percentage reported. RedactProgress is raised only when
                // ProgressPercentage moves away from this value, which limits how often listeners
                // are called.
                int nProgressPercentage = 0;

                // Parses only the file given, splitting its full path into the folder and name the
                // parser expects.
                cEmlParser oEmlParser = new cEmlParser();
                oEmlParser.AutoLoadEmlList = false;
                oEmlParser.EmlFilePath = Path.GetDirectoryName(sFilePathName);
                string sFileName = Path.GetFileName(sFilePathName);
                oEmlParser.EmlFileName = sFileName;
                List<cEml> oEmlList = oEmlParser.Parse();

                foreach (cEml oEml in oEmlList)
                {
                    // Two encoding and charset pairs are kept: the first is applied to the text
                    // body, the second to the HTML body. Both start from the message's own header
                    // values.
                    string sContentTransferEncoding = oEml.ContentTransferEncoding;
                    string sCharSet = oEml.CharSet;

                    string sTextContentTransferEncoding = oEml.ContentTransferEncoding;
                    string sTextCharSet = oEml.CharSet;

                    // When the message has no encoding of its own, a part whose content type
                    // equals one fixed string sets the pair used for the HTML body, and any other
                    // part sets the pair used for the text body. Later parts overwrite earlier
                    // ones, so the last part of each kind wins.
                    if (string.IsNullOrEmpty(sContentTransferEncoding))
                    {
                        if (oEml.Parts != null)
                        {
                            foreach (cEmlPart oEmlPart in oEml.Parts)
                            {
                                if (oEmlPart.ContentType == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220802213))
                                {
                                    sTextContentTransferEncoding = oEmlPart.ContentTransferEncoding;
                                    sTextCharSet = oEmlPart.CharSet;
                                }
                                else
                                {
                                    sContentTransferEncoding = oEmlPart.ContentTransferEncoding;
                                    sCharSet = oEmlPart.CharSet;
                                }
                            }
                        }
                    }

                    // Normalised so the Contains checks below cannot throw on null.
                    if (string.IsNullOrEmpty(sContentTransferEncoding))
                    {
                        sContentTransferEncoding = string.Empty;
                        sCharSet = string.Empty;
                    }

                    if (sTextContentTransferEncoding == null)
                    {
                        sTextContentTransferEncoding = string.Empty;
                    }

                    string msgTextBody = oEml.TextBody;
                    if (!string.IsNullOrEmpty(msgTextBody))
                        msgTextBody = msgTextBody.Trim();

                    string msgHTMLBody = oEml.HTMLBody;
                    if (!string.IsNullOrEmpty(msgHTMLBody))
                        msgHTMLBody = msgHTMLBody.Trim();

                    string msgSubject = Convert.ToString(oEml.Subject);
                    if (!string.IsNullOrEmpty(msgSubject))
                        msgSubject = msgSubject.Trim();

                    // Reset before decoding so a flag left by an earlier message or scan does not
                    // cause a plain subject to be re-encoded.
                    this.m_bEncodedSubject = false;
                    if (!string.IsNullOrEmpty(msgSubject))
                    {
                        msgSubject = this.f_GetSubject(msgSubject);
                    }

                    // Decodes the text body with the system default code page in the first branch,
                    // or through DecodeHex with its charset in the second. An empty body in the
                    // first branch decodes to an empty string.
                    if (sContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964284303)))
                    {
                        //Convert base64 to its string representation.
                        byte[] encodedBytes = Convert.FromBase64String(msgTextBody);
                        string sDecodedString = Encoding.Default.GetString(encodedBytes);
                        msgTextBody = sDecodedString;
                    }
                    else if (sContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -37996919)))
                    {
                        msgTextBody = this.DecodeHex(msgTextBody, sCharSet);
                    }

                    // The HTML body is decoded the same way using its own pair, and only when it
                    // is not empty.
                    if (sTextContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734195032)))
                    {
                        if (!string.IsNullOrEmpty(msgHTMLBody))
                        {
                            //Base64 the string
                            byte[] encodedBytes = Convert.FromBase64String(msgHTMLBody);
                            string sDecodedString = Encoding.Default.GetString(encodedBytes);
                            msgHTMLBody = sDecodedString;
                        }
                    }
                    else if (sTextContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710904305)))
                    {
                        if (!string.IsNullOrEmpty(msgHTMLBody))
                        {
                            msgHTMLBody = this.DecodeHex(msgHTMLBody, sTextCharSet);
                        }
                    }


                    string sNewText = string.Empty;
                    MatchCollection arrMatches = null;

                    // Each accepted match is replaced in place by the same number of redact
                    // characters. Because the length never changes, the indexes of later matches,
                    // all found in the original text, stay valid. A 4-character match at index 3
                    // turns characters 3 to 6 into four redact characters.
                    if (!string.IsNullOrEmpty(msgTextBody))
                    {
                        // The match collection is built from the string as it was before any
                        // replacement. Reassigning msgTextBody creates new strings and does not
                        // change the text being matched.
                        arrMatches = Regex.Matches(msgTextBody, sPattern, RegexOptions.IgnoreCase);
                        if (arrMatches.Count > 0)
                        {
                            foreach (Match match in arrMatches)
                            {
                                // Skips matches that sit inside a longer run of ASCII letters or
                                // digits.
                                if (this.f_IsEmailPatternFound(msgTextBody, match))
                                {
                                    sNewText = string.Empty;
                                    sNewText = sNewText.PadLeft(match.Length, this.m_chRedactChar);
                                    msgTextBody = msgTextBody.Remove(match.Index, match.Length);
                                    msgTextBody = msgTextBody.Insert(match.Index, sNewText);

                                    // Counts every masked match. MaxLimit grows with Progress once
                                    // Progress passes it, so the percentage never goes above full.
                                    oProgress.Progress += 1;
                                    if (oProgress.Progress > oProgress.MaxLimit)
                                    {
                                        oProgress.MaxLimit = oProgress.Progress;
                                    }

                                    if (nProgressPercentage != oProgress.ProgressPercentage)
                                    {
                                        if (this.RedactProgress != null)
                                        {
                                            this.RedactProgress(this, oProgress);
                                        }
                                    }

                                    nProgressPercentage = oProgress.ProgressPercentage;
                                }
                            }
                        }
                    }

                    // Same masking for the HTML body. The same progress object keeps counting, so
                    // percentages span all three parts.
                    if (!string.IsNullOrEmpty(msgHTMLBody))
                    {
                        arrMatches = Regex.Matches(msgHTMLBody, sPattern, RegexOptions.IgnoreCase);
                        if (arrMatches.Count > 0)
                        {
                            foreach (Match match in arrMatches)
                            {
                                if (this.f_IsEmailPatternFound(msgHTMLBody, match))
                                {
                                    sNewText = string.Empty;
                                    sNewText = sNewText.PadLeft(match.Length, this.m_chRedactChar);
                                    msgHTMLBody = msgHTMLBody.Remove(match.Index, match.Length);
                                    msgHTMLBody = msgHTMLBody.Insert(match.Index, sNewText);

                                    oProgress.Progress += 1;
                                    if (oProgress.Progress > oProgress.MaxLimit)
                                    {
                                        oProgress.MaxLimit = oProgress.Progress;
                                    }

                                    if (nProgressPercentage != oProgress.ProgressPercentage)
                                    {
                                        if (this.RedactProgress != null)
                                        {
                                            this.RedactProgress(this, oProgress);
                                        }
                                    }

                                    nProgressPercentage = oProgress.ProgressPercentage;
                                }
                            }
                        }
                    }

                    // Same masking for the decoded subject; the subject is re-encoded afterwards
                    // if f_GetSubject decoded it.
                    if (!string.IsNullOrEmpty(msgSubject))
                    {
                        arrMatches = Regex.Matches(msgSubject, sPattern, RegexOptions.IgnoreCase);
                        if (arrMatches.Count > 0)
                        {
                            foreach (Match match in arrMatches)
                            {
                                if (this.f_IsEmailPatternFound(msgSubject, match))
                                {
                                    sNewText = string.Empty;
                                    sNewText = sNewText.PadLeft(match.Length, this.m_chRedactChar);
                                    msgSubject = msgSubject.Remove(match.Index, match.Length);
                                    msgSubject = msgSubject.Insert(match.Index, sNewText);

                                    oProgress.Progress += 1;
                                    if (oProgress.Progress > oProgress.MaxLimit)
                                    {
                                        oProgress.MaxLimit = oProgress.Progress;
                                    }

                                    if (nProgressPercentage != oProgress.ProgressPercentage)
                                    {
                                        if (this.RedactProgress != null)
                                        {
                                            this.RedactProgress(this, oProgress);
                                        }
                                    }

                                    nProgressPercentage = oProgress.ProgressPercentage;
                                }
                            }
                        }
                    }

                    // The raw file is reread so the masked parts can be put back by finding the
                    // original, still-encoded text in it.
                    string sBody = File.ReadAllText(sFilePathName);

                    string sReplacedTextBody = string.Empty;
                    string sReplaceHTMLBody = string.Empty;

                    // Turns the masked subject back into an encoded word with the charset and
                    // encoding f_GetSubject recorded.
                    if (this.m_bEncodedSubject)
                    {
                        msgSubject = this.doEncodeReverse(msgSubject);
                    }

                    // Re-encodes the masked text body the way it was decoded: base64 with the
                    // default code page and line breaks, quoted-printable line by line, or
                    // unchanged.
                    if (sContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-471369783 ^ -471403943)))
                    {
                        sReplacedTextBody = Convert.ToBase64String(Encoding.Default.GetBytes(msgTextBody), Base64FormattingOptions.InsertLineBreaks);
                    }
                    else if (sContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136911565)))
                    {
                        // Lines are split on Environment.NewLine, encoded one at a time and
                        // rejoined with the same separator. A body with other line endings is
                        // treated as one long line.
                        string[] arrMOLRow = msgTextBody.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        sReplacedTextBody = string.Empty;
                        foreach (string sMOLRow in arrMOLRow)
                        {
                            if (!string.IsNullOrEmpty(sReplacedTextBody))
                            {
                                sReplacedTextBody = sReplacedTextBody + Environment.NewLine + this.f_EncodeQuotedPrintable(sMOLRow);
                            }
                            else
                            {
                                sReplacedTextBody = this.f_EncodeQuotedPrintable(sMOLRow);
                            }
                        }
                    }
                    else
                    {
                        sReplacedTextBody = msgTextBody;
                    }

                    // Re-encodes the masked HTML body with its own encoding pair. An empty HTML
                    // body leaves the replacement empty in the two encoded branches.
                    if (sTextContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414115294)))
                    {
                        if (!string.IsNullOrEmpty(msgHTMLBody))
                        {
                            byte[] buffer = Encoding.Default.GetBytes(msgHTMLBody);
                            sReplaceHTMLBody = Convert.ToBase64String(buffer, Base64FormattingOptions.InsertLineBreaks);
                        }
                    }
                    else if (sTextContentTransferEncoding.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521692792)))
                    {
                        if (!string.IsNullOrEmpty(msgHTMLBody))
                        {
                            string[] arrMOLRow = msgHTMLBody.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                            sReplaceHTMLBody = string.Empty;
                            for (int n = 0; n < arrMOLRow.Length; n++)
                            {
                                if (!string.IsNullOrEmpty(sReplaceHTMLBody))
                                {
                                    sReplaceHTMLBody = sReplaceHTMLBody + Environment.NewLine + this.f_EncodeQuotedPrintable(arrMOLRow[n]);
                                }
                                else
                                {
                                    sReplaceHTMLBody = this.f_EncodeQuotedPrintable(arrMOLRow[n]);
                                }
                            }
                        }
                    }
                    else
                    {
                        sReplaceHTMLBody = msgHTMLBody;
                    }

                    int n1 = -1;
                    int nArrangedMsgIdPos = 0;
                    // Searching starts one character after the first occurrence of a fixed marker,
                    // compared case-insensitively in the current culture, so text before it is not
                    // replaced. If the marker is absent, IndexOf gives -1 and the search starts at
                    // 0.
                    nArrangedMsgIdPos = sBody.IndexOf(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929734877), StringComparison.CurrentCultureIgnoreCase);
                    nArrangedMsgIdPos = nArrangedMsgIdPos + 1;

                    if (!string.IsNullOrEmpty(oEml.TextBody))
                    {
                        // The original trimmed body is located verbatim and replaced by its
                        // re-encoded, masked form. If it cannot be found exactly, the file keeps
                        // that part as it was.
                        n1 = sBody.IndexOf(oEml.TextBody.Trim(), nArrangedMsgIdPos);
                        if (n1 != -1)
                        {
                            sBody = sBody.Remove(n1, oEml.TextBody.Trim().Length);
                            sBody = sBody.Insert(n1, sReplacedTextBody);
                        }

                    }
                    if (!string.IsNullOrEmpty(oEml.HTMLBody))
                    {
                        n1 = -1;
                        // Searches for the HTML body from the same start position in the text as
                        // already changed by the text-body replacement.
                        n1 = sBody.IndexOf(oEml.HTMLBody.Trim(), nArrangedMsgIdPos);
                        if (n1 != -1)
                        {
                            sBody = sBody.Remove(n1, oEml.HTMLBody.Trim().Length);
                            sBody = sBody.Insert(n1, sReplaceHTMLBody);
                        }
                    }
                    if (!string.IsNullOrEmpty(oEml.Subject))
                    {
                        n1 = -1;
                        // The subject is replaced last, at its first occurrence after the start
                        // position in the already changed text.
                        n1 = sBody.IndexOf(oEml.Subject.Trim(), nArrangedMsgIdPos);
                        if (n1 != -1)
                        {
                            sBody = sBody.Remove(n1, oEml.Subject.Trim().Length);
                            sBody = sBody.Insert(n1, msgSubject);
                        }
                    }
                    // Written back once for each parsed message, so with several messages each one
                    // rereads the file written by the one before. File.WriteAllText writes UTF-8.
                    File.WriteAllText(sFilePathName, sBody);

                    sBody = string.Empty;
                    bDone = true;
                }
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672397882), Ex.Message);
            }

            return bDone;
        }

        /// <summary>
        /// Accepts a match only when the characters just before and after it, lower-cased, are not
        /// ASCII a to z or 0 to 9. A match at the start or end has no neighbour on that side and
        /// passes there. In 'ab12cd' a match on '12' is rejected; in 'a 12 c' it is accepted.
        /// Errors default to accepting.
        /// </summary>
        private bool f_IsEmailPatternFound(string sBody, Match match)
        {
            bool bFalg = true;
            try
            {
                string sBefore = string.Empty;
                string sAfter = string.Empty;

                bool bIsBeforeAlNum = true;
                bool bIsAfterAlNum = true;

                int nAlNumBefore = -1;
                int nAlNumAfter = -1;

                if (match.Index > 0)
                {
                    sBefore = sBody.Substring(match.Index - 1, 1);
                    sBefore = sBefore.ToLower();
                    char chBefore = (char)sBefore[0];
                    nAlNumBefore = chBefore;
                }

                if (sBody.Length > match.Index + match.Length)
                {
                    sAfter = sBody.Substring(match.Index + match.Length, 1);
                    sAfter = sAfter.ToLower();
                    char chAfter = (char)sAfter[0];
                    nAlNumAfter = chAfter;
                }

                if ((nAlNumBefore >= 97 && nAlNumBefore <= 122) || (nAlNumBefore >= 48 && nAlNumBefore <= 57))
                    bIsBeforeAlNum = false;

                if ((nAlNumAfter >= 97 && nAlNumAfter <= 122) || (nAlNumAfter >= 48 && nAlNumAfter <= 57))
                    bIsAfterAlNum = false;

                bFalg = bIsBeforeAlNum && bIsAfterAlNum;
            }
            catch (Exception Ex)
            {
                this.oLogs.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353560104), Ex.Message);
            }

            return bFalg;
        }

        /// <summary>
        /// Dispose and clean memory.
        /// </summary>
        public void Dispose()
        {
            // Releases the store list, result table, any filter, the progress object and the
            // logger. After this call ScanResult returns null.
            if (this.m_StorePaths != null)
            {
                this.m_StorePaths.Clear();
                this.m_StorePaths = null;
            }

            if (this.dataTableResult != null)
            {
                this.dataTableResult.Clear();
                this.dataTableResult.Dispose();
                this.dataTableResult = null;
            }

            if (this.m_oFilterText != null)
            {
                this.m_oFilterText.Dispose();
                this.m_oFilterText = null;
            }

            if (this.m_oProgressEvent != null)
            {
                this.m_oProgressEvent = null;
            }

            if (this.m_oFilterText != null)
            {
                this.m_oFilterText.Dispose();
                this.m_oFilterText = null;
            }

            if (this.oLogs != null)
            {
                this.oLogs.Dispose();
                this.oLogs = null;
            }

            // Called directly because Dispose does the cleanup itself rather than through a
            // separate dispose pattern method.
            GC.SuppressFinalize(this);
        }

    }
}
