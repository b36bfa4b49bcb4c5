/*
 * Searches local folders for files and runs each one through text extraction and content
 * filtering, collecting every reported finding in one result table. A scan runs in two phases.
 * First, ScanFileSystem calls Initiate to rebuild the inclusion extensions, the folders to visit
 * and the built-in exclusions from the What2Search options, then walks each included folder
 * recursively and queues the files that pass the extension, time, size and path checks. Second,
 * each queued path has its text read by cGetText and filtered by cFilterText, and each resulting
 * row is appended to ScanResult while ItemFoundProgress is raised. The Stop flag is shared by the
 * loops and by the two progress handlers, which pass it on to the active reader or filter, and
 * ScanProgress is raised throughout with one status object that is updated in place.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Timers;
using System.ServiceProcess;
using System.Security.Principal;

namespace ElreTia
{
    /// <summary>
    /// Keeps the scan state in fields: the queue, the built-in exclusion lists and the result table
    /// are rebuilt or cleared by each scan, so two overlapping scans on one instance would share
    /// them, and the last results stay readable until the next scan starts or Dispose runs.
    /// </summary>
    public class cFileSystem : IDisposable
    {
        /// <summary>
        /// Raised with this instance as sender and the shared status object; a handler that keeps
        /// the argument will see it change, because the same object is updated and passed again
        /// each time.
        /// </summary>
        public delegate void delScanProgress(object sender, cProgressEventArg oProgress);
        public event delScanProgress ScanProgress;
        /// <summary>
        /// Receives the running row count of ScanResult and the seven values just added, in the
        /// column order set by ResetScanResult.
        /// </summary>
        public delegate void delItemFoundProgress(int nItemFound, object[] itemFoundArray);
        public event delItemFoundProgress ItemFoundProgress;
        /// <summary>
        /// Cooperative stop flag, read between the steps of every loop and recursion;
        /// ScanFileSystem sets it back to false on entry, so a Stop set before a scan starts has no
        /// effect.
        /// </summary>
        private bool mbStop = false;
        /// <summary>
        /// Created once with seven text columns and only cleared between scans, so a caller holding
        /// the ScanResult reference sees the same table emptied and refilled.
        /// </summary>
        private DataTable mdtScanResult = null;
        /// <summary>
        /// Paths queued by the folder walk for the second phase; a path is added only if not
        /// already listed, checked with a linear IndexOf.
        /// </summary>
        private ArrayList oExtractedFile = null;
        private cWhat2Search mo2Search = null;
        private cProgressEventArg mo2StatusEvent = null;
        private cLogger moLogger = null;
        /// <summary>
        /// Lower-case full paths built from each ready drive root and the names in
        /// lstDocExcludeFiles, for example "c:\index.dat"; a file is rejected only on an exact
        /// match with one of these.
        /// </summary>
        private List<string> lstExcludePaths_DataTypCheck = null;
        private List<string> lstDocExcludeFiles = null;
        private List<string> lstExcludeFolders_DataTypeCheck = null;
        /// <summary>
        /// Folders that GetExcludePosition treats as excluded with their whole subtree: the parent
        /// of the local application data folder and the drive-root folders named in
        /// lstExcludeFolders_DataTypeCheck. A match here is reported with bIsExcludePath set to
        /// true.
        /// </summary>
        private List<cIncludeExcludeFolder> lstIncludeFolder_DataTypeCheck = null;

        #region constructor & destructors & other functions

        /// <summary>
        /// Only prepares the logger and the empty result table; the lists used by the folder walk
        /// stay null until ScanFileSystem calls Initiate.
        /// </summary>
        public cFileSystem()
            : base()
        {
            this.mo2StatusEvent = null;
            this.moLogger = new cLogger();

            this.lstExcludePaths_DataTypCheck = null;
            this.lstDocExcludeFiles = null;
            this.lstExcludeFolders_DataTypeCheck = null;
            this.lstIncludeFolder_DataTypeCheck = null;
            this.ScanProgress = null;
            this.mbStop = false;

            this.LogInitiate();
            // Creates the result table now, so ScanResult is not null before the first scan.
            ResetScanResult();
        }
        /// <summary>
        /// Setting this to true makes the running scan return false at its next check, and the
        /// progress handlers pass it on to the active reader or filter.
        /// </summary>
        public bool Stop
        {
            get { return this.mbStop; }
            set { this.mbStop = value; }
        }
        /// <summary>
        /// Filled by ExportDataTableToScanResult; null after Dispose.
        /// </summary>
        public DataTable ScanResult
        {
            get { return mdtScanResult; }            
        }
        /// <summary>
        /// Must be set before Scan: Initiate reads and rewrites its FileSystemScanOptions, and with
        /// it null the scan fails inside ScanFileSystem and returns false.
        /// </summary>
        public cWhat2Search What2Search
        {
            get { return this.mo2Search; }
            set { this.mo2Search = value; }
        }
        /// <summary>
        /// Copies cGlobal's Logging and Area values into the logger and sets the class name it
        /// writes with.
        /// </summary>
        private void LogInitiate()
        {
            this.moLogger.Logging = cGlobal.Logging; ;
            this.moLogger.Area = cGlobal.Area;
            this.moLogger.ClassName = "cFileSystem";
        }
        /// <summary>
        /// Builds the table on first use and clears its rows on every call, keeping the same
        /// instance.
        /// </summary>
        private void ResetScanResult()
        {
            try
            {
                if (this.mdtScanResult == null)
                {
                    this.mdtScanResult = new DataTable();
                    // ExportDataTableToScanResult fills these columns by position, so this order
                    // must stay in step with its seven-value array.
                    this.mdtScanResult.Columns.Add("Name");
                    this.mdtScanResult.Columns.Add("Type");
                    this.mdtScanResult.Columns.Add("VirusName");
                    this.mdtScanResult.Columns.Add("File Path");
                    this.mdtScanResult.Columns.Add("File Name");
                    this.mdtScanResult.Columns.Add("File Size");
                    this.mdtScanResult.Columns.Add("AccessType");
                }
                mdtScanResult.Rows.Clear();
            }
            catch (Exception oExc)
            {
                this.moLogger.WriteLog("ResetScanResult", oExc.Message);
            }
        }
        /// <summary>
        /// Prepares one run: empties the queue, restarts the status counters and start time, and
        /// clears old results. It then rewrites the inclusion extensions and folder list in the
        /// caller's options and rebuilds the built-in exclusions for each drive that is ready at
        /// this moment.
        /// </summary>
        private void Initiate()
        {
            // A new queue per run, so paths from an earlier scan are not carried into this one.
            oExtractedFile = new ArrayList();

            // A fresh status object per run; a listener that kept the previous one gets no further
            // updates through it.
            this.mo2StatusEvent = new cProgressEventArg();
            this.mo2StatusEvent.Progress = 0;
            this.mo2StatusEvent.StartTime = System.DateTime.Now;
            this.mo2StatusEvent.CustomStatus = this.mo2StatusEvent.FileName = string.Empty;
            
            ResetScanResult();

            string agentFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // Parent of the local application data folder, for example C:\Users\name\AppData for
            // C:\Users\name\AppData\Local; registered below as an excluded tree.
            string dATAFolder = Path.GetDirectoryName(agentFolder);

            // Init Inclusion-Extensions
            #region InclExt
            switch (this.mo2Search.ScanOptions.FileSystemScanOptions.FileTypeScanOptions)
            {
                // Adds the archive extensions missing from the caller's list and keeps everything
                // already there; ListContains compares exactly, so an entry such as ".7Z" would
                // not stop ".7z" being added.
                case SearchInFilters.Compressed:
                    #region
                    if (!ListContains(mo2Search.ScanOptions.FileSystemScanOptions.InclusionList, ".7z"))
                    {
                        mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".7z");
                    }
                    if (!ListContains(mo2Search.ScanOptions.FileSystemScanOptions.InclusionList, ".ar"))
                    {
                        mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".ar");
                    }
                    if (!ListContains(mo2Search.ScanOptions.FileSystemScanOptions.InclusionList, ".arc"))
                    {
                        mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".arc");
                    }
                    if (!ListContains(mo2Search.ScanOptions.FileSystemScanOptions.InclusionList, ".arj"))
                    {
                        mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".arj");
                    }
                    if (!ListContains(mo2Search.ScanOptions.FileSystemScanOptions.InclusionList, ".bz2"))
                    {
                        mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".bz2");
                    }
                    if (!ListContains(mo2Search.ScanOptions.FileSystemScanOptions.InclusionList, ".cab"))
                    {
                        mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".cab");
                    }
                    if (!ListContains(mo2Search.ScanOptions.FileSystemScanOptions.InclusionList, ".cpio"))
                    {
                        mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".cpio");
                    }
                    #endregion
                    break;

                // Both options replace the list with the single wildcard entry, so every file is
                // enumerated, and pass the exclusion list to cGlobal.AddToExclusionList.
                case SearchInFilters.Office:
                case SearchInFilters.SearchInAllFilesTypes:
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Clear();
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add("*.*");
                    cGlobal.AddToExclusionList(mo2Search.ScanOptions.FileSystemScanOptions.ExclusionList);
                    break;
                // Any other value replaces the caller's list with this fixed set of seven
                // extensions.
                default:
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Clear();
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".7z");
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".rar");
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".zip");
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".docx");
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".pdf");
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".xls");
                    mo2Search.ScanOptions.FileSystemScanOptions.InclusionList.Add(".xlsx");
                    break;
            }
            #endregion

            //Init Path to scan
            cIncludeExcludeFolder oFolder = null;
            string sFolder = string.Empty;
            #region InclFolder
            // Values without a case here leave IncludeFolderList unchanged.
            switch (this.mo2Search.ScanOptions.FileSystemScanOptions.SearchLocationOptions)
            {
                // Replaces the caller's folders with the Personal and Desktop folders, each
                // searched with subfolders.
                case FileSearchLocationOptions.SearchInUserProfile:
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Clear();
                    sFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    oFolder = new cIncludeExcludeFolder(sFolder, true);
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(oFolder);

                    sFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    oFolder = new cIncludeExcludeFolder(sFolder, true);
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(oFolder);
                    break;
                // MyDocuments scans the Personal folder, the same as the first entry of
                // SearchInUserProfile.
                case FileSearchLocationOptions.MyDocuments:
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Clear();
                    sFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    oFolder = new cIncludeExcludeFolder(sFolder, true);
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(oFolder);
                    break;
                // Uses the expanded %ALLUSERSPROFILE% value as the only root.
                case FileSearchLocationOptions.SearchInCommonDocumentsFolder:
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Clear();
                    sFolder = Environment.ExpandEnvironmentVariables("%ALLUSERSPROFILE%");
                    oFolder = new cIncludeExcludeFolder(sFolder, true);
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(oFolder);
                    break;
                // Adds the root of each drive that is ready, such as "C:\"; a drive that is not
                // ready now is left out for the whole run.
                case FileSearchLocationOptions.SearchInAllLocalDrives:
                    this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Clear();
                    DriveInfo[] oDriveArray = DriveInfo.GetDrives();
                    foreach (DriveInfo oDrive in oDriveArray)
                    {
                        if (oDrive.IsReady)
                        {
                            oFolder = new cIncludeExcludeFolder(oDrive.Name, true);
                            this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList.Add(oFolder);
                        }
                    }
                    if (oDriveArray != null)
                    {
                        oDriveArray = null;
                    }
                    break;
                // SearchInCustomLocations leaves the caller's IncludeFolderList as given.
                case FileSearchLocationOptions.SearchInCustomLocations:
                    break;
            }
            #endregion

            //New Exclusions
            #region exclFilters
            lstDocExcludeFiles = new List<string>();
            // Joined below to each drive root and compared by exact lower-cased full path, so
            // these names skip only files lying directly in a drive root, not same-named files in
            // subfolders.
            lstDocExcludeFiles.Add("at.dat");
            lstDocExcludeFiles.Add("au.dat");
            lstDocExcludeFiles.Add("tmp");
            lstDocExcludeFiles.Add("moe.dat");
            lstDocExcludeFiles.Add("IndexerVolumeGuid");
            lstDocExcludeFiles.Add("at0bae1.tmp");
            lstDocExcludeFiles.Add("time.dat");
            lstDocExcludeFiles.Add("index.dat");
            #endregion

            #region Exclu
            // Joined below to each ready drive root, giving paths such as "C:\windows".
            lstExcludeFolders_DataTypeCheck = new List<string>();
            lstExcludeFolders_DataTypeCheck.Add("system volume information");
            lstExcludeFolders_DataTypeCheck.Add("appdata");
            lstExcludeFolders_DataTypeCheck.Add("windows");

            // Drives are read again here, apart from the include list, so the built-in exclusions
            // cover every ready drive even when only a custom folder is scanned.
            DriveInfo[] oDrives = DriveInfo.GetDrives();
            cIncludeExcludeFolder oExcludeFolder = null;
            lstExcludePaths_DataTypCheck = new List<string>();
            lstIncludeFolder_DataTypeCheck = new List<cIncludeExcludeFolder>();

            // Registered with IncludeSubDirectory true, so the prefix search in GetExcludePosition
            // skips every folder under it.
            oExcludeFolder = new cIncludeExcludeFolder(dATAFolder, true);
            lstIncludeFolder_DataTypeCheck.Add(oExcludeFolder);
            oExcludeFolder = null;

            foreach (DriveInfo oDrive in oDrives)
            {
                if (oDrive.IsReady)
                {
                    foreach (string sExcludeFolder in lstExcludeFolders_DataTypeCheck)
                    {
                        // For drive "C:\" and name "appdata" this gives "C:\appdata";
                        // GetExcludePosition compares paths with case, so it matches a scanned
                        // path only when the case agrees.
                        string sPath = Path.Combine(oDrive.Name, sExcludeFolder);
                        oExcludeFolder = new cIncludeExcludeFolder(sPath, true);
                        lstIncludeFolder_DataTypeCheck.Add(oExcludeFolder);
                    }
                    foreach (string sExcludeFile in lstDocExcludeFiles)
                    {
                        string sPath = Path.Combine(oDrive.Name, sExcludeFile);
                        // Lower-cased to match the lower-cased file path compared in
                        // GetFilesBasedOnTimeFilter.
                        sPath = sPath.ToLower();
                        lstExcludePaths_DataTypCheck.Add(sPath);
                    }
                }
            }
            if (oDrives != null)
            {
                oDrives = null;
            }
            #endregion
        }

        /// <summary>
        /// Returns false for a null list or when Contains throws, and otherwise the result of an
        /// exact, case-sensitive match.
        /// </summary>
        private bool ListContains(List<string> lstItems, string sItem)
        {
            bool bContains = false;
            try
            {
                if (lstItems != null)
                {
                    return lstItems.Contains(sItem);
                }
            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("ListContains", oExc.Message);
            }
            return bContains;
        }

        /// <summary>
        /// Decides whether a file joins the scan queue. It returns true only when the file passes
        /// the date option, the size limit, the extension exclusions and the built-in path
        /// exclusions, in that order. Any exception, such as for a file removed meanwhile, leaves
        /// the result false, so the file is skipped.
        /// </summary>
        private bool GetFilesBasedOnTimeFilter(string sFile)
        {
            bool bFilter = false;
            cFileSystemScanOptions oScanOptions = mo2Search.ScanOptions.FileSystemScanOptions;
            try
            {
                DateTime dtCreate = File.GetCreationTime(sFile);
                DateTime dtLastWrite = File.GetLastWriteTime(sFile);
                switch (oScanOptions.CheckNewFilesOnly)
                {
                    case SearchInSpecificTime.SearchIrrespectiveOfTime:
                        break;
                    // A file is dropped only if both its creation and last-write times are after
                    // CheckDate; one of them on or before the date is enough to keep it.
                    case SearchInSpecificTime.SearchInBeforeSpecificDate:
                        if (dtCreate > oScanOptions.CheckDate && dtLastWrite > oScanOptions.CheckDate)
                        {
                            return bFilter;
                        }
                        break;
                    // Mirror rule: the file is dropped only if both times are before CheckDate.
                    case SearchInSpecificTime.SearchInAfterSpecificDate:
                        if (dtCreate < oScanOptions.CheckDate && dtLastWrite < oScanOptions.CheckDate)
                        {
                            return bFilter;
                        }
                        break;
                    // Kept when either time falls in the current year, so a file created in an
                    // earlier year but written this year passes.
                    case SearchInSpecificTime.YearNow:
                        if (dtCreate.Year != System.DateTime.Now.Year && dtLastWrite.Year != System.DateTime.Now.Year)
                        {
                            return bFilter;
                        }
                        break;
                }
                // The length goes through cGlobal.GetSizeInMBFromBytes and is compared with
                // MaxSizeLimit; a value equal to the limit still passes.
                if (oScanOptions.SizeLimit)
                {
                    FileInfo oFileInfo = new FileInfo(sFile);
                    double dFileSize = cGlobal.GetSizeInMBFromBytes(oFileInfo.Length);
                    if (dFileSize > oScanOptions.MaxSizeLimit)
                    {
                        return bFilter;
                    }
                    oFileInfo = null;
                    dFileSize = 0;
                }

                if (oScanOptions.ExclusionList != null)
                {
                    if (oScanOptions.ExclusionList.Count > 0)
                    {
                        string fileExtension = Path.GetExtension(sFile);
                        if (string.IsNullOrEmpty(fileExtension)) { }
                        else
                        {
                            // Strips the leading dot and lower-cases, so "Report.PDF" is checked
                            // as "pdf"; entries in ExclusionList must use that form to match.
                            // Files with no extension skip this check.
                            string exclusionExt = fileExtension.Substring(1);
                            exclusionExt = exclusionExt.ToLower();
                            if (oScanOptions.ExclusionList.Contains(exclusionExt))
                            {
                                return bFilter;
                            }
                        }
                    }
                }

                string _filepath = sFile;
                if (!string.IsNullOrEmpty(_filepath))
                {
                    _filepath = _filepath.ToLower();
                }
                // Only exact full-path matches, such as "c:\index.dat", are rejected here.
                if (lstExcludePaths_DataTypCheck.Contains(_filepath))
                {
                    return bFilter;
                }

                //default filter
                bFilter = true;
            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("GetFilesBasedOnTimeFilter", oExc.Message);
            }
            oScanOptions = null;

            return bFilter;
        }

        /// <summary>
        /// Returns the filter's findings for one file as a copied table, or an empty table without
        /// columns when nothing is found, the text can't be read, or Stop was set while reading.
        /// The optional table is passed to cFilterText.ProcessText as given.
        /// </summary>
        private DataTable GetFileContent(string sFile, DataTable dtExtractedFile = null)
        {
            cFilterText oFilter = new cFilterText();
            // Both helpers report progress through this class, so the same ScanProgress listeners
            // hear from them and Stop can be pushed into whichever helper is running.
            oFilter.ScanProgress += new cFilterText.delScanProgress(ScanProgressHandler);
            oFilter.What2search = this.mo2Search;
            oFilter.CallingModule = eCallingModule.FileSystem;

            cGetText oGetText = new cGetText();
            oGetText.ReadProgress += new cGetText.delReadProgress(ReadProgressHandler);
            DataTable dtResult = new DataTable();
            try
            {
                //Get text from the file
                string sText = oGetText.GetText(sFile);

                // Checked after reading, so a stop raised during a long extraction does not go on
                // to filtering.
                if (mbStop == true)
                {
                    return dtResult;
                }

                //Process and filter the text
                if (oFilter.ProcessText(sText, dtExtractedFile))
                {
                    // Copied because the filter is disposed in the finally block below; the copy
                    // outlives it.
                    dtResult = oFilter.Result.Copy();
                }
            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("GetFileContent", oExc.Message);
            }
            finally
            {
                oFilter.Dispose();
                oFilter = null;
                oGetText = null;
            }
            return dtResult;
        }
        /// <summary>
        /// Re-raises ScanProgress with this scan's own status object rather than anything from the
        /// filter. It expects oPara to be the cFilterText that raised the event and sets that
        /// filter's Stop when this scan has been stopped.
        /// </summary>
        private void ScanProgressHandler(object oPara)
        {
            cFilterText fl = null;

            if (ScanProgress != null)
            {
                ScanProgress(this, mo2StatusEvent);
            }
            if (mbStop == true)
            {
                fl = (cFilterText)oPara;
                fl.Stop = true;
            }
        }
        /// <summary>
        /// Same pattern for the text reader: its own progress argument is not forwarded, only the
        /// scan status, and oPara is cast to cGetText to pass Stop on.
        /// </summary>
        private void ReadProgressHandler(object oPara, cProgressEventArg oProgress)
        {
            cGetText gt = null;

            if (ScanProgress != null)
            {
                ScanProgress(this, mo2StatusEvent);
            }
            if (mbStop == true)
            {
                gt = (cGetText)oPara;
                gt.Stop = true;
            }
        }
        /// <summary>
        /// Copies each row of the filter result into ScanResult, adding the file's path and name,
        /// and raises ItemFoundProgress per row. Returns true when all rows were copied, when the
        /// table is null, and also when Stop cut the loop short; false only after an exception.
        /// </summary>
        private bool ExportDataTableToScanResult(string FilePath, string FileName, DataTable dtExtractedFile)
        {
            bool bFlag = false;
            try
            {
                if (dtExtractedFile != null)
                {
                    foreach (DataRow dr in dtExtractedFile.Rows)
                    {
                        if (mbStop == true)
                        {
                            break;
                        }

                        object[] oArray = new object[7];
                        oArray[0] = dr[0];
                        oArray[1] = dr[1];
                        oArray[2] = dr[2];
                        oArray[3] = FilePath;
                        oArray[4] = FileName;
                        // Source columns 3 and 4 go to File Size and AccessType, after the two
                        // path values placed at positions 3 and 4.
                        oArray[5] = dr[3];
                        oArray[6] = dr[4];
                        mdtScanResult.Rows.Add(oArray);
                        if (ItemFoundProgress != null)
                        {
                            if (mdtScanResult != null)
                            {
                                // The count includes the row just added, so the first finding
                                // reports 1.
                                ItemFoundProgress(mdtScanResult.Rows.Count, oArray);
                            }
                        }
                        oArray = null;
                    }
                }
                bFlag = true;
            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("ExportDataTableToScanResult", oExc.Message);
            }
            return bFlag;
        }

        #endregion

        /// <summary>
        /// A false result from ScanFileSystem sets "Scan Stopped By user" when mbStop is set and
        /// the "Not able to scan" message otherwise; a true result leaves the status text as is.
        /// Callers that show CustomStatus see that text as written.
        /// </summary>
        public bool Scan(DataTable exclusionListInRecentScan = null)
        {
            bool bScan = false;
            try
            {
                bScan = ScanFileSystem(exclusionListInRecentScan);
                if (bScan == false && mbStop == false)
                {
                    this.mo2StatusEvent.FileName = string.Empty;
                    this.mo2StatusEvent.Path = string.Empty;
                    this.mo2StatusEvent.CustomStatus = "Not able to scan file system for Malicious threat";
                }
                else
                {
                    if (mbStop == true)
                    {
                        this.mo2StatusEvent.CustomStatus = "Scan Stopped By user";
                    }
                }
                // Raised in every outcome, so listeners get the final status text.
                if (this.ScanProgress != null)
                {
                    this.ScanProgress(this, this.mo2StatusEvent);
                }
            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("Scan", oExc.Message);
            }
            return bScan;
        }
        /// <summary>
        /// Runs both phases and returns true when it gets through them, and false when Stop ends it
        /// or an exception escapes a step. Folder errors caught inside the walk do not change the
        /// result, so true does not mean every folder was read.
        /// </summary>
        public bool ScanFileSystem(DataTable ExclusionListInRecentScan = null)
        {
            bool bFlag = true;
            try
            {
                //Stop                             
                this.mbStop = false;


                // Initiate rewrites the caller's InclusionList and IncludeFolderList for every
                // option except SearchInCustomLocations and SearchInFilters.Compressed, so the scan options
                // object is changed by every scan.
                Initiate();

                // Each include entry is looked up against the exclusions first; a root excluded
                // together with its subtree is skipped entirely.
                foreach (cIncludeExcludeFolder oFolder in this.mo2Search.ScanOptions.FileSystemScanOptions.IncludeFolderList)
                {
                    if (mbStop == true)
                    {
                        return false;
                    }

                    #region GetExcludeSts

                    bool bIsExcludePath = false;
                    int nPathPosition = GetExcludePosition(oFolder, out bIsExcludePath);

                    // -1 means no exclusion applies: scan the folder's own files, then its
                    // subfolders if the entry asks for them.
                    if (nPathPosition == -1)
                    {
                        #region NoExcludion

                        GetFilesFromFolder(oFolder.Path);

                        if (mbStop == true)
                        {
                            return false;
                        }

                        if (oFolder.IncludeSubDirectory == true)
                        {
                            GetFilesFromSubFolder(oFolder.Path);

                            if (mbStop == true)
                            {
                                return false;
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        cIncludeExcludeFolder obcIncludeExcludeFolder = null;
                        // bIsExcludePath says which list the index refers to: false for the
                        // caller's ExcludeFolderList, true for the built-in list.
                        if (bIsExcludePath == false)
                        {
                            obcIncludeExcludeFolder = this.mo2Search.ScanOptions.FileSystemScanOptions.ExcludeFolderList[nPathPosition];
                        }
                        else
                        {
                            obcIncludeExcludeFolder = this.lstIncludeFolder_DataTypeCheck[nPathPosition];
                        }

                        if (obcIncludeExcludeFolder != null)
                        {
                            // An exclusion without IncludeSubDirectory covers only the folder
                            // itself, so its files are skipped but its subfolders are still
                            // walked; one with the flag set skips the whole tree. The prefix
                            // search only matches entries with the flag set, so the false case can
                            // only come from the exact IndexOf match.
                            if (obcIncludeExcludeFolder.IncludeSubDirectory == false)
                            {
                                GetFilesFromSubFolder(obcIncludeExcludeFolder.Path);
                                if (mbStop == true)
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    #endregion
                }

                #region ScanFile

                // With nothing queued the second phase is skipped and the scan still returns true.
                if (oExtractedFile.Count > 0)
                {

                    // MaxLimit and Progress let listeners show a fraction: with 3 queued files,
                    // Progress goes 1, 2, 3 against a limit of 3.
                    mo2StatusEvent.MaxLimit = oExtractedFile.Count;

                    foreach (string sTxtExtractFile in oExtractedFile)
                    {
                        mo2StatusEvent.Progress += 1;
                        this.mo2StatusEvent.FileName = Path.GetFileName(sTxtExtractFile);
                        this.mo2StatusEvent.Path = Path.GetDirectoryName(sTxtExtractFile);
                        // The status is sent before the file is read, so the name shown is the
                        // file now being worked on.
                        mo2StatusEvent.CustomStatus = "Scanning: " + mo2StatusEvent.FileName;
                        if (this.ScanProgress != null)
                        {
                            this.ScanProgress(this, this.mo2StatusEvent);
                        }
                        if (mbStop == true)
                        {
                            return false;
                        }

                        //Scan the fiile                        
                        DataTable dtExtractedFile = this.GetFileContent(sTxtExtractFile, ExclusionListInRecentScan);

                        //Add the associated threats in ScanResult if any
                        string sFileName = Path.GetFileName(sTxtExtractFile);
                        this.ExportDataTableToScanResult(sTxtExtractFile, sFileName, dtExtractedFile);
                        if (dtExtractedFile != null)
                        {
                            // The per-file table is released right after its rows are copied, so
                            // only ScanResult grows over the run.
                            dtExtractedFile.Clear();
                            dtExtractedFile.Dispose();
                            dtExtractedFile = null;
                        }                       

                        //Create the STOP ability
                        if (mbStop == true)
                        {
                            return false;
                        }
                    }
                }

                #endregion

            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("ScanFileSystem", oExc.Message);
                bFlag = false;
            }
            return bFlag;
        }
        /// <summary>
        /// Walks the children of dirPath depth first: each child not skipped by attribute, name or
        /// exclusion has its files queued and is then recursed into. Access-denied and too-long
        /// paths are ignored silently and leave the rest of that subtree unvisited; other errors
        /// are logged. Recursion depth follows folder depth, and inner results are not checked,
        /// only mbStop.
        /// </summary>
        private bool GetFilesFromSubFolder(string dirPath)
        {
            bool bFlag = true;

            // With the separator added, a bare drive such as "C:" names its root rather than the
            // drive's current folder.
            if (!dirPath.EndsWith("\\"))
            {
                //dirpath does not contain folder name with trailing \\, and so add it
                dirPath = dirPath + "\\";
            }

            try
            {
                DirectoryInfo info = new DirectoryInfo(dirPath);
                DirectoryInfo[] subDirs = info.GetDirectories();
                foreach (DirectoryInfo subDirInfo in subDirs)
                {
                    if (mbStop == true)
                    {
                        return false;
                    }

                    // System-attribute folders are skipped before any exclusion lookup, together
                    // with their whole subtree.
                    if ((subDirInfo.Attributes & FileAttributes.System) == FileAttributes.System)
                    {
                        //System directories ignored
                        continue;
                    }

                    string sSubDirPath = subDirInfo.FullName;
                    string filename = subDirInfo.Name.ToLower();
                    // The name check ignores case but is exact, so "Program Files" is skipped
                    // while "Program Files (x86)" is not.
                    if (filename == "windows" || filename == "program files" || filename == "programfiles")
                    {
                        continue;
                    }
                    // Reparse points such as junctions are not followed, which keeps the walk from
                    // entering a folder twice or looping through a link back up the tree.
                    if ((subDirInfo.Attributes & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint)
                    {
                        //junction points ignored
                        continue;
                    }

                    // Built with IncludeSubDirectory false only for the lookup; the exact IndexOf
                    // in GetExcludePosition relies on cIncludeExcludeFolder's equality.
                    cIncludeExcludeFolder folder = new cIncludeExcludeFolder(sSubDirPath, false);
                    bool bIsExcludePath = false;
                    int nPathPosition = GetExcludePosition(folder, out bIsExcludePath);
                    if (nPathPosition == -1)
                    {
                        #region NoExclusion
                        // The status text and Path are set separately, so listeners can show the
                        // folder being entered.
                        this.mo2StatusEvent.CustomStatus = "Directory: ";
                        this.mo2StatusEvent.Path = sSubDirPath;
                        if (this.ScanProgress != null)
                        {
                            this.ScanProgress(this, this.mo2StatusEvent);
                        }

                        if (mbStop == true)
                        {
                            return false;
                        }

                        GetFilesFromFolder(sSubDirPath);

                        if (mbStop == true)
                        {
                            return false;
                        }

                        // folder.Path equals sSubDirPath, so recursion continues into this child's
                        // own children.
                        GetFilesFromSubFolder(folder.Path);

                        if (mbStop == true)
                        {
                            return false;
                        }
                        #endregion
                    }
                    else
                    {
                        cIncludeExcludeFolder obcIncludeExcludeFolder = null;
                        if (bIsExcludePath == false)
                        {
                            obcIncludeExcludeFolder = this.mo2Search.ScanOptions.FileSystemScanOptions.ExcludeFolderList[nPathPosition];
                        }
                        else
                        {
                            obcIncludeExcludeFolder = this.lstIncludeFolder_DataTypeCheck[nPathPosition];
                        }

                        if (obcIncludeExcludeFolder != null)
                        {
                            // Same rule as in ScanFileSystem: an exclusion for this folder alone
                            // skips its files but still walks its children.
                            if (obcIncludeExcludeFolder.IncludeSubDirectory == false)
                            {
                                GetFilesFromSubFolder(sSubDirPath);
                                if (mbStop == true)
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                if (info != null)
                {
                    info = null;
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (PathTooLongException)
            {
            }
            catch (Exception oExc)
            {
                // Logged with the exception type and folder; the walk of this folder stops and
                // returns false, while the caller carries on with its other children.
                moLogger.WriteLog("GetFilesFromSubfolder: " + oExc.GetType().Name + ": " + dirPath, oExc.Message);
                bFlag = false;
            }
            return bFlag;
        }

        /// <summary>
        /// Finds the exclusion entry that covers a folder and returns its index, or -1 when none
        /// does. It checks the caller's ExcludeFolderList first, by exact IndexOf and then by path
        /// prefix, and only then the built-in list, setting bIsExcludePath for a match there. If
        /// the lookup throws, for example on a null ExcludeFolderList, the error is logged and -1
        /// comes back, so the folder is scanned.
        /// </summary>
        private int GetExcludePosition(cIncludeExcludeFolder folder, out bool bIsExcludePath)
        {
            int nPathPosition = -1;
            bIsExcludePath = false;
            string sPathTobeScanned = folder.Path;

            try
            {
                List<cIncludeExcludeFolder> lstExcludeFolder = this.mo2Search.ScanOptions.FileSystemScanOptions.ExcludeFolderList;
                nPathPosition = lstExcludeFolder.IndexOf(folder);
                if (nPathPosition == -1)
                {
                    #region	Contains
                    int listIterator = lstExcludeFolder.Count;
                    for (int iIndex = 0; iIndex < listIterator; iIndex++)
                    {
                        cIncludeExcludeFolder excludePath = lstExcludeFolder[iIndex];
                        // Only entries that include subdirectories can cover a deeper path; the
                        // others match by equality alone.
                        if (excludePath.IncludeSubDirectory == true)
                        {
                            string sExcludPath = excludePath.Path;
                            int i1 = sPathTobeScanned.IndexOf(sExcludPath);
                            if (i1 != -1)
                            {
                                int i2 = 0;
                                // Finds the first separator at or after the exclusion's length;
                                // the text before it must equal the exclusion path. With exclusion
                                // "C:\Data", "C:\Data\Sub" gives index 7 and prefix "C:\Data", a
                                // match; "C:\DataX\Sub" gives 8 and "C:\DataX", no match, so a
                                // shared start of a name is not enough.
                                i2 = sPathTobeScanned.IndexOf(@"\", sExcludPath.Length);
                                // A path equal to the exclusion has no separator after it, gives
                                // -1 here and relies on the IndexOf check above.
                                if (i2 != -1)
                                {
                                    string sSubPath = sPathTobeScanned.Substring(0, i2);
                                    if (sSubPath == sExcludPath)
                                    {
                                        nPathPosition = iIndex;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    #endregion Contains
                }


                // The built-in list is consulted only when the caller's list gave no match, so a
                // caller entry takes priority and is reported with bIsExcludePath false.
                if (nPathPosition == -1)
                {
                    //Also check to see the folder does not contain in DataType filter

                    nPathPosition = lstIncludeFolder_DataTypeCheck.IndexOf(folder);
                    if (nPathPosition == -1)
                    {
                        #region	Contains
                        int listIterator = lstIncludeFolder_DataTypeCheck.Count;
                        for (int iIndex = 0; iIndex < listIterator; iIndex++)
                        {
                            cIncludeExcludeFolder includePath = this.lstIncludeFolder_DataTypeCheck[iIndex];
                            if (includePath.IncludeSubDirectory == true)
                            {
                                string sIncludedpath = includePath.Path;
                                int i1 = sPathTobeScanned.IndexOf(sIncludedpath);
                                if (i1 != -1)
                                {
                                    int i2 = -1;
                                    i2 = sPathTobeScanned.IndexOf(@"\", sIncludedpath.Length);
                                    if (i2 != -1)
                                    {
                                        string sSubPath = sPathTobeScanned.Substring(0, i2);
                                        if (sSubPath == sIncludedpath)
                                        {
                                            nPathPosition = iIndex;
                                            bIsExcludePath = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion Contains
                    }
                    else
                    {
                        // An exact match in the built-in list is flagged the same way as a prefix
                        // match.
                        bIsExcludePath = true;
                    }
                }
            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("GetExcludePosition", oExc.Message);
            }
            return nPathPosition;

        }

        /// <summary>
        /// Queues the files lying directly in dirPath, without recursion, that match an inclusion
        /// entry and pass GetFilesBasedOnTimeFilter, skipping system files. Access-denied and
        /// too-long paths are ignored, other errors are logged and give false, and Stop ends it at
        /// the next file.
        /// </summary>
        private bool GetFilesFromFolder(string dirPath)
        {
            bool bFlag = true;

            if (!dirPath.EndsWith("\\"))
            {
                dirPath = dirPath + "\\";
            }

            try
            {

                foreach (string fileType in mo2Search.ScanOptions.FileSystemScanOptions.InclusionList)
                {
                    // A leading-dot entry becomes a wildcard pattern, ".pdf" giving "*.pdf"; other
                    // entries such as "*.*" are used as given.
                    string searchPattern = (fileType != null && fileType.StartsWith(".")) ? "*" + fileType : fileType;
                    // Directory.GetFiles matches a three-letter extension pattern against longer
                    // extensions too, so "*.xls" also returns "book.xlsx"; the extension
                    // comparison further down keeps only exact matches unless the entry is "*.*".
                    foreach (string file in Directory.GetFiles(dirPath, searchPattern))
                    {
                        if (mbStop == true)
                        {
                            bFlag = false;
                            return bFlag;
                        }

                        string filePath = file.ToString();

                        if (!string.IsNullOrEmpty(filePath))
                        {
                            FileInfo fileInfo = new FileInfo(filePath);
                            if (fileInfo.Exists == true)
                            {
                                // System files are dropped before filtering and without raising
                                // progress.
                                if ((fileInfo.Attributes & FileAttributes.System) == FileAttributes.System)
                                {
                                    //System files ignored     
                                    continue;
                                }
                            }
                            fileInfo = null;
                        }

                        //Multiple Include Factor
                        if (fileType == "*.*" || Path.GetExtension(filePath).ToLower() == Path.GetExtension(fileType).ToLower())
                        {
                            if (GetFilesBasedOnTimeFilter(filePath))
                            {
                                // Keeps a path once even when it is reached again through another
                                // include root or a repeated inclusion entry.
                                if (oExtractedFile.IndexOf(filePath) == -1)
                                {
                                    oExtractedFile.Add(filePath);
                                }
                            }
                        }

                        // Raised for each enumerated file that is not a system file, whether or
                        // not it was queued, so listeners get a call per file even when none are
                        // queued.
                        if (ScanProgress != null)
                        {
                            ScanProgress(this, mo2StatusEvent);
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (PathTooLongException)
            {
            }
            catch (Exception oExc)
            {
                moLogger.WriteLog("GetFilesFromFolder: " + oExc.GetType().Name + ": " + dirPath, oExc.Message);
                bFlag = false;
            }
            return bFlag;
        }
        /// <summary>
        /// Clears and disposes the result table and drops the other references; after this
        /// ScanResult returns null.
        /// </summary>
        public void Dispose()
        {
            if (moLogger != null)
            {
                moLogger = null;
            }
            if (mdtScanResult != null)
            {
                mdtScanResult.Clear();
                mdtScanResult.Dispose();
                mdtScanResult = null;
            }
            if (oExtractedFile != null)
            {
                oExtractedFile.Clear();
                oExtractedFile = null;
            }
            if (mo2StatusEvent != null)
            {
                mo2StatusEvent = null;
            }

            GC.SuppressFinalize(this);
        }
    }
}
