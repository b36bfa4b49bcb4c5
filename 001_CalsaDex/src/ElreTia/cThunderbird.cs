/*
 * Finds the local Thunderbird mail stores, parses each mail in them and passes the subject, body
 * and attachment text to a cFilterText matcher. Each hit becomes a row in one DataTable, and the
 * row carries the mail's file path, character index and length. The constructor reads the profile
 * list from profiles.ini, reads the program folder from the registry and loads the native
 * libraries found there; Installed reports whether that load succeeded. Scan first counts all
 * mails to get the progress maximum, then walks the same folders again to match them, raising
 * ScanProgress and ItemFoundProgress and checking the shared Stop flag between steps. DeleteMail
 * and RedactMail take a row's index and length and overwrite that range of the mail file in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ElreTia
{
    /// <summary>
    /// Thunderbird class
    /// </summary>
    public class cThunderbird : IDisposable
    {
        #region External Methods

        /// <summary>
        /// Exernal Method is used for Import the GetProcAddress Dll file
        /// </summary>
        /// <param name="hModule">Field give Module</param>
        /// <param name="lpProcName">Str given module name</param>
        /// <returns>int</returns>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int GetProcAddress(int hModule, string lpProcName);

        /// <summary>
        /// Exernal Method is used for Import the LoadLibraryEx Dll file
        /// </summary>
        /// <param name="lpLibFileName">Given File Name</param>
        /// <param name="hHandle">Given Handle time</param>
        /// <param name="nFlags">Given Flag</param>
        /// <returns>int</returns>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern int LoadLibraryEx(string lpLibFileName, IntPtr hHandle, uint nFlags);

        /// <summary>
        /// Exernal Method is used for Import the FreeLibrary Dll file
        /// </summary>
        /// <param name="hLibModule">Field give Module</param>
        /// <returns>int</returns>
        [System.Runtime.InteropServices.DllImport("kernel32", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int FreeLibrary(int hLibModule);

        #endregion External Methods

        #region Private Variables

        /// <summary>
        /// Private List Variable s_ThunderdPath
        /// </summary>
        private List<string> s_ThunderdPath = new List<string>();

        /// <summary>
        /// Private Logger Variable s_Logger
        /// </summary>
        private cLogger s_Logger = new cLogger();

        /// <summary>
        /// Private bool Variable IsInstalled
        /// </summary>
        private bool s_IsInstalled = false;

        /// <summary>
        /// Private List cNativeDll name NecessaryNativeDlls
        /// </summary>
        private List<cNativeDll> s_NecessaryNativeDlls = new List<cNativeDll>();

        /// <summary>
        /// Private String Variable s_ProgramDir
        /// </summary>
        private string s_ProgramDir = string.Empty;

        /// <summary>
        /// Private bool Variable s_Stop
        /// </summary>
        private bool s_Stop = false;

        /// <summary>
        /// Private DataTable Variable s_Result
        /// </summary>
        private DataTable s_Result = null;

        /// <summary>
        /// Private What To Search Variable s_What2Search
        /// </summary>
        private cWhat2Search s_What2Search = null;

        /// <summary>
        /// Private Filter Text Variable s_FilterText
        /// </summary>
        private cFilterText s_FilterText = null;

        /// <summary>
        /// Private Progress EventArg Variable s_ProgressEventArg
        /// </summary>
        private cProgressEventArg s_ProgressEventArg = null;

        /// <summary>
        /// Private char Variable s_RedactChar
        /// </summary>
        private char s_RedactChar = 'X';

        /// <summary>
        /// Starting MaxLimit for RedactMail's progress. The default -1 means no expected count.
        /// RedactMail raises MaxLimit to Progress whenever Progress passes it, so with the default
        /// the first redaction sets both to 1.
        /// </summary>
        private int s_MaxIdentitiesCount = -1;
        /// <summary>
        /// During a scan, handlers receive the same cProgressEventArg object on every call, because
        /// Scan builds one and ProcessEachFile and the relay callbacks keep changing it. A handler
        /// that needs a value later must copy it rather than keep the object.
        /// </summary>
        public delegate void delScanProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// nItemFound is the result table's row count just after the row was added, so it runs 1,
        /// 2, 3 and so on within a scan. itemFoundArray holds the same 16 values as that row, in
        /// the column order set in DefineOutputTable.
        /// </summary>
        public delegate void delItemFoundProgress(object sender, int nItemFound, object[] itemFoundArray);
        public delegate void delRedactProgress(object Sender, cProgressEventArg oProgress);
        public delegate void delDeleteProgress(object Sender, cProgressEventArg oProgress);
        /// <summary>
        /// Charset name taken from the subject's encoded word by DecodeEncoded2022bits, for example
        /// utf-8. GetMatchValue, GetNonStandardConversion and Base64Process all encode or decode
        /// with it, so it must be set before they run.
        /// </summary>
        private string s_EncodingName = string.Empty;
        /// <summary>
        /// Encoding letter from the same encoded word, B or Q in its original case. ProcessValue
        /// picks the re-encoder by it, ignoring case, and both re-encoders write it back unchanged.
        /// </summary>
        private string s_QOrBase64 = string.Empty;
        /// <summary>
        /// Set to true only when DecodeEncoded2022bits finds a subject that is exactly one encoded
        /// word. RedactMail clears it at the start of each redaction and re-encodes the redacted
        /// subject only when it is set.
        /// </summary>
        private bool s_IsEncoded2022 = false;
        /// <summary>
        /// Raised at the start of a scan, at each of the two mail sections, for each mail file, for
        /// each mail, on cFilterText and cGetText progress, and once at the end with a Completed or
        /// Aborted status.
        /// </summary>
        public event delScanProgress ScanProgress = null;
        /// <summary>
        /// Raised once for each row that ThunderbirdResult adds to ScanResult, right after the row
        /// is added.
        /// </summary>
        public event delItemFoundProgress ItemFoundProgress = null;
        /// <summary>
        /// RedactMail raises this once with Progress 0, then only when ProgressPercentage changes,
        /// so many matches inside one percent produce a single event.
        /// </summary>
        public event delRedactProgress RedactProgress = null;
        /// <summary>
        /// DeleteMail raises this twice: once with Progress 0 of 1 before writing, and once with 1
        /// of 1 after writing.
        /// </summary>
        public event delDeleteProgress DeleteProgress = null;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public cThunderbird()
        {
            // Define a new List of DLLs
            // 01 nss3.dll
            cNativeDll n = new cNativeDll("nss3.dll");
            // List positions matter. LoadThunderbirdLibs reaches sqlite3.dll as index 8,
            // mozglue.dll as 9 and vcruntime140.dll as 10, and it checks msvcp120.dll at index 7.
            // Entries must not be reordered, and nothing may be inserted before them.
            s_NecessaryNativeDlls.Add(n);

            // 02 libplds4.dll
            n = new cNativeDll("libplds4.dll");
            s_NecessaryNativeDlls.Add(n);

            // 03 libplc4.dll
            n = new cNativeDll("libplc4.dll");
            s_NecessaryNativeDlls.Add(n);

            // 04 nssutil3.dll
            n = new cNativeDll("nssutil3.dll");
            s_NecessaryNativeDlls.Add(n);

            // 05 softokn3.dll
            n = new cNativeDll("softokn3.dll");
            s_NecessaryNativeDlls.Add(n);


            // 06 mozsqlite3.dll
            n = new cNativeDll("mozsqlite3.dll");
            s_NecessaryNativeDlls.Add(n);

            // 07 msvcr120.dll
            n = new cNativeDll("msvcr120.dll");
            s_NecessaryNativeDlls.Add(n);

            // 08 msvcp120.dll
            n = new cNativeDll("msvcp120.dll");
            s_NecessaryNativeDlls.Add(n);

            // 09 sqlite3.dll
            n = new cNativeDll("sqlite3.dll");
            s_NecessaryNativeDlls.Add(n);

            // 10 mozglue.dll
            n = new cNativeDll("mozglue.dll");
            s_NecessaryNativeDlls.Add(n);

            // 11 vcruntime140.dll
            n = new cNativeDll("vcruntime140.dll");
            s_NecessaryNativeDlls.Add(n);
            n = null;

            // Logger settings are applied first, so that the profile, registry and load steps
            // below log with the class name and the global switches.
            DefineLoggerBehavor();
            // Profile paths come from the user's profiles.ini and do not depend on the native
            // libraries. They stay filled even when the load fails, and Scan does not check
            // Installed.
            GetThunderbirdListPath();
            // GetDirPath must run before LoadThunderbirdLibs. While s_ProgramDir is empty,
            // LoadThunderbirdLibs skips every load and returns false.
            GetDirPath();
            bool b = LoadThunderbirdLibs();
            // On failure, every handle already obtained is freed and the DLL list is set to null,
            // and Installed stays false. Unload checks the list for null, so calling it again here
            // after LoadThunderbirdLibs has already unloaded does no harm.
            if (!b) Unload();
            else s_IsInstalled = true;

            // The result table is created whatever the load result, so ScanResult has its 16
            // columns before any scan.
            DefineOutputTable();
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Public Boolean with name Stop
        /// Is used for stop scan
        /// </summary>
        public bool Stop
        {
            get { return s_Stop; }
            // Setting this to true makes the scan loops, ThunderbirdResult and the cFilterText and
            // cGetText relays return at their next check. Nothing in this class sets it back to
            // false, so a caller must clear it before the next Scan. Otherwise Scan does nothing
            // and returns true.
            set { s_Stop = value; }
        }

        /// <summary>
        /// Public Boolean with name Installed
        /// Is used for Check is Installed or not.
        /// </summary>
        public bool Installed
        {
            // True only when LoadThunderbirdLibs found the program folder and got a handle for
            // msvcp120.dll.
            get { return s_IsInstalled; }
        }

        /// <summary>
        /// Public DataTable with name ScanResult
        /// Is used for Check ScanResult or not.
        /// </summary>
        public DataTable ScanResult
        {
            // The same DataTable instance is kept for the object's life. Each Scan clears its rows
            // instead of replacing it, so a reference taken earlier sees the new results.
            get { return s_Result; }
        }

        /// <summary>
        /// Public What To Search with name What2Search
        /// Is used for Set or Get What to Search
        /// </summary>
        public cWhat2Search What2Search
        {
            get { return s_What2Search; }
            // Must be set before Scan. Scan and ProcessEachFile read its ScanOptions, and with
            // null, Scan's catch logs the error and returns false. Scan also adds entries to this
            // object's inclusion or exclusion list on every call, so the lists grow across scans.
            set { s_What2Search = value; }
        }

        /// <summary>
        /// Public Char with RedactChar
        /// Is used Set or Get RedactChar
        /// </summary>
        public char RedactChar
        {
            get { return s_RedactChar; }
            // Each redacted character is replaced by exactly one RedactChar. Redaction therefore
            // keeps every string at its old length, and the in-place file writes depend on that.
            set { s_RedactChar = value; }
        }

        /// <summary>
        /// Public int with MaxIdentitiesCount
        /// Is used Set or Get MaxIdentitiesCount
        /// </summary>
        public int MaxIdentitiesCount
        {
            get { return s_MaxIdentitiesCount; }
            // Used only as the starting MaxLimit for RedactMail's progress. It does not cap the
            // number of redactions.
            set { s_MaxIdentitiesCount = value; }
        }

        #endregion Public Properties

        #region 01 Initial Methods

        /// <summary>
        /// Load Thunderbird Native Library
        /// </summary>
        /// <returns>TRUE IF Load was successfull</returns>
        private bool LoadThunderbirdLibs()
        {
            // b stays false on the missing-folder path and the exception path. The success and
            // msvcp120 checks below return directly.
            bool b = false;
            try
            {
                if (string.IsNullOrEmpty(s_ProgramDir) == false)
                {
                    if (Directory.Exists(s_ProgramDir) == true)
                    {
                        // Each DLL is loaded from the program folder by full path with flag 0x8,
                        // LOAD_WITH_ALTERED_SEARCH_PATH. With that flag, Windows resolves the
                        // DLL's own dependencies from the same folder rather than the
                        // application's folder.
                        foreach (cNativeDll nativeDLL in s_NecessaryNativeDlls)
                        {
                            // Set the Full path package_root + nss3.dll
                            string sNativeDLLPath = s_ProgramDir + @"\" + nativeDLL.Name;
                            // When the loop reaches sqlite3.dll, it loads list index 8, which is
                            // that same entry. Its Status then becomes non-zero, so the general
                            // load further down skips it.
                            if (nativeDLL.Name == "sqlite3.dll")
                            {
                                string sExtraDLLPath = s_ProgramDir + @"\" + s_NecessaryNativeDlls[8].Name;
                                // if file exists then load
                                if (File.Exists(sExtraDLLPath) == true)
                                {
                                    LoadLibraryEx(sExtraDLLPath, IntPtr.Zero, 0X00000008);
                                    s_NecessaryNativeDlls[8].Status = LoadLibraryEx(sExtraDLLPath, IntPtr.Zero, 0X00000008);
                                }
                                sExtraDLLPath = null;
                            }
                            else if (nativeDLL.Name == "nss3.dll")
                            {
                                // Before nss3.dll is loaded, vcruntime140.dll (index 10) and
                                // mozglue.dll (index 9) are loaded, so they are already in the
                                // process when nss3.dll needs them. Their own turns later in the
                                // loop are skipped because their Status is then non-zero.
                                string sExtraDLLPath = s_ProgramDir + @"\" + s_NecessaryNativeDlls[10].Name;
                                // if file exists then load
                                if (File.Exists(sExtraDLLPath) == true)
                                {
                                    s_NecessaryNativeDlls[10].Status = LoadLibraryEx(sExtraDLLPath, IntPtr.Zero, 0X00000008);
                                }

                                string sExtraDLLPath2 = s_ProgramDir +
                                                        @"\" +
                                                        s_NecessaryNativeDlls[9].Name;
                                // if file exists then load
                                if (File.Exists(sExtraDLLPath2) == true)
                                {
                                    s_NecessaryNativeDlls[9].Status = LoadLibraryEx(sExtraDLLPath2, IntPtr.Zero, 0X00000008);
                                }
                                sExtraDLLPath = null;
                                sExtraDLLPath2 = null;
                            }

                            // Load 
                            if (nativeDLL.Status == 0)
                            {
                                LoadLibraryEx(sNativeDLLPath, IntPtr.Zero, 0X00000008);

                                // Set Status
                                nativeDLL.Status = LoadLibraryEx(sNativeDLLPath, IntPtr.Zero, 0X00000008);
                            }
                            sNativeDLLPath = null;
                        }

                        // Check if something was End with errors.
                        if (s_NecessaryNativeDlls[7].Status == 0)
                        {
                            // Only msvcp120.dll at index 7 decides the result. Without its handle,
                            // everything loaded so far is freed and false is returned. A failed
                            // load of any other DLL does not change the result.
                            Unload();
                            return false;
                        }

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as false, and the constructor then calls
                // Unload to free any handles already taken.
                s_Logger.WriteLog("LoadThunderbirdLibs", ex.Message);
            }

            return b;
        }

        /// <summary>
        /// Unload Thunderbird from Cache
        /// </summary>
        /// <returns></returns>
        private bool Unload()
        {
            // FreeLibrary is called once for each non-zero handle, and that Status is reset to 0.
            // The list is then cleared and set to null. The null check lets Unload run again, as
            // Dispose does after a failed load.
            try
            {
                if (s_NecessaryNativeDlls != null)
                {
                    foreach (cNativeDll nativeDLL in s_NecessaryNativeDlls)
                    {
                        if (nativeDLL.Status != 0)
                        {
                            // Unload DLL
                            FreeLibrary(nativeDLL.Status);
                            // Set Status
                            nativeDLL.Status = 0;
                        }
                    }

                    // Clear
                    s_NecessaryNativeDlls.Clear();
                    s_NecessaryNativeDlls = null;
                }
            }
            catch
            {
            }

            GC.Collect();
            return true;
        }

        /// <summary>
        /// Gets the dir path.
        /// </summary>
        public void GetDirPath()
        {
            // Fills s_ProgramDir from HKLM. The value named sub under one of two keys names a
            // subkey, and that subkey's 00 child holds the folder in its app value. If any step is
            // missing, s_ProgramDir stays empty.
            Microsoft.Win32.RegistryKey key = null;
            Microsoft.Win32.RegistryKey key_sub = null;
            try
            {

                // Get the product installation from the registry
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\sub\Extensions", false);

                if (key == null)
                {                    // Not found...
                    // Falls back to the key under Wow6432Node, the branch where 32-bit
                    // registrations appear on 64-bit Windows, when the first key is absent.
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\extensions", false);
                }

                if (key != null)
                {
                    object localKey = key.GetValue("sub");
                    // A value that is not a string throws InvalidCastException here. The catch
                    // below logs it, closes both keys and leaves s_ProgramDir empty.
                    string folderName = (string)localKey;
                    if (string.IsNullOrEmpty(folderName) == false)
                    {

                        // The subkey path is the folder name plus \00. For example, a sub value of
                        // Abc opens Abc\00 under the same key.
                        key_sub = key.OpenSubKey(folderName + @"\00");
                        if (key_sub != null)
                        {
                            object localKey_value = key_sub.GetValue("app");

                            // key_sub is closed before its value is used. The value object has
                            // already been read out and does not need the open key.
                            key_sub.Close();
                            try
                            {
                                string str = (string)localKey_value;
                                // Surrounding double quotes are trimmed, so a quoted "C:\Prog"
                                // becomes C:\Prog. Quotes in the middle of the value are kept.
                                str = str.Trim("\"".ToCharArray());
                                s_ProgramDir = str;
                                localKey_value = null;
                                str = null;
                            }
                            catch
                            {
                            }
                        }

                    }
                    key.Close();
                    localKey = null;
                    folderName = null;
                }

            }
            catch (Exception ex)
            {
                // On this path both keys are closed here, because the normal path closes them
                // inside the try and never reaches this point.
                s_Logger.WriteLog("GetDirPath", ex.Message);

                if (key != null)
                {
                    key.Close();
                }
                if (key_sub != null)
                {
                    key_sub.Close();
                }
            }

            key_sub = null;
            key = null;
        }

        /// <summary>
        /// Defines the logger behavor.
        /// </summary>
        private void DefineLoggerBehavor()
        {
            // Copies the global logging settings. The constructor calls this first, so every later
            // log entry carries the class name.
            s_Logger.Logging = cGlobal.Logging;
            s_Logger.Area = cGlobal.Area;
            s_Logger.ClassName = "cThunderbird";
        }

        /// <summary>
        /// Gets the thunderbird list path.
        /// </summary>
        private void GetThunderbirdListPath()
        {
            try
            {
                // Builds one "Name|ProfileFolder" entry in s_ThunderdPath for each profile section
                // of %APPDATA%\Thunderbird\profiles.ini. Sections without an IsRelative value add
                // nothing.
                string appdataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

                string thunderbirdpath = appdataPath + @"\Thunderbird";

                string profilePath = thunderbirdpath + @"\profiles.ini";

                string[] sSections = null;
                string sSectionNames = string.Empty;
                // Create a INI reader
                cReadINI oReader = new cReadINI();

                // Set FileName
                oReader.FileName = profilePath;

                // GetSectionNames returns all section names joined by '\0' characters. An empty or
                // null result means no INI or no sections, and then no entries are added.
                sSectionNames = oReader.GetSectionNames();

                if (string.IsNullOrEmpty(sSectionNames) == false)
                {
                    // Get All Section Names
                    sSections = sSectionNames.Split(new[] { '\0' });


                    // Each '\0'-separated piece is treated as a section name. Its Path, IsRelative
                    // and Name values are read through the same reader.
                    foreach (string sSectionName in sSections)
                    {
                        // The General section holds settings rather than a profile. The name is
                        // lowercased first, so any casing of General is skipped.
                        if (sSectionName.ToLower() != "general")
                        {
                            string Path_value = oReader.GetValue(sSectionName, "Path");
                            // Any '\0' left over from the INI read is removed, so that the path
                            // can be combined and tested as a folder.
                            Path_value = Path_value.Replace("\0", string.Empty);
                            string IsRelativeVal = oReader.GetValue(sSectionName, "IsRelative");
                            string Name_value = oReader.GetValue(sSectionName, "Name");

                            // Only sections that have IsRelative become entries. This is how
                            // profile sections are told apart from other sections in the file.
                            if (string.IsNullOrEmpty(IsRelativeVal) == false)
                            {
                                string fullThunderbirdPath = string.Empty;
                                switch (IsRelativeVal)
                                {
                                    // IsRelative=1 means Path is relative to the Thunderbird
                                    // folder. For example, Path=Profiles/abc.default gives
                                    // %APPDATA%\Thunderbird\Profiles/abc.default, and Windows
                                    // accepts the mixed separators.
                                    case "1":
                                        fullThunderbirdPath = thunderbirdpath + @"\" + Path_value;
                                        break;

                                    // IsRelative=0 means Path is already absolute. Any other value
                                    // leaves the folder empty, and the entry is still added as
                                    // "Name|".
                                    case "0":
                                        fullThunderbirdPath = Path_value;
                                        break;
                                }

                                // The '|' separator is what GetNumberofFile and ScanThunderbird
                                // split on. Piece 0 is the profile name, used as the mailbox label
                                // in results, and piece 1 is the folder.
                                fullThunderbirdPath = Name_value + "|" + fullThunderbirdPath;
                                s_ThunderdPath.Add(fullThunderbirdPath);
                                fullThunderbirdPath = null;
                            }
                            IsRelativeVal = null;
                            Path_value = null;
                            Name_value = null;
                        }
                    }

                    sSectionNames = null;
                    thunderbirdpath = null;
                    appdataPath = null;
                    profilePath = null;
                }

                // Close
                if (oReader != null) oReader = null;
                if (sSections != null) sSections = null;
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("GetThunderbirdListPath", ex.Message);
            }
        }

        /// <summary>
        /// Define Output Table
        /// </summary>
        private void DefineOutputTable()
        {
            try
            {
                // The columns are created only once, and their order must match the 16-value
                // arrays that ThunderbirdResult adds. Later calls only clear the rows, so one
                // table object is reused across scans.
                if (s_Result == null)
                {
                    s_Result = new DataTable();
                    s_Result.Columns.Add("ID");
                    s_Result.Columns.Add("Item");
                    s_Result.Columns.Add("Name");

                    s_Result.Columns.Add("EmailAccount");
                    s_Result.Columns.Add("MessageID");
                    s_Result.Columns.Add("From");
                    s_Result.Columns.Add("To");
                    s_Result.Columns.Add("Subject");
                    s_Result.Columns.Add("SentDate");
                    s_Result.Columns.Add("FilePathName");
                    s_Result.Columns.Add("EmailFilePath");
                    s_Result.Columns.Add("ThunderbirdMailIndex");
                    s_Result.Columns.Add("ThunderbirdMailIndexLength");
                    s_Result.Columns.Add("IsAttachBody");
                    s_Result.Columns.Add("Attachment_file_name");
                    s_Result.Columns.Add("MatchedText");

                }
                s_Result.Rows.Clear();
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("DefineOutputTable", ex.Message);
            }
        }
        /// <summary>
        /// Counts the mails that ScanThunderbird will walk, using the same profiles, the same two
        /// roots and the same folder order. Scan uses the count as MaxLimit. Every mail file is
        /// opened through cProcessThunderbirdMailFile just to read its MailCount, so a full scan
        /// goes through each file twice.
        /// </summary>
        private int GetNumberofFile()
        {
            int nTotlaFile = 0;
            try
            {
                if (s_ThunderdPath.Count > 0)
                {
                    foreach (string sThunderbird in s_ThunderdPath)
                    {
                        // Index 1 is the profile folder. An entry without '|' has only index 0 and
                        // throws here. The catch logs it, and the count gathered so far is
                        // returned.
                        string[] splittedData = sThunderbird.Split(new[] { '|' });
                        if (splittedData.Length > 0)
                        {
                            string sThunderbirdProfileName = splittedData[1];

                            // STEP 1st Get All Files from  Inbox
                            string sInboxPath = Path.Combine(sThunderbirdProfileName, @"Mail\Local Folders");
                            // Only the direct subfolders of Mail\Local Folders and Mail\Birdy
                            // start a walk. Files lying directly in those two folders are not
                            // counted, and ScanThunderbird does not scan them either.
                            if (Directory.Exists(sInboxPath))
                            {
                                string[] folders = Directory.GetDirectories(sInboxPath);
                                foreach (string subfolder in folders)
                                {
                                    // Each top-level subfolder is passed as both the folder and
                                    // the account path. That equality is how CalculateFileCount
                                    // recognises the top level, where it skips the signatures
                                    // file.
                                    nTotlaFile += CalculateFileCount(subfolder, subfolder);
                                    if (s_Stop == true)
                                    {
                                        // On Stop the partial count is returned as it stands. Scan
                                        // still sets it as MaxLimit, and ScanThunderbird then
                                        // returns at its first Stop check.
                                        return nTotlaFile;
                                    }
                                }
                            }
                            if (s_Stop == true)
                            {
                                return nTotlaFile;
                            }
                            // STEP 2nd Get Inboxes from Folders
                            sInboxPath = Path.Combine(sThunderbirdProfileName, @"Mail\Birdy");
                            if (Directory.Exists(sInboxPath))
                            {
                                string[] folders = Directory.GetDirectories(sInboxPath);
                                foreach (string subfolder in folders)
                                {
                                    nTotlaFile += CalculateFileCount(subfolder, subfolder);

                                    if (s_Stop == true)
                                    {
                                        return nTotlaFile;
                                    }
                                }
                            }
                            if (s_Stop == true)
                            {
                                return nTotlaFile;
                            }
                            sInboxPath = null;
                        }
                        splittedData = null;
                    }

                }
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("GetNumberofFile", ex.Message);
            }

            return nTotlaFile;
        }


        /// <summary>
        /// Recursively sums MailCount over the extensionless files below folder_path. Inbox counts
        /// and Inbox.msf does not, because the two name forms differ. Only the top-level signatures
        /// file is skipped here. ScanFolder also skips compacttemp, so mails in that file add to
        /// MaxLimit without ever raising Progress.
        /// </summary>
        private int CalculateFileCount(string folder_path, string sAccountPath)
        {
            int count = 0;
            string sFilePathName;

            try
            {
                if (string.IsNullOrEmpty(folder_path) == false)
                {
                    // Get All Inbox items.
                    string[] files = Directory.GetFiles(folder_path, "*");
                    // Scan them
                    foreach (string fileName in files)
                    {
                        // Scan only files that not have extension, the rest are file index,... etc avoid them.

                        if (Path.GetFileName(fileName) == Path.GetFileNameWithoutExtension(fileName))
                        {
                            // Is not the path that we want avoid from signature.
                            if (!(folder_path == sAccountPath & Path.GetFileName(fileName).ToLower() == "signatures"))
                            {
                                // The second GetMails argument is true here, while ProcessEachFile
                                // calls GetMails with one argument. Only MailCount is read before
                                // the object is disposed.
                                cProcessThunderbirdMailFile oProcessThunderbirdMailFile = new cProcessThunderbirdMailFile();
                                oProcessThunderbirdMailFile.GetMails(fileName,true);
                                if (oProcessThunderbirdMailFile.MailCount > 0)
                                {
                                    count += oProcessThunderbirdMailFile.MailCount;
                                }
                                oProcessThunderbirdMailFile.Dispose();
                                oProcessThunderbirdMailFile = null;
                            }
                        }

                        if (s_Stop == true)
                        {
                            return count;
                        }
                    }

                    // Get All SubFolders
                    files = Directory.GetDirectories(folder_path);

                    // Scan it
                    foreach (string folder in files)
                    {
                        // Subfolder paths get a trailing backslash. The case-insensitive
                        // comparison keeps a folder from recursing into itself. sAccountPath is
                        // passed unchanged, so the signatures test matches only at the top level.
                        sFilePathName = folder + @"\";
                        if (sFilePathName.ToLower() != folder_path.ToLower())
                            count += CalculateFileCount(sFilePathName,sAccountPath);
                        if (s_Stop == true)
                        {
                            return count;
                        }
                        sFilePathName = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a folder that cannot be read, ends the count for this
                // folder only. The value gathered so far is returned, and the caller goes on with
                // its next folder.
                s_Logger.WriteLog("CalculateFileCount", ex.Message);
            }
            return count;
        }
        #endregion 01 Initial Methods

        /// <summary>
        /// Scan Thunderbirs
        /// </summary>
        /// <returns>TRUE if the scan was completed</returns>
        public bool Scan(DataTable ExclusionListInRecentScan = null)
        {
            // Flag
            bool b = true;
            // Verify
            try
            {

                // If Stop is already true, nothing is scanned and the method returns true, since b
                // starts as true.
                if (s_Stop == false)
                {
                    // Clears the previous scan's rows in the same table before the new counts and
                    // matches begin.
                    DefineOutputTable();
                    // update Exclusion List
                    switch (s_What2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                    {
                        case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                        case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                            {
                                // The include modes add seven document extensions to InclusionList
                                // on every call, so repeated scans add the same entries again.
                                // ProcessEachFile only tests Contains, so the duplicates do not
                                // change which attachments pass.
                                s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("doc");
                                s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("docx");
                                s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("xls");
                                s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("xlsx");
                                s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("pdf");
                                s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("numbers");
                                s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Add("one");

                            }
                            break;

                        case AttachmentSearchInFilters.ExcludeSomeExtentionInAttachmentsFromSearching:
                        case AttachmentSearchInFilters.ExcludeAllMultimediaExtentionFromSearchInAttachments:
                            {
                                // The exclude modes let cGlobal extend ExclusionList.
                                // ProcessEachFile checks that list in every mode, before any
                                // include test.
                                cGlobal.AddToExclusionList(s_What2Search.ScanOptions.OutlookSearchOptions.ExclusionList);
                            }
                            break;

                    }

                    // One cProgressEventArg serves the whole scan. GetNumberofFile's mail total
                    // becomes MaxLimit, and ProcessEachFile adds 1 to Progress for each mail it
                    // visits, including mails the date filter then skips.
                    s_ProgressEventArg = new cProgressEventArg();
                    int nTotalnotEmptyFile = GetNumberofFile();
                    s_ProgressEventArg.MaxLimit = nTotalnotEmptyFile;

                    s_ProgressEventArg.Progress = 0;
                    if (ScanProgress != null)
                    {
                        ScanProgress(this, s_ProgressEventArg);
                    }

                    // ExclusionListInRecentScan is passed unchanged through ScanFolder and
                    // ProcessEachFile to every cFilterText.ProcessText call.
                    b = ScanThunderbird(ExclusionListInRecentScan);
                    // ScanThunderbird returns false both on Stop and after an exception, so both
                    // end with the Aborted status.
                    if (b == true)
                    {

                        if (ScanProgress != null)
                        {
                            s_ProgressEventArg.CustomStatus = "Scanning Completed";
                            s_ProgressEventArg.FileName = string.Empty;
                            s_ProgressEventArg.Path = string.Empty;

                            ScanProgress(this, s_ProgressEventArg);
                        }
                    }
                    else
                    {
                        if (ScanProgress != null)
                        {
                            s_ProgressEventArg.CustomStatus = "Scanning Aborted";
                            s_ProgressEventArg.FileName = string.Empty;
                            s_ProgressEventArg.Path = string.Empty;

                            ScanProgress(this, s_ProgressEventArg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from What2Search left null, becomes false plus a log
                // entry. No final ScanProgress is raised in that case.
                b = false;

                s_Logger.WriteLog("Scan", ex.Message);
            }

            // Return 
            return b;
        }

        /// <summary>
        /// Scans the thunderbird.
        /// </summary>
        /// <returns>Boolean</returns>
        private bool ScanThunderbird(DataTable b = null)
        {
            // Flag
            bool bReturn = false;

            // Verify
            try
            {
                // With no profile entries, the folder walk is skipped and true is returned.
                if (s_ThunderdPath.Count > 0)
                {
                    
                    // A new cFilterText is created for each scan. Its ScanProgress is relayed to
                    // this class's ScanProgress, and the relay also passes Stop back to it. It
                    // reads the same What2Search settings as the mail filters here.
                    s_FilterText = new cFilterText();
                    s_FilterText.CallingModule = eCallingModule.Outlook;
                    s_FilterText.ScanProgress += FilterTextScanProgress;
                    s_FilterText.What2search = s_What2Search;


                    foreach (string sThunderbirdIdentity in s_ThunderdPath)
                    {
                        string[] data = sThunderbirdIdentity.Split(new[] { '|' });
                        if (data.Length > 0)
                        {
                            // data[0] is the profile name from profiles.ini, written as
                            // EmailAccount in every row. data[1] is the profile folder.
                            string sAccountName = data[0];
                            string sThunderbirdProfileName = data[1];



                            // STEP 1st Get All Files from  Inbox
                            string sInboxPath = Path.Combine(sThunderbirdProfileName, @"Mail\Local Folders");
                            if (Directory.Exists(sInboxPath))
                            {
                                // The status text goes out with the current Progress and MaxLimit
                                // before the section is walked.
                                s_ProgressEventArg.CustomStatus = @"Scanning Section Mail\Local Folders (" + sAccountName;
                                // Call it
                                if (ScanProgress != null)
                                {
                                    ScanProgress(this, s_ProgressEventArg);
                                }

                                // Stop is checked after each status event and after each top-level
                                // folder. A stop request therefore ends the walk at the next
                                // folder, file or mail boundary.
                                if (s_Stop == true)
                                {
                                    return bReturn;
                                }

                                string[] folders = Directory.GetDirectories(sInboxPath);
                                foreach (string subfolder in folders)
                                {
                                    // The subfolder is both the folder to scan and the account
                                    // path. ProcessEachFile cuts the account path off each file
                                    // path to build the path shown in results.
                                    ScanFolder(subfolder, subfolder, sAccountName, b);
                                    if (s_Stop == true)
                                    {
                                        return bReturn;
                                    }
                                }
                            }
                            if (s_Stop == true)
                            {
                                return bReturn;
                            }

                            // STEP 2nd Get Inboxes from Folders
                            sInboxPath = Path.Combine(sThunderbirdProfileName, @"Mail\Birdy");
                            if (Directory.Exists(sInboxPath))
                            {
                                // The Birdy section is handled exactly like Local Folders, with
                                // the same status text form and Stop checks.
                                s_ProgressEventArg.CustomStatus = @"Scanning Section Mail\Birdy (" + sAccountName;
                                // Call it
                                if (ScanProgress != null)
                                {
                                    ScanProgress(this, s_ProgressEventArg);
                                }

                                if (s_Stop == true)
                                {
                                    return bReturn;
                                }

                                string[] folders = Directory.GetDirectories(sInboxPath);
                                foreach (string subfolder in folders)
                                {
                                    ScanFolder(subfolder, subfolder, sAccountName, b);
                                    if (s_Stop == true)
                                    {
                                        return bReturn;
                                    }
                                }
                            }

                            sAccountName = null;
                            sThunderbirdProfileName = null;
                            sInboxPath = null;
                        }
                        data = null;

                    }
                }

                // Flag-Out
                bReturn = true;
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("ScanThunderbird", ex.Message);
            }

            // Return
            return bReturn;
        }

        /// <summary>
        /// Scan the Specified Folder
        /// </summary>
        /// <param name="folder_path">Current Folder Name</param>
        /// <param name="sAccountPath">AccountPath</param>
        /// <param name="sMailbox">Mailbox</param>
        /// <returns>Boolean</returns>
        private bool ScanFolder(string folder_path, string sAccountPath, string sMailbox, DataTable b = null)
        {
            // Flag
            bool bReturn = false;
            string sFilePathName;

            // Verify
            try
            {
                // Walks like CalculateFileCount, but at the top level it skips both the signatures
                // and the compacttemp files. The & and | operators evaluate every operand, and
                // that does not change the result here.
                if (string.IsNullOrEmpty(folder_path) == false)
                {
                    // Get All Inbox items.
                    string[] files = Directory.GetFiles(folder_path, "*");
                    // Scan them
                    foreach (string fileName in files)
                    {
                        // Scan only files that not have extension, the rest are file index,... etc avoid them.

                        if (Path.GetFileName(fileName) == Path.GetFileNameWithoutExtension(fileName))
                        {
                            // Is not the path that we want avoid from signature.
                            if (!(folder_path == sAccountPath & (Path.GetFileName(fileName).ToLower() == "signatures" | Path.GetFileName(fileName).ToLower() == "compacttemp")))
                            {
                                // Each mail file is parsed and matched in ProcessEachFile. That
                                // method catches and logs its own errors, so one bad file does not
                                // end the folder walk.
                                ProcessEachFile(fileName, sAccountPath, sMailbox, b);
                            }
                        }

                        if (s_Stop == true)
                        {
                            return bReturn;
                        }
                    }

                    // Get All SubFolders
                    files = Directory.GetDirectories(folder_path);

                    // Scan it
                    foreach (string folder in files)
                    {
                        sFilePathName = folder + @"\";
                        // A trailing backslash is added to each subfolder before recursing. The
                        // case-insensitive test keeps a folder from calling itself, and the
                        // account path stays the top-level folder.
                        if (sFilePathName.ToLower() != folder_path.ToLower())
                            ScanFolder(sFilePathName, sAccountPath, sMailbox, b);
                        if (s_Stop == true)
                        {
                            return bReturn;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("ScanFolder", ex.Message);
            }
            // bReturn is never set to true, so the result is false on every path. The callers do
            // not read it.
            return bReturn;
        }
        /// <summary>
        /// Parses one mail file. For each mail that passes the date filter, it matches the subject
        /// and body as one text and then each allowed attachment, adding hits to ScanResult. bFound
        /// is never set, so it returns false on every path.
        /// </summary>
        private bool ProcessEachFile(string file_path, string sAccountPath, string sMailbox, DataTable b = null)
        {
            bool bFound = false;
            try
            {


            string path = file_path;
                // The shown path is the part of file_path after the account folder and its
                // separator. For example, account D:\p\Mail\Local Folders\Archives and file
                // D:\p\Mail\Local Folders\Archives\2020 give 2020. If the account path is not
                // found, the full path is kept.
                int index = file_path.IndexOf(sAccountPath);
                if (index != -1)
                {
                    path = path.Substring(index + sAccountPath.Length + 1);
                    if (string.IsNullOrEmpty(path) == false)
                    {
                        // Regex.Escape turns the fixed roaming-profile prefix into a literal
                        // pattern, so its backslashes are not read as regex escapes. Any
                        // occurrence of it is then removed, ignoring case.
                        string cleanedURL = Regex.Escape(@"C:\Users\ADMIN\AppData\Roaming\Thunderbird\");
                        // Replace the matching text in the references to empty strings.
                        path = Regex.Replace(path, cleanedURL, string.Empty, RegexOptions.IgnoreCase);
                        cleanedURL = null;
                    }
                }
                // Path is set on the shared progress object before the mails are processed, so
                // every per-mail event for this file shows it.
                s_ProgressEventArg.Path = path;
                // Call it
                if (ScanProgress != null)
                {
                    ScanProgress(this, s_ProgressEventArg);
                }

                if (s_Stop == true)
                {
                    return bFound;
                }
                // Create an Instance of a Store
                cProcessThunderbirdMailFile oProcessThunderbirdMailFile = new cProcessThunderbirdMailFile();

                // GetMails from the File_Path
                oProcessThunderbirdMailFile.GetMails(file_path);

                // Verify
                if (oProcessThunderbirdMailFile.MailCount > 0)
                {
                    // Verify
                    if (oProcessThunderbirdMailFile.ThunderbirdMailList != null)
                    {
                        // Scan them
                        foreach (cThunderbirdMail oMail in oProcessThunderbirdMailFile.ThunderbirdMailList)
                        {
                            if (s_Stop == true)
                            {
                                return bFound;
                            }
                            // Set Status
                            s_ProgressEventArg.Progress = s_ProgressEventArg.Progress + 1;
                            // Call it
                            if (ScanProgress != null)
                            {
                                ScanProgress(this, s_ProgressEventArg);
                            }
                            if (s_Stop == true)
                            {
                                return bFound;
                            }

                            #region Check due Date

                            // dtReceived stays MinValue when SentDate is null or cannot be parsed.
                            // The row's SentDate column then shows MinValue, and no date filter
                            // applies.
                            DateTime dtReceived = DateTime.MinValue;
                            // Verify
                            if (oMail.SentDate != null)
                            {

                                // The pattern takes the ddd, d MMM yyyy HH:mm:ss part out of a
                                // header that also carries a time zone, so that the exact format
                                // below can parse it. The day must be one digit, or two digits
                                // without a leading zero. A day written as 05 does not match, so
                                // the whole header is parsed instead.
                                string patternDate = @"\w{3}, ([0-9]|[1-9][0-9]) \w{3} [1-9][0-9][0-9]{2} (0[0-9]|1[0-9]|2[0-3]):([0-5][0-9]):([0-5][0-9])";
                                string input = oMail.SentDate;

                                // Matching ignores case, and only the first match is used.
                                MatchCollection matches = Regex.Matches(oMail.SentDate,
                                                                        patternDate,
                                                                        RegexOptions.IgnoreCase);


                                if (matches.Count > 0)
                                {
                                    input = matches[0].Value;
                                }
                                // The invariant culture supplies the English day and month names
                                // of the header. If parsing fails, dtReceived stays MinValue and
                                // the date filter is skipped, so the message is scanned anyway.
                                bool bGoodToParse = DateTime.TryParseExact(input,
                                                                           "ddd, d MMM yyyy HH:mm:ss",
                                                                           System.Globalization.CultureInfo.InvariantCulture,
                                                                           System.Globalization.DateTimeStyles.None,
                                                                           out dtReceived);



                                if (bGoodToParse == true)
                                {
                                    // Check to respect Checkbox 02
                                    switch (s_What2Search.ScanOptions.OutlookSearchOptions.OnlyCheckNewerMails)
                                    {
                                        // The filters compare the full date and time with
                                        // CheckDate. The continue statements skip the mail's body
                                        // and attachments entirely.
                                        case EmailSearchInSpecificTime.AllEmails:
                                            {
                                                // Continue to scan
                                            }
                                            break;

                                        // Before mode drops mails sent after CheckDate. A mail
                                        // sent exactly at CheckDate is kept.
                                        case EmailSearchInSpecificTime.EmailSearchInBeforeSpecificDate:
                                            {
                                                if (dtReceived > s_What2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                                {
                                                    continue;
                                                }
                                            }
                                            break;

                                        // After mode drops mails sent before CheckDate. A mail
                                        // sent exactly at CheckDate is kept.
                                        case EmailSearchInSpecificTime.EmailSearchInAfterSpecificDate:
                                            {
                                                if (dtReceived < s_What2Search.ScanOptions.OutlookSearchOptions.CheckDate)
                                                {
                                                    continue;
                                                }
                                            }
                                            break;

                                        // Current-year mode compares each mail with the local
                                        // clock's year at the moment the mail is checked.
                                        case EmailSearchInSpecificTime.EmailsOfCurrentYear:
                                            {
                                                if (dtReceived.Year != DateTime.Now.Year)
                                                {
                                                    continue;
                                                }
                                            }
                                            break;
                                    }

                                }

                                patternDate = null;
                                input = null;
                                matches = null;
                            }
                            #endregion

                            #region ScanBody
                            string sTextToSearch = string.Empty;

                            // The subject and body are matched as one text. ProcessText also
                            // receives the recent-scan table b.
                            sTextToSearch = GetMailSubjectAndTextBody(oMail);
                            s_FilterText.ProcessText(sTextToSearch,b);
                            // bcc_items holds the To list joined with line breaks. For example,
                            // recipients a and b give a, a line break, then b. The result fills
                            // the To column of each row.
                            string bcc_items = string.Empty;
                            if (oMail.To != null)
                            {
                                foreach (string v in oMail.To)
                                {

                                    if (!string.IsNullOrEmpty(bcc_items) == true)
                                    {
                                        // The verbatim string spans two source lines, so the
                                        // separator between recipients is that source line break.
                                        bcc_items += @"
" + v;
                                    }
                                    else
                                    {
                                        bcc_items = v;
                                    }
                                }

                            }
                            // The ThunderbirdResult call below copies the rows cFilterText.Result
                            // holds after the ProcessText above, with IsAttachBody false and no
                            // attachment name. path fills FilePathName and file_path fills
                            // EmailFilePath.
                            sTextToSearch = null;

                            // Check the result
                            ThunderbirdResult(sMailbox,
                                                                            oMail.MessageID,
                                                                            oMail.From,
                                                                            bcc_items,
                                                                            oMail.Subject,
                                                                            dtReceived.ToString(),
                                                                            path,
                                                                            file_path,
                                                                            oMail.ThunderbirdMailIndex,
                                                                            oMail.ThunderbirdMailIndexLength,
                                                                            false,
                                                                            string.Empty);
                            if (s_Stop == true)
                            {
                                return bFound;
                            }
                            #endregion

                            #region ScanAttachment
                            // Attachments are matched only when ScanAttachments is on. Each
                            // attachment's hits add their own rows, with IsAttachBody true and the
                            // attachment name.
                            if (s_What2Search.ScanOptions.OutlookSearchOptions.ScanAttachments == true)
                            {
                                // Verify
                                if (oMail.Attachments != null)
                                {

                                    // Scan Attachments
                                    foreach (cThunderbirdMailAttachment oAttachment in oMail.Attachments)
                                    {
                                        string sAttachmentName = oAttachment.FileName;

                                        // The extension is lowercased without its dot, so
                                        // Report.PDF gives pdf. A name without an extension gives
                                        // an empty string, which passes the include modes only if
                                        // InclusionList contains it.
                                        string sExtension = Path.GetExtension(sAttachmentName);
                                        if (string.IsNullOrEmpty(sExtension) == false)
                                        {
                                            sExtension = sExtension.Substring(1);
                                            sExtension = sExtension.ToLower();
                                        }

                                        bool bProcessThisExtension = false;
                                        // ExclusionList is checked in every mode, before the
                                        // include test.
                                        if (s_What2Search.ScanOptions.OutlookSearchOptions.ExclusionList.Contains(sExtension) == true)
                                        {
                                            // it is on exclusion List don't proccess this attachment
                                            continue;
                                        }
                                        else
                                        {
                                            switch (s_What2Search.ScanOptions.OutlookSearchOptions.AttachmentFileTypeScanOptions)
                                            {
                                                case AttachmentSearchInFilters.IncludeSomeExtentionToSearchInAttachments:
                                                case AttachmentSearchInFilters.IncludeAllSupportedExtentionToSearchInAttachments:
                                                    {
                                                        // In the include modes, only extensions found in
                                                        // InclusionList go on. The exclude modes add no test
                                                        // beyond the ExclusionList check above.
                                                        bProcessThisExtension = true;
                                                        if (s_What2Search.ScanOptions.OutlookSearchOptions.InclusionList.Contains(sExtension) == false)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    break;

                                                case AttachmentSearchInFilters.ExcludeAllMultimediaExtentionFromSearchInAttachments:
                                                    {

                                                    }
                                                    break;

                                                case AttachmentSearchInFilters.ExcludeSomeExtentionInAttachmentsFromSearching:
                                                    {

                                                    }
                                                    break;
                                            }

                                            // Output path
                                            string sOutputPath = Path.Combine(cGlobal.GetAppdataApplicationPath(), Path.GetFileName(oAttachment.FileName));
                                            // The attachment is saved in the application's data
                                            // folder under its own file name. Content marked
                                            // exactly base64 is decoded to bytes; anything else,
                                            // including BASE64 in another case, is written as
                                            // text.
                                            if (oAttachment.ContentTransferEncoding == "base64")
                                            {
                                                byte[] data = Convert.FromBase64String(oAttachment.Content.ToString());
                                                // The size check uses the decoded byte count here,
                                                // and the character count for text content below.
                                                if (IsValidFileSize(data.Length) == true)
                                                {

                                                    // FileMode.CreateNew throws if a file with that name
                                                    // already exists. The outer catch then logs it and
                                                    // stops work on the rest of this mail file.
                                                    FileStream fsw = new FileStream(@"" + sOutputPath, FileMode.CreateNew);
                                                    fsw.Write(data, 0, data.Length);
                                                    fsw.Close();
                                                    fsw.Dispose();
                                                    fsw = null;
                                                    data = null;
                                                }
                                            }
                                            else
                                            {
                                                if (oAttachment.Content != null)
                                                {
                                                    if (IsValidFileSize(oAttachment.Content.ToString().Length) == true)
                                                    {
                                                        StreamWriter writer = new StreamWriter(@"" + sOutputPath);
                                                        writer.Write(oAttachment.Content.ToString());
                                                        writer.Close();
                                                        writer.Dispose();
                                                        writer = null;

                                                    }
                                                }
                                            }




                                            // Text is extracted only when the file exists, so an
                                            // attachment rejected by size is passed over here.
                                            if (System.IO.File.Exists(@"" + sOutputPath) == true)
                                            {
                                                // cGetText reads the saved file's text, and its
                                                // ReadProgress is relayed to ScanProgress. The saved
                                                // file is deleted after extraction whether or not
                                                // any text came out.
                                                cGetText oGetText = new cGetText();
                                                oGetText.FilePathName = sOutputPath;

                                                // Attach to Progress
                                                oGetText.ReadProgress += FilterTextItemFoundProgress;

                                                // Process It
                                                string sFileExtractedText = oGetText.GetText();
                                                // Verify
                                                if (sFileExtractedText.Length > 0)
                                                {
                                                    // Process it
                                                    s_FilterText.ProcessText(sFileExtractedText, b);

                                                    // Check the result
                                                    ThunderbirdResult(sMailbox,
                                                                                                    oMail.MessageID,
                                                                                                    oMail.From,
                                                                                                    bcc_items,
                                                                                                    oMail.Subject,
                                                                                                    dtReceived.ToString(),
                                                                                                    path,
                                                                                                    file_path,
                                                                                                    oMail.ThunderbirdMailIndex,
                                                                                                    oMail.ThunderbirdMailIndexLength,
                                                                                                    true, sAttachmentName);
                                                }

                                                // Delete file
                                                File.Delete(sOutputPath);

                                                // Stop
                                                oGetText.Dispose();
                                                oGetText = null;
                                            }

                                            // Stop is checked after each attachment. An early
                                            // return here leaves the remaining attachments and
                                            // mails of this file unscanned.
                                            if (s_Stop == true)
                                            {
                                                return bFound;
                                            }


                                            sExtension = null;
                                            sOutputPath = null;
                                        }
                                        sAttachmentName = null;
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }

                // Close
                oProcessThunderbirdMailFile.Dispose();
                oProcessThunderbirdMailFile = null;
            }
            catch (Exception ex)
            {
                // Any exception ends this file only. ScanFolder goes on with the next file.
                s_Logger.WriteLog("ProcessEachFile", ex.Message);
            }
            return bFound;
        }

        #region Scan_Text

        /// <summary>
        /// Relays cFilterText progress as ScanProgress with the scan's shared arguments. On Stop it
        /// sets the sender's own Stop, so a long ProcessText ends early. The sender must be a
        /// cFilterText, or the cast throws and is logged.
        /// </summary>
        private void FilterTextScanProgress(object sMahosn)
        {
            try
            {
                // Call it
                if (ScanProgress != null)
                {
                    ScanProgress(this, s_ProgressEventArg);
                }

                if (s_Stop == true)
                {

                    cFilterText oFilterText = (cFilterText)sMahosn;
                    oFilterText.Stop = true;
                }
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("FilterTextScanProgress", ex.Message);
            }
        }

        /// <summary>
        /// Returns the subject, a line break and the body text. TextBody is used when present;
        /// otherwise HTMLBody is stripped of markup through cGlobal. A mail with neither body gives
        /// the subject and a line break. An empty string comes back only after an exception.
        /// </summary>
        private string GetMailSubjectAndTextBody(cThunderbirdMail oMail)
        {
            string b = string.Empty;


            try
            {
                string sTextBody = string.Empty;
                if (oMail.TextBody != null)
                {
                    sTextBody = oMail.TextBody;
                }
                else
                {
                    if (oMail.HTMLBody != null)
                    {
                        sTextBody = cGlobal.StripHTML(oMail.HTMLBody);
                    }
                }


                // The transfer encoding comes from the mail header, or else from its first part.
                // The test for base64 is case-sensitive.
                string sConvertString = oMail.ContentTransferEncoding;

                if (string.IsNullOrEmpty(sConvertString) == true)
                {
                    if (oMail.Parts != null)
                    {
                        sConvertString = oMail.Parts[0].ContentTransferEncoding;
                    }
                }

                if (string.IsNullOrEmpty(sConvertString) == false)
                {
                    if (sConvertString.Contains("base64") == true)
                    {
                        try
                        {
                            // Decoding uses Encoding.Default. Text that is not valid base64 throws
                            // FormatException, which the empty catch swallows, so the undecoded
                            // body is matched instead.
                            byte[] data = Convert.FromBase64String(sTextBody);
                            string decodedStructuredContent = Encoding.Default.GetString(data);
                            sTextBody = decodedStructuredContent;
                            data = null;
                            decodedStructuredContent = null;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                b = oMail.Subject + Environment.NewLine + sTextBody;
                sTextBody = null;
                sConvertString = null;
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("GetMailSubjectAndTextBody", ex.Message);
            }

            return b;
        }

        /// <summary>
        /// Checks the attachment size against the configured limit
        /// </summary>
        /// <param name="nFileSize">Size in bytes</param>
        /// <returns>TRUE if the size is allowed</returns>
        private bool IsValidFileSize(int nFileSize)
        {
            // Any error, such as What2Search being null, leaves the result true, so the attachment
            // is still written.
            bool bReturn = true;


            try
            {
                double fSizeInMB = cGlobal.GetSizeInMBFromBytes(nFileSize);
                // With LimitAttachmentFileSize on and AttachmentFileSize set to 5, a size that
                // GetSizeInMBFromBytes reports as 5.2 is rejected and exactly 5 is allowed. With
                // the limit off, every size passes.
                if (s_What2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize == true)
                {
                    if (fSizeInMB > s_What2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize)
                    {
                        // Get out of here
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("IsValidFileSize", ex.Message);
            }

            return bReturn;
        }

        /// <summary>
        /// Does the same relay as FilterTextScanProgress, but for cGetText's ReadProgress.
        /// oProgress is ignored, and the scan's shared arguments are sent instead.
        /// </summary>
        private void FilterTextItemFoundProgress(object sMahosn, cProgressEventArg oProgress)
        {
            try
            {
                // Call it
                if (ScanProgress != null)
                {
                    ScanProgress(this, s_ProgressEventArg);
                }

                if (s_Stop == true)
                {
                    cGetText oGetText = (cGetText)sMahosn;
                    oGetText.Stop = true;
                }
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("FilterTextItemFoundProgress", ex.Message);
            }
        }

        /// <summary>
        /// Adds the found identities to the result table
        /// </summary>
        /// <param name="sAccountPath"></param>
        /// <param name="sMessageID"></param>
        /// <param name="sFrom"></param>
        /// <param name="sTo"></param>
        /// <param name="sSubject"></param>
        /// <param name="sSent"></param>
        /// <param name="sPST"></param>
        /// <param name="sOST"></param>
        /// <param name="nIndex"></param>
        /// <param name="nIndexLength"></param>
        /// <param name="bAttachBody"></param>
        /// <param name="sAttachmentName"></param>
        /// <returns></returns>
        private bool ThunderbirdResult(string sAccountPath,
                                                                            string sMessageID,
                                                                            string sFrom,
                                                                            string sTo,
                                                                            string sSubject,
                                                                            string sSent,
                                                                            string sPST,
                                                                            string sOST,
                                                                            int nIndex,
                                                                            int nIndexLength,
                                                                            bool bAttachBody,
                                                                            string sAttachmentName)
        {
            // Flag
            bool bFlag = false;

            // Verify
            try
            {
                // Verify
                if (s_FilterText.Result != null)
                {
                    // Every row in cFilterText.Result at this moment is copied, so what is added
                    // depends on what ProcessText left there.
                    foreach (DataRow oRow in s_FilterText.Result.Rows)
                    {
                        // On Stop the copy ends part way, yet the method still returns true.
                        if (s_Stop == true)
                        {
                            break;
                        }

                        // oRow[0] to oRow[2] fill ID, Item and Name. The rest follows
                        // DefineOutputTable's column order, ending with MatchedText, which is the
                        // masked form of oRow[1] from cGlobal.returnMaskedValue.
                        object[] oArray = new object[]
                                          {
                                              oRow[0],
                                              oRow[1],
                                              oRow[2],
                                              sAccountPath,
                                              sMessageID,
                                              sFrom,
                                              sTo,
                                              sSubject,
                                              sSent,
                                              sPST,
                                              sOST,
                                              nIndex,
                                              nIndexLength,
                                              bAttachBody,
                                              sAttachmentName,
                                              cGlobal.returnMaskedValue(Convert.ToString(oRow[1]))
                                          };

                        s_Result.Rows.Add(oArray);


                        // Check if a ItemFound Callback exists
                        if (ItemFoundProgress != null)
                        {
                            // Verify
                            if (s_Result != null)
                            {
                                // The handler receives the count that includes this row, so the
                                // first hit of a scan reports 1.
                                ItemFoundProgress(this, s_Result.Rows.Count, oArray);
                            }
                        }

                        oArray = null;
                    }
                }
                // Set Flag-Out
                bFlag = true;

            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("ProcessThunderbirdResult", ex.Message);
            }

            // Return
            return bFlag;
        }

        #endregion Scan_Text

        #region 03 PST File Methods

        /// <summary>
        /// To Delete a Mail pass the Path and an index you can Get the Index From the itemTag from the ClassProcess
        /// </summary>
        /// <param name="sPath">mail file path</param>
        /// <param name="nMailIndex">Index of position</param>
        /// <param name="nMailLength">Length of data</param>
        public bool DeleteMail(string sPath, int nMailIndex, int nMailLength)
        {

            // Returns true whenever the file exists and nothing throws, even when the index checks
            // skip the write. It returns false for an empty path, a missing file or any error. One
            // such error is a file open elsewhere, since it is opened with FileShare.None.
            bool b = false;
            try
            {
                // Verify
                if (!string.IsNullOrEmpty(sPath))
                {
                    // Verify
                    if (File.Exists(sPath) == true)
                    {

                        cProgressEventArg oProgressEventArg = new cProgressEventArg();

                        // Set Max
                        oProgressEventArg.MaxLimit = 1;

                        // Set Pos
                        oProgressEventArg.Progress = 0;

                        // Set Status
                        if (DeleteProgress != null)
                        {
                            DeleteProgress(this, oProgressEventArg);
                        }

                        // Check data
                        if ((nMailIndex != -1) & nMailLength > 0)
                        {
                            // Create Mask 
                            string sToDelete = string.Empty;
                            // Update to Do Pad left of mask
                            sToDelete = "00000000" + sToDelete.PadLeft(nMailLength - 8, ' ');

                            //Open the file in read write mode
                            FileStream oFileStream = new FileStream(@"" + sPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                            // The mask is eight zeros followed by spaces up to nMailLength
                            // characters. A 20-character mail becomes eight zeros and twelve
                            // spaces. A length below 8 makes PadLeft throw, so nothing is written
                            // and false is returned.
                            if (oFileStream != null)
                            {
                                // A StreamWriter over a stream writes UTF-8 without a byte-order
                                // mark, and the mask is plain ASCII. Its byte count therefore
                                // equals nMailLength, and the bytes after the mail stay where they
                                // were. nMailIndex is used as a byte offset for Seek.
                                StreamWriter oStreamWriter = new StreamWriter(oFileStream);

                                // Set Pos To Identity Position
                                oFileStream.Seek(nMailIndex, SeekOrigin.Begin);

                                // Mark as deleted.
                                oStreamWriter.Write(sToDelete);
                                // Flush writes the mask at the seek position. Closing the writer
                                // also closes oFileStream, so the later Close on it does nothing
                                // more.
                                oStreamWriter.Flush();

                                //Close the file
                                oStreamWriter.Close();
                                oStreamWriter.Dispose();
                            }

                            // Close the file
                            oFileStream.Close();
                            oFileStream.Dispose();


                            // Delete the Backup file
                            string sBackupFile = sPath + ".backup";
                            if (File.Exists(sBackupFile) == true)
                            {
                                File.Delete(sBackupFile);
                            }
                            sBackupFile = null;
                            sToDelete = null;
                        }


                        // Progress reaches 1 of 1 even when the index checks skipped the write.
                        oProgressEventArg.Progress = oProgressEventArg.Progress + 1;
                        if (DeleteProgress != null)
                        {
                            DeleteProgress(this, oProgressEventArg);
                        }


                        // Flag in
                        b = true;
                        oProgressEventArg = null;
                    }
                }

            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("DeleteMail", ex.Message);
            }

            // Return
            return b;
        }

        /// <summary>
        /// Redact Mail
        /// </summary>
        /// <param name="sPath">File to Process</param>
        /// <param name="nMailIndex">Mail Index</param>
        /// <param name="nMailLength">Mail Length</param>
        /// <param name="sTextToReplace">Text to Replace</param>
        /// <returns>True if was completed without errors</returns>
        public bool RedactMail(string sPath, int nMailIndex, int nMailLength, string sTextToReplace)
        {
            // Returns true on every path that throws nothing, including an empty path, a missing
            // or empty file, or an index of -1. Only an exception gives false.
            bool b = false;

            try
            {
                // https://en.wikipedia.org/wiki/Quoted-printable
                // Verify
                if (!string.IsNullOrEmpty(sPath))
                {
                    // Verify
                    if (File.Exists(sPath) == true)
                    {
                        // Step-1: Check Maximum Tap Limit
                        int nTapLimit = s_MaxIdentitiesCount;


                        // Step-02: Set ProgressBar
                        int nPrevious_progress = 0;
                        cProgressEventArg oProgressEventArg = new cProgressEventArg();
                        // MaxLimit starts at MaxIdentitiesCount and grows with Progress when more
                        // matches turn up.
                        oProgressEventArg.MaxLimit = nTapLimit;

                        oProgressEventArg.Progress = 0;
                        if (RedactProgress != null)
                        {
                            RedactProgress(this, oProgressEventArg);
                        }


                        // Step-03: Read File
                        string sFileData = File.ReadAllText(sPath, Encoding.Default);
                        // The mail is cut from the file text by character index, while the writes
                        // below Seek by byte. The two agree only when every character before the
                        // mail takes one byte in Encoding.Default.
                        if (string.IsNullOrEmpty(sFileData) == false)
                        {
                            if (nMailIndex != -1 & nMailLength > 0)
                            {
                                cThunderbirdMailParser oCThunderbirdMailParser = new cThunderbirdMailParser();
                                // Substring throws when nMailIndex plus nMailLength passes the end
                                // of the text, for example if the file changed after the scan. The
                                // catch then returns false.
                                string singleConversionMembers = sFileData.Substring(nMailIndex, nMailLength);

                                // Step-04: Parse it
                                cThunderbirdMail myCThunderbirdMail = oCThunderbirdMailParser.Parse(singleConversionMembers);
                                // The parsed mail gets the same index and length as the scan row.
                                myCThunderbirdMail.ThunderbirdMailIndex = nMailIndex;
                                myCThunderbirdMail.ThunderbirdMailIndexLength = nMailLength;

                                // Step-05 : Get Content-Transfer-Encoding
                                string sConvertString = myCThunderbirdMail.ContentTransferEncoding;
                                // Falls back to the first part's encoding when the header has
                                // none, as GetMailSubjectAndTextBody does during the scan.
                                if (string.IsNullOrEmpty(sConvertString) == true)
                                {
                                    if (myCThunderbirdMail.Parts != null)
                                    {
                                        sConvertString = myCThunderbirdMail.Parts[0].ContentTransferEncoding;
                                    }
                                }
                                // An empty string keeps the Contains calls below from failing when
                                // no encoding was found.
                                if (string.IsNullOrEmpty(sConvertString) == true)
                                {
                                    sConvertString = "";
                                }

                                // Step-6
                                string sBody = myCThunderbirdMail.TextBody;
                                if (string.IsNullOrEmpty(sBody) == false)
                                {
                                    sBody = sBody.Trim();
                                }
                                string sHTMLBodyValue = myCThunderbirdMail.HTMLBody;
                                if (string.IsNullOrEmpty(sHTMLBodyValue) == false)
                                {
                                    sHTMLBodyValue = sHTMLBodyValue.Trim();
                                }

                                string sSubject = Convert.ToString(myCThunderbirdMail.Subject);
                                if (string.IsNullOrEmpty(sSubject) == false)
                                {
                                    sSubject = sSubject.Trim();
                                }

                                // Check for Encoded2022Data 
                                s_IsEncoded2022 = false;
                                // Decoding records the charset and the B or Q letter in instance
                                // fields, which are needed to re-encode the subject later. The
                                // flag is cleared just before this, so state from a previous call
                                // does not carry over. Two redactions on one instance must not
                                // overlap.
                                if (string.IsNullOrEmpty(sSubject) == false)
                                {
                                    sSubject = DecodeEncoded2022bits(sSubject);
                                }



                                // Base64 bodies are decoded with Encoding.Default, so matches are
                                // searched in readable text. A null TextBody throws here, and the
                                // whole redaction ends with false.
                                if (sConvertString.Contains("base64") == true)
                                {
                                    byte[] data = Convert.FromBase64String(sBody);
                                    string decodedStructuredContent = Encoding.Default.GetString(data);
                                    sBody = decodedStructuredContent;

                                    if (string.IsNullOrEmpty(sHTMLBodyValue) == false)
                                    {
                                        byte[] data_html = Convert.FromBase64String(sHTMLBodyValue);
                                        string decodedStructuredContent_html = Encoding.Default.GetString(data_html);
                                        sHTMLBodyValue = decodedStructuredContent_html;
                                    }
                                }

                                // sTextToReplace is used as a regular expression, so characters
                                // such as '.' or '+' keep their pattern meaning. Matching ignores
                                // case.
                                string searchedText = sTextToReplace;
                                string sNewNameValue = string.Empty;
                                MatchCollection matchedText = null;

                                // Process Body
                                if (string.IsNullOrEmpty(sBody) == false)
                                {
                                    matchedText = Regex.Matches(sBody, searchedText, RegexOptions.IgnoreCase);
                                    // Verify
                                    if (matchedText.Count > 0)
                                    {
                                        // Each accepted match is overwritten in place by
                                        // match.Length copies of RedactChar. The string keeps its
                                        // length, so later indices in the same MatchCollection
                                        // still point at their text. For example, "id 1234-5678."
                                        // with that pattern and X becomes "id XXXXXXXXX.".
                                        foreach (Match match in matchedText)
                                        {
                                            // Validate right&left Text
                                            if (ProcessRightAndLeftText(sBody, match) == true)
                                            {

                                                sNewNameValue = string.Empty;
                                                sNewNameValue = sNewNameValue.PadLeft(match.Length, RedactChar);

                                                // Remove text
                                                sBody = sBody.Remove(match.Index, match.Length);

                                                // Insert text
                                                sBody = sBody.Insert(match.Index, sNewNameValue);


                                                // Increase Count
                                                oProgressEventArg.Progress = oProgressEventArg.Progress + 1;

                                                // Progress past MaxLimit raises MaxLimit. With the
                                                // default -1, the first match sets both to 1.
                                                if (oProgressEventArg.Progress > oProgressEventArg.MaxLimit)
                                                {
                                                    // Update
                                                    oProgressEventArg.MaxLimit = oProgressEventArg.Progress;
                                                }

                                                // Verify
                                                if (oProgressEventArg.ProgressPercentage != nPrevious_progress)
                                                {
                                                    // Update View
                                                    if (RedactProgress != null)
                                                    {
                                                        RedactProgress(this, oProgressEventArg);
                                                    }
                                                }
                                                // The last percentage is remembered, so the event
                                                // fires only when the percentage moves.
                                                nPrevious_progress = oProgressEventArg.ProgressPercentage;
                                            }
                                        }
                                    }
                                }

                                // Process HTMLBody
                                if (string.IsNullOrEmpty(sHTMLBodyValue) == false)
                                {
                                    // The HTML body goes through the same match, boundary check
                                    // and same-length overwrite, using its own match list.
                                    matchedText = Regex.Matches(sHTMLBodyValue, searchedText, RegexOptions.IgnoreCase);
                                    // Verify
                                    if (matchedText.Count > 0)
                                    {

                                        foreach (Match match in matchedText)
                                        {
                                            // Validate right&left Text
                                            if (ProcessRightAndLeftText(sHTMLBodyValue, match) == true)
                                            {

                                                sNewNameValue = string.Empty;
                                                sNewNameValue = sNewNameValue.PadLeft(match.Length, RedactChar);


                                                // Remove text
                                                sHTMLBodyValue = sHTMLBodyValue.Remove(match.Index, match.Length);


                                                // Insert text
                                                sHTMLBodyValue = sHTMLBodyValue.Insert(match.Index, sNewNameValue);


                                                // Increase Count
                                                oProgressEventArg.Progress = oProgressEventArg.Progress + 1;

                                                if (oProgressEventArg.Progress > oProgressEventArg.MaxLimit)
                                                {
                                                    // Update
                                                    oProgressEventArg.MaxLimit = oProgressEventArg.Progress;
                                                }

                                                // Verify
                                                if (oProgressEventArg.ProgressPercentage != nPrevious_progress)
                                                {
                                                    // Update View
                                                    if (RedactProgress != null)
                                                    {
                                                        RedactProgress(this, oProgressEventArg);
                                                    }
                                                }
                                                nPrevious_progress = oProgressEventArg.ProgressPercentage;
                                            }
                                        }
                                    }
                                }

                                // Process Subject
                                if (string.IsNullOrEmpty(sSubject) == false)
                                {
                                    // The subject is matched after its encoded word was decoded,
                                    // so text inside the =?...?= form can be found.
                                    matchedText = Regex.Matches(sSubject, searchedText, RegexOptions.IgnoreCase);
                                    // Verify
                                    if (matchedText.Count > 0)
                                    {
                                        foreach (Match match in matchedText)
                                        {
                                            // Validate right&left Text
                                            if (ProcessRightAndLeftText(sSubject, match) == true)
                                            {

                                                sNewNameValue = string.Empty;
                                                sNewNameValue = sNewNameValue.PadLeft(match.Length, RedactChar);


                                                // Remove text
                                                sSubject = sSubject.Remove(match.Index, match.Length);


                                                // Insert text
                                                sSubject = sSubject.Insert(match.Index, sNewNameValue);


                                                // Increase Count
                                                oProgressEventArg.Progress = oProgressEventArg.Progress + 1;

                                                if (oProgressEventArg.Progress > oProgressEventArg.MaxLimit)
                                                {
                                                    // Update
                                                    oProgressEventArg.MaxLimit = oProgressEventArg.Progress;
                                                }

                                                // Verify
                                                if (oProgressEventArg.ProgressPercentage != nPrevious_progress)
                                                {
                                                    // Update View
                                                    if (RedactProgress != null)
                                                    {
                                                        RedactProgress(this, oProgressEventArg);
                                                    }
                                                }
                                                nPrevious_progress = oProgressEventArg.ProgressPercentage;
                                            }
                                        }
                                    }
                                }

                                // Now replace on the File
                                string newData = string.Empty;
                                string sBase64_sBody = string.Empty;
                                string sBase64_sHTMLBody = string.Empty;

                                // Redacted bodies go back in the form they were read. Base64
                                // bodies are re-encoded from Encoding.Default bytes with a line
                                // break every 76 characters; other bodies are written as plain
                                // text.
                                if (sConvertString.Contains("base64") == true)
                                {
                                    sBase64_sBody = Convert.ToBase64String(Encoding.Default.GetBytes(sBody), Base64FormattingOptions.InsertLineBreaks);

                                    if (string.IsNullOrEmpty(sHTMLBodyValue) == false)
                                    {
                                        byte[] bytesHTML = System.Text.Encoding.Default.GetBytes(sHTMLBodyValue);
                                        sBase64_sHTMLBody = Convert.ToBase64String(bytesHTML, Base64FormattingOptions.InsertLineBreaks);
                                    }
                                }
                                else
                                {
                                    sBase64_sBody = sBody;
                                    sBase64_sHTMLBody = sHTMLBodyValue;
                                }

                                // if file is enncoded 
                                if (s_IsEncoded2022 == true)
                                {
                                    // The subject is wrapped again in an encoded word with the
                                    // same charset and letter.
                                    sSubject = ProcessValue(sSubject);
                                }
                                // store new data
                                FileStream oFileStream = new FileStream(@"" + sPath, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                                // The text goes back in the encoding it was read in, without a byte-order
                                // mark, which would land in the middle of the file.
                                StreamWriter writer = new StreamWriter(oFileStream, Encoding.Default.GetPreamble().Length == 0 ? Encoding.Default : new UTF8Encoding(false));

                                int item_old_position = -1;
                                int oldPosition = 0;
                                // Body text is searched only after the first
                                // "Content-Transfer-Encoding" header. The +1 also turns a -1 "not
                                // found" result into a search from position 0.
                                oldPosition = singleConversionMembers.IndexOf("Content-Transfer-Encoding", StringComparison.CurrentCultureIgnoreCase);
                                oldPosition = oldPosition + 1;
                                // The original trimmed body is searched in the mail's raw text, so
                                // the write happens only when the parser's body text appears
                                // verbatim there. The new text goes to nMailIndex plus that
                                // position.
                                if (string.IsNullOrEmpty(myCThunderbirdMail.TextBody) == false)
                                {
                                    item_old_position = singleConversionMembers.IndexOf(myCThunderbirdMail.TextBody.Trim(), oldPosition);
                                    if (item_old_position != -1)
                                    {

                                        newData = sBase64_sBody;


                                        // A mail at index 5000 whose body is found 300 characters
                                        // into it gives offset 5300 in the file.
                                        int final_item_old_position = nMailIndex + item_old_position;

                                        oFileStream.Seek(final_item_old_position, SeekOrigin.Begin);
                                        writer.Write(newData);
                                        writer.Flush();


                                        // The same text is swapped into the in-memory copy by
                                        // removing newData.Length characters and inserting
                                        // newData. This keeps the copy's length, so the HTML
                                        // search below runs on the updated text at unchanged
                                        // offsets.
                                        singleConversionMembers = singleConversionMembers.Remove(item_old_position, newData.Length);
                                        singleConversionMembers = singleConversionMembers.Insert(item_old_position, newData);
                                    }
                                }

                                if (string.IsNullOrEmpty(myCThunderbirdMail.HTMLBody) == false)
                                {
                                    item_old_position = -1;
                                    // The HTML body is searched from the same start, just after
                                    // the first Content-Transfer-Encoding header.
                                    item_old_position = singleConversionMembers.IndexOf(myCThunderbirdMail.HTMLBody.Trim(), oldPosition);
                                    if (item_old_position != -1)
                                    {
                                        newData = sBase64_sHTMLBody;




                                        int final_item_old_position = nMailIndex + item_old_position;

                                        oFileStream.Seek(final_item_old_position, SeekOrigin.Begin);
                                        writer.Write(newData);
                                        writer.Flush();


                                        singleConversionMembers = singleConversionMembers.Remove(item_old_position, newData.Length);
                                        singleConversionMembers = singleConversionMembers.Insert(item_old_position, newData);
                                    }
                                }
                                if (string.IsNullOrEmpty(myCThunderbirdMail.Subject) == false)
                                {
                                    item_old_position = -1;
                                    // The subject is searched from the start of the mail, so its
                                    // first occurrence is the one overwritten.
                                    item_old_position = singleConversionMembers.IndexOf(myCThunderbirdMail.Subject.Trim());
                                    if (item_old_position != -1)
                                    {

                                        // A re-encoded subject can come out shorter than the stored
                                        // one; spaces after it cover the rest of the old text.
                                        newData = sSubject.PadRight(myCThunderbirdMail.Subject.Trim().Length);


                                        int final_item_old_position = nMailIndex + item_old_position;

                                        oFileStream.Seek(final_item_old_position, SeekOrigin.Begin);
                                        writer.Write(newData);
                                        writer.Flush();
                                    }
                                }
                                // Closing the writer flushes it and closes oFileStream as well.
                                writer.Close();
                                writer.Dispose();
                                writer = null;
                                oFileStream.Close();
                                oFileStream.Dispose();
                                oFileStream = null;

                                // Delete the Backup file
                                string sBackupFile = sPath + ".backup";
                                // Verify
                                if (File.Exists(sBackupFile) == true)
                                {
                                    // The .backup file next to the mail file is removed after the
                                    // redaction, as DeleteMail also does.
                                    File.Delete(sBackupFile);

                                }
                                singleConversionMembers = "";

                                // Set Flag true
                                b = true;


                            }
                        }
                    }
                }

                // Set Flag true
                b = true;
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("RedactMail", ex.Message);
            }
            return b;
        }

        // Decode an encoded-word Subject
        private string DecodeEncoded2022bits(string sValueToProcess)
        {
            // Set Flag
            string retValue = sValueToProcess;

            try
            {
                // The pattern matches an encoded word of the form =?charset?X?text?= for four
                // charsets. Group 1 is the charset, group 2 the encoding letter and group 3 the
                // encoded text.
                string strRegex = "=\\?(utf-8|windows-1253|windows-1252|iso-8859-1)+\\?([A-Z])+\\?([^?]*)\\?=";
                // Create Regex
                Match m = Regex.Match(sValueToProcess, strRegex, RegexOptions.IgnoreCase);
                // Only a subject that is exactly one encoded word is decoded. With extra text
                // around it, or with several words, the subject comes back unchanged and
                // s_IsEncoded2022 stays false.
                string sEncodedText = string.Empty;
                string sDecodedText = sValueToProcess;

                // Verify
                if (m != null)
                {
                    // Find all mathces
                    if (m.Value == sValueToProcess)
                    {
                        // Check for singeMatch
                        if (m.Groups.Count >= 4)
                        {
                            s_EncodingName = m.Groups[1].Value;
                            s_QOrBase64 = m.Groups[2].Value;
                            sEncodedText = m.Groups[3].Value;
                            s_IsEncoded2022 = true;
                            // B means base64 text decoded in the captured charset. For example,
                            // =?utf-8?B?SGk=?= gives Hi.
                            if (s_QOrBase64.ToLower() == "b")
                            {

                                byte[] bytes = Convert.FromBase64String(sEncodedText);
                                // GetEncoding throws for a charset name the runtime cannot
                                // provide. The catch then returns the subject unchanged.
                                System.Text.Encoding e = System.Text.Encoding.GetEncoding(s_EncodingName);
                                sDecodedText = e.GetString(bytes);
                            }
                            else if (s_QOrBase64.ToLower() == "q")
                            {
                                // Q: each run of =XX pairs is replaced as a whole by
                                // GetMatchValue, so the bytes of a multi-byte character decode
                                // together. Underscores then become spaces. For example,
                                // =?utf-8?Q?Caf=C3=A9_au_lait?= gives Café au lait.
                                Regex decoder = new Regex(@"(=((\d|[a-f]){2}))+", RegexOptions.IgnoreCase);
                                StringBuilder decodedString = new StringBuilder();

                                decodedString.Append(decoder.Replace(sEncodedText, new MatchEvaluator(GetMatchValue)));
                                decodedString = decodedString.Replace('_', ' ');
                                sDecodedText = decodedString.ToString();
                            }
                        }
                        retValue = sDecodedText;
                    }
                }

                strRegex = null;
                sEncodedText = null;
                sDecodedText = null;
                m = null;
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("DecodeEncoded2022bits", ex.Message);
            }

            // Returning string
            return retValue;
        }

        #region FixNameZ
        /// <summary>
        /// This is the regex callback for Q decoding. It turns a run of "=XX" hex pairs into its
        /// bytes and decodes them in the captured charset. On error it yields an empty string, so that sequence disappears
        /// from the output.
        /// </summary>
        private string GetMatchValue(Match m)
        {
            string retValue = String.Empty;

            try
            {
                // Array of Bytes, one for each "=XX" pair of the run
                byte[] bytes = new byte[m.Groups[2].Captures.Count];

                // Convert each pair from Hex into its byte
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Group 2 captures each pair's two hex digits in order, so =C3=A9 gives C3 and
                    // A9, and base 16 turns them into 0xC3 and 0xA9.
                    bytes[i] = Convert.ToByte(m.Groups[2].Captures[i].Value, 16);
                }



                // Return Encoded value
                retValue = System.Text.Encoding.GetEncoding(s_EncodingName).GetString(bytes);
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("GetMatchValue", ex.Message);

                // Error
                retValue = String.Empty;
            }

            // retValue 
            return retValue;
        }
        /// <summary>
        /// This re-encodes text as a Q encoded-word. The text is taken as bytes in the captured
        /// charset; space becomes '_', and '=', '?', '_' and every byte outside 33..126 become "="
        /// plus two uppercase hex digits. For example, in utf-8 'é' becomes "=C3=A9" and tab (9)
        /// becomes "=09".
        /// </summary>
        private string GetNonStandardConversion(string input)
        {
            // Returning Value
            string retValue = "";

            try
            {
                // Standard Decoding form Rfc:
                // https://en.wikipedia.org/wiki/Quoted-printable
                // If =XX is not a valid hex value,
                // then it is not part of the quoted-printable transfer encoding, 
                // and the character encoded to "=" is part of a non-standard extension. 
                // The final illegal "=" can be trivially resolved by writing "=3D":
                foreach (byte myByte in System.Text.Encoding.GetEncoding(s_EncodingName).GetBytes(input))
                {
                    // Extract the Int32 value of the byte
                    int myIntValue = myByte;

                    // Skip when the byte is not an = ? or _ sign and that it is between 33 and 126
                    bool allowed = !(myIntValue == 0x3D || myIntValue == 0x3F || myIntValue == 0x5F) && (myIntValue >= 33 && myIntValue <= 126);
                    // Do no convert allowed Values
                    if (allowed)
                    {
                        // Return
                        retValue = retValue + (char)myByte;
                    }
                    else if (myIntValue == 32)
                    {
                        // A space is written as '_'
                        retValue = retValue + "_";
                    }
                    else
                    {
                        // In any other case we have a non-convertible byte
                        retValue = retValue + String.Format("={0}", myIntValue.ToString("X2"));
                    }
                }
                // The encoded text is wrapped with the captured charset and letter. For example,
                // Café au lait in utf-8 becomes =?utf-8?Q?Caf=C3=A9_au_lait?=. If an error occurs,
                // the text built so far is returned without the wrapper.
                retValue = "=?" + s_EncodingName + "?" + s_QOrBase64 + "?" + retValue + "?=";
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("GetNonStandardConversion", ex.Message);
            }

            // Return
            return retValue;
        }

        #endregion  
        #region FixnameY
        /// <summary>
        /// Returns true when the match stands alone, meaning the characters just before and after
        /// it, lowercased, are neither a to z nor 0 to 9. Text edges count as allowed, since the
        /// codes stay -1 there. In ab1234 the match 1234 is refused because of b, while in (1234)
        /// it is accepted. Letters outside ASCII, such as é, do not block a match.
        /// </summary>
        private bool ProcessRightAndLeftText(string sBody, Match oMatch)
        {
            bool bReturn = true;
            try
            {
                string sLeftValue = string.Empty;
                string sRightValue = string.Empty;

                bool bRight = true;
                bool bLeft = true;

                int nLeftValue = -1;
                int nRightValue = -1;

                {


                    // get left
                    if (oMatch.Index > 0)
                    {
                        sLeftValue = sBody.Substring(oMatch.Index - 1, 1);
                        sLeftValue = sLeftValue.ToLower();
                        nLeftValue = sLeftValue[0];
                    }

                    // get right
                    if (sBody.Length > (oMatch.Index + oMatch.Length))
                    {
                        sRightValue = sBody.Substring(oMatch.Index + oMatch.Length, 1);
                        sRightValue = sRightValue.ToLower();
                        nRightValue = sRightValue[0];
                    }

                    // Ensure that is no-alpha-numeric
                    if ((nLeftValue >= 97 & nLeftValue <= 122) | (nLeftValue >= 48 & nLeftValue <= 57))
                    {
                        bLeft = false;
                    }

                    if ((nRightValue >= 97 & nRightValue <= 122) | (nRightValue >= 48 & nRightValue <= 57))
                    {
                        bRight = false;
                    }
                    // Both sides must pass. An error keeps the default true, so the match is
                    // redacted.
                    bReturn = bRight & bLeft;

                    sRightValue = null;
                    sLeftValue = null;

                }
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("ProcessRightAndLeftText", ex.Message);
            }

            // Return
            return bReturn;
        }
        #endregion
        #region FixNameZ
        /// <summary>
        /// Encodes the text in the captured charset as base64 with line breaks and wraps it as an
        /// encoded word with the original letter. For example, Hi in utf-8 gives =?utf-8?B?SGk=?=.
        /// On error, an empty string is returned.
        /// </summary>
        private string Base64Process(string input)
        {
            // Returning Value
            string retValue = "";

            try
            {
                System.Text.Encoding e = System.Text.Encoding.GetEncoding(s_EncodingName);
                byte[] bytes = e.GetBytes(input);
                retValue = Convert.ToBase64String(bytes, Base64FormattingOptions.InsertLineBreaks);

                retValue = "=?" + s_EncodingName + "?" + s_QOrBase64 + "?" + retValue + "?=";
              
                e = null;
                bytes = null;
            }
            catch (Exception ex)
            {
                s_Logger.WriteLog("Base64EncodeReverse", ex.Message);
            }

            return retValue;
        }


        /// <summary>
        /// Picks the re-encoder by the captured letter, ignoring case. Any other letter returns an
        /// empty string, which RedactMail then pads with spaces to the old subject's length.
        /// </summary>
        private string ProcessValue(string input)
        {
            // Returning Value
            string retValue = "";

            try
            {
               
                switch(s_QOrBase64.ToLower())
                {
                    case "b":
                        {
                            retValue = Base64Process(input);
                        }
                        break;

                    case "q":
                        {
                            retValue = GetNonStandardConversion(input);
                        }
                        break;
                }

              }
            catch (Exception ex)
            {
                s_Logger.WriteLog("ProcessValue", ex.Message);
            }

            return retValue;
        }

        #endregion
        #endregion 03 PST File Methods

        #region 15 Dispose

        /// <summary>
        /// The Dispose Method is used to Reset and Clean all contained Strings and items.
        /// </summary>
        /// <returns>No returned Values</returns>
        public void Dispose()
        {
            // Frees the native libraries and drops the profile list, logger and filter. Scan and
            // the other methods use these fields, so the instance is not meant for use after this.
            Unload();
            // Clear Thunderbird List
            if (s_ThunderdPath != null)
            {
                s_ThunderdPath.Clear();
                s_ThunderdPath = null;
            }

            // Clear Logger
            if (s_Logger != null)
            {
                s_Logger = null;
            }

            // FilterText
            if (s_FilterText != null)
            {
                s_FilterText.Dispose();
                s_FilterText = null;
            }

            // Garbage Collector
            GC.SuppressFinalize(this);
        }

        #endregion 15 Dispose

        #region cNativeDll Class

        /// <summary>
        /// Native library name and load handle
        /// </summary>
        private class cNativeDll
        {
            #region Private Variables

            /// <summary>
            /// Private String Variable m_Name
            /// </summary>
            private string m_Name;

            /// <summary>
            /// Private Int Variable m_Status
            /// </summary>
            private int m_Status;

            #endregion Private Variables

            #region Constructor

            /// <summary>
            /// Default Constructor
            /// </summary>
            public cNativeDll()
            {
                // Empty it
                m_Name = string.Empty;
                m_Status = 0;
            }

            /// <summary>
            /// cNativeDll
            /// </summary>
            /// <param name="sName">Item Name</param>
            public cNativeDll(string sName)
            {
                // Empty it
                m_Name = string.Empty;
                m_Status = 0;

                // Set
                m_Name = sName;
            }

            #endregion Constructor

            #region Properties

            /// <summary>
            /// Public String with name Name
            /// Is used to Set or Get Name
            /// </summary>
            public string Name
            {
                get { return m_Name; }
                set { m_Name = value; }
            }

            /// <summary>
            /// Public Int with name Status
            /// Is used to Set or Get Status
            /// </summary>
            public int Status
            {
                get { return m_Status; }
                // Status is the module handle LoadLibraryEx returned, or 0 when the DLL is not
                // loaded. Unload passes it to FreeLibrary and resets it to 0.
                set { m_Status = value; }
            }

            #endregion Properties
        }

        #endregion cNativeDll Class
    }
}
