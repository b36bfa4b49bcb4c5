/*
 * Scans Outlook items and their attachments for sensitive values through one static Redemption
 * session shared by all instances, then redacts, shreds, deletes or encrypts single found items.
 * Scan counts the items in the selected folders, then walks the same profiles, stores and folders
 * again. It runs each text through a cFilterText and copies every hit, with its profile, store id,
 * entry id and attachment index, into ScanResult. The action methods take those ids back to reopen
 * the message with modify access. Encryption replaces content with marker texts that scanning and
 * redaction skip. Stop is polled throughout and never reset here.
 */
using Microsoft.Win32;
using Novacode;
using Redemption;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ElreTia
{
    public class cOutlook : IDisposable
    {
        /// <summary>
        /// Passed to GetMessageFromID whenever a message is opened for changing. ReplaceText, both
        /// DeleteEmail overloads, EncryptEmail and EncryptAttachment all use it.
        /// </summary>
        private const int MAPI_MODIFY = 1;
        /// <summary>
        /// Access flag passed to GetStoreFromID when an injected PST store is reopened by its entry
        /// id, so that removePSTFileFromOutlookSession can remove it.
        /// </summary>
        private const int MAPI_BEST_ACCESS = 0x10;
        /// <summary>
        /// Property tag read from each attachment in ExtractInlineAttachments. Its string value is
        /// the content id that inline HTML images reference after cid:.
        /// </summary>
        private const int PR_ATTACH_CONTENT_ID = 0x3712001E;

        /// <summary>
        /// Major Outlook version parsed by GetOutlookVersion. It stays 0 until a parse succeeds,
        /// and that method returns it as text.
        /// </summary>
        private int colOffice;
        /// <summary>
        /// Static, so every cOutlook instance shares one session and one logged-on profile. Scan
        /// sets it to null when it finishes. createObject, or the lazy creation blocks at the top
        /// of the action methods, builds it again on the next use.
        /// </summary>
        private static RDOSessionClass outlookSession;
        /// <summary>
        /// Cooperative cancel flag polled by the scanning loops and at the start of each action. It
        /// is cleared only by the constructor or by a caller through Stop.
        /// </summary>
        private bool bStop;
        /// <summary>
        /// Created once by InitializeDataTable with sixteen columns and emptied at the start of
        /// each Scan. The same table object is reused, so any reference taken from ScanResult sees
        /// its rows disappear.
        /// </summary>
        private DataTable mScanResult;
        /// <summary>
        /// Search options read throughout scanning, and by the encryption methods for the archive
        /// extension and encryption type. It is dereferenced without a null check, so it must be
        /// set before Scan or any encryption.
        /// </summary>
        private cWhat2Search mWhat2Search;
        /// <summary>
        /// Created per SearchOutlook run. GetItemsInFolder calls ProcessText on it, and
        /// AddToScanResult then reads its Result table, so that call order must hold.
        /// </summary>
        private cFilterText Filter;
        private cLogger Log;
        /// <summary>
        /// Progress object shared by one scan. MaxLimit comes from getTotalEmailItems, Progress
        /// grows by one per item visited, and the folder path and status text are set on it before
        /// each ScanProgress call.
        /// </summary>
        private cProgressEventArg progressEventArg;
        /// <summary>
        /// Paths of extra PST files for injectPSTFileToOutlookSession. It stays null when the
        /// constructor found no Outlook server executable.
        /// </summary>
        private List<string> sAddtnlPSTFilesToScan;
        /// <summary>
        /// Lower-cased paths of PST stores that some profile already opens, built by
        /// OutlookAddPSTFilesToRemoveList. Injection skips these, so only files no profile knows
        /// are added and later removed.
        /// </summary>
        private List<string> authorizedPSTStores;
        /// <summary>
        /// Entry ids of the PST stores this class added to a profile.
        /// removePSTFileFromOutlookSession uses them to find and remove those stores again.
        /// </summary>
        private List<string> mListOfInjectedPSTStores;

        //For redacting
        private char cRedactChar;
        /// <summary>
        /// Fill character for ShredText. It is a space, so shredded values become blanks of the
        /// same length and the surrounding text keeps its layout.
        /// </summary>
        private char cShredChar;
        private string mstrPassword;
        private bool blnIsPasswordProtect;
        private string mstrFileName;

        /// <summary>
        /// Marker subject that EncryptEmail writes into a mail. GetMailText, ReplaceText and
        /// DeleteEmail leave a subject equal to it untouched.
        /// </summary>
        private string subject_2_search;
        /// <summary>
        /// Marker body that EncryptEmail writes in place of the mail's body. A plain body equal to
        /// it is neither scanned, redacted nor shredded.
        /// </summary>
        private string body_2_search;

        private string winrarFilePath;
        /// <summary>
        /// Read only by ReplaceText, as the progress maximum. Any value of 0 or below, such as the
        /// default -1, makes ReplaceText fall back to the number of values to replace.
        /// </summary>
        private int mMaximumIdentityInOneFile;

        //For PST Search
        private string profile_of_the_injected_stores = string.Empty;

        //For delegates
        public delegate void delScanProgress(cProgressEventArg oProgress);

        /// <summary>
        /// Raised with the shared scan progress object: for status text, for folder changes, for
        /// each visited item, and for progress forwarded from the filter and from text extraction.
        /// </summary>
        public event delScanProgress ScanProgress;

        /// <summary>
        /// Raised once per row added to ScanResult, with the row count so far and that row's
        /// sixteen values.
        /// </summary>
        public delegate void delItemFoundProgress(int nItemFound, object[] FoundItemArray);
        public event delItemFoundProgress ItemFoundProgress;

        public delegate void delDeleteProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// Raised by DeleteEmail and ShredText, each with its own local progress object whose
        /// MaxLimit is 1.
        /// </summary>
        public event delDeleteProgress DeleteProgress;

        public delegate void delRedactProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// Raised by ReplaceText once before any change, and by RedactText whenever the progress
        /// percentage changes.
        /// </summary>
        public event delRedactProgress RedactProgress;

        public delegate void delEncryptProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// Raised once per EncryptEmail or EncryptAttachment call after the profile opened, whether
        /// encryption succeeded or not.
        /// </summary>
        public event delEncryptProgress EncryptProgress;

        /// <summary>
        /// Progress object of the running ReplaceText call. RedactText dereferences it on every
        /// replacement, so it must be set, as ReplaceText does, before RedactText runs.
        /// </summary>
        private cProgressEventArg idsProgressEventArgs;
        /// <summary>
        /// Last percentage sent through RedactProgress, so that the event fires only when the
        /// percentage actually changes rather than on every match.
        /// </summary>
        private int prevProgressPercentage = 0;

        /// <summary>
        /// Sets defaults, starts logging before anything that may log, and builds the empty result
        /// table. The session and the two PST lists are created only when IsOutlookInstalled finds
        /// the Outlook server executable; otherwise they stay null.
        /// </summary>
        public cOutlook()
        {
            colOffice = 0;
            bStop = false;
            Log = new cLogger();
            progressEventArg = null;
            sAddtnlPSTFilesToScan = null;
            mListOfInjectedPSTStores = null;
            profile_of_the_injected_stores = string.Empty;

            cRedactChar = 'X';
            cShredChar = ' ';
            mstrPassword = string.Empty;

            blnIsPasswordProtect = false;

            // Default base name for EncryptEmail's working folder, saved file and archive. Every
            // call with the same name reuses the same paths.
            mstrFileName = "ArchiveName";
            subject_2_search = cGlobal.SUBJECT_2_SEARCH;
            body_2_search = "{" + cGlobal.GetProductName();

            winrarFilePath = string.Empty;
            mMaximumIdentityInOneFile = -1;

            idsProgressEventArgs = null;
            prevProgressPercentage = 0;

            try
            {
                init_log();

                InitializeDataTable();

                if (IsOutlookInstalled() == true)
                {
                    cGlobal.f_checkRedemption();

                    // Only the first instance creates the session; later instances reuse the
                    // static one as long as no Scan has dropped it.
                    if (outlookSession == null)
                    {
                        outlookSession = new RDOSessionClass();
                    }

                    sAddtnlPSTFilesToScan = new List<string>();
                    mListOfInjectedPSTStores = new List<string>();

                    // The returned text is ignored; the call is made for its side effect of
                    // setting colOffice.
                    GetOutlookVersion();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("Constructor in cOutlook.cs", ex.Message);
            }
        }

        /// <summary>
        /// List of PST file which need to be injected
        /// </summary>
        public List<string> AddtitionalFilesToScan
        {
            get { return sAddtnlPSTFilesToScan; }
            set { sAddtnlPSTFilesToScan = value; }
        }

        /// <summary>
        /// Stop is used to stop the scanning process
        /// </summary>
        public bool Stop
        {
            // Setting it true makes running loops return at their next check. Nothing in this
            // class clears it, so set it false again before the next Scan or action.
            get { return bStop; }
            set { bStop = value; }
        }

        /// <summary>
        /// Result set of the scanning process
        /// </summary>
        public DataTable ScanResult
        {
            // The same DataTable across all scans. Scan clears its rows first, and Dispose
            // disposes it and leaves the field null.
            get { return mScanResult; }
        }

        public cWhat2Search What2Search
        {
            get { return mWhat2Search; }
            set { mWhat2Search = value; }
        }

        /// <summary>
        /// Used only by RedactText. Word and Excel attachments are overwritten with a fixed run of
        /// X characters instead.
        /// </summary>
        public char RedactChar
        {
            get { return cRedactChar; }

            set { cRedactChar = value; }
        }

        public String EncryptionPassword
        {
            get { return mstrPassword; }

            set { mstrPassword = value; }
        }

        public Boolean UsePassword
        {
            get { return blnIsPasswordProtect; }

            set { blnIsPasswordProtect = value; }
        }

        /// <summary>
        /// Name that EncryptEmail uses for the working folder, the saved mail file and the archive,
        /// all under the application data path.
        /// </summary>
        public string ArchiveName
        {
            get { return mstrFileName; }

            set { mstrFileName = value; }
        }

        public string WinrarFilePath
        {
            get { return winrarFilePath; }

            set { winrarFilePath = value; }
        }

        /// <summary>
        /// Maximum number of records to be created in one file if split option is enabled. Sets to -1 if full records to be written to one file.
        /// </summary>
        public int MaxIdentitiesCount
        {
            get { return mMaximumIdentityInOneFile; }

            set { mMaximumIdentityInOneFile = value; }
        }

        /// <summary>
        /// Create an outlook object
        /// </summary>
        public static void createObject()
        {
            // Static, so it can prepare the shared session before any instance exists. Any failure
            // is swallowed and leaves the session null, so the next caller can try again.
            try
            {
                if (outlookSession == null)
                {
                    outlookSession = new RDOSessionClass();
                }
            }
            catch
            {
                // Ignore here
            }
        }

        /// <summary>
        /// Initialize the log module for resing
        /// </summary>
        private void init_log()
        {
            // Copies the global logging settings, so this class writes under the same switches and
            // area as the rest of the program.
            Log.Logging = cGlobal.Logging;
            Log.Area = cGlobal.Area;
            Log.ClassName = "cOutlook.cs";
        }

        /// <summary>
        /// Get the outlook version from registry
        /// </summary>
        /// <returns>The version of the outlook</returns>
        public static int GetOutlookVersionRegistry()
        {
            // Reads the default value of the CLSID key under the Outlook.Application ProgID.
            // Returns 0 whenever the key or value is absent, the text is no longer than the
            // 38-character braced GUID, or the parse fails.
            int retVersion = 0;

            try
            {
                RegistryKey outlookCLSID = Registry.ClassesRoot.OpenSubKey("Outlook.Application\\CLSID");

                if (outlookCLSID != null)
                {
                    object item = outlookCLSID.GetValue("");

                    if (item != null)
                    {
                        string str = Convert.ToString(item);

                        if (String.IsNullOrEmpty(str) == false)
                        {
                            // Only a value longer than a bare braced GUID is parsed. The
                            // characters from index 20 onward must then form an integer; otherwise
                            // Convert throws and the catch leaves 0.
                            if (str.Length > "{0006F03A-0000-0000-C000-000000000046}".Length)
                            {
                                retVersion = Convert.ToInt32(str.Substring(20));
                            }
                        }

                        str = null;
                    }

                    item = null;
                }

                outlookCLSID = null;
            }
            catch (Exception)
            {
                // Ignore here
            }

            return retVersion;
        }

        /// <summary>
        /// Check if the outlook is installed or not
        /// </summary>
        /// <returns>True if the outlook installed.otherwise false</returns>
        public static bool IsOutlookInstalled()
        {
            // Resolves the Outlook.Application ProgID to its CLSID, then reads the default value
            // of that CLSID's LocalServer32 key. Outlook counts as installed only when that value
            // names an existing file. Any absent key, empty value or registry error gives false.
            bool bStats = false;

            int vresion = 0;
            string output = string.Empty;
            try
            {
                RegistryKey rk = null;
                RegistryKey rkClsid = null;
                Object item = null;
                String val = null;

                vresion = GetOutlookVersionRegistry();
                rk = Registry.ClassesRoot.OpenSubKey(@"Outlook.Application\CLSID", false);

                if (rk != null)
                {
                    item = rk.GetValue("");

                    if (item != null)
                    {
                        val = Convert.ToString(item);
                        if (String.IsNullOrEmpty(val) == false)
                        {

                            rkClsid = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + val + @"\LocalServer32");

                            if (rkClsid != null)
                            {
                                item = rkClsid.GetValue("");

                                if (item != null)
                                {
                                    output = Convert.ToString(item);

                                    // The registry value goes to File.Exists as it stands, so it
                                    // must be a bare path. A quoted path, or one followed by
                                    // arguments, does not count as installed.
                                    if (System.IO.File.Exists(output) == true)
                                    {
                                        bStats = true;
                                    }
                                }

                                rkClsid.Close();
                                item = null;
                            }

                            rkClsid = null;
                        }

                        val = null;
                    }

                    rk.Close();
                    item = null;
                }

                rk = null;
                output = null;

            }
            catch (Exception)
            {
                // Ignore here
            }

            return bStats;
        }

        /// <summary>
        /// Get the outlook version from REID session object
        /// </summary>
        /// <returns>return the version of the outlook</returns>
        public string GetOutlookVersion()
        {
            string val = null;

            try
            {
                val = outlookSession.OutlookVersion;

                if (String.IsNullOrEmpty(val) == false)
                {
                    // A version text of two characters or fewer leaves colOffice unchanged.
                    if (val.Length > 2)
                    {
                        string vs = val.Substring(0, 2);

                        if (vs.EndsWith(".") == true)
                        {
                            vs = vs.Substring(0, 1);
                        }

                        colOffice = Convert.ToInt32(vs);

                        vs = null;
                    }
                }

                val = null;

            }
            catch (Exception excep)
            {
                Log.WriteLog("GetOutlookVersion function in cOutlook.cs", excep.Message);
            }

            return colOffice.ToString();
        }

        /// <summary>
        /// To login to an outlook profile.
        /// </summary>
        /// <param name="sProfileName">Profile name</param>
        /// <returns>True if the given profile can be logged else flase</returns>
        public bool Logon(string sProfileName)
        {
            // Switches the shared session to the named profile. Any current profile is logged off
            // first, so only one profile is ever open, and success is read back from LoggedOn
            // rather than assumed. A null or empty name, a null session or an exception gives
            // false, and a failed switch leaves the session logged off.
            bool retStatus = false;

            try
            {
                if (String.IsNullOrEmpty(sProfileName) == false)
                {
                    if (outlookSession != null)
                    {
                        if (outlookSession.LoggedOn == true)
                        {
                            outlookSession.Logoff();
                        }

                        outlookSession.Logon(sProfileName, Missing.Value, false, Missing.Value, Missing.Value, Missing.Value);

                        if (outlookSession.LoggedOn == true)
                        {
                            retStatus = true;
                        }

                    }
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("Logon function in cOutlook.cs", excep.Message);
            }

            return retStatus;
        }

        /// <summary>
        /// Logoff the current outlook profile
        /// </summary>
        /// <returns>True is the logoff is success</returns>
        public bool Logoff()
        {
            // Logs off only when a profile is open. Every caller in this class ignores the
            // returned value.
            bool retStatus = false;

            try
            {
                if (outlookSession != null)
                {
                    if (outlookSession.LoggedOn == true)
                    {
                        outlookSession.Logoff();
                    }
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("Logoff function in cOutlook.cs", excep.Message);
            }

            return retStatus;
        }

        /// <summary>
        /// Get the list all available profile for the current outlook
        /// </summary>
        /// <returns>List of global profile</returns>
        public string[] GetProfiles()
        {
            // Copies the 1-based profile collection into a 0-based array: with two profiles, item
            // 1 lands at index 0 and item 2 at index 1. Returns null when the session is null,
            // when there are no profiles, or when the collection cannot be read before the array
            // is made. Every caller checks for null.
            string[] stProfileList = null;

            try
            {
                if (outlookSession != null)
                {
                    RDOProfilesClass objProfiles = (RDOProfilesClass)outlookSession.Profiles;

                    if (objProfiles.Count > 0)
                    {
                        stProfileList = new string[objProfiles.Count];

                        for (int i = 1; i <= objProfiles.Count; i++)
                        {
                            stProfileList[i - 1] = objProfiles[i];
                        }
                    }

                    objProfiles = null;
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("GetProfiles function in cOutlook.cs", excep.Message);
            }

            return stProfileList;
        }

        /// <summary>
        ///  Initialize the DataTable
        /// </summary>
        private void InitializeDataTable()
        {
            // Builds the sixteen columns only on first use and clears the rows on every call.
            // AddToScanResult fills the columns by position, so the column order here and the
            // value order there must stay in step.
            try
            {
                if (mScanResult == null)
                {
                    mScanResult = new DataTable();
                    mScanResult.Columns.Add("SOURCE PROFILE NAME");// 0
                    mScanResult.Columns.Add("SOURCE STORE ID");// 1
                    mScanResult.Columns.Add("SOURCE ITEM ID");// 2
                    mScanResult.Columns.Add("OUTLOOK PROFILE NAME");// 3
                    mScanResult.Columns.Add("STORE ID");// 4
                    mScanResult.Columns.Add("ITEM ID");// 5
                    mScanResult.Columns.Add("SENDER EMAIL ADDRESS");// 6
                    mScanResult.Columns.Add("RECIPIENTS");// 7
                    mScanResult.Columns.Add("SUBJECT");// 8
                    mScanResult.Columns.Add("RECEIVED TIME");// 9
                    mScanResult.Columns.Add("SENSITIVE VALUE");// 10
                    mScanResult.Columns.Add("ATTACHMENT FILE NAME");// 11
                    mScanResult.Columns.Add("ATTACHMENT FILE SIZE IN MB");// 12
                    mScanResult.Columns.Add("ITEM STORE TYPE");	// 13
                    mScanResult.Columns.Add("ITEM TITLE");	// 14
                    mScanResult.Columns.Add("SENSITIVE VALUE LENGTH");	// 15
                }

                mScanResult.Rows.Clear();
            }
            catch (Exception excep)
            {
                Log.WriteLog("InitializeDataTable function in cOutlook.cs", excep.Message);
            }
        }

        /// <summary>
        /// Starts the scanning process
        /// </summary>
        /// <returns>true if the scanning is success otherwise false</returns>
        public bool Scan(DataTable exclusionListInRecentScan = null)
        {
            // Runs one complete scan. It ensures the session, resets the result table, extends the
            // extension lists and counts the items to scan as the progress maximum. It then
            // searches, reports completion, logs off and drops the shared session. The result only
            // says whether an exception escaped: a stop before or during the search still returns
            // true.
            bool retStatus = true;

            try
            {
                // Rebuilds the static session if an earlier Scan set it to null.
                createObject();
                cGlobal.f_checkRedemption();
                if (bStop == false)
                {
                    InitializeDataTable();

                    // The fixed extension list is appended on every scan, without dots, as attachment
                    // extensions are compared.
                    switch (mWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                    {
                        case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                        case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                            mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("doc");
                            mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("docx");
                            mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("pdf");
                            mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("xls");
                            mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("xlsx");
                            mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("txt");
                            mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("csv");
                            break;
                        case AttachmentSearchInFilters.ExcludeSomeExtentionInAttachmentsFromSearching:
                        case AttachmentSearchInFilters.ExcludeAllMultimediaExtentionFromSearchInAttachments:
                            // The exclusion modes hand the exclusion list to
                            // cGlobal.AddToExclusionList. Any other mode leaves both lists as they
                            // are.
                            cGlobal.AddToExclusionList(mWhat2Search.ScanOptions.OutlookSearchOptions.ExclusionList);
                            break;
                    }

                    // Create a progress argument
                    progressEventArg = new cProgressEventArg();
                    // Counting walks every selected profile and folder once before the search
                    // walks them again. The progress maximum therefore equals the number of items
                    // GetItemsInFolder will step through, provided nothing changes in between.
                    long totalEmailItems = getTotalEmailItems();
                    progressEventArg.MaxLimit = totalEmailItems;
                    progressEventArg.Progress = 0L;

                    // Completion is only reported when the search returned true. SearchOutlook
                    // returns false after a stop, so a stopped scan never reports "Completed !".
                    if (SearchOutlook(exclusionListInRecentScan) == true)
                    {
                        if (ScanProgress != null)
                        {
                            progressEventArg.Path = string.Empty;
                            progressEventArg.CustomStatus = "Completed !";
                            ScanProgress(progressEventArg);
                        }
                        else if (bStop == true)
                        {
                            if (ScanProgress != null)
                            {
                                progressEventArg.CustomStatus = "Stopped !";
                                ScanProgress(progressEventArg);
                            }
                        }
                    }

                    Logoff();

                    // Nulling the static field ends the session for every instance; the next Scan
                    // or action recreates it. GC.Collect then prompts release of the dropped COM
                    // objects.
                    outlookSession = null;
                    GC.Collect();
                }
            }
            catch (Exception excep)
            {
                retStatus = false;
                Log.WriteLog("Scan function in cOutlook.cs", excep.Message);
            }

            return retStatus;
        }

        /// <summary>
        /// Core functions used to scan the outlook for given what2search. This is a private function called by Scan method
        /// </summary>
        /// <returns>True is the scanning is success otherwise false</returns>
        private bool SearchOutlook(DataTable exclusionListInRecentScan = null)
        {
            // Walks the profiles from GetProfiles, logging on to each in turn, and hands the IPM
            // root folder of every store except public folders to SearchFolder. Returns true once
            // the session existed and the walk finished, even with no profiles. A stop at any
            // check logs off, disposes the filter and returns false. PST stores recorded as
            // injected are removed at the end.
            bool bRet = false;

            try
            {
                // Scan has normally created the session already; this block covers a direct call
                // after the session was dropped.
                if (outlookSession == null)
                {
                    if (IsOutlookInstalled() == true)
                    {
                        cGlobal.f_checkRedemption();
                        outlookSession = new RDOSessionClass();
                        GetOutlookVersion();
                    }
                }

                if (outlookSession != null)
                {
                    progressEventArg.CustomStatus = "Reading outlook profiles";
                    if (ScanProgress != null)
                    {
                        ScanProgress(progressEventArg);
                    }
                    if (bStop == true)
                    {
                        return bRet;
                    }

                    string[] sProfiles = GetProfiles();

                    if (sProfiles != null)
                    {
                        if (sProfiles.Length > 0)
                        {
                            // One filter serves the whole run. Its progress comes back through
                            // FilterScanProgress, which also passes a pending stop down to it.
                            Filter = new cFilterText();
                            Filter.CallingModule = eCallingModule.Outlook;
                            Filter.ScanProgress += new cFilterText.delScanProgress(FilterScanProgress);
                            Filter.What2search = mWhat2Search;

                            foreach (string sProfile in sProfiles)
                            {
                                // Stops are checked before each profile, after its status event
                                // and before each store. Each exit logs off and disposes the
                                // filter, so the next run builds a fresh one.
                                if (bStop == true)
                                {
                                    Logoff();
                                    sProfiles = null;
                                    Filter.Dispose();
                                    Filter = null;
                                    return bRet;
                                }

                                // In this mode SearchableFolders holds profile names, compared
                                // case-insensitively, and any profile not listed is skipped
                                // entirely. CheckFolderMatching then accepts every folder of the
                                // profiles that remain.
                                if (mWhat2Search.ScanOptions.OutlookSearchOptions.SearchLocations == EmailSearchLocationOptions.SearchSelectedProfiles)
                                {
                                    bool blnSkipProfile = true;

                                    foreach (string tempString in mWhat2Search.ScanOptions.OutlookSearchOptions.SearchableFolders)
                                    {
                                        if (sProfile.ToLower() == tempString.ToLower())
                                        {
                                            blnSkipProfile = false;
                                        }
                                    }

                                    if (blnSkipProfile == true)
                                    {
                                        continue;
                                    }
                                }

                                progressEventArg.CustomStatus = "Reading outlook profile : " + sProfile;
                                if (ScanProgress != null)
                                {
                                    ScanProgress(progressEventArg);
                                }
                                if (bStop == true)
                                {
                                    Logoff();
                                    sProfiles = null;
                                    Filter.Dispose();
                                    Filter = null;
                                    return bRet;
                                }

                                // A profile that cannot be logged on is passed over silently, with
                                // nothing logged.
                                bool bStatus = Logon(sProfile);

                                if (bStatus == true)
                                {
                                    if (outlookSession.Stores.Count > 0)
                                    {
                                        for (int x = 1; x <= outlookSession.Stores.Count; x++)
                                        {
                                            try
                                            {
                                                if (bStop == true)
                                                {
                                                    Logoff();
                                                    sProfiles = null;
                                                    Filter.Dispose();
                                                    Filter = null;
                                                    return bRet;
                                                }

                                                // Public folder stores are left out. Every other
                                                // store kind, including PST stores, is searched from
                                                // its IPM root with an empty parent path, and a
                                                // failure in one store is caught so the remaining
                                                // stores are still searched.
                                                RDOStore rdoStore = outlookSession.Stores.Item(x, 5);
                                                if (rdoStore.StoreKind != TxStoreKind.skPublicFolders)
                                                {
                                                    SearchFolder(rdoStore.IPMRootFolder, string.Empty, exclusionListInRecentScan);
                                                }
                                                rdoStore = null;
                                            }
                                            catch (Exception)
                                            {
                                                // Ignore here
                                            }
                                        } // End for
                                    } // End if
                                }// End if
                            }// End foreach

                            // Runs once after all profiles. It does work only if injection
                            // recorded any stores, and it logs back on to the profile that was
                            // active when they were injected.
                            removePSTFileFromOutlookSession();
                        }

                        sProfiles = null;
                    } // End if

                    bRet = true;

                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("SearchOutlook function in cOutlook.cs", excep.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Relays the filter's progress as this class's own scan progress object, so subscribers
        /// always see the current item count and folder path. It also pushes a pending stop into
        /// the filter that raised the event.
        /// </summary>
        private void FilterScanProgress(object sender)
        {
            if (ScanProgress != null)
            {
                ScanProgress(progressEventArg);
            }
            if (bStop == true)
            {
                cFilterText tmpFilter = (cFilterText)sender;
                tmpFilter.Stop = true;
            }
        }

        /// <summary>
        /// Search the outlook folder and returns in the secific fulder
        /// </summary>
        /// <param name="objFolder">Folder</param>
        /// <param name="folderName">The current matching folder</param>
        private void SearchFolder(RDOFolder objFolder, string folderName, DataTable exclusionListInRecentScan = null)
        {
            try
            {
                // Search folders, and everything under them, are skipped. Each other folder's path
                // is its parent's path, a backslash and its name, and CheckFolderMatching decides
                // from that path whether to descend and whether to read this folder's items.
                if (objFolder.FolderKind != rdoFolderKind.fkSearch)
                {
                    string folder_name = objFolder.Name;
                    string fName = string.Empty;

                    if (string.IsNullOrEmpty(folder_name) == false)
                    {
                        // Outbox, deleted items and sent items, by case-insensitive name, are
                        // skipped with their subtrees whenever the parent path is non-empty and
                        // does not contain the exact lower-case text deleted items. At the top
                        // level, where the parent path is empty, they are kept.
                        if (folder_name.ToLower() == "outbox" |
                            folder_name.ToLower() == "deleted items" |
                            folder_name.ToLower() == "sent items")
                        {
                            if (string.IsNullOrEmpty(folderName) == false)
                            {
                                if (folderName.IndexOf("deleted items") == -1)
                                {
                                    return;
                                }
                            }
                        }

                        // These three names are replaced by the store's name in the path. For
                        // example, an Inbox directly below a root folder named Root, in a store
                        // named Mail, gets the path Root\Mail.
                        if (folder_name.ToLower() == "inbox" |
                            folder_name.ToLower() == "pst" |
                            folder_name.ToLower() == "остальные элементы")
                        {
                            folder_name = objFolder.Store.Name;
                        }

                        if (string.IsNullOrEmpty(folderName) == false)
                        {
                            fName = folderName + "\\" + folder_name;
                        }
                        else
                        {
                            fName = folder_name;
                        }

                        bool bMatched = false;

                        // The store's name goes in as the profile argument, so the subfolder modes
                        // compare paths against the store name.
                        if (CheckFolderMatching(objFolder.Store.Name, fName, out bMatched) == true)
                        {
                            // Updated the current folder in the progress bar
                            progressEventArg.Path = fName;
                            if (ScanProgress != null)
                            {
                                ScanProgress(progressEventArg);
                            }
                            if (bStop == true)
                            {
                                return;
                            }


                            // If matched folder search
                            if (bMatched == true)
                            {
                                // Items are read only from folders that match exactly or lie below
                                // a match. Ancestors of a selected folder are walked through
                                // without reading their items.
                                GetItemsInFolder(objFolder, fName, exclusionListInRecentScan);
                            }

                            // Subfolders are visited depth first, each with this folder's path as
                            // its parent path.
                            foreach (RDOFolder sFolder in objFolder.Folders)
                            {
                                if (bStop == true)
                                {
                                    return;
                                }

                                SearchFolder(sFolder, fName, exclusionListInRecentScan);
                            }
                        }

                        folder_name = null;
                        fName = null;
                    }
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("SearchFolder function in cOutlook.cs", excep.Message);
            }
        }

        /// <summary>
        /// Check the folder matching with user defined search options folders
        /// </summary>
        /// <param name="sProfile">Profile name</param>
        /// <param name="sFolderName">Folder name</param>
        /// <param name="bMatched">Out bool, if the profile/folder is matching with user defined search options folders</param>
        /// <returns>True if the folder need to be serached else false</returns>
        private Boolean CheckFolderMatching(String sProfile, String sFolderName, out Boolean bMatched)
        {
            // Returns whether the walk should continue into this folder and, through bMatched,
            // whether its items should be read. Both are true for all locations and for selected
            // profiles. The two subfolder modes compare the path case-insensitively as a text
            // prefix in both directions: a path leading towards a selection continues without
            // matching, and a path at or below it matches. An unknown mode gives false for both.
            Boolean retStaus = false;
            bMatched = false;

            EmailSearchLocationOptions searchLocations = mWhat2Search.ScanOptions.OutlookSearchOptions.SearchLocations;

            switch (searchLocations)
            {
                case EmailSearchLocationOptions.SearchAllLocations:
                    {
                        retStaus = true;
                        bMatched = true;
                        break;
                    }
                case EmailSearchLocationOptions.SearchSelectedProfiles:
                    {
                        retStaus = true;
                        bMatched = true;

                        break;
                    }
                case EmailSearchLocationOptions.SearchSelectedProfilesSubFolder:
                    {
                        // Both separator forms from cGlobal are tried; the second form is used
                        // only when the first gives no result.
                        String sProfileFolder = sProfile + cGlobal.EmailFolderSeperator;
                        String sProfileFolder1 = sProfile + cGlobal.EmailFolderSeperator2;
                        Int32 nIndex = -1;

                        // Compare profile and profile name with matching or not
                        nIndex = sProfileFolder.IndexOf(sFolderName, StringComparison.CurrentCultureIgnoreCase);

                        if (nIndex == 0)
                        {
                            retStaus = true;

                            if (sProfileFolder.Length == sFolderName.Length)
                            {
                                bMatched = true;
                            }
                        }
                        else
                        {
                            // Otherwise, a path that starts with the store name plus separator
                            // lies inside the store and matches.
                            nIndex = sFolderName.IndexOf(sProfileFolder, StringComparison.CurrentCultureIgnoreCase);

                            if (nIndex == 0)
                            {
                                retStaus = true;
                                bMatched = true;
                            }
                        }

                        if (retStaus == true)
                        {
                            break;
                        }

                        nIndex = sProfileFolder1.IndexOf(sFolderName, StringComparison.CurrentCultureIgnoreCase);

                        if (nIndex == 0)
                        {
                            retStaus = true;

                            if (sProfileFolder1.Length == sFolderName.Length)
                            {
                                bMatched = true;
                            }
                        }
                        else
                        {
                            nIndex = sFolderName.IndexOf(sProfileFolder1, StringComparison.CurrentCultureIgnoreCase);

                            if (nIndex == 0)
                            {
                                retStaus = true;
                                bMatched = true;
                            }
                        }

                        if (retStaus == false)
                        {
                            break;
                        }

                        sProfileFolder = null;
                        sProfileFolder1 = null;

                        break;
                    }
                case EmailSearchLocationOptions.SearchSelectedSubFolders:
                    {
                        // Here SearchableFolders holds folder paths. bMasked stays true, ending
                        // the walk here, only when the current path neither leads towards nor lies
                        // at or below any of them. For a selection Mail\Inbox, the path Mail
                        // continues without matching, Mail\Inbox matches, and Mail\Inbox\Old
                        // matches because it starts with the selection.
                        Boolean bMasked = true;

                        foreach (String sSForder in mWhat2Search.ScanOptions.OutlookSearchOptions.SearchableFolders)
                        {
                            Int32 nIndex = sSForder.IndexOf(sFolderName, StringComparison.CurrentCultureIgnoreCase);

                            if (nIndex == 0)
                            {
                                bMasked = false;

                                if (sSForder.Length == sFolderName.Length)
                                {
                                    bMatched = true;
                                    // The first selection that matches ends the loop. A selection
                                    // the path only leads towards keeps the loop going, because a
                                    // later selection may still match.
                                    break;
                                }
                            }
                            else
                            {
                                nIndex = sFolderName.IndexOf(sSForder, StringComparison.CurrentCultureIgnoreCase);

                                if (nIndex == 0)
                                {
                                    bMasked = false;
                                    bMatched = true;
                                    break;
                                }
                            }
                        }

                        if (bMasked == false)
                        {
                            retStaus = true;
                        }

                        break;
                    }
            }

            return retStaus;
        }

        /// <summary>
        /// Scan all the items and their attachments in the given folder
        /// </summary>
        /// <param name="objFolder">Folder</param>
        /// <param name="folderName">The current matching folder</param>
        private bool GetItemsInFolder(RDOFolder objFolder, string folderName, DataTable exclusionListInRecentScan = null)
        {
            // Reads every item of one folder. Each item counts one step of progress, and items
            // outside the date option are skipped. The rest have their text, then their eligible
            // attachments, run through the filter, and the hits are copied into the result after
            // each ProcessText call. SearchFolder ignores the returned value.
            bool bRet = false;

            try
            {
                foreach (RDOMail mailItem in objFolder.Items)
                {
                    if (bStop == true)
                    {
                        return bRet;
                    }

                    try
                    {
                        // Progress counts every item before the date filter runs. This matches
                        // getTotalMailItemsCount, which adds the whole Items.Count of each matched
                        // folder.
                        progressEventArg.Progress = progressEventArg.Progress + 1L;
                        if (ScanProgress != null)
                        {
                            ScanProgress(progressEventArg);
                        }
                        if (bStop == true)
                        {
                            return bRet;
                        }

                        switch (mWhat2Search.ScanOptions.OutlookSearchOptions.OnlyCheckNewerMails)
                        {
                            case EmailSearchInSpecificTime.AllEmails:
                                break;
                            case EmailSearchInSpecificTime.EmailSearchInBeforeSpecificDate:
                                // With the before-date mode, a mail received exactly at CheckDate is
                                // kept. The same holds for the after-date mode.
                                if (mailItem.ReceivedTime > mWhat2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                {
                                    continue;
                                }
                                break;
                            case EmailSearchInSpecificTime.EmailSearchInAfterSpecificDate:
                                if (mailItem.ReceivedTime < mWhat2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                {
                                    continue;
                                }
                                break;
                            case EmailSearchInSpecificTime.EmailsOfCurrentYear:
                                // The current-year option compares against the local clock's year
                                // at the moment each item is read.
                                if (mailItem.ReceivedTime.Year != DateTime.Now.Year)
                                {
                                    continue;
                                }
                                break;
                        }

                        // ProcessText must run before AddToScanResult, which copies whatever the
                        // filter left in its Result. Body rows carry no attachment name and the
                        // index -1.
                        string searchedText = GetMailText(mailItem);
                        Filter.ProcessText(searchedText, exclusionListInRecentScan);
                        // The store entry id and item entry id recorded here are what ReplaceText,
                        // DeleteEmail and the encryption methods later pass back to
                        // GetMessageFromID.
                        AddToScanResult(outlookSession.ProfileName, objFolder.Store.EntryID, mailItem.EntryID, mailItem.SenderName,
                                        mailItem.To, mailItem.Subject, mailItem.ReceivedTime.ToString(), folderName, false, string.Empty, -1);

                        if (bStop == true)
                        {
                            return bRet;
                        }

                        if (mWhat2Search.ScanOptions.OutlookSearchOptions.ScanAttachments == true)
                        {
                            // Attachment indexes run from 1. The index passed to AddToScanResult
                            // is what EncryptAttachment later uses to find the same attachment.
                            for (int i = 1; i <= mailItem.Attachments.Count; i++)
                            {
                                if (bStop == true)
                                {
                                    return bRet;
                                }

                                RDOAttachment attachment = mailItem.Attachments[i];

                                try
                                {
                                    string assAttName = attachment.FileName;

                                    // Build the path
                                    string commonFolder = cGlobal.GetAppdataApplicationPath();
                                    // Path.GetFileName keeps only the name part of the
                                    // attachment's file name, so the temporary copy always lands
                                    // in the application data folder. Two attachments with the
                                    // same name use the same path in turn.
                                    string strPath = commonFolder + "\\" + Path.GetFileName(assAttName);

                                    string sExetnsion = Path.GetExtension(assAttName);
                                    if (String.IsNullOrEmpty(sExetnsion) == false)
                                    {
                                        // The extension is compared without its dot and in lower
                                        // case, so Report.PDF gives pdf, the same form in which
                                        // Scan adds inclusion entries.
                                        sExetnsion = sExetnsion.Substring(1);
                                        sExetnsion = sExetnsion.ToLower();
                                    }

                                    // Attached .msg files bypass the exclusion, inclusion and size
                                    // checks below. The file is saved and imported into a post
                                    // item created through this folder's Items.Add. Only that
                                    // item's body is scanned and recorded under the attachment's
                                    // name and index.
                                    if ((sExetnsion != String.Empty) & (sExetnsion == "msg"))
                                    {
                                        attachment.SaveAsFile(strPath);

                                        ISafeMailItem msg = new SafeMailItemClass();
                                        // The post item serves only as a container for Import and
                                        // is not saved here.
                                        msg.Item = objFolder.Items.Add(Outlook.OlItemType.olPostItem);

                                        // If saving produced no file, the attachment is passed
                                        // over without a row or a log entry.
                                        if (File.Exists(strPath) == true)
                                        {
                                            // Import the temporary msg file to this message item
                                            msg.Import(strPath, (int)Outlook.OlSaveAsType.olMSG);
                                            searchedText = msg.Body;
                                            Filter.ProcessText(searchedText, exclusionListInRecentScan);
                                            AddToScanResult(outlookSession.ProfileName, objFolder.Store.EntryID, mailItem.EntryID, mailItem.SenderName,
                                                            mailItem.To, mailItem.Subject, mailItem.ReceivedTime.ToString(), folderName, true, attachment.FileName, i);

                                            // Remove the temporary file
                                            File.Delete(strPath);
                                        }
                                        msg = null;
                                    }
                                    else
                                    {
                                        // Check if the file name in black list
                                        if (mWhat2Search.ScanOptions.OutlookSearchOptions.ExclusionList.Contains(sExetnsion) == true)
                                        {
                                            // Excluded extensions are skipped before the
                                            // attachment is saved, so skipped attachments never
                                            // touch the disk.
                                            continue;
                                        }

                                        // Check if the file name in inclusion list and inclusion only option is on
                                        switch (mWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                                        {
                                            case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                                            case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                                                {
                                                    // In the inclusion modes only listed extensions go
                                                    // on. In the exclusion modes only the exclusion list
                                                    // above applies.
                                                    if (mWhat2Search.ScanOptions.OutlookSearchOptions.InclusionList.Contains(sExetnsion) == false)
                                                    {
                                                        continue;
                                                    }

                                                    break;
                                                }
                                        }

                                        // Check the file size limit is on then read the file if within the limit only
                                        if (mWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize == true)
                                        {
                                            double dFileMB = 0;

                                            dFileMB = cGlobal.GetSizeInMBFromBytes(attachment.Size);

                                            // Sizes are compared in megabytes, converted from the
                                            // byte count. A file exactly at the limit is still
                                            // read: 2.0 MB against a limit of 2 passes.
                                            if (dFileMB > mWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize)
                                            {
                                                continue;
                                            }
                                        }

                                        // Only now is the attachment written out. cGetText
                                        // extracts its text and reports progress through
                                        // GetTextReadProgress, which also stops it on request.
                                        attachment.SaveAsFile(strPath);

                                        string attachmentText = string.Empty;
                                        cGetText getText = new cGetText();
                                        getText.ReadProgress += new cGetText.delReadProgress(GetTextReadProgress);
                                        getText.FilePathName = strPath;
                                        attachmentText = getText.GetText();

                                        // An attachment that yields no text adds no rows.
                                        if (attachmentText.Length > 0)
                                        {
                                            Filter.ProcessText(attachmentText, exclusionListInRecentScan);
                                            AddToScanResult(outlookSession.ProfileName, objFolder.Store.EntryID, mailItem.EntryID, mailItem.SenderName,
                                                            mailItem.To, mailItem.Subject, mailItem.ReceivedTime.ToString(), folderName, true, attachment.FileName, i);
                                        }

                                        getText.Dispose();
                                        getText = null;

                                        File.Delete(strPath);
                                        attachmentText = null;
                                    }

                                    assAttName = null;
                                    commonFolder = null;
                                    strPath = null;
                                    sExetnsion = null;
                                }
                                catch (Exception excep)
                                {
                                    // A failing attachment is logged with the mail's context and
                                    // attachment details, and the loop moves on to the next
                                    // attachment.
                                    Log.WriteLog("GetItemsInFolder function in cOutlook.cs", excep.Message);
                                    Log.WriteLog("Profile: " + outlookSession.ProfileName +
                                                 " Sender: " + mailItem.SenderName +
                                                 " To: " + mailItem.To +
                                                 " Subject: " + mailItem.Subject +
                                                 " Received: " + mailItem.ReceivedTime.ToString() +
                                                 " Folder: " + folderName +
                                                 " Attachment: " + attachment.FileName +
                                                 " Type: " + attachment.Type);
                                }
                            }
                        }
                    }
                    catch (Exception excep)
                    {
                        // A failing item is logged with its context, and the folder walk continues
                        // with the next item.
                        Log.WriteLog("GetItemsInFolder function in cOutlook.cs", excep.Message);
                        Log.WriteLog("Profile: " + outlookSession.ProfileName +
                                     " Sender: " + mailItem.SenderName +
                                     " To: " + mailItem.To +
                                     " Subject: " + mailItem.Subject +
                                     " Received: " + mailItem.ReceivedTime.ToString() +
                                     " Folder: " + folderName);
                    }
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("GetItemsInFolder function in cOutlook.cs", excep.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Relays text-extraction progress as the scan's shared progress object, and passes a
        /// pending stop into the extractor that raised the event.
        /// </summary>
        private void GetTextReadProgress(object sender, cProgressEventArg oProgress)
        {
            if (ScanProgress != null)
            {
                ScanProgress(progressEventArg);
            }
            if (bStop == true)
            {
                cGetText tmpGetText = (cGetText)sender;
                tmpGetText.Stop = true;
            }
        }

        /// <summary>
        /// Collect the searchable text of the given item
        /// </summary>
        /// <param name="mailItem">Outlook item</param>
        /// <returns>The text of the item</returns>
        private string GetMailText(RDOMail mailItem)
        {
            // Joins the subject, the body and, for contacts, a fixed set of name, address and
            // phone fields with newlines. A subject or body equal to its marker is left out, so an
            // encrypted mail contributes nothing from it. When the subject is left out, the text
            // starts with a newline. Distribution lists add nothing beyond subject and body.
            string sText = string.Empty;

            if (mailItem.Subject != subject_2_search)
            {
                sText = mailItem.Subject;
            }

            if (mailItem.Body != body_2_search)
            {
                sText = sText + Environment.NewLine + mailItem.Body;
            }

            switch (mailItem.MessageClass)
            {
                case "IPM.Contact":
                    {
                        RDOContactItem cContact = (RDOContactItem)mailItem;

                        sText = sText + Environment.NewLine + cContact.AssistantName + Environment.NewLine + cContact.AssistantTelephoneNumber;
                        // The birthday is added as a short date in the current culture, the same
                        // form ReplaceText and DeleteEmail compare with the values to replace.
                        sText = sText + Environment.NewLine + cContact.Birthday.ToString("d") + Environment.NewLine + cContact.Business2TelephoneNumber +
                                Environment.NewLine + cContact.BusinessAddress;
                        sText = sText + Environment.NewLine + cContact.BusinessFaxNumber + Environment.NewLine + cContact.BusinessTelephoneNumber +
                                Environment.NewLine + cContact.CallbackTelephoneNumber + Environment.NewLine + cContact.CarTelephoneNumber;
                        sText = sText + Environment.NewLine + cContact.CompanyMainTelephoneNumber + Environment.NewLine + cContact.FullName +
                                Environment.NewLine + cContact.Home2TelephoneNumber + Environment.NewLine + cContact.HomeAddress;
                        sText = sText + Environment.NewLine + cContact.HomeFaxNumber + Environment.NewLine + cContact.HomeTelephoneNumber +
                                Environment.NewLine + cContact.ISDNNumber;
                        sText = sText + Environment.NewLine + cContact.MobileTelephoneNumber + Environment.NewLine + cContact.OtherAddress +
                                Environment.NewLine + cContact.OtherFaxNumber + Environment.NewLine + cContact.OtherTelephoneNumber;
                        sText = sText + Environment.NewLine + cContact.PagerNumber + Environment.NewLine + cContact.PrimaryTelephoneNumber;

                        cContact = null;
                        break;
                    }
                case "IPM.DistList":
                    {
                        // Members are not processed
                        break;
                    }
            }

            return sText;
        }

        /// <summary>
        /// Add the rows found by the filter to the scan result
        /// </summary>
        private bool AddToScanResult(string sProfileName, string sStoreId, string sItemId, string sSender, string sRecipients, string sSubject,
                                     string sReceivedTime, string sFolderName, bool bIsAttachment, string sAttachmentFileName, int nAttachmentIndex)
        {
            // Copies every row that the filter produced for the last ProcessText call into
            // ScanResult, one row per hit, each with the same mail context. Returns true unless an
            // exception occurs, which is swallowed. A stop ends the copy before the next row.
            bool bRet = false;

            try
            {
                if (Filter.Result != null)
                {
                    foreach (DataRow foundRow in Filter.Result.Rows)
                    {
                        if (bStop == true)
                        {
                            break;
                        }

                        // Values go by position. 0 to 2 are filter columns 0 to 2. 3 to 13 are
                        // profile, store id, entry id, sender name, recipients, subject, received
                        // time, folder path, attachment flag, attachment file name and attachment
                        // index. 14 is the masked form of filter column 1, and 15 is filter column
                        // 4.
                        object[] rowValues = new object[16];
                        rowValues[0] = foundRow[0];
                        rowValues[1] = foundRow[1];
                        rowValues[2] = foundRow[2];
                        rowValues[3] = sProfileName;
                        rowValues[4] = sStoreId;
                        rowValues[5] = sItemId;
                        rowValues[6] = sSender;
                        rowValues[7] = sRecipients;
                        rowValues[8] = sSubject;
                        rowValues[9] = sReceivedTime;
                        rowValues[10] = sFolderName;
                        rowValues[11] = bIsAttachment;
                        rowValues[12] = sAttachmentFileName;
                        rowValues[13] = nAttachmentIndex;

                        string sValue = Convert.ToString(foundRow[1]);
                        rowValues[14] = cGlobal.returnMaskedValue(sValue);
                        rowValues[15] = foundRow[4];
                        sValue = null;

                        mScanResult.Rows.Add(rowValues);

                        // The count passed is the table's running total: three hits added to a
                        // table of five rows report 6, 7 and 8.
                        if (ItemFoundProgress != null)
                        {
                            if (mScanResult != null)
                            {
                                ItemFoundProgress(mScanResult.Rows.Count, rowValues);
                            }
                        }

                        rowValues = null;
                    }
                }

                bRet = true;
            }
            catch
            {
                // Ignore here
            }

            return bRet;
        }

        /// <summary>
        /// Collect the PST files which are already attached to the outlook profiles
        /// </summary>
        private void OutlookAddPSTFilesToRemoveList()
        {
            // Rebuilds authorizedPSTStores from scratch. It logs on to each profile, records the
            // lower-cased path of every ANSI or Unicode PST store found there, and logs off at the
            // end. It must run before injectPSTFileToOutlookSession, which looks paths up in this
            // list.
            authorizedPSTStores = new List<string>();

            try
            {
                if (outlookSession != null)
                {
                    string[] sProfiles = GetProfiles();

                    if (sProfiles != null)
                    {
                        if (sProfiles.Length > 0)
                        {
                            foreach (string outlook_profile in sProfiles)
                            {
                                bool bStatus = Logon(outlook_profile);

                                if (bStatus == true)
                                {
                                    if (outlookSession.Stores.Count > 0)
                                    {
                                        for (int x = 1; x <= outlookSession.Stores.Count; x++)
                                        {
                                            if ((outlookSession.Stores[x].StoreKind == TxStoreKind.skPstAnsi) || outlookSession.Stores[x].StoreKind == TxStoreKind.skPstUnicode)
                                            {
                                                RDOPstStore pstFileData = (RDOPstStore)outlookSession.Stores[x];
                                                // Paths are lower-cased here, and injection
                                                // lower-cases too, so the lookup ignores case.
                                                authorizedPSTStores.Add(pstFileData.PstPath.ToLower());
                                                pstFileData = null;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        sProfiles = null;
                    }

                    Logoff();
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("OutlookAddPSTFilesToRemoveList function in cOutlook.cs", excep.Message);
            }
        }

        /// <summary>
        /// PST Search:
        /// This function is used to inject the pst file to the session which need to be scanned
        /// </summary>
        private void injectPSTFileToOutlookSession()
        {
            // Adds each listed PST file to the current session's stores unless a profile already
            // opens it. It records the new store's entry id and the profile that was logged on, so
            // removal can log back on there and remove exactly these stores. Paths are lower-cased
            // before the lookup, the existence check and the add. One exception ends the loop for
            // all remaining files.
            try
            {
                foreach (string sPst_File_Full_Path in sAddtnlPSTFilesToScan)
                {
                    string lower_case_of_pst_file = sPst_File_Full_Path.ToLower();
                    int index = authorizedPSTStores.IndexOf(lower_case_of_pst_file);
                    if (index == -1)
                    {
                        if (File.Exists(lower_case_of_pst_file) == true)
                        {
                            profile_of_the_injected_stores = outlookSession.ProfileName;
                            RDOPstStore idsStore = outlookSession.Stores.AddPSTStore(lower_case_of_pst_file, null, null);

                            if (idsStore != null)
                            {
                                mListOfInjectedPSTStores.Add(idsStore.EntryID);
                            }

                            idsStore = null;
                        }
                    }

                    lower_case_of_pst_file = null;
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("injectPSTFileToOutlookSession function in cOutlook.cs", excep.Message);
            }
        }

        /// <summary>
        /// PST Search:
        /// This function is used to remove the injected pst file from the outlook session
        /// </summary>
        private void removePSTFileFromOutlookSession()
        {
            // Does nothing when no store was injected. Otherwise it logs on to the profile
            // recorded at injection, reopens each recorded store by entry id, removes it from that
            // profile and logs off. A store lookup that gives null is skipped; an exception ends
            // the whole removal and is logged.
            try
            {
                if (mListOfInjectedPSTStores.Count > 0)
                {
                    bool bStatus = Logon(profile_of_the_injected_stores);

                    if (bStatus == true)
                    {
                        foreach (string strFilePath in mListOfInjectedPSTStores)
                        {
                            RDOPstStore idsStore = (RDOPstStore)outlookSession.Stores.GetStoreFromID(strFilePath, MAPI_BEST_ACCESS);

                            if (idsStore != null)
                            {
                                idsStore.Remove();
                            }

                            idsStore = null;
                        }

                        Logoff();
                    }

                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("removePSTFileFromOutlookSession function in cOutlook.cs", excep.Message);
            }
        }

        /// <summary>
        /// Get the number of outlook items/files in the all user profiles
        /// </summary>
        /// <returns>Returns the total number of items</returns>
        private long getTotalEmailItems()
        {
            // Gives Scan its progress maximum. It walks the same profiles and non-public stores as
            // SearchOutlook, with the same selected-profile filter, and sums
            // getTotalMailItemsCount from each IPM root. A stop returns the partial count, and an
            // unreadable store counts as zero.
            long count = 0;

            try
            {
                if (outlookSession != null)
                {
                    string[] sProfiles = GetProfiles();

                    if (sProfiles != null)
                    {
                        if (sProfiles.Length > 0)
                        {
                            foreach (string sProfile in sProfiles)
                            {
                                if (bStop == true)
                                {
                                    Logoff();
                                    sProfiles = null;
                                    return count;
                                }

                                if (mWhat2Search.ScanOptions.OutlookSearchOptions.SearchLocations == EmailSearchLocationOptions.SearchSelectedProfiles)
                                {
                                    bool blnSkipProfile = true;

                                    foreach (string tempString in mWhat2Search.ScanOptions.OutlookSearchOptions.SearchableFolders)
                                    {
                                        if (sProfile.ToLower() == tempString.ToLower())
                                        {
                                            blnSkipProfile = false;
                                        }
                                    }

                                    if (blnSkipProfile == true)
                                    {
                                        continue;
                                    }
                                }

                                bool bStatus = Logon(sProfile);

                                if (bStatus == true)
                                {
                                    if (outlookSession.Stores.Count > 0)
                                    {
                                        for (int x = 1; x <= outlookSession.Stores.Count; x++)
                                        {
                                            try
                                            {
                                                if (bStop == true)
                                                {
                                                    Logoff();
                                                    sProfiles = null;
                                                    return count;
                                                }

                                                RDOStore rdoStore = outlookSession.Stores.Item(x, 1);
                                                if (rdoStore.StoreKind != TxStoreKind.skPublicFolders)
                                                {
                                                    count += getTotalMailItemsCount(rdoStore.IPMRootFolder, string.Empty);
                                                }
                                                rdoStore = null;
                                            }
                                            catch (Exception)
                                            {
                                                // Ignore here
                                            }
                                        } // End for
                                    } // End if
                                }// End if
                            }// End foreach
                        }

                        sProfiles = null;
                    }
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("getTotalEmailItems function in cOutlook.cs", excep.Message);
            }

            return count;
        }


        /// <summary>
        /// Count the items of the outlook folder and its sub folders
        /// </summary>
        /// <param name="objFolder">Folder</param>
        /// <param name="folderName">The current matching folder</param>
        private long getTotalMailItemsCount(RDOFolder objFolder, String folderName)
        {
            // Applies the same skip, renaming, path and CheckFolderMatching rules as SearchFolder,
            // so it counts exactly the folders SearchFolder will read. It adds each matched
            // folder's Items.Count and recurses into subfolders. An exception is logged and
            // returns what this subtree counted so far.
            long count = 0;

            try
            {
                if (objFolder.FolderKind != rdoFolderKind.fkSearch)
                {
                    string folder_name = objFolder.Name;
                    string fName = string.Empty;

                    if (string.IsNullOrEmpty(folder_name) == false)
                    {
                        if (folder_name.ToLower() == "outbox" |
                            folder_name.ToLower() == "deleted items" |
                            folder_name.ToLower() == "sent items")
                        {
                            if (string.IsNullOrEmpty(folderName) == false)
                            {
                                if (folderName.IndexOf("deleted items") == -1)
                                {
                                    return count;
                                }
                            }
                        }

                        if (folder_name.ToLower() == "inbox" |
                            folder_name.ToLower() == "pst" |
                            folder_name.ToLower() == "остальные элементы")
                        {
                            folder_name = objFolder.Store.Name;
                        }

                        if (string.IsNullOrEmpty(folderName) == false)
                        {
                            fName = folderName + "\\" + folder_name;
                        }
                        else
                        {
                            fName = folder_name;
                        }

                        bool bMatched = false;

                        if (CheckFolderMatching(objFolder.Store.Name, fName, out bMatched) == true)
                        {
                            if (bMatched == true)
                            {
                                count += objFolder.Items.Count;
                            }

                            foreach (RDOFolder sFolder in objFolder.Folders)
                            {
                                if (bStop == true)
                                {
                                    return count;
                                }

                                // During counting, the progress path is updated before each
                                // subfolder, so the walk is visible even though Progress does not
                                // move yet.
                                progressEventArg.Path = fName;
                                if (ScanProgress != null)
                                {
                                    ScanProgress(progressEventArg);
                                }

                                count += getTotalMailItemsCount(sFolder, fName);
                            }
                        }

                        folder_name = null;
                        fName = null;
                    }
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("cOutlook.cs", excep.Message);
                Log.WriteLog("SearchFolder function in cOutlook.cs" + folderName);
            }

            return count;
        }

        /// <summary>
        /// Redacts the given values in one stored item. It reopens the item with modify access and
        /// builds one escaped alternation pattern. It then overwrites whole-word matches in the
        /// subject, the HTML body, the one attachment with the given file name and, for contacts,
        /// the listed fields, and saves. Returns true only when the item was found and saved;
        /// exceptions outside the attachment step are logged and give false.
        /// </summary>
        public bool ReplaceText(string sProfileName, string sStoreId, string sEmailId, List<string> sTexttoReplace, string sAttachmentFileName)
        {
            bool bRetStats = false;

            int nTotalCount = 0;

            try
            {

                // MaxIdentitiesCount, when positive, sets the progress maximum. Otherwise the
                // maximum is the number of values, so three values give MaxLimit 3.
                nTotalCount = mMaximumIdentityInOneFile;

                if (nTotalCount <= 0)
                {
                    nTotalCount = sTexttoReplace.Count;
                }

                idsProgressEventArgs = new cProgressEventArg();
                idsProgressEventArgs.MaxLimit = nTotalCount;
                idsProgressEventArgs.Progress = 0;
                prevProgressPercentage = 0;

                if (outlookSession == null)
                {
                    if (IsOutlookInstalled() == true)
                    {
                        outlookSession = new RDOSessionClass();
                        GetOutlookVersion();
                    }
                }

                if (outlookSession != null)
                {
                    if (string.IsNullOrEmpty(sProfileName) == false)
                    {
                        if (bStop == true)
                        {
                            Logoff();
                            idsProgressEventArgs = null;
                            return bRetStats;
                        }

                        bool bIsOpen = false;

                        // The session is reused when the wanted profile is already logged on.
                        // Otherwise Logon switches to it, logging off the current profile first.
                        if (outlookSession.LoggedOn == true)
                        {
                            if (outlookSession.ProfileName != sProfileName)
                            {
                                bIsOpen = Logon(sProfileName);
                            }
                            else
                            {
                                bIsOpen = true;
                            }
                        }
                        else
                        {
                            bIsOpen = Logon(sProfileName);
                        }

                        if (bIsOpen == true)
                        {
                            // If no item comes back for these ids, nothing is changed and the
                            // method returns false.
                            RDOMail mailItem = outlookSession.GetMessageFromID(sEmailId, sStoreId, MAPI_MODIFY);

                            if (mailItem != null)
                            {
                                if (RedactProgress != null)
                                {
                                    RedactProgress(this, idsProgressEventArgs);
                                }

                                string searchedText = mailItem.Subject;
                                // The body is redacted in its HTML form, so the pattern also runs
                                // over the markup text, and the result is written back as HTML.
                                string sBody = mailItem.HTMLBody;
                                string sPattern = string.Empty;

                                // Each value is escaped and the values are joined with |, so a.b
                                // and c+d give the pattern a\.b|c\+d and match literally. An empty
                                // list leaves the pattern empty, and RedactText then returns every
                                // text unchanged.
                                foreach (string sText in sTexttoReplace)
                                {
                                    string esc_stext = Regex.Escape(sText);

                                    if (string.IsNullOrEmpty(sPattern) == false)
                                    {
                                        sPattern = sPattern + "|" + esc_stext;
                                    }
                                    else
                                    {
                                        sPattern = esc_stext;
                                    }
                                }

                                // A stop after the pattern is built returns before any change is
                                // written to the item.
                                if (bStop == true)
                                {
                                    idsProgressEventArgs = null;
                                    mailItem = null;
                                    return bRetStats;
                                }

                                if (string.IsNullOrEmpty(searchedText) == false)
                                {
                                    // A subject equal to the encryption marker is left as it is.
                                    if (searchedText != subject_2_search)
                                    {
                                        searchedText = RedactText(searchedText, sPattern);
                                        mailItem.Subject = searchedText;
                                    }
                                }

                                if (string.IsNullOrEmpty(sBody) == false)
                                {
                                    // The HTML body is rewritten, but the marker check reads the
                                    // plain Body, so an encrypted mail's body is left alone.
                                    if (mailItem.Body != body_2_search)
                                    {
                                        sBody = RedactText(sBody, sPattern);

                                        mailItem.HTMLBody = sBody;
                                    }
                                }

                                try
                                {

                                    // Attachment errors are swallowed by the handler below, so the
                                    // item is still saved with whatever subject and body changes
                                    // were made.
                                    int attach_total = mailItem.Attachments.Count;
                                    RDOAttachment objAttachment = null;
                                    string tempName = string.Empty;

                                    // Iterate the mail attachment for replacing text
                                    for (int sCount = 1; sCount <= attach_total; sCount++)
                                    {
                                        objAttachment = mailItem.Attachments[sCount];

                                        // Only the attachment whose name equals the recorded one,
                                        // ignoring case and outer spaces, is changed. The empty
                                        // name recorded for body rows matches only an attachment
                                        // whose trimmed name is empty.
                                        if (sAttachmentFileName.ToLower().Trim() == objAttachment.FileName.ToLower().Trim())
                                        {
                                            tempName = Path.GetExtension(objAttachment.FileName);

                                            // Word and Excel files are rewritten through a
                                            // temporary copy. ReadDOCXXLSX replaces each value
                                            // with ten X characters whatever its length. The copy
                                            // is added as a new attachment, its content is copied
                                            // onto the existing one so that one keeps its place,
                                            // and the added attachment is deleted.
                                            if ((tempName.ToLower() == ".docx") | (tempName.ToLower() == ".xlsx"))
                                            {
                                                // Save the attachment in the local path
                                                String commonFolder = cGlobal.GetAppdataApplicationPath();
                                                String strPath = commonFolder + "\\" + Path.GetFileName(objAttachment.FileName);

                                                objAttachment.SaveAsFile(strPath);

                                                String nName = objAttachment.FileName;

                                                // Replace the text
                                                ReadDOCXXLSX(strPath, sPattern, tempName);

                                                RDOAttachment newAttachment = mailItem.Attachments.Add(strPath, Outlook.OlAttachmentType.olByValue, null, nName);
                                                newAttachment.CopyTo(objAttachment);
                                                objAttachment.Save();
                                                newAttachment.Delete();

                                                File.Delete(strPath);

                                                commonFolder = null;
                                                strPath = null;
                                                nName = null;
                                                newAttachment = null;
                                            }
                                            else
                                            {
                                                // Any other attachment is handled as text: it is
                                                // redacted with the same pattern and written back
                                                // through AsText.
                                                tempName = RedactText(objAttachment.AsText, sPattern);

                                                objAttachment.AsText = tempName;
                                            }
                                        }

                                        objAttachment = null;
                                    }

                                    tempName = null;
                                }
                                catch (Exception)
                                {
                                    // Ignore here
                                }

                                string item_tyep = mailItem.MessageClass;

                                switch (item_tyep)
                                {
                                    case "IPM.Contact":
                                        {
                                            RDOContactItem cContact = (RDOContactItem)mailItem;
                                            string attValue = string.Empty;
                                            attValue = cContact.AssistantName;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.AssistantName = attValue;
                                            }

                                            attValue = cContact.AssistantTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.AssistantTelephoneNumber = attValue;
                                            }

                                            // The birthday is cleared only when its short-date
                                            // text exactly equals one of the values. It is then
                                            // set to DateTime.MinValue rather than redacted.
                                            attValue = cContact.Birthday.ToString("d");

                                            if (sTexttoReplace.Contains(attValue) == true)
                                            {
                                                cContact.Birthday = DateTime.MinValue;
                                            }

                                            attValue = cContact.Business2TelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.Business2TelephoneNumber = attValue;
                                            }

                                            attValue = cContact.BusinessAddress;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.BusinessAddress = attValue;
                                            }

                                            attValue = cContact.BusinessFaxNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.BusinessFaxNumber = attValue;
                                            }

                                            attValue = cContact.BusinessTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.BusinessTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.CallbackTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.CallbackTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.CarTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.CarTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.CompanyMainTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.CompanyMainTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.FullName;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.FullName = attValue;
                                            }

                                            attValue = cContact.Home2TelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.Home2TelephoneNumber = attValue;
                                            }

                                            attValue = cContact.HomeAddress;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.HomeAddress = attValue;
                                            }

                                            attValue = cContact.HomeFaxNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.HomeFaxNumber = attValue;
                                            }

                                            attValue = cContact.HomeTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.HomeTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.ISDNNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.ISDNNumber = attValue;
                                            }

                                            attValue = cContact.MobileTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.MobileTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.OtherAddress;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.OtherAddress = attValue;
                                            }

                                            attValue = cContact.OtherFaxNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.OtherFaxNumber = attValue;
                                            }

                                            attValue = cContact.OtherTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.OtherTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.PagerNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.PagerNumber = attValue;
                                            }

                                            attValue = cContact.PrimaryTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = RedactText(attValue, sPattern);
                                                cContact.PrimaryTelephoneNumber = attValue;
                                            }

                                            // The contact is saved here, and the item is saved
                                            // again below.
                                            cContact.Save();
                                            cContact = null;

                                            attValue = null;

                                            break;
                                        }
                                    case "IPM.DistList":
                                        {
                                            // Members are not processed
                                            break;
                                        }
                                }

                                // This save commits the subject, body and attachment changes. An
                                // exception here is caught by the outer handler, and the method
                                // returns false.
                                mailItem.Save();
                                bRetStats = true;

                                mailItem = null;
                            }// End main if
                        }//END IF isOpen
                    }//END IF profile name
                }

                if (idsProgressEventArgs != null)
                {
                    idsProgressEventArgs = null;
                }

            }
            catch (Exception excep)
            {
                // The full exception text and its stack trace are logged here, where most handlers
                // in this class log only the message.
                Log.WriteLog("ReplaceText function in cOutlook.cs", excep.ToString());
                Log.WriteLog("ReplaceText function in cOutlook.cs", excep.StackTrace);
            }
            return bRetStats;

        }

        /// <summary>
        /// Text Redact
        /// </summary>
        /// <param name="sSource"></param>
        /// <param name="sPattern"></param>
        /// <returns></returns>
        private string RedactText(string sSource, string sPattern)
        {
            // Replaces every whole-word match of the pattern with RedactChar repeated to the
            // match's length, ignoring case. Each replacement is as long as its match, so the
            // indexes of matches found in the unedited text stay valid while the string changes.
            // For SSN 123-45-6789. and that number as pattern, the match at index 4 with length 11
            // becomes eleven X characters. Any exception returns the input unchanged.
            string sRet = sSource;
            bool b_Status = false;

            try
            {
                if (string.IsNullOrEmpty(sPattern) == false)
                {
                    MatchCollection mattches;
                    mattches = Regex.Matches(sSource, sPattern, RegexOptions.IgnoreCase);

                    if (mattches != null)
                    {
                        if (mattches.Count > 0)
                        {
                            foreach (Match vmatch in mattches)
                            {
                                // A match inside a longer word or number, as judged by
                                // WordboundChars, is left as it is.
                                b_Status = WordboundChars(sSource, vmatch);
                                if (b_Status == true)
                                {
                                    string mRepSpaces = string.Empty;
                                    mRepSpaces = mRepSpaces.PadLeft(vmatch.Length, cRedactChar);

                                    sSource = sSource.Remove(vmatch.Index, vmatch.Length);
                                    sSource = sSource.Insert(vmatch.Index, mRepSpaces);

                                    // Progress is clamped to MaxLimit, because a value can match
                                    // more often than the number of values counted.
                                    idsProgressEventArgs.Progress = idsProgressEventArgs.Progress + 1;
                                    if (idsProgressEventArgs.Progress > idsProgressEventArgs.MaxLimit)
                                    {
                                        idsProgressEventArgs.Progress = idsProgressEventArgs.MaxLimit;
                                    }

                                    if (idsProgressEventArgs.ProgressPercentage != prevProgressPercentage)
                                    {
                                        if (RedactProgress != null)
                                        {
                                            RedactProgress(this, idsProgressEventArgs);
                                        }
                                        prevProgressPercentage = idsProgressEventArgs.ProgressPercentage;
                                    }

                                    mRepSpaces = null;
                                }
                            }
                        }

                        mattches = null;
                    }

                }

                sRet = sSource;
            }
            catch (Exception excep)
            {
                Log.WriteLog("RedactText function in cOutlook.cs", excep.Message);
            }

            return sRet;
        }

        /// <summary>
        /// Performs the same whole-word, equal-length replacement as RedactText but with
        /// cShredChar, so matches become spaces. DeleteProgress fires after every replacement
        /// rather than once per percentage step, and this local progress is not clamped. On an
        /// exception, the input comes back unchanged.
        /// </summary>
        private string ShredText(string sSource, string sPattern)
        {
            // This local progress object hides the field of the same name, and the event below
            // reports it.
            cProgressEventArg idsProgressEventArgs = new cProgressEventArg();
            idsProgressEventArgs.MaxLimit = 1;
            idsProgressEventArgs.Progress = 0;

            string sRet = sSource;

            try
            {
                if (string.IsNullOrEmpty(sPattern) == false)
                {
                    MatchCollection mattches;

                    mattches = Regex.Matches(sSource, sPattern, RegexOptions.IgnoreCase);

                    if (mattches != null)
                    {
                        if (mattches.Count > 0)
                        {
                            foreach (Match vmatch in mattches)
                            {
                                bool b_Status = WordboundChars(sSource, vmatch);
                                if (b_Status == true)
                                {
                                    string mRepSpace = string.Empty;
                                    mRepSpace = mRepSpace.PadLeft(vmatch.Length, cShredChar);

                                    sSource = sSource.Remove(vmatch.Index, vmatch.Length);
                                    sSource = sSource.Insert(vmatch.Index, mRepSpace);

                                    idsProgressEventArgs.Progress = idsProgressEventArgs.Progress + 1;

                                    if (DeleteProgress != null)
                                    {
                                        DeleteProgress(this, idsProgressEventArgs);
                                    }

                                    mRepSpace = null;
                                }
                            }
                        }

                        mattches = null;
                    }

                }
                sRet = sSource;
            }
            catch (Exception excep)
            {
                Log.WriteLog("ShredText function in cOutlook.cs", excep.Message);
            }
            finally
            {
                idsProgressEventArgs = null;
            }

            return sRet;
        }

        /// <summary>
        /// Decides whether a match stands alone. The characters just before and after it must not
        /// be ASCII letters or digits after lower-casing, that is codes 97 to 122 and 48 to 57. In
        /// A1234, the match 1234 at index 1 follows a, code 97, and is rejected; in ID 1234 it sits
        /// between a space and the end and is accepted. Underscore, hyphen and accented letters
        /// count as boundaries. An exception returns true.
        /// </summary>
        private Boolean WordboundChars(string thisString, Match searchResult)
        {
            Boolean bRetStatus = true;

            try
            {
                string val1 = string.Empty;
                string val2 = string.Empty;
                bool bChar = true;
                bool eChar = true;
                int aVal = -1;
                int bVal = -1;

                if (searchResult.Index > 0)
                {
                    val1 = thisString.Substring(searchResult.Index - 1, 1);
                    val1 = val1.ToLower();
                    aVal = val1[0];
                }

                // The following character exists only when the match ends before the end of the
                // text. Otherwise bVal stays -1, as aVal does for a match at index 0, and that
                // side counts as a boundary.
                if (thisString.Length > (searchResult.Index + searchResult.Length))
                {
                    val2 = thisString.Substring(searchResult.Index + searchResult.Length, 1);
                    val2 = val2.ToLower();
                    bVal = val2[0];
                }

                if (((aVal >= 97 & aVal <= 122) | (aVal >= 48 & aVal <= 57)))
                {
                    bChar = false;
                }
                if (((bVal >= 97 & bVal <= 122) | (bVal >= 48 & bVal <= 57)))
                {
                    eChar = false;
                }

                bRetStatus = bChar & eChar;

                val1 = null;
                val2 = null;
            }
            catch (Exception excep)
            {
                Log.WriteLog("WordboundChars function in cOutlook.cs", excep.Message);
            }

            return bRetStatus;
        }

        /// <summary>
        /// Delete the given email from outlook
        /// </summary>
        /// <param name="sProfileName">Profile name</param>
        /// <param name="sStoreId">Store Id</param>
        /// <param name="sEmailId">Email Id</param>
        /// <returns>True is the delete is success</returns>
        public bool DeleteEmail(string sProfileName, string sStoreId, string sEmailId)
        {
            // Soft-deletes one stored item after opening its profile as ReplaceText does. Errors
            // while getting or deleting the item are swallowed. A true result therefore means the
            // profile opened and one DeleteProgress step was sent, not that the item is gone.
            bool bRetStats = false;

            cProgressEventArg idsProgressEventArgs = new cProgressEventArg();
            idsProgressEventArgs.MaxLimit = 1;
            idsProgressEventArgs.Progress = 0;

            try
            {
                if (outlookSession == null)
                {
                    if (IsOutlookInstalled() == true)
                    {
                        outlookSession = new RDOSessionClass();
                        GetOutlookVersion();
                    }
                }

                if (outlookSession != null)
                {

                    if (String.IsNullOrEmpty(sProfileName) == false)
                    {
                        if (bStop == true)
                        {
                            Logoff();
                            idsProgressEventArgs = null;
                            return bRetStats;
                        }

                        bool bIsOpen = false;

                        if (outlookSession.LoggedOn == true)
                        {
                            if (outlookSession.ProfileName != sProfileName)
                            {
                                bIsOpen = Logon(sProfileName);
                            }
                            else
                            {
                                bIsOpen = true;
                            }
                        }
                        else
                        {
                            bIsOpen = Logon(sProfileName);
                        }

                        if (bIsOpen == true)
                        {
                            try
                            {
                                RDOMail mailItem = outlookSession.GetMessageFromID(sEmailId, sStoreId, MAPI_MODIFY);

                                if (mailItem != null)
                                {
                                    mailItem.Delete(rdoDeleteFlags.dfSoftDelete);
                                }

                                mailItem = null;
                            }
                            catch (Exception)
                            {
                                // Ignore here
                            }

                            idsProgressEventArgs.Progress = idsProgressEventArgs.Progress + 1;

                            if (DeleteProgress != null)
                            {
                                DeleteProgress(this, idsProgressEventArgs);
                            }

                            bRetStats = true;

                        }// End IF is open
                    }// End IF profile name
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("DeleteEmail(1) function in cOutlook.cs", excep.Message);
            }

            idsProgressEventArgs = null;

            return bRetStats;
        }

        /// <summary>
        /// Delete an email
        /// </summary>
        /// <param name="sProfileName">Profile name</param>
        /// <param name="sStoreId">Store id</param>
        /// <param name="sEmailId">Email id</param>
        /// <param name="sTexttoReplace">text to shread</param>
        /// <param name="sAttachmentFileName">Attachmnet file name</param>
        /// <param name="bDeletePDFFile">Remove the pdf attachment instead of shreading its content</param>
        /// <returns>true is the delete is success</returns>
        public bool DeleteEmail(string sProfileName, string sStoreId, string sEmailId, List<string> sTexttoReplace,
                                        string sAttachmentFileName, bool bDeletePDFFile = false)
        {
            // Shreds the given values in one stored item the way ReplaceText redacts them, but
            // with spaces from ShredText. With bDeletePDFFile set, a matching PDF attachment is
            // removed instead. Word and Excel attachments still get the ten-X replacement through
            // ReadDOCXXLSXAndReplace. Returns true only when the final save succeeds.
            cProgressEventArg idsProgressEventArgs = new cProgressEventArg();
            idsProgressEventArgs.MaxLimit = 1;
            idsProgressEventArgs.Progress = 0;

            bool bRetStats = false;

            try
            {
                if (outlookSession == null)
                {
                    if (IsOutlookInstalled() == true)
                    {
                        outlookSession = new RDOSessionClass();
                        GetOutlookVersion();
                    }
                }

                if (outlookSession != null)
                {
                    if (string.IsNullOrEmpty(sProfileName) == false)
                    {
                        if (bStop == true)
                        {
                            Logoff();
                            idsProgressEventArgs = null;
                            return bRetStats;
                        }

                        bool bIsOpen = false;

                        if (outlookSession.LoggedOn == true)
                        {
                            if (outlookSession.ProfileName != sProfileName)
                            {
                                bIsOpen = Logon(sProfileName);
                            }
                            else
                            {
                                bIsOpen = true;
                            }
                        }
                        else
                        {
                            bIsOpen = Logon(sProfileName);
                        }

                        if (bIsOpen == true)
                        {
                            RDOMail mailItem = outlookSession.GetMessageFromID(sEmailId, sStoreId, MAPI_MODIFY);

                            if (mailItem != null)
                            {
                                if (DeleteProgress != null)
                                {
                                    DeleteProgress(this, idsProgressEventArgs);
                                }

                                string searchedText = mailItem.Subject;
                                string sBody = mailItem.HTMLBody;
                                string sPattern = string.Empty;

                                foreach (string sText in sTexttoReplace)
                                {
                                    string esc_stext = Regex.Escape(sText);

                                    if (string.IsNullOrEmpty(sPattern) == false)
                                    {
                                        sPattern = sPattern + "|" + esc_stext;
                                    }
                                    else
                                    {
                                        sPattern = esc_stext;
                                    }

                                    esc_stext = null;
                                }

                                if (bStop == true)
                                {
                                    idsProgressEventArgs = null;
                                    mailItem = null;
                                    return bRetStats;
                                }

                                if (string.IsNullOrEmpty(searchedText) == false)
                                {
                                    if (searchedText != subject_2_search)
                                    {
                                        searchedText = ShredText(searchedText, sPattern);
                                        mailItem.Subject = searchedText;
                                    }
                                }
                                searchedText = null;

                                if (string.IsNullOrEmpty(sBody) == false)
                                {
                                    if (mailItem.Body != body_2_search)
                                    {
                                        sBody = ShredText(sBody, sPattern);

                                        mailItem.HTMLBody = sBody;
                                    }
                                }

                                sBody = null;

                                try
                                {
                                    int attach_total = mailItem.Attachments.Count;
                                    RDOAttachment objAttachment = null;
                                    string tempName = string.Empty;

                                    // Attachments are walked from last to first, so that removing
                                    // a PDF by its index does not shift the indexes still to be
                                    // visited.
                                    for (int sCount = attach_total; sCount >= 1; sCount--)
                                    {
                                        objAttachment = mailItem.Attachments[sCount];

                                        if (sAttachmentFileName.ToLower().Trim() == objAttachment.FileName.ToLower().Trim())
                                        {
                                            tempName = Path.GetExtension(objAttachment.FileName);

                                            // This is the same replace-in-place sequence as in
                                            // ReplaceText, except that it calls the static
                                            // ReadDOCXXLSXAndReplace, which swallows its own
                                            // errors.
                                            if ((tempName.ToLower() == ".docx") | (tempName.ToLower() == ".xlsx"))
                                            {
                                                // Save the attachment in the local path
                                                String commonFolder = cGlobal.GetAppdataApplicationPath();
                                                String strPath = commonFolder + "\\" + Path.GetFileName(objAttachment.FileName);

                                                objAttachment.SaveAsFile(strPath);

                                                String nName = objAttachment.FileName;

                                                // Replace the text
                                                ReadDOCXXLSXAndReplace(strPath, sPattern, tempName);

                                                RDOAttachment newAttachment = mailItem.Attachments.Add(strPath, Outlook.OlAttachmentType.olByValue, null, nName);
                                                newAttachment.CopyTo(objAttachment);
                                                objAttachment.Save();
                                                newAttachment.Delete();

                                                File.Delete(strPath);

                                                commonFolder = null;
                                                strPath = null;
                                                nName = null;
                                                newAttachment = null;
                                            }
                                            else
                                            {
                                                bool bIsPdfEncrypt = false;
                                                // Only a .pdf extension lets bDeletePDFFile remove
                                                // the attachment; every other type is shredded as
                                                // text.
                                                if (tempName.ToLower() == ".pdf")
                                                {
                                                    bIsPdfEncrypt = bDeletePDFFile;
                                                }

                                                if (bIsPdfEncrypt == true)
                                                {
                                                    mailItem.Attachments.Remove(sCount);
                                                }
                                                else
                                                {
                                                    tempName = ShredText(objAttachment.AsText, sPattern);

                                                    objAttachment.AsText = tempName;
                                                }
                                            }

                                            objAttachment = null;
                                        }
                                    }

                                    tempName = null;
                                }
                                catch (Exception)
                                {
                                    // Ignore here for error which coming from Outlook attachemnt iteration due to missing files
                                }

                                string item_tyep = mailItem.MessageClass;

                                switch (item_tyep)
                                {
                                    case "IPM.Contact":
                                        {
                                            RDOContactItem cContact = (RDOContactItem)mailItem;
                                            string attValue = string.Empty;

                                            attValue = cContact.AssistantName;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.AssistantName = attValue;
                                            }

                                            attValue = cContact.AssistantTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.AssistantTelephoneNumber = attValue;
                                            }

                                            // As in ReplaceText, the birthday is cleared only on
                                            // an exact short-date match and is never shredded
                                            // character by character.
                                            attValue = cContact.Birthday.ToString("d");

                                            if (sTexttoReplace.Contains(attValue) == true)
                                            {
                                                cContact.Birthday = DateTime.MinValue;
                                            }

                                            attValue = cContact.Business2TelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.Business2TelephoneNumber = attValue;
                                            }

                                            attValue = cContact.BusinessAddress;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.BusinessAddress = attValue;
                                            }

                                            attValue = cContact.BusinessFaxNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.BusinessFaxNumber = attValue;
                                            }

                                            attValue = cContact.BusinessTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.BusinessTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.CallbackTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.CallbackTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.CarTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.CarTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.CompanyMainTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.CompanyMainTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.FullName;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.FullName = attValue;
                                            }

                                            attValue = cContact.Home2TelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.Home2TelephoneNumber = attValue;
                                            }

                                            attValue = cContact.HomeAddress;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.HomeAddress = attValue;
                                            }

                                            attValue = cContact.HomeFaxNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.HomeFaxNumber = attValue;
                                            }

                                            attValue = cContact.HomeTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.HomeTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.ISDNNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.ISDNNumber = attValue;
                                            }

                                            attValue = cContact.MobileTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.MobileTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.OtherAddress;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.OtherAddress = attValue;
                                            }

                                            attValue = cContact.OtherFaxNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.OtherFaxNumber = attValue;
                                            }

                                            attValue = cContact.OtherTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.OtherTelephoneNumber = attValue;
                                            }

                                            attValue = cContact.PagerNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.PagerNumber = attValue;
                                            }

                                            attValue = cContact.PrimaryTelephoneNumber;

                                            if (string.IsNullOrEmpty(attValue) == false)
                                            {
                                                attValue = ShredText(attValue, sPattern);
                                                cContact.PrimaryTelephoneNumber = attValue;
                                            }

                                            cContact.Save();
                                            cContact = null;

                                            attValue = null;

                                            break;
                                        }
                                    case "IPM.DistList":
                                        {
                                            // Not implemened here
                                            break;
                                        }
                                }

                                // The save has its own handler, so a failure is logged and sets
                                // the result to false without reaching the outer catch.
                                try
                                {
                                    mailItem.Save();
                                    bRetStats = true;
                                }
                                catch (Exception mgError)
                                {
                                    Log.WriteLog("mailItem.Save function in cOutlook.cs", mgError.Message);
                                    bRetStats = false;
                                }
                                finally
                                {
                                    mailItem = null;
                                }
                            }
                        }
                    }
                }

                if (idsProgressEventArgs != null)
                {
                    idsProgressEventArgs = null;
                }

            }
            catch (Exception excep)
            {
                Log.WriteLog("DeleteEmail(2) function in cOutlook.cs", excep.ToString());
                Log.WriteLog("DeleteEmail(2) function in cOutlook.cs", excep.StackTrace);
                return false;
            }

            return bRetStats;
        }

        /// <summary>
        /// Encrypt the given mail item
        /// </summary>
        /// <param name="sProfileName">Profile name</param>
        /// <param name="sStoreId">Store id</param>
        /// <param name="sEmailId">Email id</param>
        /// <param name="sPassword">Password</param>
        /// <returns>true is encryption is success</returns>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        public bool EncryptEmail(string sProfileName, string sStoreId, string sEmailId, string sPassword)
        {
            // Packs one stored mail into a password-protected archive. The mail is saved in HTML
            // form into a working folder, and its inline images are saved beside it with their
            // tags replaced. The folder is archived, the archive attached, and the subject and
            // body replaced by the marker texts. The local archive is then shredded, and the
            // working folder too, even when encryption failed. Returns true once encryption
            // succeeded and the changed mail was saved.
            bool bRetStats = false;

            // Create a progress argument
            cProgressEventArg progressEventArg = new cProgressEventArg();
            progressEventArg.MaxLimit = 1L;
            progressEventArg.Progress = 0L;

            try
            {
                if (outlookSession == null)
                {
                    if (IsOutlookInstalled() == true)
                    {
                        outlookSession = new RDOSessionClass();
                        GetOutlookVersion();
                    }
                }

                if (outlookSession != null)
                {
                    if (string.IsNullOrEmpty(sProfileName) == false)
                    {
                        if (bStop == true)
                        {
                            Logoff();

                            progressEventArg = null;
                            return bRetStats;
                        }

                        bool bIsOpen = false;

                        if (outlookSession.LoggedOn == true)
                        {
                            if (outlookSession.ProfileName != sProfileName)
                            {
                                bIsOpen = Logon(sProfileName);
                            }
                            else
                            {
                                bIsOpen = true;
                            }
                        }
                        else
                        {
                            bIsOpen = Logon(sProfileName);
                        }

                        if (bIsOpen == true)
                        {
                            try
                            {
                                RDOMail mailItem = outlookSession.GetMessageFromID(sEmailId, sStoreId, MAPI_MODIFY);

                                if (mailItem != null)
                                {
                                    // The names come from ArchiveName, not from the mail, so every
                                    // call uses the same folder and files unless ArchiveName
                                    // changes between calls.
                                    string sDecptFileName = mstrFileName;
                                    String commonFolder = cGlobal.GetAppdataApplicationPath();

                                    // \ArchiveName
                                    String strPath = commonFolder + "\\" + sDecptFileName;

                                    // \ArchiveName\\ArchiveName.msg
                                    String filePath = string.Concat(strPath, "\\", sDecptFileName, ".msg");

                                    // \ArchiveName.<archive extension>
                                    String compressPath = string.Concat(commonFolder, "\\", mstrFileName, ".", mWhat2Search.ScanOptions.ArchiveExtension);

                                    // Saving is tried up to ten times, ten milliseconds apart, and
                                    // the loop ends as soon as the file exists. A file already
                                    // present at that path ends the loop before any save.
                                    int retry_count = 0;

                                    while (retry_count < 10)
                                    {
                                        if (File.Exists(filePath) == false)
                                        {
                                            try
                                            {
                                                // Create the archive name directory. This directory contain the given email and attachment and then zip, encrypt
                                                if (Directory.Exists(strPath) == false)
                                                {
                                                    // Creating the ImageVault subfolder also creates the
                                                    // working folder above it.
                                                    Directory.CreateDirectory(strPath + "\\ImageVault");
                                                }

                                                System.Threading.Thread.Sleep(10);

                                                // Save the email in the above archive directory
                                                mailItem.SaveAs(filePath, Outlook.OlSaveAsType.olHTML);
                                            }
                                            catch (Exception)
                                            {
                                                // Ignore here
                                            }

                                            retry_count++;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }

                                    // When all retries fail, nothing is encrypted, the mail is left
                                    // unchanged and the method reports failure.
                                    if (File.Exists(filePath) == true)
                                    {
                                        // Save the embedded attachments and replace them in the saved email
                                        ExtractInlineAttachments(mailItem, strPath, filePath);

                                        // Encryption using the given password
                                        cEncryptionType mgEncType = new cEncryptionType();
                                        // SourceFileName receives the working folder's path, and
                                        // that folder now holds the saved mail and any extracted
                                        // inline images.
                                        mgEncType.EncryptionType = mWhat2Search.ScanOptions.EncryptionType;
                                        mgEncType.EncryptFileName = compressPath;
                                        mgEncType.SourceFileName = strPath;
                                        mgEncType.Password = sPassword;
                                        mgEncType.EncryptionProgress += new cEncryptionType.delEncryptionProgress(EncryptionProgressStatus);

                                        cShredder mdShredder = null;

                                        // The mail is changed only after Encrypt reports success;
                                        // on failure nothing is attached and the content stays as
                                        // it was.
                                        if (mgEncType.Encrypt() == true)
                                        {
                                            // Attach the encrypted archive to the email
                                            RDOAttachment attachment = mailItem.Attachments.Add(compressPath, Outlook.OlAttachmentType.olByValue, null, "EncryptedEmail");
                                            // The archive is attached under the display name
                                            // EncryptedEmail and saved before the existing content
                                            // is wiped.
                                            attachment.Save();

                                            // Get and save the original data before writing to the above zip file
                                            int mgBodyFormatTest = mailItem.BodyFormat;

                                            // Remove the original content from the email
                                            mailItem.RTFBody = string.Empty;
                                            // Emptying the RTF and HTML bodies and then setting
                                            // the markers makes GetMailText and the redact and
                                            // shred paths skip this mail afterwards.
                                            mailItem.HTMLBody = string.Empty;
                                            mailItem.Body = body_2_search;
                                            mailItem.Subject = subject_2_search;
                                            mailItem.Save();

                                            // A mail that was HTML or rich text gets the body
                                            // marker as its HTML body, is switched to HTML format
                                            // and is saved a second time. Plain text mails keep
                                            // only the plain marker.
                                            switch (mgBodyFormatTest)
                                            {
                                                case (int)Outlook.OlBodyFormat.olFormatHTML:
                                                case (int)Outlook.OlBodyFormat.olFormatRichText:
                                                    {
                                                        mailItem.HTMLBody = body_2_search;
                                                        mailItem.BodyFormat = (int)Outlook.OlBodyFormat.olFormatHTML;
                                                        mailItem.Save();
                                                        break;
                                                    }
                                            }

                                            // Shred the dump archive files 
                                            mdShredder = new cShredder();
                                            // The local archive is shredded once it has been
                                            // attached. Only that file is processed, and no
                                            // folders are touched.
                                            mdShredder.ShowShreddingProgress += new cShredder.delShowShreddingProgress(delShowShreddingProgress);
                                            mdShredder.DeleteDirectory = false;
                                            mdShredder.DeleteFolders = false;
                                            mdShredder.ProcessSubDirectories = false;
                                            mdShredder.CloseInstance = true;
                                            mdShredder.FilePath = compressPath;
                                            mdShredder.Stop = false;
                                            mdShredder.startShredder(true, null);
                                            mdShredder = null;

                                            attachment = null;
                                            bRetStats = true;
                                        } // During encryption process

                                        mgEncType.Dispose();
                                        mgEncType = null;

                                        // Shred the archive directory with its files
                                        mdShredder = new cShredder();
                                        // Runs whether or not encryption succeeded. It shreds the
                                        // saved mail, the extracted images and the subfolders,
                                        // then the working folder itself.
                                        mdShredder.ShowShreddingProgress += new cShredder.delShowShreddingProgress(delShowShreddingProgress);
                                        mdShredder.DeleteDirectory = true;
                                        mdShredder.DeleteFolders = true; // first delete all files then folder
                                        mdShredder.ProcessSubDirectories = true;
                                        mdShredder.CloseInstance = true;
                                        mdShredder.FilePath = strPath;
                                        mdShredder.Stop = false;
                                        mdShredder.startShredder(true, null);
                                        mdShredder = null;
                                    }

                                    mailItem = null;

                                    commonFolder = null;
                                    sDecptFileName = null;

                                    strPath = null;
                                    filePath = null;
                                    compressPath = null;
                                }
                            }
                            catch (Exception excep)
                            {
                                Log.WriteLog("EncryptEmail function in cOutlook.cs" + excep.Message);
                            }

                            // Progress is reported once per call after the profile opened, even
                            // when the mail was not found or encryption failed.
                            progressEventArg.Progress = progressEventArg.Progress + 1L;

                            if (EncryptProgress != null)
                            {
                                EncryptProgress(this, progressEventArg);
                            }

                        }//End is open
                    }//End if profile name
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("EncryptEmail function in cOutlook.cs", excep.Message);
            }

            progressEventArg = null;
            return bRetStats;
        }

        /// <summary>
        /// Empty handler, so encryption progress is not forwarded to any event of this class.
        /// </summary>
        private void EncryptionProgressStatus(object Sender, cProgressEventArg oProgress)
        {
        }

        /// <summary>
        /// Empty handler, so shredding progress is not forwarded to any event of this class.
        /// </summary>
        private void delShowShreddingProgress(cShreddingProcessEventArg oShreddingEventProgress)
        {
        }

        /// <summary>
        /// Save the inline attachments of the email into the given folder and replace their references in the saved email file
        /// </summary>
        /// <param name="mailItem">Email</param>
        /// <param name="sFolderPath">Folder to save the attachments</param>
        /// <param name="sFilePath">Saved email file</param>
        private void ExtractInlineAttachments(RDOMail mailItem, string sFolderPath, string sFilePath)
        {
            // Rewrites the saved HTML file so inline images become plain text references. For each
            // attachment with a content id, every img tag whose src is cid: plus that id is
            // replaced by the attachment's display name between double backslashes. The attachment
            // is saved into the folder only when at least one tag refers to it. The file is
            // rewritten only at the end, so an exception is logged and leaves it unchanged.
            try
            {
                String strFileText = File.ReadAllText(sFilePath);

                // Find all attchments in the email body
                foreach (RDOAttachment attachment in mailItem.Attachments)
                {
                    object varAttachmentID = attachment.get_Fields(PR_ATTACH_CONTENT_ID);

                    // An attachment without a content id cannot be referenced by a cid: source and
                    // is left out.
                    if (varAttachmentID == null)
                    {
                        continue;
                    }

                    String attachmentID = varAttachmentID.ToString();

                    if (string.IsNullOrEmpty(attachmentID) == false)
                    {
                        // The id is escaped so that characters such as dots match literally inside
                        // the pattern.
                        attachmentID = Regex.Escape(attachmentID);
                        // The pattern is lazy and, without Singleline, does not cross line breaks,
                        // so an img tag split over several lines is not replaced. For example,
                        // <img width=10 src="cid:image001.png@01"> becomes \\image001.png\\ for an
                        // attachment displayed as image001.png.
                        String fileRegexPattern = @"<img.*?src\=""cid:" + attachmentID + @""".*?>";
                        // In a Regex.Replace replacement only $ is special, so these backslashes
                        // stay literal and frame the name.
                        String strReplaceFileText = @"\\" + attachment.DisplayName + @"\\";

                        // Find all references of the attachment with the given attachment id
                        MatchCollection fileMatches = Regex.Matches(strFileText, fileRegexPattern, RegexOptions.IgnoreCase);

                        if (fileMatches.Count > 0)
                        {
                            // Save the attachment
                            attachment.SaveAsFile(sFolderPath + "\\" + Path.GetFileName(attachment.DisplayName));

                            // Replace the reference with the text
                            strFileText = Regex.Replace(strFileText, fileRegexPattern, strReplaceFileText, RegexOptions.IgnoreCase);
                        }

                        attachmentID = null;
                        fileRegexPattern = null;
                        strReplaceFileText = null;
                        fileMatches = null;
                    }


                    varAttachmentID = null;
                }

                // Update the saved email file
                StreamWriter sw = new StreamWriter(sFilePath, false);
                // The file is overwritten as a whole with the edited text, in StreamWriter's
                // default UTF-8 encoding.
                sw.Write(strFileText);
                sw.Close();
                sw.Dispose();
                sw = null;

                strFileText = null;

            }
            catch (Exception excep)
            {
                Log.WriteLog("cWINSCP_class function in cOutlook.cs", excep.Message);
            }
        }

        /// <summary>
        /// Encrypt the attachment of the given email
        /// </summary>
        /// <param name="sProfileName">Profile name</param>
        /// <param name="sStoreId">Store id</param>
        /// <param name="sEmailId">Email id</param>
        /// <param name="sAttachmentFileName">Attachment name</param>
        /// <param name="nAttachmentIndex">Attachment index</param>
        /// <param name="sPassword">Password</param>
        /// <returns>true if encryption is success</returns>
        public bool EncryptAttachment(string sProfileName, string sStoreId, string sEmailId, string sAttachmentFileName, int nAttachmentIndex, string sPassword)
        {
            // Replaces one attachment, chosen by its 1-based index from the scan result, with a
            // password-protected archive of it. The attachment is saved to the application data
            // folder and archived under its base name plus the archive extension. The archive then
            // takes the existing attachment's place, the same way ReplaceText swaps Word files.
            // The archive is shredded after attaching, and the plain copy is always shredded once
            // it exists. Returns true only when encryption succeeded and no exception followed.
            bool bRetStats = false;

            // Create a progress argument
            cProgressEventArg progressEventArg = new cProgressEventArg();
            progressEventArg.MaxLimit = 1L;
            progressEventArg.Progress = 0L;

            try
            {
                if (outlookSession == null)
                {
                    if (IsOutlookInstalled() == true)
                    {
                        outlookSession = new RDOSessionClass();
                        GetOutlookVersion();
                    }
                }

                if (outlookSession != null)
                {
                    if (string.IsNullOrEmpty(sProfileName) == false)
                    {
                        if (bStop == true)
                        {
                            Logoff();

                            progressEventArg = null;
                            return bRetStats;
                        }

                        bool bIsOpen = false;

                        if (outlookSession.LoggedOn == true)
                        {
                            if (outlookSession.ProfileName != sProfileName)
                            {
                                bIsOpen = Logon(sProfileName);
                            }
                            else
                            {
                                bIsOpen = true;
                            }
                        }
                        else
                        {
                            bIsOpen = Logon(sProfileName);
                        }

                        if (bIsOpen == true)
                        {
                            try
                            {
                                RDOMail mailItem = outlookSession.GetMessageFromID(sEmailId, sStoreId, MAPI_MODIFY);

                                if (mailItem != null)
                                {
                                    // The index is the one AddToScanResult recorded, so the mail's
                                    // attachment order must not have changed since the scan.
                                    RDOAttachment attachment = mailItem.Attachments[nAttachmentIndex];

                                    if (attachment != null)
                                    {
                                        String commonFolder = cGlobal.GetAppdataApplicationPath();
                                        String strPath = commonFolder + "\\" + Path.GetFileName(attachment.FileName);

                                        // Save the attachment in the local path
                                        attachment.SaveAsFile(strPath);

                                        // Without the saved file nothing is encrypted, and the
                                        // mail is still saved unchanged below.
                                        if (File.Exists(strPath) == true)
                                        {
                                            string sAttName = Path.GetFileNameWithoutExtension(attachment.FileName);

                                            // Encryption using the given password with the same archive name and in the same path
                                            String EncryptFileName = commonFolder + "\\" + sAttName + "." + mWhat2Search.ScanOptions.ArchiveExtension;

                                            cShredder mdShreddingEng = null;

                                            cEncryptionType mgEncType = new cEncryptionType();
                                            mgEncType.EncryptFileName = EncryptFileName;
                                            mgEncType.EncryptionProgress += new cEncryptionType.delEncryptionProgress(EncryptionProgressStatus);
                                            mgEncType.EncryptionType = mWhat2Search.ScanOptions.EncryptionType;
                                            mgEncType.Password = sPassword;
                                            mgEncType.SourceFileName = strPath;

                                            if (mgEncType.Encrypt() == true)
                                            {
                                                // For report.docx, the archive file and the added
                                                // attachment are both named report plus a dot and
                                                // the archive extension.
                                                RDOAttachment attch = mailItem.Attachments.Add(EncryptFileName, Outlook.OlAttachmentType.olByValue, null, sAttName + "." + mWhat2Search.ScanOptions.ArchiveExtension);

                                                // It require to set position 
                                                attch.CopyTo(attachment);
                                                // The archive attachment has been copied onto the
                                                // existing attachment object, which keeps its
                                                // position. After that object is saved, the added
                                                // copy is deleted, leaving one attachment in that
                                                // slot.
                                                attachment.Save();

                                                // Remove the default attachment as it contain the unencrypted file
                                                attch.Delete();

                                                // Shred the dump archive files 
                                                mdShreddingEng = new cShredder();
                                                mdShreddingEng.ShowShreddingProgress += new cShredder.delShowShreddingProgress(delShowShreddingProgress);
                                                mdShreddingEng.DeleteDirectory = false;
                                                mdShreddingEng.DeleteFolders = false;
                                                mdShreddingEng.ProcessSubDirectories = false;
                                                mdShreddingEng.CloseInstance = true;
                                                mdShreddingEng.FilePath = EncryptFileName;
                                                mdShreddingEng.Stop = false;
                                                mdShreddingEng.startShredder(true, null);
                                                mdShreddingEng = null;

                                                attch = null;
                                                bRetStats = true;
                                            } // End encryption

                                            mgEncType.Dispose();
                                            mgEncType = null;

                                            // The plain copy of the attachment is shredded whether
                                            // or not encryption worked.
                                            mdShreddingEng = new cShredder();
                                            mdShreddingEng.ShowShreddingProgress += new cShredder.delShowShreddingProgress(delShowShreddingProgress);
                                            mdShreddingEng.DeleteDirectory = false;
                                            mdShreddingEng.DeleteFolders = false;
                                            mdShreddingEng.ProcessSubDirectories = false;
                                            mdShreddingEng.CloseInstance = true;
                                            mdShreddingEng.FilePath = strPath;
                                            mdShreddingEng.Stop = false;
                                            mdShreddingEng.startShredder(true, null);
                                            mdShreddingEng = null;

                                            sAttName = null;
                                            EncryptFileName = null;
                                        }

                                        attachment = null;

                                        commonFolder = null;
                                        strPath = null;
                                    } // End attachment not to be null

                                    // The mail is saved even when the attachment came back null. A
                                    // failing save lands in the catch below, which sets the result
                                    // to false.
                                    mailItem.Save();
                                    mailItem = null;
                                } // End main mail item
                            }
                            catch (Exception)
                            {
                                // The encrypted attachment did not reach the saved mail
                                bRetStats = false;
                            }

                            progressEventArg.Progress = progressEventArg.Progress + 1L;

                            if (EncryptProgress != null)
                            {
                                EncryptProgress(this, progressEventArg);
                            }

                        }// End is open
                    }// End if profile name
                }
            }
            catch (Exception excep)
            {
                Log.WriteLog("EncryptAttachment function in cOutlook.cs", excep.Message);
            }

            progressEventArg = null;
            return bRetStats;
        }

        /// <summary>
        /// Logs off the shared session but leaves the static object in place for other instances.
        /// It then disposes the filter, logger and result table, empties the PST lists and sets all
        /// of them to null.
        /// </summary>
        public void Dispose()
        {
            if (outlookSession != null)
            {
                Logoff();
            }
            if (Filter != null)
            {
                Filter.Dispose();
                Filter = null;
            }
            if (Log != null)
            {
                Log.Dispose();
                Log = null;
            }
            if (mScanResult != null)
            {
                mScanResult.Clear();
                mScanResult.Dispose();
                mScanResult = null;
            }
            if (progressEventArg != null)
            {
                progressEventArg = null;
            }
            if (sAddtnlPSTFilesToScan != null)
            {
                sAddtnlPSTFilesToScan.Clear();
                sAddtnlPSTFilesToScan = null;
            }
            if (mListOfInjectedPSTStores != null)
            {
                mListOfInjectedPSTStores.Clear();
                mListOfInjectedPSTStores = null;
            }
            if (authorizedPSTStores != null)
            {
                authorizedPSTStores.Clear();
                authorizedPSTStores = null;
            }
            GC.SuppressFinalize(this);
        }

        // A used range of one cell gives that cell's value alone, not an array; it is put into a
        // 1-based 1x1 block, as a larger range gives it. An empty range gives null.
        private static object[,] CellBlock(object oValue)
        {
            object[,] data = oValue as object[,];
            if (data == null && oValue != null)
            {
                data = (object[,])Array.CreateInstance(typeof(object), new[] { 1, 1 }, new[] { 1, 1 });
                data[1, 1] = oValue;
            }
            return data;
        }

        /// <summary>
        /// Overwrites each value in a saved .docx or .xlsx file with ten X characters, ignoring
        /// case, and saves the file in place. The pattern is turned back into plain values by
        /// removing every backslash and splitting at |, so a\.b|c\+d gives a.b and c+d. Other
        /// extensions are left untouched. Errors are logged, and the returned string is always
        /// empty.
        /// </summary>
        public String ReadDOCXXLSX(String sPath, String sPattern, String sExtension)
        {
            String returnstring = string.Empty;
            Microsoft.Office.Interop.Excel.Application mgExe = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            try
            {
                if ((sExtension.ToLower() == ".docx"))
                {
                    String sf = sPattern.Replace(@"\", "");
                    String nShredString = string.Empty;
                    nShredString = @"XXXXXXXXXX";

                    // Each value goes to DocX.ReplaceText with the same fixed replacement,
                    // whatever its length, so a nine-digit value and a three-letter one both
                    // become the same ten characters.
                    using (DocX docExt = DocX.Load(sPath))
                    {
                        string[] separator = sf.Split('|');
                        if ((separator != null))
                        {
                            if ((separator.Length > 0))
                            {
                                for (int i = 0; i < separator.Length; i++)
                                {
                                    docExt.ReplaceText(separator[i].Replace(@"\", ""), nShredString, false, RegexOptions.IgnoreCase,
                                                       null, null, MatchFormattingOptions.SubsetMatch, true, false);
                                }
                            }
                        }

                        separator = null;
                        docExt.Save();
                    }

                }

                else if ((sExtension.ToLower() == ".xlsx"))
                {

                    // A separate Excel application instance is started for each .xlsx call.
                    mgExe = new Microsoft.Office.Interop.Excel.Application();
                    workbook =
                           mgExe.Workbooks.Open(sPath, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing);

                    int sheetsCount = workbook.Sheets.Count;

                    for (int row = 1; row <= sheetsCount; row++)
                    {
                        var worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[row];
                        var usedRange = worksheet.UsedRange;
                        // Each sheet's used range is read as one block of values. CellBlock gives
                        // a one-cell range the same 1-based shape as a larger one, and an empty
                        // range gives null, so the loops do not run.
                        object[,] data = CellBlock(usedRange.get_Value(Microsoft.Office.Interop.Excel.XlRangeValueDataType.xlRangeValueDefault));

                        if ((data != null))
                        {
                            if ((data.Length > 0))
                            {
                                for (int nRow = 1; nRow <= data.GetLength(0); nRow++)
                                {
                                    for (int nlCol = 1; nlCol <= data.GetLength(1); nlCol++)
                                    {
                                        string[] separator = sPattern.Split('|');
                                        if ((separator != null))
                                        {
                                            if ((separator.Length > 0))
                                            {
                                                for (int i = 0; i < separator.Length; i++)
                                                {
                                                    // A cell is rewritten only when its text contains
                                                    // the value, ignoring case. The replacement then
                                                    // uses the escaped value, so a cell holding Card
                                                    // 4111 with the value 4111 becomes Card XXXXXXXXXX.
                                                    // Unlike mail text, no word-boundary check applies
                                                    // here.
                                                    if (Convert.ToString(data[nRow, nlCol]).ToLower().Contains(separator[i].Replace(@"\", "").ToLower()))
                                                    {
                                                        data[nRow, nlCol] = Regex.Replace(Convert.ToString(data[nRow, nlCol]), Regex.Escape(separator[i].Replace(@"\", "")), @"XXXXXXXXXX", RegexOptions.IgnoreCase);
                                                    }
                                                }
                                            }
                                        }

                                        separator = null;
                                    }
                                }
                            }
                        }

                        // The whole block is written back to the same range whether or not any
                        // cell changed, so formulas in that range are replaced by their values.
                        usedRange.set_Value(Microsoft.Office.Interop.Excel.XlRangeValueDataType.xlRangeValueDefault, data);
                        usedRange = null;
                        data = null;
                        worksheet = null;

                    }

                    // Save writes the workbook back to the temporary file, which the caller then
                    // attaches in place of the mail's copy.
                    workbook.Save();
                }
            }

            catch (Exception excep)
            {
                Log.WriteLog("ReadDOCXXLSX function in cFilterText.cs", excep.Message);
            }
            finally
            {
                // The workbook is closed without saving again and the spreadsheet application
                // quits after an error too, so no hidden process keeps the file open.
                if (workbook != null)
                    workbook.Close(false, Type.Missing, Type.Missing);
                if (mgExe != null)
                    mgExe.Quit();
            }
            return returnstring;
        }

        /// <summary>
        /// Static counterpart of ReadDOCXXLSX, used by the shredding DeleteEmail. It takes the same
        /// steps with the same ten-X replacement, but it swallows errors without logging them.
        /// </summary>
        public static String ReadDOCXXLSXAndReplace(String sPath, String sPattern, String sExtension)
        {
            String returnstring = string.Empty;
            Microsoft.Office.Interop.Excel.Application mgExe = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;

            try
            {
                if (sExtension.ToLower() == ".docx")
                {
                    String sf = sPattern.Replace(@"\", "");
                    String nShredString = string.Empty;
                    nShredString = @"XXXXXXXXXX";

                    using (DocX docExt = DocX.Load(sPath))
                    {
                        string[] separator = sf.Split('|');
                        if ((separator != null))
                        {
                            if ((separator.Length > 0))
                            {
                                for (int i = 0; i < separator.Length; i++)
                                {
                                    docExt.ReplaceText(separator[i].Replace(@"\", ""), nShredString, false, RegexOptions.IgnoreCase,
                                                       null, null, MatchFormattingOptions.SubsetMatch, true, false);
                                }
                            }
                        }

                        separator = null;
                        docExt.Save();
                    }

                }

                else if (sExtension.ToLower() == ".xlsx")
                {

                    mgExe = new Microsoft.Office.Interop.Excel.Application();
                    workbook =
                           mgExe.Workbooks.Open(sPath, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                    Type.Missing);

                    int sheetsCount = workbook.Sheets.Count;

                    for (int row = 1; row <= sheetsCount; row++)
                    {
                        var worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[row];
                        var usedRange = worksheet.UsedRange;
                        object[,] data = CellBlock(usedRange.get_Value(Microsoft.Office.Interop.Excel.XlRangeValueDataType.xlRangeValueDefault));

                        if ((data != null))
                        {
                            if ((data.Length > 0))
                            {
                                for (int nRow = 1; nRow <= data.GetLength(0); nRow++)
                                {
                                    for (int nlCol = 1; nlCol <= data.GetLength(1); nlCol++)
                                    {
                                        string[] separator = sPattern.Split('|');
                                        if ((separator != null))
                                        {
                                            if ((separator.Length > 0))
                                            {
                                                for (int i = 0; i < separator.Length; i++)
                                                {
                                                    if (Convert.ToString(data[nRow, nlCol]).ToLower().Contains(separator[i].Replace(@"\", "").ToLower()))
                                                    {
                                                        data[nRow, nlCol] = Regex.Replace(Convert.ToString(data[nRow, nlCol]), Regex.Escape(separator[i].Replace(@"\", "")), @"XXXXXXXXXX", RegexOptions.IgnoreCase);
                                                    }
                                                }
                                            }
                                        }

                                        separator = null;
                                    }
                                }
                            }
                        }

                        // As in ReadDOCXXLSX, the whole block goes back to the used range,
                        // including cells that did not change.
                        usedRange.set_Value(Microsoft.Office.Interop.Excel.XlRangeValueDataType.xlRangeValueDefault, data);
                        usedRange = null;
                        data = null;
                        worksheet = null;

                    }

                    workbook.Save();
                }
            }

            catch (Exception)
            {
                // Ignore here
            }
            finally
            {
                // The workbook is closed without saving again and the spreadsheet application
                // quits after an error too, so no hidden process keeps the file open.
                if (workbook != null)
                    workbook.Close(false, Type.Missing, Type.Missing);
                if (mgExe != null)
                    mgExe.Quit();
            }
            return returnstring;
        }
    }
}
