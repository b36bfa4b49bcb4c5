/*
 * Wraps a native library, IdentityCure.dll, that finds and deletes browser caches, recent-item
 * history and temporary internet files, and checks whether Chrome, Safari and Firefox are
 * installed. Scan first resets the native result store. It then asks each source to enumerate its
 * items and report a count, and sums those counts. It reads that many item records back as
 * CPrivacyItem structs and copies them into a reused DataTable, raising ScanProgress as it goes.
 * The items from the last scan stay in oCPrivacyItem for CleanAllRelated, while the per-browser
 * Clean methods call the native cleaners directly. Setting Stop to true signals the native side
 * and makes later managed calls skip their work. The public calls into the library catch
 * exceptions, log them and return 0, false or an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using Microsoft.Win32;
using System.IO;

namespace ElreTia
{
    /// <summary>
    /// Per-instance state is the stop flag, the scan table and the item lists. The native functions
    /// take no handle, so whatever results the library keeps are not tied to one instance of this
    /// class.
    /// </summary>
    public class cPrivacyProtector
    {
        #region IDC 

        #region Cache related implementation

        /// <summary>
        /// Each Privacy_* or GetAll_* entry point runs one native enumeration. The wrappers below
        /// then call the matching GetTotalCount_* function to read how many items that run found,
        /// as a double.
        /// </summary>
        [DllImport("IdentityCure.dll", EntryPoint = "Privacy_WindocHis")]
        private static extern int Privacy_WindocHis();

        [DllImport("IdentityCure.dll", EntryPoint = "Privacy_FFCache")]
        private static extern int Privacy_FFCache();

        [DllImport("IdentityCure.dll", EntryPoint = "GetAll_TemporaryInternetFilesFolder")]
        private static extern int GetAll_TemporaryInternetFilesFolder();

        [DllImport("IdentityCure.dll", EntryPoint = "Privacy_Safari_InternetCacheFolder")]
        private static extern int Privacy_Safari_InternetCacheFolder();

        [DllImport("IdentityCure.dll", EntryPoint = "Privacy_GChrom_Cache")]
        private static extern int Privacy_GChrom_Cache();

        [DllImport("IdentityCure.dll", EntryPoint = "Privacy_MSEdge_Cache")]
        private static extern int Privacy_MSEdge_Cache();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCount_WindocHis")]
        private static extern double GetTotalCount_WindocHis();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCount_FFCache")]
        private static extern double GetTotalCount_FFCache();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCount_TIFF")]
        private static extern double GetTotalCount_TIFF();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCount_SafariCache")]
        private static extern double GetTotalCount_SafariCache();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCount_GChrom_Cache")]
        private static extern double GetTotalCount_GChrom_Cache();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCount_MSEdge_Cache")]
        private static extern double GetTotalCount_MSEdge_Cache();


        /// <summary>
        /// Only GetDetailsD and CleanD name StdCall explicitly; the other imports use the DllImport
        /// default calling convention, Winapi.
        /// </summary>
        [DllImport("IdentityCure.dll", EntryPoint = "GetDetailsD", CallingConvention = CallingConvention.StdCall)]
        static extern IntPtr GetDetailsD(int Index);

        [DllImport("IdentityCure.dll", EntryPoint = "CleanD", CallingConvention = CallingConvention.StdCall)]
        static extern int CleanD(IntPtr items);

        /// <summary>
        /// The array is passed by reference, so the native side receives a pointer to the array
        /// pointer.
        /// </summary>
        [DllImport("IdentityCure.dll", EntryPoint = "GetResultsArray")]
        private static extern void GetResultsArray(ref CPrivacyItem[] ResultsArray);

        [DllImport("IdentityCure.dll", EntryPoint = "CleanAllCache")]
        private static extern int CleanAllCache(CPrivacyItem[] pPrivacyItems);

        [DllImport("IdentityCure.dll", EntryPoint = "GetResultsArrayCount")]
        private static extern int GetResultsArrayCount();


        [DllImport("IdentityCure.dll", EntryPoint = "Clean")]
        private static extern int Clean();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCleanItemCount")]
        private static extern double GetTotalCleanItemCount();

        [DllImport("IdentityCure.dll", EntryPoint = "GetTotalCleanFileSize")]
        private static extern double GetTotalCleanFileSize();

        [DllImport("IdentityCure.dll", EntryPoint = "ClearResults")]
        private static extern void ClearResults();


        [DllImport("IdentityCure.dll", EntryPoint = "Clean_MRU")]
        private static extern int Clean_MRU();

        [DllImport("IdentityCure.dll", EntryPoint = "Clean_TempIntFileFolder")]
        private static extern int Clean_TempIntFileFolder();

        [DllImport("IdentityCure.dll", EntryPoint = "Clean_Safari_InternetCacheFolder")]
        private static extern int Clean_Safari_InternetCacheFolder();

        [DllImport("IdentityCure.dll", EntryPoint = "Clean_googlechrome_Cache")]
        private static extern int Clean_googlechrome_Cache();

        [DllImport("IdentityCure.dll", EntryPoint = "Clean_Firefox_FFCache")]
        private static extern int Clean_Firefox_FFCache();

        /// <summary>
        /// No CharSet is given on this import, so the path string is marshalled with the DllImport
        /// default, ANSI, and the bool return is read as a 4-byte BOOL.
        /// </summary>
        [DllImport("IdentityCure.dll", EntryPoint = "Delete_TemporaryInternetFilesFolder")]
        private static extern bool Delete_TemporaryInternetFilesFolder(string path);

        [DllImport("IdentityCure.dll", EntryPoint = "DelTempFiles")]
        private static extern bool DelTempFiles();


        /// <summary>
        /// Called from the Stop setter whenever Stop is set to true.
        /// </summary>
        [DllImport("IdentityCure.dll", EntryPoint = "StopCleaning")]
        private static extern int StopCleaning();

        /// <summary>
        /// Scan calls this first, before ClearResults and before any enumeration.
        /// </summary>
        [DllImport("IdentityCure.dll", EntryPoint = "InitializeCleaning")]
        private static extern int InitializeCleaning();


        [DllImport("IdentityCure.dll", EntryPoint = "GetResultsAt")]
        private static extern void GetResultsAt(ref CPrivacyItem pPrivacyItem, int dwIndex);

        [DllImport("IdentityCure.dll", EntryPoint = "getTest")]
        private static extern void getTest(ref cTest oTest);

        #endregion "Cache related implementation"

        #region Events declaration
        public event delDeleteProgress DeleteProgress;

        public delegate void delDeleteProgress(object Sender, cProgressEventArg oProgress);

        public event delItemFoundProgress ItemFoundProgress;

        public delegate void delItemFoundProgress(int nItemFound, object[] itemFoundArray);

        public event delRedactProgress RedactProgress;
        public delegate void delRedactProgress(object Sender, cProgressEventArg oProgress);

        /// <summary>
        /// Scan raises this once per item read and once more at the end. Every call within one scan
        /// passes the same cProgressEventArg instance, so a handler that keeps the argument will
        /// see it change afterwards.
        /// </summary>
        public event delScanProgress ScanProgress;
        public delegate void delScanProgress(object Sender, cProgressEventArg oProgress);

        #endregion "Events declaration"

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct cTest
        {
            public bool b1;
            public int i1;
            public String s1;
        }

        /// <summary>
        /// The field order and types must match the native record exactly. LayoutKind.Sequential
        /// keeps declaration order, and CharSet.Unicode makes each string field a pointer to a
        /// UTF-16 string. Adding, removing or reordering fields breaks GetDetailsD, CleanD and
        /// CleanAllCache.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CPrivacyItem
        {
            public bool bRegKey;            // Key/File /* 4 byte bool */
            public Byte iCategory;          // Type of Data, Internet Explorer, IEP7, KeyCache etc /* U_Char 1 byte */
            public string sPath;            // Contains registry key path /* 2 byte pad , String address */
            public string sData;            // For registry reference, name of the registry key; Data key names /* string address */
            public int iData;               // Type of registry key /*  */
            public bool bClean;             // Clean the file or Not /* BOOL */ 
            public bool bReCycleBin;        // Delete To Recyle Bin /* */ 
            public double dFileSize;        // File Size  /* DOUBLE */
            public string sDataValue;       //File Name /* string address */
            public string sItemData;        // Item Data


            /// <summary>
            /// A struct constructor must assign every field. Strings start empty rather than null,
            /// bClean starts true and bReCycleBin false, so an item built here is marked to be
            /// cleaned and not sent to the Recycle Bin. The argument only sets bRegKey.
            /// </summary>
            public CPrivacyItem(bool regkey)
            {
                bRegKey = regkey;
                iCategory = 0;
                iData = 0;
                bClean = true;
                dFileSize = 0;
                bReCycleBin = false;
                sPath = string.Empty;
                sData = string.Empty;
                sDataValue = string.Empty;
                sItemData = string.Empty;
            }
        }

        #endregion "IDC"

        #region Variables

        /// <summary>
        /// Replaced with a new instance on each Scan that gets past the stop check.
        /// </summary>
        private cProgressEventArg oProgressArg;
        /// <summary>
        /// Created once by initializeDataTable and then only emptied, so every Scan returns this
        /// same table object.
        /// </summary>
        private System.Data.DataTable dtScan;
        private cLogger oLogger;
        /// <summary>
        /// Nothing resets this automatically: after Stop is set to true, Scan and every Clean
        /// method do nothing until a caller sets Stop back to false.
        /// </summary>
        private bool bStopped;
        /// <summary>
        /// GetAllTempleteDetails clears and returns this same list. After a Scan, oCPrivacyItem
        /// therefore refers to it, and the next Scan empties it before refilling.
        /// </summary>
        List<CPrivacyItem> PrivacyItemList = new List<CPrivacyItem>();
        /// <summary>
        /// Public input to CleanAllRelated, filled by Scan; callers can edit it before cleaning.
        /// </summary>
        public List<CPrivacyItem> oCPrivacyItem = new List<CPrivacyItem>();
        private List<CPrivacyItem> _oCPrivacyItem = new List<CPrivacyItem>();

        #endregion

        #region Constructor 

        public cPrivacyProtector()
        {
            ScanProgress = null;
            oProgressArg = null;
            oLogger = new cLogger();
            bStopped = false;
            // initialize sets properties on oLogger, so it must run after the logger is created.
            initialize();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Property used to set Stop Boolean value. If stop is true it will request DLL to stop on a specific point of time.
        /// </summary>
        public bool Stop
        {
            get
            {
                return bStopped;
            }
            set
            {
                bStopped = value;
                // Only a true value reaches the native library; setting false just clears the
                // managed flag so the guarded methods run again.
                if (bStopped == true)
                {
                    StopCleaning();
                }
            }
        }
        #endregion "Properties"

        #region Private methods

        private void initialize()
        {
            // Copies the process-wide logging settings from cGlobal into this instance's logger.
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = cGlobal.Area;
            oLogger.ClassName = "cPrivacyProtector";
        }

        #endregion "Private methods"

        #region Member methods

        public void InitiateCleaning()
        {
            try
            {
                // The native return value is ignored; only an exception, such as a missing DLL or
                // entry point, is logged.
                InitializeCleaning();
            }

            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Initiate Cleaning. {0}", ex.Message);
            }
        }

        public double GetAllWindocHistory()
        {
            double iResult = 0;

            try
            {
                // The enumeration must run before the count is read, since the count reports what
                // this run found. If either call throws, 0 is returned, and Scan adds 0 for this
                // source.
                Privacy_WindocHis();
                iResult = GetTotalCount_WindocHis();
            }
            catch (Exception ex)
            {
                iResult = 0;
                oLogger.WriteLog("Unable to get count of Ligitimage or Active Setup. {0}", ex.Message);
            }

            return iResult;
        }

        /// <summary>
        /// Reads item records 0 to iCount-1 from the native library. For example, iCount 3 calls
        /// GetDetailsD(0), (1) and (2) and returns three items, while iCount 0 makes no native
        /// calls and returns an empty list. If any read throws, the loop stops and the items
        /// already added are returned.
        /// </summary>
        public List<CPrivacyItem> GetAllTempleteDetails(int iCount)
        {
            double iResult = 0;
            string sValue = string.Empty;
            IntPtr currentItem = IntPtr.Zero;

            try
            {
                sValue = string.Empty;
                currentItem = IntPtr.Zero;

                // Clearing the shared list also empties any list a caller got from an earlier
                // call, including oCPrivacyItem.
                PrivacyItemList.Clear();

                for (int i = 0; i < iCount; i++)
                {
                    sValue = string.Empty;
                    currentItem = GetDetailsD(i);
                    // The record is copied into a managed struct and its string pointers become
                    // new managed strings. Later changes to the native memory do not affect the
                    // list, and the pointer itself is left to the native library.
                    CPrivacyItem p2 = (CPrivacyItem)Marshal.PtrToStructure(currentItem, typeof(CPrivacyItem));
                    PrivacyItemList.Add(p2);
                }
            }

            catch (Exception ex)
            {
                iResult = 0;
                oLogger.WriteLog("Unable to get Cache. {0}", ex.Message);
            }

            return PrivacyItemList;
        }

        /// <summary>
        /// Same enumerate-then-count pattern as GetAllWindocHistory, for the Firefox cache.
        /// </summary>
        public double GetAllFirefoxCacheItems()
        {
            double iResult = 0;

            try
            {
                Privacy_FFCache();
                iResult = GetTotalCount_FFCache();
            }
            catch (Exception ex)
            {
                iResult = 0;
                oLogger.WriteLog("Unable to get count of Firefox Cache items. {0}", ex.Message);
            }

            return iResult;
        }

        /// <summary>
        /// Enumerates the temporary internet files folder, then reads its count through
        /// GetTotalCount_TIFF.
        /// </summary>
        public double GetAllTemporaryInternetFilesFolder()
        {
            double iResult = 0;

            try
            {
                GetAll_TemporaryInternetFilesFolder();
                iResult = GetTotalCount_TIFF();
            }
            catch (Exception ex)
            {
                iResult = 0;
                oLogger.WriteLog("Unable to get count of Temporary Files Folder. {0}", ex.Message);
            }

            return iResult;
        }

        /// <summary>
        /// No reset in the catch is needed here: iResult is only assigned after both native calls
        /// succeed, so a failure leaves it at 0.
        /// </summary>
        public double GetAllSafariCacheItems()
        {
            double iResult = 0;

            try
            {
                Privacy_Safari_InternetCacheFolder();
                iResult = GetTotalCount_SafariCache();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to get count of Temporary Files Folder for Safari. {0}", ex.Message);
            }
            return iResult;
        }

        /// <summary>
        /// Enumerates the Chrome cache and returns its count, or 0 on failure.
        /// </summary>
        public double GetAllChromeCacheItems()
        {
            double iResult = 0;

            try
            {
                Privacy_GChrom_Cache();
                iResult = GetTotalCount_GChrom_Cache();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to get count of Temporary Files Folder for Chrome. {0}", ex.Message);
            }
            return iResult;
        }

        /// <summary>
        /// Enumerates the Edge cache and returns its count, or 0 on failure.
        /// </summary>
        public double GetAllEDGECacheItems()
        {
            double iResult = 0;

            try
            {
                Privacy_MSEdge_Cache();
                iResult = GetTotalCount_MSEdge_Cache();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to get count of Temporary Files Folder for EDGE. {0}", ex.Message);
            }
            return iResult;
        }

        /// <summary>
        /// Reads the native running total of cleaned items. It returns 0 if the call throws.
        /// </summary>
        public double GetTotalCleanCount()
        {
            double iResult = 0;

            try
            {
                iResult = GetTotalCleanItemCount();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to get Cleaned Item Count. {0}", ex.Message);
            }

            return iResult;
        }

        /// <summary>
        /// Reads the native total size of cleaned files, in whatever unit the library reports, or 0
        /// on failure.
        /// </summary>
        public double GetTotalCleanFileSizeSaved()
        {
            double iResult = 0;

            try
            {
                iResult = GetTotalCleanFileSize();
            }

            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to get the Clean File Size. {0}", ex.Message);
            }

            return iResult;
        }

        /// <summary>
        /// Scan calls this before enumerating, so counts and GetDetailsD indexes start from an
        /// empty native result store.
        /// </summary>
        public void CleanExistingItems()
        {
            try
            {
                ClearResults();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean Existing Items. {0}", ex.Message);
            }
        }

        public void GetAllResults()
        {
            try
            {
                // Reads the native result count, then item 0 into a struct pre-filled by the
                // CPrivacyItem constructor, then an array of that length. The values are kept only
                // in local variables.
                int iCount = GetResultsArrayCount();
                CPrivacyItem thePrivacyItem = new CPrivacyItem(false);
                GetResultsAt(ref thePrivacyItem, 0);

                CPrivacyItem[] PrivacyItemArray = new CPrivacyItem[iCount];
                GetResultsArray(ref PrivacyItemArray);
            }

            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Get Results. {0}", ex.Message);
            }
        }


        /// <summary>
        /// Native Clean takes no arguments, so it works on whatever the library currently holds.
        /// Its integer result is passed back, or 0 if the call throws.
        /// </summary>
        public int CleanAllItems()
        {
            int iResult = 0;

            try
            {
                iResult = Clean();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean all Items. {0}", ex.Message);
            }

            return iResult;
        }

        public int CleanAllRelated()
        {
            int iResult = 0;

            try
            {
                // Passes a copy of oCPrivacyItem, usually the items from the last Scan, as one
                // array to CleanAllCache, and returns that function's result.
                int count = oCPrivacyItem.Count;
                CPrivacyItem PrivacyItemRelated = new CPrivacyItem(false);
                CPrivacyItem[] PrivacyItemArray = new CPrivacyItem[count];
                PrivacyItemArray = oCPrivacyItem.ToArray();
                iResult = CleanAllCache(PrivacyItemArray);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean all Items. {0}", ex.Message);
            }

            return iResult;
        }

        public int CleanAllItemsRelated(CPrivacyItem items1)
        {
            int iResult = 0;

            try
            {
                // The unmanaged block is sized to the struct's marshalled layout. StructureToPtr
                // is called with false because the block is fresh and holds nothing to release.
                // iResult is never assigned, so this method returns 0 whatever CleanD reports.
                IntPtr unmanagedPointer = Marshal.AllocHGlobal(Marshal.SizeOf(items1));
                Marshal.StructureToPtr(items1, unmanagedPointer, false);
                CleanD(unmanagedPointer);

                Marshal.FreeHGlobal(unmanagedPointer);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean all Items. {0}", ex.Message);
            }

            return iResult;
        }


        public int CleanMRU()
        {
            int iResult = 0;

            try
            {
                // Each Clean method below follows this pattern: when Stop has been set, the native
                // cleaner is not called and 0 is returned.
                if (bStopped == false)
                {
                    iResult = Clean_MRU();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean MRU Items. {0}", ex.Message);
            }

            return iResult;
        }

        public int CleanTempIntFiles()
        {
            int iResult = 0;
            try
            {
                if (bStopped == false)
                {
                    // Returns the native cleaner's integer result, 0 when stopped, or 0 on
                    // exception.
                    iResult = Clean_TempIntFileFolder();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to  Clean Temp Internet Files. {0}", ex.Message);
            }
            return iResult;
        }

        public bool DeleteTempIntFiles(string path)
        {
            bool iResult = false;

            try
            {
                if (bStopped == false)
                {
                    // Calls the argument-free DelTempFiles and returns its bool result, or false
                    // when stopped or when the call throws.
                    iResult = DelTempFiles();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean Temp Internet Files. {0}", ex.Message);
            }
            return iResult;
        }

        public int CleanFireFox()
        {
            int iResult = 0;

            try
            {
                if (bStopped == false)
                {
                    // Runs the native Firefox cache cleaner unless stopped.
                    iResult = Clean_Firefox_FFCache();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean FireFox. {0}", ex.Message);
            }
            return iResult;
        }

        public int CleanChrome()
        {
            int iResult = 0;

            try
            {
                if (bStopped == false)
                {
                    // Runs the native Chrome cache cleaner unless stopped.
                    iResult = Clean_googlechrome_Cache();
                }
            }

            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean Chrome. {0}", ex.Message);
            }
            return iResult;
        }

        public int CleanSafari()
        {
            int iResult = 0;

            try
            {
                if (bStopped == false)
                {
                    // Runs the native Safari cache cleaner unless stopped.
                    iResult = Clean_Safari_InternetCacheFolder();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Clean Safari. {0}", ex.Message);
            }
            return iResult;
        }

        /// <summary>
        /// The columns are added without a type, so each one holds strings: bools and numbers
        /// written by Scan are stored as their string form.
        /// </summary>
        private void initializeDataTable()
        {
            try
            {
                if (dtScan == null)
                {
                    dtScan = new System.Data.DataTable("Scan_File");
                    dtScan.Columns.Add("Path");
                    dtScan.Columns.Add("RegKey");
                    dtScan.Columns.Add("Category");
                    dtScan.Columns.Add("Data");
                    dtScan.Columns.Add("Data3");
                    dtScan.Columns.Add("Clean");
                    dtScan.Columns.Add("ReCycleBin");
                    dtScan.Columns.Add("iFileSize");
                    dtScan.Columns.Add("DataValue");
                    dtScan.Columns.Add("sItemData");
                    dtScan.Columns.Add("iData");
                }

                // Emptying the rows also empties the table a previous Scan returned, because it is
                // the same object.
                dtScan.Rows.Clear();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Error : Initialize Datatable : {0}", ex.Message);
            }
        }

        /// <summary>
        /// Call this method to Scan Cache for Known/UnKnown items. 
        /// </summary>
        /// <param name="ExclusionListInRecentScan"></param>
        /// <returns></returns>
        public DataTable Scan(DataTable ExclusionListInRecentScan = null)
        {
            bool bResult = false;
            bool bIsSkip = false;
            // Returned as-is, empty, if Stop is set before or during the item loop, or if an
            // exception happens before the table is filled.
            System.Data.DataTable returnResult = new System.Data.DataTable();

            double iResult = 0, iCount = 0;
            try
            {
                if (bStopped == false)
                {
                    initializeDataTable();
                    // Pre activities like clean Existing Items..
                    InitiateCleaning();
                    CleanExistingItems();
                    // The counts from the five enumerations are summed to get the number of
                    // records to read. For example, counts of 3, 5, 0, 2 and 1 give iCount 11, so
                    // GetDetailsD is called for indexes 0 to 10.
                    iResult = GetAllWindocHistory();
                    iCount = iCount + iResult;

                    iResult = GetAllFirefoxCacheItems();
                    iCount = iCount + iResult;

                    iResult = GetAllTemporaryInternetFilesFolder();
                    iCount = iCount + iResult;

                    iResult = GetAllChromeCacheItems();
                    iCount = iCount + iResult;

                    iResult = GetAllEDGECacheItems();
                    iCount = iCount + iResult;


                    // Progress Event Argument
                    oProgressArg = new cProgressEventArg();
                    oProgressArg.StartTime = DateTime.Now;
                    // Convert.ToInt32 rounds a fractional value to the nearest integer, with
                    // halves going to the even number, while the cast on the next call truncates.
                    // For whole-number counts both give the same value.
                    oProgressArg.MaxLimit = Convert.ToInt32(iCount);

                    oCPrivacyItem = GetAllTempleteDetails((int)iCount);

                    CPrivacyItem[] PrivacyItemArray = oCPrivacyItem.ToArray();


                    #region "Fill DataTable"

                    foreach (CPrivacyItem items in PrivacyItemArray)
                    {
                        // Checked before each row. A stop mid-loop returns the empty returnResult,
                        // not the partly filled dtScan, and raises no final progress event.
                        if (bStopped == true)
                        {
                            return returnResult;
                        }

                        // Status update 
                        oProgressArg.Progress = oProgressArg.Progress + 1;

                        if (ScanProgress != null)
                        {
                            // Update Category Name According to The Type that is being cleaned. 
                            oProgressArg.CustomStatus = getCategoryName(items.iCategory.ToString());
                            ScanProgress(this, oProgressArg);
                        }

                        System.Data.DataRow dr = dtScan.NewRow();
                        dr["RegKey"] = items.bRegKey;
                        dr["Category"] = items.iCategory;
                        dr["Path"] = items.sPath;
                        dr["Data"] = items.sData;
                        // The item's iData value goes into the "Data3" column, and the "iData"
                        // column added by initializeDataTable is left unset.
                        dr["Data3"] = items.iData;
                        dr["Clean"] = items.bClean;
                        dr["ReCycleBin"] = items.bReCycleBin;
                        dr["iFileSize"] = items.dFileSize;
                        dr["DataValue"] = items.sDataValue;
                        dr["sItemData"] = items.sItemData;
                        dtScan.Rows.Add(dr);
                    }

                    returnResult = dtScan;
                    #endregion

                    // This branch can still be reached if Stop was set during the handler call for
                    // the last item, after the loop's final check.
                    if (bStopped == true)
                    {
                        oProgressArg.CustomStatus = "Scan Cancelled by User";
                    }
                    else
                    {
                        oProgressArg.CustomStatus = "Scan Completed";
                        // Forces the bar to full on completion, even if fewer rows were read than
                        // MaxLimit.
                        oProgressArg.Progress = oProgressArg.MaxLimit;

                    }
                    if (ScanProgress != null)
                        ScanProgress(this, oProgressArg);


                    bResult = true;


                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Error : Scan {0}", ex.Message);
            }
            // After a completed loop this is dtScan, which the next Scan empties and refills.
            return returnResult;
        }

        /// <summary>
        /// For category name refer to Category Enum Documentation
        /// </summary>
        /// <param name="categoryID"></param>
        /// <returns></returns>
        private string getCategoryName(string categoryID)
        {
            string sCategoryName = string.Empty;

            switch (categoryID)
            {
                case "0":
                    sCategoryName = "Internet Explorer";
                    break;

                case "1":
                    sCategoryName = "Regsitry Keys";
                    break;

                case "2":
                    sCategoryName = "Plugin PlaceHolters";
                    break;

                case "3":
                    sCategoryName = "IE7/MFU";
                    break;

                case "4":
                    sCategoryName = "Recycle Bin";
                    break;

                case "5":
                    sCategoryName = "All(Dash)";
                    break;

                case "6":
                    sCategoryName = "IE6";
                    break;

                case "7":
                    sCategoryName = "Files";
                    break;

                case "8":
                    sCategoryName = "FireFox";
                    break;

                case "9":
                    sCategoryName = "Chrome";
                    break;
            }

            return sCategoryName;
        }

        #endregion "Member methods"

        public bool isChromeInstalled()
        {
            bool bResult = false;
            try
            {
                // A key found under the current user counts as installed at once, without checking
                // that the file exists.
                RegistryKey chromeInstallFolder = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\chrome.exe");
                if (chromeInstallFolder != null)
                {
                    return true;
                }
                else
                {
                    chromeInstallFolder = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\chrome.exe");
                    if (chromeInstallFolder != null)
                    {
                        // If the key has no default value, GetValue returns null and ToString
                        // throws. The catch then logs the error and the method returns false.
                        String filePath = chromeInstallFolder.GetValue("").ToString();
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            bResult = File.Exists(filePath);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Check Chrome Installation. {0}", ex.Message);
            }

            return bResult;
        }

        public bool isSafariInstalled()
        {
            bool bResult = false;
            try
            {
                // First checks the default Program Files location, then falls back to the App
                // Paths default value under the local machine hive.
                string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Safari\Safari.exe");

                if (File.Exists(filePath))
                {
                    return true;
                }
                else
                {
                    RegistryKey safariInstallFolder = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Safari.exe");
                    if (safariInstallFolder != null)
                    {
                        // As in isChromeInstalled, a missing default value makes ToString throw,
                        // which is logged and leads to false.
                        String filePath1 = safariInstallFolder.GetValue("").ToString();
                        if (!string.IsNullOrEmpty(filePath1))
                        {
                            bResult = File.Exists(filePath1);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Check Safari Installation. {0}", ex.Message);
            }

            return bResult;
        }

        public bool isFireFoxInstalled()
        {
            bool bResult = false;
            string filePath;
            try
            {
                filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Mozilla Firefox\firefox.exe");
                // Checks the default install path first and only consults the registry when that
                // file is missing.
                bResult = File.Exists(filePath);

                if (bResult == false)
                {
                    RegistryKey fireFoxInstallFolder = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Firefox.exe");
                    if (fireFoxInstallFolder != null)
                    {
                        // Convert.ToString turns a missing default value into an empty string
                        // rather than throwing, so the empty check below skips the file test and
                        // false is returned.
                        filePath = Convert.ToString(fireFoxInstallFolder.GetValue(""));
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            bResult = File.Exists(filePath);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                oLogger.WriteLog("Unable to Check FireFox Installation. {0}", ex.Message);
            }
            return bResult;
        }

    }

}
