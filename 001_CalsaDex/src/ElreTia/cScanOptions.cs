/*
 * Holds which sources a scan covers, as twelve per-source flags plus an Everything flag that the
 * setters and Update keep in step, together with the mail and file-system option objects, vault
 * settings and a queue of filter rows. Load reads these back from SQLite tables through cData.
 * Save writes them, creating the database and any missing table, and either updates the stored row
 * or inserts the first one. Save then passes its open cData to SaveSearchOptions, which upserts
 * the queued filter rows in one transaction. Load attaches the filter rows of calling module 0 to
 * the mail options and those of module 1 to the file-system options.
 */
namespace ElreTia
{
    using System;
    using System.Data;
    using System.Data.SQLite;

    /// <summary>
    /// Owns oScanOptionsOutlook, oScanOptionsFileSystem, the logger and FilterTables, and releases
    /// them in Dispose. No field holds a database connection: each persistence method either opens
    /// a local cData or works on one passed in by its caller.
    /// </summary>
    public class cScanOptions : IDisposable
    {
        public const string DefaultPath = "MyComputer";

        /// <summary>
        /// Backs Everything. Setting Everything to true through the property also sets all twelve
        /// source flags. Any source setter that stores false clears it. A source setter that stores
        /// true never sets it again.
        /// </summary>
        private bool bAll;
        /// <summary>
        /// One flag per source property. bGoogle backs Chrome. bSafari is the only source flag that
        /// Save does not write and Load does not read, so it keeps whatever value it has in memory.
        /// </summary>
        private bool bFirefox;
        private bool bGoogle;
        private bool bIE;
        private bool bOpera;
        private bool bOutLook;
        private bool bOutlookExpress;
        private bool bSafari;
        private bool bScanFileSystem;
        private bool bWindowsMail;
        private bool bThunderbird;
        private bool bRegistry;
        private bool bMicrosoftEdge;


        /// <summary>
        /// Mail options. The field is null until Load runs or a caller assigns an object. Load
        /// replaces it with a new object for every row it reads and does not dispose the object it
        /// replaces.
        /// </summary>
        private cOutlookSearchOptions oScanOptionsOutlook;
        /// <summary>
        /// File-system options. They follow the same life cycle as the mail options: Load builds
        /// them, Save reads them, and Dispose releases them.
        /// </summary>
        private cFileSystemScanOptions oScanOptionsFileSystem;
        private cLogger oLogger;
        /// <summary>
        /// In-memory queue of filter rows, each holding a type id, a search flag and a calling
        /// module. AddValues fills it and SaveSearchOptions writes it. Rows stay in the queue after
        /// a save, so every later Save writes them again.
        /// </summary>
        private DataTable FilterTables;
        /// <summary>
        /// Neither Save nor Load stores this value. It only carries the constructor default or the
        /// value a caller sets.
        /// </summary>
        eEncryptionType oEncryptiontype;
        /// <summary>
        /// Save stores this as 1 or 0 in the single column of the vault option table, and Load
        /// reads it back from there.
        /// </summary>
        private bool isAddToVault;
        private string strArchiveExtension;

        /// <summary>
        /// The is-flags below are plain storage. They are not tied to bAll, SelectAll, SelectNone
        /// or Update, and this class never saves or loads them.
        /// </summary>
        private bool bIsFirefox;
        private bool isInternetExplore;
        private bool bIsOutlook;
        private bool bIsFileSystem;
        private bool bIsWindowsMail;
        private bool bIsThunderbird;
        private bool bIsRegistry;
        private bool bIsChrome;

        /// <summary>
        /// The logger is created first so that InitializeLogger, called later, has an object to
        /// configure, and so that AddValues can log. FilterTables is then rebuilt with its three
        /// integer columns.
        /// </summary>
        public cScanOptions()
        {
            this.oLogger = new cLogger();

            FilterTables = null;


            oEncryptiontype = eEncryptionType.enumXceed;
            isAddToVault = false;
            strArchiveExtension = ElreTia.Resources.ARCHIVE_EXTENSION_ORIGNAL;

            // bAll is assigned to the field, not through the property, so the Everything cascade
            // does not run here. Everything therefore reads true while every source flag still
            // reads false, until SelectAll, SelectNone, Update or Load changes them.
            bAll = true;

            bFirefox = false;
            bMicrosoftEdge = false;
            bGoogle = false;
            bIE = false;
            bOpera = false;
            bSafari = false;
            bOutLook = false;
            bOutlookExpress = false;
            bWindowsMail = false;
            bThunderbird = false;
            bScanFileSystem = false;
            bRegistry = false;

            // The column order matters. AddValues writes by index 0, 1 and 2. SaveSearchOptions
            // reads dr[0] as the type id, dr[1] as the search flag and dr[2] as the calling
            // module.
            FilterTables = new DataTable();
            FilterTables.Columns.Add("CallingModuleID", typeof(int));
            FilterTables.Columns.Add("ISearch", typeof(int));
            FilterTables.Columns.Add("ICallingModule", typeof(int));


            InitializeLogger();


            // Every construction also creates, saves and disposes a cPersonalInformationType, so
            // building this object goes through that type's persistence as well.
            cPersonalInformationType oPersonalInformationType = new cPersonalInformationType();
            oPersonalInformationType.Name = string.Empty;
            oPersonalInformationType.Save();
            oPersonalInformationType.Dispose();
            oPersonalInformationType = null;
        }

        /// <summary>
        /// Reading returns bAll only. Setting true also sets all twelve source flags. Setting false
        /// clears bAll alone and leaves every source flag as it was; SelectNone is the member that
        /// clears them all.
        /// </summary>
        public bool Everything
        {
            get
            {
                return bAll;
            }
            set
            {
                bAll = value;
                if (bAll == true)
                {
                    bFirefox = true;
                    bGoogle = true;
                    bIE = true;
                    bOpera = true;
                    bOutLook = true;
                    bOutlookExpress = true;
                    bScanFileSystem = true;
                    bWindowsMail = true;
                    bSafari = true;
                    bThunderbird = true;
                    bRegistry = true;
                    bMicrosoftEdge = true;
                }
            }
        }
        /// <summary>
        /// All per-source setters share one rule: storing false also clears bAll, and storing true
        /// leaves bAll untouched. After turning every source back on, Everything reads true again
        /// only through SelectAll or the Everything setter.
        /// </summary>
        public bool FileSystem
        {
            get
            {
                return bScanFileSystem;
            }
            set
            {
                bScanFileSystem = value;
                if (bScanFileSystem == false)
                {
                    bAll = false;
                }
            }
        }
        public bool Firefox
        {
            get
            {
                return bFirefox;
            }
            set
            {
                bFirefox = value;
                if (bFirefox == false)
                {
                    bAll = false;
                }
            }
        }
        /// <summary>
        /// Backed by bGoogle. Save writes this flag into the column named by FIELD_NAME_CHROME, and
        /// Load reads it from position 9 of the options row.
        /// </summary>
        public bool Chrome
        {
            get
            {
                return bGoogle;
            }
            set
            {
                bGoogle = value;
                if (bGoogle == false)
                {
                    bAll = false;
                }
            }
        }

        /// <summary>
        /// Save stores this flag in the column named by FIELD_NAME_Safari, the eleventh column of a
        /// table created by Save. Load reads it back from position 10.
        /// </summary>
        public bool MicrosftEdge
        {
            get
            {
                return bMicrosoftEdge;
            }
            set
            {
                bMicrosoftEdge = value;
                if (bMicrosoftEdge == false)
                {
                    bAll = false;
                }
            }
        }

        public bool InternetExplorer
        {
            get
            {
                return bIE;
            }
            set
            {
                bIE = value;
                if (bIE == false)
                {
                    bAll = false;
                }
            }
        }

        /// <summary>
        /// No persistence method touches bSafari. Its value survives only in memory, and a fresh
        /// object starts with it false.
        /// </summary>
        public bool Safari
        {
            get
            {
                return bSafari;
            }
            set
            {
                bSafari = value;
                if (bSafari == false)
                {
                    bAll = false;
                }
            }
        }

        /// <summary>
        /// Save stores this flag in the column named by FIELD_NAME_Reserved_1 of the options table,
        /// and Load reads it from position 11.
        /// </summary>
        public bool Opera
        {
            get
            {
                return bOpera;
            }
            set
            {
                bOpera = value;
                if (bOpera == false)
                {
                    bAll = false;
                }
            }
        }
        public bool Outlook
        {
            get
            {
                return bOutLook;
            }
            set
            {
                bOutLook = value;
                if (bOutLook == false)
                {
                    bAll = false;
                }
            }
        }
        /// <summary>
        /// Unlike the other source setters, storing false clears bAll only when the OS major
        /// version is below 6, as on 5.1. With a major version of 6 or more, this flag can be false
        /// while Everything still reads true.
        /// </summary>
        public bool OutlookExpress
        {
            get
            {
                return bOutlookExpress;
            }
            set
            {
                bOutlookExpress = value;
                if (!bOutlookExpress && Environment.OSVersion.Version.Major < 6)
                {
                    bAll = false;
                }
            }
        }
        /// <summary>
        /// Storing false clears bAll only when the OS major version is exactly 6. On major version
        /// 5, or any version above 6, Everything is left as it was.
        /// </summary>
        public bool WindowsMail
        {
            get
            {
                return bWindowsMail;
            }
            set
            {
                bWindowsMail = value;
                if (!bWindowsMail && Environment.OSVersion.Version.Major == 6)
                {
                    bAll = false;
                }
            }
        }
        public bool Thunderbird
        {
            get
            {
                return bThunderbird;
            }
            set
            {
                bThunderbird = value;
                if (bThunderbird == false)
                {
                    bAll = false;
                }
            }
        }
        public bool Registry
        {
            get
            {
                return bRegistry;
            }
            set
            {
                bRegistry = value;
                if (bRegistry == false)
                {
                    bAll = false;
                }
            }
        }
        public bool isRegistry
        {
            get
            {
                return bIsRegistry;
            }
            set
            {
                bIsRegistry = value;
            }
        }
        public bool isFirefox
        {
            get
            {
                return bIsFirefox;
            }
            set
            {
                bIsFirefox = value;
            }
        }
        public bool isInternerExplorer
        {
            get
            {
                return isInternetExplore;
            }
            set
            {
                isInternetExplore = value;
            }
        }
        public bool isOutlook
        {
            get
            {
                return bIsOutlook;
            }
            set
            {
                bIsOutlook = value;
            }
        }
        public bool isFileSystem
        {
            get
            {
                return bIsFileSystem;
            }
            set
            {
                bIsFileSystem = value;
            }
        }

        public bool isWindowsMail
        {
            get
            {
                return bIsWindowsMail;
            }
            set
            {
                bIsWindowsMail = value;
            }
        }
        public bool isThunderbird
        {
            get
            {
                return bIsThunderbird;
            }
            set
            {
                bIsThunderbird = value;
            }
        }
        public bool isChrome
        {
            get
            {
                return bIsChrome;
            }
            set
            {
                bIsChrome = value;
            }
        }   


        /// <summary>
        /// Assigning replaces the reference without disposing the previous object. Whatever object
        /// is held when Dispose runs is disposed by this class.
        /// </summary>
        public cOutlookSearchOptions OutlookSearchOptions
        {
            get
            {
                return oScanOptionsOutlook;
            }
            set
            {
                oScanOptionsOutlook = value;
            }
        }
        /// <summary>
        /// This property has the same ownership as OutlookSearchOptions. Save needs it set, with
        /// its SearchOptions, to write the file-system table.
        /// </summary>
        public cFileSystemScanOptions FileSystemScanOptions
        {
            get
            {
                return oScanOptionsFileSystem;
            }
            set
            {
                oScanOptionsFileSystem = value;
            }
        }

        /// <summary>
        /// The constructor defaults this to eEncryptionType.enumXceed, and it stays at the caller's
        /// value because no table stores it.
        /// </summary>
        public eEncryptionType EncryptionType
        {
            get
            {
                return oEncryptiontype;
            }
            set
            {
                oEncryptiontype = value;
            }
        }

        public bool AddToVault
        {
            get
            {
                return isAddToVault;
            }
            set
            {
                isAddToVault = value;
            }
        }

        /// <summary>
        /// The value starts from the ARCHIVE_EXTENSION_ORIGNAL resource string and is not persisted
        /// by this class.
        /// </summary>
        public string ArchiveExtension
        {
            get
            {
                return strArchiveExtension;
            }
            set
            {
                strArchiveExtension = value;
            }
        }

        /// <summary>
        /// Copies the global logging switch and area into this instance's logger and tags it with
        /// this class's name. The catch blocks below pass only a method name and the exception
        /// message, so these settings supply the rest of each entry's context.
        /// </summary>
        private void InitializeLogger()
        {
            this.oLogger.Logging = cGlobal.Logging;
            this.oLogger.Area = cGlobal.Area;          
            this.oLogger.ClassName = ElreTia.Resources.CLASSNAME_SCANOPTION;
        }

        /// <summary>
        /// Goes through the Everything property rather than the field, so that the cascade also
        /// sets all twelve source flags.
        /// </summary>
        public void SelectAll()
        {
            this.Everything = true;
        }

        /// <summary>
        /// Writes all thirteen fields directly. Because no setter runs, the clearing here is
        /// unconditional, even for OutlookExpress and WindowsMail, whose setters depend on the OS
        /// version.
        /// </summary>
        public void SelectNone()
        {
            bAll = false;
            bFirefox = false;
            bGoogle = false;
            bIE = false;
            bOpera = false;
            bOutLook = false;
            bOutlookExpress = false;
            bScanFileSystem = false;
            bWindowsMail = false;
            bSafari = false;
            bThunderbird = false;
            bRegistry = false;
            bMicrosoftEdge = false;
        }

        /// <summary>
        /// Recomputes bAll as the AND of itself and the twelve source flags. Because bAll is one of
        /// the terms, Update can keep it true or clear it, but cannot turn it from false to true.
        /// For example, all sources true with bAll false stays false. bSafari is a term too, and
        /// Load never sets it.
        /// </summary>
        public void Update()
        {
            if (bAll == true && bFirefox == true && bGoogle == true && bIE == true && bOpera == true && bOutLook == true && bOutlookExpress == true && bScanFileSystem == true && bWindowsMail == true && bSafari == true && bThunderbird == true && bRegistry == true && bMicrosoftEdge==true)
            {
                bAll = true;
            }
            else
            {
                bAll = false;
            }
        }

        /// <summary>
        /// Queues one filter row in memory only; nothing reaches the database until Save or
        /// SaveSearchOptions runs. Duplicates are not merged. Queuing (5, 1, 0) and then (5, 0, 0)
        /// makes SaveSearchOptions insert the first row and then update it with the second, so the
        /// last one wins. Errors are logged and not rethrown.
        /// </summary>
        public void AddValues(int nTypeId, int bSearch, int nCallingModule)
        {
            try
            {
                DataRow dr = FilterTables.NewRow();
                dr[0] = nTypeId;
                dr[1] = bSearch;
                dr[2] = nCallingModule;
                FilterTables.Rows.Add(dr);
            }
            catch (Exception exp)
            {
                this.oLogger.WriteLog("AddValues", exp.Message);
            }
        }


        /// <summary>
        /// Returns the stored filter rows of one calling module. It returns an empty table with no
        /// columns when the table is absent, the database does not open, or a query throws. It
        /// creates the database file when absent, but never the table. Load calls it with 0 for
        /// mail and 1 for the file system.
        /// </summary>
        public DataTable LoadSearchOptions(int nCallingModule)
        {
            DataTable dt = new DataTable();
            cData oData = new cData();



            try
            {
                string strSql = String.Empty;
                dt = new DataTable();
                if (oData.IsDatabaseExists() == false)
                {
                    oData.CreateDatabase();
                }

                if (oData.OpenDatabase() == true)
                {

                    if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_FILTER) == true)
                    {

                        // nCallingModule is an int, so the concatenated text contains only digits
                        // and possibly a minus sign. select * returns every column of the table,
                        // including those the triggers fill.
                        strSql = "select * from " + ElreTia.Resources.TABLE_NAME_FILTER + " WHERE ICallingModule=" + nCallingModule;
                        SQLiteDataAdapter da = new SQLiteDataAdapter(strSql, oData.oSQLiteConnection);
                        da.Fill(dt);
                        da.Dispose();
                        da = null;
                    }
                }
            }
            catch (Exception exp)
            {
                this.oLogger.WriteLog("LoadSearchOptions", exp.Message);
            }
            finally
            {
                // The connection is closed, and oData disposed, only when the connection is still
                // open at this point. dt is returned whether or not a query ran.
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();

                        oData.Dispose();
                        oData = null;
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns true only when the database already exists, opens, and every section is read
        /// without an exception. Unlike Save, it never creates the database, so for a missing file
        /// it returns false and changes no field. Sections are read in this order: mail, file
        /// system, source flags, vault. A section whose table is absent is skipped.
        /// </summary>
        public bool Load()
        {
            bool bSaved = false;
            cData oData = new cData();

            try
            {
                if (oData.IsDatabaseExists() == true)
                {

                    if (oData.OpenDatabase() == true)
                    {
                        // Positions follow the order in which Save creates this table. 0 holds the
                        // general options text, 1 the time mode, 2 the date, 3 the attachment file
                        // type, 4 the size-limit flag and 5 the size. 6 and 7 hold the inclusion
                        // and exclusion lists, 8 the search locations, 9 the folders and 10 the
                        // scan-attachments flag. 12 holds the vault flag.
                        if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS) == true)
                        {
                            string strSql = "select * from " + ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS;
                            oData.oSQLitecommand.CommandText = strSql;
                            // The shared command of cData is reused. Its CommandText is replaced
                            // for each query, and the adapter runs it as given.
                            SQLiteDataAdapter da = new SQLiteDataAdapter(oData.oSQLitecommand);
                            DataTable dt_outlook = new DataTable();
                            da.Fill(dt_outlook);
                            foreach (DataRow dr in dt_outlook.Rows)
                            {
                                // A new object is built for each row, so when the table holds
                                // several rows, the last one decides.
                                oScanOptionsOutlook = new cOutlookSearchOptions();

                                if (dr.ItemArray[0] != null)
                                {
                                    // Each row gets fresh common search options before its general
                                    // option text is parsed into them. Position 12 further down
                                    // writes into this same object.
                                    oScanOptionsOutlook.SearchOptions = new cCommonSearchOptions();
                                    oScanOptionsOutlook.SearchOptions.GeneralSearchOptions.LoadOptionFromString(dr.ItemArray[0].ToString());                                   
                                }

                                // A SQL NULL arrives as DBNull.Value, which passes these null
                                // tests. Convert.ToInt32 on DBNull.Value then throws
                                // InvalidCastException, the outer catch logs it, and Load returns
                                // false.
                                if (dr.ItemArray[1] != null)
                                {
                                    oScanOptionsOutlook.OnlyCheckNewerMails = (EmailSearchInSpecificTime)Convert.ToInt32(dr.ItemArray[1]);
                                }

                                if (dr.ItemArray[2] != null)
                                {
                                    DateTime dt;
                                    // The pattern is parsed with a null provider, that is, the
                                    // current culture, whose date separator stands in for '/'.
                                    // Text that does not match leaves CheckDate unassigned here,
                                    // so it keeps whatever value the new object was created with.
                                    if (DateTime.TryParseExact(dr.ItemArray[2].ToString(), "MM/dd/yyyy", null, System.Globalization.DateTimeStyles.None, out dt) == true)
                                    {
                                        oScanOptionsOutlook.CheckDate = dt;
                                    }
                                }
                                if (dr.ItemArray[3] != null)
                                {
                                    oScanOptionsOutlook.AttachmentFileTypeScanOptions = (AttachmentSearchInFilters)Convert.ToInt32(dr.ItemArray[3]);
                                }
                                if (dr.ItemArray[4] != null)
                                {
                                    // Booleans are stored as integers. Exactly 1 means true; any
                                    // other number, 2 included, means false.
                                    oScanOptionsOutlook.LimitAttachmentFileSize = Convert.ToInt32(dr.ItemArray[4]) == 1 ? true : false;
                                }
                                if (dr.ItemArray[5] != null)
                                {
                                    oScanOptionsOutlook.AttachmentFileSize = Convert.ToInt32(dr.ItemArray[5]);
                                }

                                if (dr.ItemArray[6] != null)
                                {
                                    string inclusionsfilefilter = dr.ItemArray[6].ToString();
                                    // Save joins the lists with ';'. RemoveEmptyEntries drops
                                    // empty pieces, so an empty string yields no entries and
                                    // '*.doc;;*.xls' yields two. An entry that itself contained
                                    // ';' comes back as two entries.
                                    foreach (string di in inclusionsfilefilter.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        oScanOptionsOutlook.InclusionList.Add(di);
                                    }
                                }
                                if (dr.ItemArray[7] != null)
                                {
                                    string exclusionfilefilter = dr.ItemArray[7].ToString();
                                    foreach (string di in exclusionfilefilter.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        oScanOptionsOutlook.ExclusionList.Add(di);
                                    }
                                }
                                if (dr.ItemArray[8] != null)
                                {
                                    oScanOptionsOutlook.SearchLocations = (EmailSearchLocationOptions)Convert.ToInt32(dr.ItemArray[8]);

                                }
                                if (dr.ItemArray[9] != null)
                                {
                                    string searchFolders = dr.ItemArray[9].ToString();
                                    foreach (string sf in searchFolders.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        oScanOptionsOutlook.SearchableFolders.Add(sf);
                                    }
                                }

                                if (dr.ItemArray[10] != null)
                                {
                                    oScanOptionsOutlook.ScanAttachments = Convert.ToInt32(dr.ItemArray[10]) == 1 ? true : false;
                                }

                                // Position 11, the vault search options column, is not read; Save
                                // always writes an empty string there. Position 12 holds
                                // SearchInfoFromVault as 1 or 0.
                                if (dr.ItemArray[12] != null)
                                {
                                    oScanOptionsOutlook.SearchOptions.SearchInfoFromVault = Convert.ToInt32(dr.ItemArray[12]) == 1 ? true : false;
                                }



                            }

                            // The adapter and the buffered table are released before the command
                            // object is reused for the next table.
                            da.Dispose();
                            da = null;
                            dt_outlook.Clear();
                            dt_outlook.Dispose();
                            dt_outlook = null;
                        }
                        // These fallbacks guarantee non-null objects even when the table is absent
                        // or empty, so the VaultSearchOptions assignment below never meets a null.
                        if (oScanOptionsOutlook == null)
                        {
                            oScanOptionsOutlook = new cOutlookSearchOptions();
                        }
                        if (oScanOptionsOutlook.SearchOptions == null)
                        {
                            oScanOptionsOutlook.SearchOptions = new cCommonSearchOptions();
                        }

                        // LoadSearchOptions opens its own cData while this one is still open, and
                        // closes only its own. Calling module 0 selects the mail filter rows.
                        oScanOptionsOutlook.SearchOptions.VaultSearchOptions = LoadSearchOptions(0);

                        //load file system scan options
                        if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS) == true)
                        {
                            // The layout matches the mail table with two differences: 4 and 5 are
                            // the file size limit and maximum, and 9 and 10 hold the include and
                            // exclude folders as path:flag entries. 12 is again the vault flag.
                            string strSql = "select * from " + ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS;
                            oData.oSQLitecommand.CommandText = strSql;
                            SQLiteDataAdapter da = new SQLiteDataAdapter(oData.oSQLitecommand);
                            DataTable dt_filesystem = new DataTable();
                            da.Fill(dt_filesystem);
                            foreach (DataRow dr in dt_filesystem.Rows)
                            {
                                oScanOptionsFileSystem = new cFileSystemScanOptions();

                                if (dr.ItemArray[0] != null)
                                {
                                    oScanOptionsFileSystem.SearchOptions = new cCommonSearchOptions();
                                    oScanOptionsFileSystem.SearchOptions.GeneralSearchOptions.LoadOptionFromString(dr.ItemArray[0].ToString());                                    
                                }

                                if (dr.ItemArray[1] != null)
                                {
                                    oScanOptionsFileSystem.CheckNewFilesOnly = (SearchInSpecificTime)Convert.ToInt32(dr.ItemArray[1]);
                                }

                                if (dr.ItemArray[2] != null)
                                {
                                    DateTime dt;
                                    if (DateTime.TryParseExact(dr.ItemArray[2].ToString(), "MM/dd/yyyy", null, System.Globalization.DateTimeStyles.None, out dt) == true)
                                    {
                                        oScanOptionsFileSystem.CheckDate = dt;
                                    }
                                }

                                if (dr.ItemArray[3] != null)
                                {
                                    oScanOptionsFileSystem.FileTypeScanOptions = (SearchInFilters)Convert.ToInt32(dr.ItemArray[3]);                                    
                                }

                                if (dr.ItemArray[4] != null)
                                {
                                    oScanOptionsFileSystem.SizeLimit = Convert.ToInt32(dr.ItemArray[4]) == 1 ? true : false;
                                }

                                if (dr.ItemArray[5] != null)
                                {
                                    oScanOptionsFileSystem.MaxSizeLimit = Convert.ToInt32(dr.ItemArray[5]);
                                }

                                if (dr.ItemArray[6] != null)
                                {
                                    string inclusionsfilefilter = dr.ItemArray[6].ToString();
                                    foreach (string di in inclusionsfilefilter.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        oScanOptionsFileSystem.InclusionList.Add(di);
                                    }
                                }
                                if (dr.ItemArray[7] != null)
                                {
                                    string exclusionfilefilter = dr.ItemArray[7].ToString();
                                    foreach (string di in exclusionfilefilter.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        oScanOptionsFileSystem.ExclusionList.Add(di);
                                    }
                                }


                                if (dr.ItemArray[8] != null)
                                {
                                    oScanOptionsFileSystem.SearchLocationOptions = (FileSearchLocationOptions)Convert.ToInt32(dr.ItemArray[8]);
                                }
                                if (dr.ItemArray[9] != null)
                                {
                                    string includeFolders = dr.ItemArray[9].ToString();
                                    foreach (string sf in includeFolders.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        // Splitting at the last ':' keeps drive colons inside the
                                        // path, so 'C:\Data:True' gives path 'C:\Data' and flag
                                        // true. An entry with no ':' makes LastIndexOf return -1
                                        // and Substring throw. Text other than True or False, in
                                        // any case, makes Convert.ToBoolean throw FormatException.
                                        // Either way Load ends with false.
                                        int nSplit = sf.LastIndexOf(':');
                                        cIncludeExcludeFolder oInclude = new cIncludeExcludeFolder(sf.Substring(0, nSplit), System.Convert.ToBoolean(sf.Substring(nSplit + 1)));
                                        oScanOptionsFileSystem.IncludeFolderList.Add(oInclude);
                                    }
                                }
                                if (dr.ItemArray[10] != null)
                                {
                                    string excludeFolders = dr.ItemArray[10].ToString();
                                    foreach (string sf in excludeFolders.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                                    {
                                        int nSplit = sf.LastIndexOf(':');
                                        cIncludeExcludeFolder oExclude = new cIncludeExcludeFolder(sf.Substring(0, nSplit), Convert.ToBoolean(sf.Substring(nSplit + 1)));
                                        oScanOptionsFileSystem.ExcludeFolderList.Add(oExclude);
                                    }
                                }
                                if (dr.ItemArray[12] != null)
                                {
                                    oScanOptionsFileSystem.SearchOptions.SearchInfoFromVault = Convert.ToInt32(dr.ItemArray[12]) == 1 ? true : false;
                                }

                            }

                            da.Dispose();
                            da = null;
                            dt_filesystem.Clear();
                            dt_filesystem.Dispose();
                            dt_filesystem = null;



                        }
                        // The same null fallbacks as for mail. They ensure the file-system options
                        // exist before the filter rows are attached.
                        if (oScanOptionsFileSystem == null)
                        {
                            oScanOptionsFileSystem = new cFileSystemScanOptions();
                        }
                        if (oScanOptionsFileSystem.SearchOptions == null)
                        {
                            oScanOptionsFileSystem.SearchOptions = new cCommonSearchOptions();
                        }

                        // Calling module 1 selects the file-system filter rows.
                        oScanOptionsFileSystem.SearchOptions.VaultSearchOptions = LoadSearchOptions(1);



                        // The current table name is read when that table has the Reserved_2
                        // column, which Save adds. Otherwise the old table name is read instead.
                        if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_MiscOptions) == true)
                        {
                            String strSql = String.Empty;
                            if (oData.IsFieldExists(ElreTia.Resources.TABLE_NAME_MiscOptions, ElreTia.Resources.FIELD_NAME_Reserved_2) == true)
                            {
                                strSql = "select * from " + ElreTia.Resources.TABLE_NAME_MiscOptions;
                            }
                            else
                            {
                                strSql = "select * from " + ElreTia.Resources.TABLE_NAME_MiscOptions_Old;
                            }

                            oData.oSQLitecommand.CommandText = strSql;
                            SQLiteDataAdapter da = new SQLiteDataAdapter(oData.oSQLitecommand);
                            DataTable dt2 = new DataTable();
                            da.Fill(dt2);
                            // Every row overwrites the flags, so the last row read decides, while
                            // Save updates only the row with ID 1. Positions follow Save's column
                            // order: 0 Everything, 1 Firefox, 2 IE, 3 Outlook, 4 file system, 5
                            // Outlook Express, 6 Windows Mail, 7 registry, 8 Thunderbird, 9
                            // Chrome, 10 Edge, 11 Opera.
                            foreach (DataRow dr2 in dt2.Rows)
                            {
                                if (dr2.ItemArray[0] != null)
                                {
                                    // Flags are loaded straight into the fields, so no setter
                                    // runs. bAll is therefore taken as stored rather than
                                    // recomputed from the sources.
                                    bAll = Convert.ToInt32(dr2.ItemArray[0]) == 1 ? true : false;
                                }
                                if (dr2.ItemArray[1] != null)
                                {
                                    bFirefox = Convert.ToInt32(dr2.ItemArray[1]) == 1 ? true : false;
                                }

                                // Position 9 is read only when the row has at least ten columns.
                                if (dr2.ItemArray.Length >= 10)
                                {
                                    if (dr2.ItemArray[9] != null)
                                    {
                                        bGoogle = Convert.ToInt32(dr2.ItemArray[9]) == 1 ? true : false;
                                    }
                                }

                                if (dr2.ItemArray[2] != null)
                                {
                                    bIE = Convert.ToInt32(dr2.ItemArray[2]) == 1 ? true : false;
                                }
                                if (dr2.ItemArray[3] != null)
                                {
                                    bOutLook = Convert.ToInt32(dr2.ItemArray[3]) == 1 ? true : false;
                                }
                                if (dr2.ItemArray[4] != null)
                                {
                                    bScanFileSystem = Convert.ToInt32(dr2.ItemArray[4]) == 1 ? true : false;
                                }
                                if (dr2.ItemArray[5] != null)
                                {
                                    bOutlookExpress = Convert.ToInt32(dr2.ItemArray[5]) == 1 ? true : false;
                                }
                                if (dr2.ItemArray[6] != null)
                                {
                                    bWindowsMail = Convert.ToInt32(dr2.ItemArray[6]) == 1 ? true : false;
                                }
                                if (dr2.ItemArray[7] != null)
                                {
                                    bRegistry = Convert.ToInt32(dr2.ItemArray[7]) == 1 ? true : false;
                                }
                                if (dr2.ItemArray[8] != null)
                                {
                                    bThunderbird = Convert.ToInt32(dr2.ItemArray[8]) == 1 ? true : false;
                                }

                                // A table created by Save has sixteen columns after the three
                                // reserved ones are added, so this branch reads Edge from position
                                // 10.
                                if (dr2.ItemArray.Length >= 10)
                                {
                                    if (dr2.ItemArray[9] != null)
                                    {
                                        bMicrosoftEdge = Convert.ToInt32(dr2.ItemArray[10]) == 1 ? true : false;
                                    }
                                    else
                                    {
                                        bMicrosoftEdge = Convert.ToInt32(dr2.ItemArray[10]) == 1 ? true : false;
                                    }
                                }
                                else
                                {
                                    if (dr2.ItemArray[9] != null)
                                    {
                                        bMicrosoftEdge = Convert.ToInt32(dr2.ItemArray[9]) == 1 ? true : false;
                                    }
                                }

                                if (dr2.ItemArray.Length >= 10)
                                {
                                    if (dr2.ItemArray[11] != null)
                                    {
                                        bOpera = Convert.ToInt32(dr2.ItemArray[11]) == 1 ? true : false;
                                    }
                                }
                                else
                                {
                                    if (dr2.ItemArray[11] != null)
                                    {
                                        bOpera = Convert.ToInt32(dr2.ItemArray[11]) == 1 ? true : false;
                                    }
                                }

                            }

                            da.Dispose();
                            da = null;
                            dt2.Clear();
                            dt2.Dispose();
                            dt2 = null;

                        }
                        // The vault option table has a single column. A value of 1 sets
                        // isAddToVault and any other number clears it; with several rows, the last
                        // one wins.
                        if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_VaultOption) == true)
                        {
                            string strSql = "select * from " + ElreTia.Resources.TABLE_NAME_VaultOption;
                            oData.oSQLitecommand.CommandText = strSql;
                            SQLiteDataAdapter da = new SQLiteDataAdapter(oData.oSQLitecommand);
                            DataTable dt_outlook = new DataTable();
                            da.Fill(dt_outlook);
                            foreach (DataRow dr in dt_outlook.Rows)
                            {
                                if (dr.ItemArray[0] != null)
                                {
                                    isAddToVault = Convert.ToInt32(dr.ItemArray[0]) == 1 ? true : false;
                                }
                            }
                            da.Dispose();
                            da = null;
                            dt_outlook.Clear();
                            dt_outlook.Dispose();
                            dt_outlook = null;
                        }

                        // This line is reached only when the open succeeded and no section threw.
                        // Absent tables do not make Load fail.
                        bSaved = true;
                    }
                    }
            }
            catch (Exception exp)
            {
                this.oLogger.WriteLog("Load", exp.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();

                        oData.Dispose();
                        oData = null;
                    }
                }
            }
            return bSaved;
        }

        /// <summary>
        /// Joins the field names with commas inside one CREATE TABLE statement that gives no column
        /// types, which SQLite accepts. For example, CreateTableSql('T', 'A', 'B') returns 'CREATE
        /// TABLE T (A,B)'. A field string can carry its own constraint, as Save does with ' INTEGER
        /// PRIMARY KEY'. Names are not quoted, so each must be a plain identifier.
        /// </summary>
        private static string CreateTableSql(string sTable, params string[] sFields)
        {
            return "CREATE TABLE " + sTable + " (" + string.Join(",", sFields) + ")";
        }

        /// <summary>
        /// The search-options table, one row per personal-information type and calling module.
        /// The vault filters read a row's module also as CallingModule, its type also as value and
        /// the type's category as Category; two triggers keep these filled.
        /// </summary>
        private static string CreateSearchOptionsSql()
        {
            string sTable = ElreTia.Resources.TABLE_NAME_SearchOptions;
            // This is the trigger tail shared by both triggers. After the event, the changed row,
            // found by rowid, gets CallingModule copied from ICallingModule and Value from
            // CallingModuleID. Its Category comes from the personal-information type whose Id
            // equals CallingModuleID, or NULL when no type matches.
            string sFill = " ON " + sTable + " BEGIN UPDATE " + sTable + " SET " + ElreTia.Resources.FIELD_NAME_CallingModule + " = NEW." + ElreTia.Resources.FIELD_NAME_ICallingModule + ", "
                + ElreTia.Resources.FIELD_NAME_Value + " = NEW." + ElreTia.Resources.FIELD_NAME_CallingModuleID + ", " + ElreTia.Resources.FIELD_NAME_Category + " = (SELECT PersonalInformationCategory FROM "
                + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " WHERE Id = NEW." + ElreTia.Resources.FIELD_NAME_CallingModuleID + ") WHERE rowid = NEW.rowid; END;";
            // The result is one string holding three statements: the table and two triggers. The
            // callers run them together with one ExecuteNonQuery. The _Changed trigger fires only
            // for updates whose SET list names ICallingModule, and the trigger's own UPDATE does
            // not set that column.
            return CreateTableSql(sTable, ElreTia.Resources.FIELD_NAME_ID, ElreTia.Resources.FIELD_NAME_CallingModuleID, ElreTia.Resources.FIELD_NAME_ISearch, ElreTia.Resources.FIELD_NAME_ICallingModule,
                ElreTia.Resources.FIELD_NAME_CallingModule, ElreTia.Resources.FIELD_NAME_Value, ElreTia.Resources.FIELD_NAME_Category)
                + "; CREATE TRIGGER " + sTable + "_Added AFTER INSERT" + sFill
                + " CREATE TRIGGER " + sTable + "_Changed AFTER UPDATE OF " + ElreTia.Resources.FIELD_NAME_ICallingModule + sFill;
        }

        /// <summary>
        /// Writes the mail, file-system, source-flag and vault tables, then the queued filter rows.
        /// The database file and each missing option table are created first.
        /// </summary>
        public bool Save()
        {
            // Returns true only when every table write succeeds and SaveSearchOptions commits. Any
            // exception before that point is logged and gives false.
            bool bSaved = false;
            cData oData = new cData();


            try
            {
                if (oData.IsDatabaseExists() == false)
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();

                string strSql = String.Empty;

                // Each section follows one pattern: create the table if it is absent, count its
                // rows, then INSERT when the count is 0 and UPDATE otherwise. A table created here
                // therefore holds a single row. The mail, file-system and vault UPDATEs have no
                // WHERE clause, so they rewrite every row.
                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS) == false)
                {
                    strSql = CreateTableSql(ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS, ElreTia.Resources.FIELD_NAME_General_Options, ElreTia.Resources.FIELD_NAME_OnlyCheckNewerMails, ElreTia.Resources.FIELD_NAME_CheckDate, ElreTia.Resources.FIELD_NAME_FileType, ElreTia.Resources.FIELD_NAME_LimitAttachmentSize, ElreTia.Resources.FIELD_NAME_AttachmentSize, ElreTia.Resources.FIELD_NAME_InclusionFilter, ElreTia.Resources.FIELD_NAME_ExclusionFilter, ElreTia.Resources.FIELD_NAME_SearchLocationOptions, ElreTia.Resources.FIELD_NAME_SearchFolders, ElreTia.Resources.FIELD_NAME_ScanAttachment, ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS, ElreTia.Resources.FIELD_NAME_Reserved_1);
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }

                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS) == true)
                {
                    strSql = "select count(*) from " + ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS;
                    oData.oSQLitecommand.CommandText = strSql;

                    String strGeneraloptions = String.Empty, strGeneraloptions_Vault = String.Empty, strCheckDate = String.Empty, strInclusionFilter = String.Empty, strExclusionFilter = String.Empty, strSearchFolders = string.Empty;
                    int nOnlyCheckNewerEmails, nLimitEmailSize, nScanAttachments, nFilterEmailsbyOutlookOptions = 0;

                    // oScanOptionsOutlook and its SearchOptions must be set, as they are after
                    // Load. If either is null, the NullReferenceException goes to the catch and
                    // Save returns false before any later table is written.
                    strGeneraloptions = oScanOptionsOutlook.SearchOptions.GeneralSearchOptions.GetOptionString();
                    // The vault search options column is always written as an empty string. The
                    // vault flag goes to Reserved_1 instead, and Load reads it from position 12.
                    strGeneraloptions_Vault = string.Empty;

                    // Unless the mode is before or after a specific date, DateTime.MinValue is
                    // stored. 'MM/dd/yyyy' uses the current culture's date separator, giving
                    // '01/01/0001' under a culture that uses '/'.
                    DateTime dt = DateTime.MinValue;
                    strCheckDate = dt.ToString("MM/dd/yyyy");
                    // Lists are joined with ';' so that Load can split them again. For example,
                    // '*.doc' and '*.xls' become '*.doc;*.xls', and an empty list becomes an empty
                    // string.
                    strInclusionFilter = string.Join(";", oScanOptionsOutlook.InclusionList.ToArray());
                    strExclusionFilter = string.Join(";", oScanOptionsOutlook.ExclusionList.ToArray());
                    nOnlyCheckNewerEmails = (int)oScanOptionsOutlook.OnlyCheckNewerMails;
                    nLimitEmailSize = oScanOptionsOutlook.LimitAttachmentFileSize == true ? 1 : 0;
                    nScanAttachments = oScanOptionsOutlook.ScanAttachments == true ? 1 : 0;
                    strSearchFolders = string.Join(";", oScanOptionsOutlook.SearchableFolders.ToArray());
                    nFilterEmailsbyOutlookOptions = oScanOptionsOutlook.SearchOptions.SearchInfoFromVault == true ? 1 : 0;

                    if (oScanOptionsOutlook.OnlyCheckNewerMails == EmailSearchInSpecificTime.EmailSearchInAfterSpecificDate || oScanOptionsOutlook.OnlyCheckNewerMails == EmailSearchInSpecificTime.EmailSearchInBeforeSpecificDate)
                    {
                        strCheckDate = oScanOptionsOutlook.CheckDate.ToString("MM/dd/yyyy");
                    }

                    // count(*) decides between INSERT and UPDATE. Text values go in as parameters,
                    // while integer flags and enum values are concatenated into the SQL as
                    // numbers.
                    object nCount = oData.oSQLitecommand.ExecuteScalar();
                    if (nCount != null)
                    {
                        if (System.Convert.ToInt32(nCount) <= 0)
                        {
                            // Columns are listed in the table's creation order, the same order
                            // Load reads by position. Reserved_1 receives the vault flag.
                            strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS + " (" + ElreTia.Resources.FIELD_NAME_General_Options + "," + ElreTia.Resources.FIELD_NAME_OnlyCheckNewerMails + "," + ElreTia.Resources.FIELD_NAME_CheckDate + "," + ElreTia.Resources.FIELD_NAME_FileType + "," + ElreTia.Resources.FIELD_NAME_LimitAttachmentSize + "," + ElreTia.Resources.FIELD_NAME_AttachmentSize + "," + ElreTia.Resources.FIELD_NAME_InclusionFilter + "," + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "," + ElreTia.Resources.FIELD_NAME_SearchLocationOptions + "," + ElreTia.Resources.FIELD_NAME_SearchFolders + "," + ElreTia.Resources.FIELD_NAME_ScanAttachment + "," + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "," + ElreTia.Resources.FIELD_NAME_Reserved_1 + ") VALUES (@" + ElreTia.Resources.FIELD_NAME_General_Options + "," + nOnlyCheckNewerEmails + ",@" + ElreTia.Resources.FIELD_NAME_CheckDate + "," + (int)oScanOptionsOutlook.AttachmentFileTypeScanOptions + "," + nLimitEmailSize + "," + oScanOptionsOutlook.AttachmentFileSize + ",@" + ElreTia.Resources.FIELD_NAME_InclusionFilter + ",@" + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "," + (int)oScanOptionsOutlook.SearchLocations + ",@" + ElreTia.Resources.FIELD_NAME_SearchFolders + "," + nScanAttachments + ",@" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "," + nFilterEmailsbyOutlookOptions + ")";
                        }
                        else
                        {
                            strSql = "UPDATE " + ElreTia.Resources.TABLE_NAME_OUTLOOK_SEARCH_OPTIONS + " SET " + ElreTia.Resources.FIELD_NAME_General_Options + "=@" + ElreTia.Resources.FIELD_NAME_General_Options + "," + ElreTia.Resources.FIELD_NAME_OnlyCheckNewerMails + "=" + nOnlyCheckNewerEmails + "," + ElreTia.Resources.FIELD_NAME_CheckDate + "=@" + ElreTia.Resources.FIELD_NAME_CheckDate + "," + ElreTia.Resources.FIELD_NAME_FileType + "=" + (int)oScanOptionsOutlook.AttachmentFileTypeScanOptions + "," + ElreTia.Resources.FIELD_NAME_LimitAttachmentSize + "=" + nLimitEmailSize + "," + ElreTia.Resources.FIELD_NAME_AttachmentSize + "=" + oScanOptionsOutlook.AttachmentFileSize + "," + ElreTia.Resources.FIELD_NAME_InclusionFilter + "=@" + ElreTia.Resources.FIELD_NAME_InclusionFilter + "," + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "=@" + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "," + ElreTia.Resources.FIELD_NAME_SearchLocationOptions + "=" + (int)oScanOptionsOutlook.SearchLocations + "," + ElreTia.Resources.FIELD_NAME_SearchFolders + "=@" + ElreTia.Resources.FIELD_NAME_SearchFolders + "," + ElreTia.Resources.FIELD_NAME_ScanAttachment + "=" + nScanAttachments + "," + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "=@" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "," + ElreTia.Resources.FIELD_NAME_Reserved_1 + "=" + nFilterEmailsbyOutlookOptions;

                        }

                    }

                    oData.oSQLitecommand.CommandText = strSql;
                    // Parameters are cleared before and after the statement, because the single
                    // command object of cData carries every statement in this method.
                    oData.oSQLitecommand.Parameters.Clear();
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_General_Options, strGeneraloptions);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_CheckDate, strCheckDate);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_InclusionFilter, strInclusionFilter);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_ExclusionFilter, strExclusionFilter);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_SearchFolders, strSearchFolders);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS, strGeneraloptions_Vault);
                    oData.oSQLitecommand.ExecuteNonQuery();
                    oData.oSQLitecommand.Parameters.Clear();

                }

                // The column order is that of the mail table, except for the size and folder
                // columns. Load reads these positions, so adding or reordering fields here shifts
                // what Load sees.
                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS) == false)
                {
                    strSql = CreateTableSql(ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS, ElreTia.Resources.FIELD_NAME_General_Options, ElreTia.Resources.FIELD_NAME_CheckNewFilesOnly, ElreTia.Resources.FIELD_NAME_CheckDate, ElreTia.Resources.FIELD_NAME_FileType, ElreTia.Resources.FIELD_NAME_LimitSize, ElreTia.Resources.FIELD_NAME_MaxSize, ElreTia.Resources.FIELD_NAME_InclusionFilter, ElreTia.Resources.FIELD_NAME_ExclusionFilter, ElreTia.Resources.FIELD_NAME_SearchLocationOptions, ElreTia.Resources.FIELD_NAME_IncludeFolders, ElreTia.Resources.FIELD_NAME_ExcludeFolders, ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS, ElreTia.Resources.FIELD_NAME_Reserved_1);
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }

                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS) == true)
                {
                    strSql = "select count(*) from " + ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS;
                    oData.oSQLitecommand.CommandText = strSql;

                    String strGeneraloptions = String.Empty, strGeneraloptions_Vault = String.Empty, strCheckDate1 = String.Empty, strInclusionFilter = String.Empty, strExclusionFilter = String.Empty, strIncludeFolders = String.Empty, strExcludeFolders = String.Empty;
                    int nCheckNewFilesOnly, nLimitFileSize, nFilterEmailsbyOutlookOptions = 0;

                    // This needs oScanOptionsFileSystem and its SearchOptions, under the same
                    // precondition as the mail section above.
                    strGeneraloptions = oScanOptionsFileSystem.SearchOptions.GeneralSearchOptions.GetOptionString();
                    strGeneraloptions_Vault = string.Empty;

                    DateTime dt = DateTime.MinValue;
                    strCheckDate1 = dt.ToString("MM/dd/yyyy");
                    strInclusionFilter = string.Join(";", oScanOptionsFileSystem.InclusionList.ToArray());
                    strExclusionFilter = string.Join(";", oScanOptionsFileSystem.ExclusionList.ToArray());
                    nCheckNewFilesOnly = (int)oScanOptionsFileSystem.CheckNewFilesOnly;
                    nLimitFileSize = oScanOptionsFileSystem.SizeLimit == true ? 1 : 0;

                    strIncludeFolders = string.Empty;
                    strExcludeFolders = string.Empty;



                    nFilterEmailsbyOutlookOptions = oScanOptionsFileSystem.SearchOptions.SearchInfoFromVault == true ? 1 : 0;
                    // Folders are serialised as "path:IncludeSubDirectory" and joined with ";";
                    // Load splits on ";" and then on the last ":".
                    foreach (cIncludeExcludeFolder oInclude in oScanOptionsFileSystem.IncludeFolderList)
                    {
                        // Two folders, ('C:\A', true) and ('D:\B', false), give
                        // 'C:\A:True;D:\B:False', since a bool formats as True or False.
                        if (string.IsNullOrEmpty(strIncludeFolders))
                            strIncludeFolders = oInclude.Path + ":" + oInclude.IncludeSubDirectory;
                        else
                            strIncludeFolders += ";" + oInclude.Path + ":" + oInclude.IncludeSubDirectory;
                    }
                    foreach (cIncludeExcludeFolder oExclude in oScanOptionsFileSystem.ExcludeFolderList)
                    {
                        if (string.IsNullOrEmpty(strExcludeFolders))
                            strExcludeFolders = oExclude.Path + ":" + oExclude.IncludeSubDirectory;
                        else
                            strExcludeFolders += ";" + oExclude.Path + ":" + oExclude.IncludeSubDirectory;
                    }
                    // As for mail, a real date is stored only for the before-date and after-date
                    // modes. Otherwise the MinValue text set above remains.
                    if (oScanOptionsFileSystem.CheckNewFilesOnly == SearchInSpecificTime.SearchInAfterSpecificDate || oScanOptionsFileSystem.CheckNewFilesOnly == SearchInSpecificTime.SearchInBeforeSpecificDate)
                    {
                        strCheckDate1 = oScanOptionsFileSystem.CheckDate.ToString("MM/dd/yyyy");
                    }


                    object nCount = oData.oSQLitecommand.ExecuteScalar();
                    if (nCount != null)
                    {
                        if (System.Convert.ToInt32(nCount) <= 0)
                        {
                            strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS + " (" + ElreTia.Resources.FIELD_NAME_General_Options + "," + ElreTia.Resources.FIELD_NAME_CheckNewFilesOnly + "," + ElreTia.Resources.FIELD_NAME_CheckDate + "," + ElreTia.Resources.FIELD_NAME_FileType + "," + ElreTia.Resources.FIELD_NAME_LimitSize + "," + ElreTia.Resources.FIELD_NAME_MaxSize + "," + ElreTia.Resources.FIELD_NAME_InclusionFilter + "," + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "," + ElreTia.Resources.FIELD_NAME_SearchLocationOptions + "," + ElreTia.Resources.FIELD_NAME_IncludeFolders + "," + ElreTia.Resources.FIELD_NAME_ExcludeFolders + "," + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "," + ElreTia.Resources.FIELD_NAME_Reserved_1 + ") VALUES (@" + ElreTia.Resources.FIELD_NAME_General_Options + "," + nCheckNewFilesOnly + ",@" + ElreTia.Resources.FIELD_NAME_CheckDate + "," + (int)oScanOptionsFileSystem.FileTypeScanOptions + "," + nLimitFileSize + "," + oScanOptionsFileSystem.MaxSizeLimit + ",@" + ElreTia.Resources.FIELD_NAME_InclusionFilter + ",@" + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "," + (int)oScanOptionsFileSystem.SearchLocationOptions + ",@" + ElreTia.Resources.FIELD_NAME_IncludeFolders + ",@" + ElreTia.Resources.FIELD_NAME_ExcludeFolders + ",@" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "," + nFilterEmailsbyOutlookOptions + ")";

                        }
                        else
                        {
                            strSql = "UPDATE " + ElreTia.Resources.TABLE_NAME_FILESYSTEM_SEARCH_OPTIONS + " SET " + ElreTia.Resources.FIELD_NAME_General_Options + "=@" + ElreTia.Resources.FIELD_NAME_General_Options + "," + ElreTia.Resources.FIELD_NAME_CheckNewFilesOnly + "=" + nCheckNewFilesOnly + "," + ElreTia.Resources.FIELD_NAME_CheckDate + "=@" + ElreTia.Resources.FIELD_NAME_CheckDate + "," + ElreTia.Resources.FIELD_NAME_FileType + "=" + (int)oScanOptionsFileSystem.FileTypeScanOptions + "," + ElreTia.Resources.FIELD_NAME_LimitSize + "=" + nLimitFileSize + "," + ElreTia.Resources.FIELD_NAME_MaxSize + "=" + oScanOptionsFileSystem.MaxSizeLimit + "," + ElreTia.Resources.FIELD_NAME_InclusionFilter + "=@" + ElreTia.Resources.FIELD_NAME_InclusionFilter + "," + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "=@" + ElreTia.Resources.FIELD_NAME_ExclusionFilter + "," + ElreTia.Resources.FIELD_NAME_SearchLocationOptions + "=" + (int)oScanOptionsFileSystem.SearchLocationOptions + "," + ElreTia.Resources.FIELD_NAME_IncludeFolders + "=@" + ElreTia.Resources.FIELD_NAME_IncludeFolders + "," + ElreTia.Resources.FIELD_NAME_ExcludeFolders + "=@" + ElreTia.Resources.FIELD_NAME_ExcludeFolders + "," + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "=@" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "," + ElreTia.Resources.FIELD_NAME_Reserved_1 + "=" + nFilterEmailsbyOutlookOptions;
                        }
                    }
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.Parameters.Clear();
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_General_Options, strGeneraloptions);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_CheckDate, strCheckDate1);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_InclusionFilter, strInclusionFilter);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_ExclusionFilter, strExclusionFilter);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_IncludeFolders, strIncludeFolders);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_ExcludeFolders, strExcludeFolders);
                    oData.oSQLitecommand.Parameters.AddWithValue("@" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS, strGeneraloptions_Vault);
                    oData.oSQLitecommand.ExecuteNonQuery();
                    oData.oSQLitecommand.Parameters.Clear();

                }

                // The last field carries INTEGER PRIMARY KEY, which makes ID the rowid. The first
                // INSERT below omits ID, so its row gets ID 1, the row the UPDATE's WHERE ID=1
                // targets.
                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_MiscOptions) == false)
                {
                    strSql = CreateTableSql(ElreTia.Resources.TABLE_NAME_MiscOptions, ElreTia.Resources.FIELD_NAME_All, ElreTia.Resources.FIELD_NAME_FIREFOX, ElreTia.Resources.FIELD_NAME_IE, ElreTia.Resources.FIELD_NAME_OUTLOOK, ElreTia.Resources.FIELD_NAME_Filesystem, ElreTia.Resources.FIELD_NAME_OUTLOOKEXPRESS, ElreTia.Resources.FIELD_NAME_WINDOWSMAIL, ElreTia.Resources.FIELD_NAME_Registry, ElreTia.Resources.FIELD_NAME_THUNDERBIRD, ElreTia.Resources.FIELD_NAME_CHROME, ElreTia.Resources.FIELD_NAME_Safari, ElreTia.Resources.FIELD_NAME_Reserved_1, ElreTia.Resources.FIELD_NAME_ID + " INTEGER PRIMARY KEY");
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }

                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_MiscOptions) == true)
                {
                    // Adds Reserved_2, Reserved_3 and Reserved_4 as integer columns when they are
                    // absent. Load's choice between the current and the old table name depends on
                    // Reserved_2 being present.
                    if (oData.IsFieldExists(ElreTia.Resources.TABLE_NAME_MiscOptions, ElreTia.Resources.FIELD_NAME_Reserved_2) == false)
                    {
                        strSql = "ALTER TABLE " + ElreTia.Resources.TABLE_NAME_MiscOptions + " ADD COLUMN " + ElreTia.Resources.FIELD_NAME_Reserved_2 + " integer";
                        oData.oSQLitecommand.CommandText = strSql;
                        oData.oSQLitecommand.ExecuteNonQuery();
                    }

                    if (oData.IsFieldExists(ElreTia.Resources.TABLE_NAME_MiscOptions, ElreTia.Resources.FIELD_NAME_Reserved_3) == false)
                    {
                        strSql = "ALTER TABLE " + ElreTia.Resources.TABLE_NAME_MiscOptions + " ADD COLUMN " + ElreTia.Resources.FIELD_NAME_Reserved_3 + " integer";
                        oData.oSQLitecommand.CommandText = strSql;
                        oData.oSQLitecommand.ExecuteNonQuery();
                    }

                    if (oData.IsFieldExists(ElreTia.Resources.TABLE_NAME_MiscOptions, ElreTia.Resources.FIELD_NAME_Reserved_4) == false)
                    {
                        strSql = "ALTER TABLE " + ElreTia.Resources.TABLE_NAME_MiscOptions + " ADD COLUMN " + ElreTia.Resources.FIELD_NAME_Reserved_4 + " integer";
                        oData.oSQLitecommand.CommandText = strSql;
                        oData.oSQLitecommand.ExecuteNonQuery();
                    }
                    strSql = "select count(*) from " + ElreTia.Resources.TABLE_NAME_MiscOptions;
                    oData.oSQLitecommand.CommandText = strSql;


                    int nAll, nFirefox, nIE, nOutlook, nFilesystem, nOutlookExpress, nWindowsMail, nRegistry, nThunderbird, nSafari, nEdge, nOpera;


                    nAll = bAll == true ? 1 : 0;
                    nFirefox = bFirefox == true ? 1 : 0;
                    nIE = bIE == true ? 1 : 0;
                    nOutlook = bOutLook == true ? 1 : 0;
                    nFilesystem = bScanFileSystem == true ? 1 : 0;
                    nOutlookExpress = bOutlookExpress == true ? 1 : 0;
                    nWindowsMail = bWindowsMail == true ? 1 : 0;
                    nRegistry = bRegistry == true ? 1 : 0;
                    nThunderbird = bThunderbird == true ? 1 : 0;
                    // Variables and column names do not pair by name. The CHROME column gets
                    // bGoogle, the Safari column gets bMicrosoftEdge, and Reserved_1 gets bOpera.
                    // This matches positions 9, 10 and 11, which Load reads. bSafari is not
                    // written.
                    nSafari = bGoogle == true ? 1 : 0;
                    nEdge = bMicrosoftEdge == true ? 1 : 0;
                    nOpera = bOpera == true ? 1 : 0;


                    object nCount = oData.oSQLitecommand.ExecuteScalar();
                    if (nCount != null)
                    {
                        if (System.Convert.ToInt32(nCount) <= 0)
                        {
                            // The INSERT leaves ID to SQLite and leaves Reserved_2 to Reserved_4
                            // as NULL.
                            strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_MiscOptions + " (" + ElreTia.Resources.FIELD_NAME_All + "," + ElreTia.Resources.FIELD_NAME_FIREFOX + "," + ElreTia.Resources.FIELD_NAME_IE + "," + ElreTia.Resources.FIELD_NAME_OUTLOOK + "," + ElreTia.Resources.FIELD_NAME_Filesystem + "," + ElreTia.Resources.FIELD_NAME_OUTLOOKEXPRESS + "," + ElreTia.Resources.FIELD_NAME_WINDOWSMAIL + "," + ElreTia.Resources.FIELD_NAME_Registry + "," + ElreTia.Resources.FIELD_NAME_THUNDERBIRD + "," + ElreTia.Resources.FIELD_NAME_CHROME + "," + ElreTia.Resources.FIELD_NAME_Safari + "," + ElreTia.Resources.FIELD_NAME_Reserved_1 + ") VALUES (" + nAll + "," + nFirefox + "," + nIE + "," + nOutlook + "," + nFilesystem + "," + nOutlookExpress + "," + nWindowsMail + "," + nRegistry + "," + nThunderbird + "," + nSafari + "," + nEdge + "," + nOpera + ")";
                        }
                        else
                        {
                            // Only the row with ID 1 is updated. Any other rows keep their values,
                            // although Load lets the last row it reads decide.
                            strSql = "UPDATE " + ElreTia.Resources.TABLE_NAME_MiscOptions + " SET " + ElreTia.Resources.FIELD_NAME_All + "=" + nAll + "," + ElreTia.Resources.FIELD_NAME_FIREFOX + "=" + nFirefox + "," + ElreTia.Resources.FIELD_NAME_IE + "=" + nIE + "," + ElreTia.Resources.FIELD_NAME_OUTLOOK + "=" + nOutlook + "," + ElreTia.Resources.FIELD_NAME_Filesystem + "=" + nFilesystem + "," + ElreTia.Resources.FIELD_NAME_OUTLOOKEXPRESS + "=" + nOutlookExpress + "," + ElreTia.Resources.FIELD_NAME_WINDOWSMAIL + "=" + nWindowsMail + "," + ElreTia.Resources.FIELD_NAME_Registry + "=" + nRegistry + "," + ElreTia.Resources.FIELD_NAME_THUNDERBIRD + "=" + nThunderbird + "," + ElreTia.Resources.FIELD_NAME_CHROME + "=" + nSafari + "," + ElreTia.Resources.FIELD_NAME_Safari + "=" + nEdge + "," + ElreTia.Resources.FIELD_NAME_Reserved_1 + "=" + nOpera + " WHERE " + ElreTia.Resources.FIELD_NAME_ID + "=1";
                        }
                    }

                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }

                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_VaultOption) == false)
                {
                    strSql = CreateTableSql(ElreTia.Resources.TABLE_NAME_VaultOption, ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS);
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }
                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_VaultOption) == true)
                {
                    strSql = "select count(*) from " + ElreTia.Resources.TABLE_NAME_VaultOption;
                    oData.oSQLitecommand.CommandText = strSql;

                    // isAddToVault is stored as 1 or 0 in the table's only column.
                    int nSearchInfofromVaultOptions = isAddToVault == true ? 1 : 0;
                    object nCount = oData.oSQLitecommand.ExecuteScalar();

                    if (nCount != null)
                    {
                        if (System.Convert.ToInt32(nCount) <= 0)
                        {
                            strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_VaultOption + " (" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + ") VALUES (" + nSearchInfofromVaultOptions + ")";
                        }
                        else
                        {
                            strSql = "UPDATE " + ElreTia.Resources.TABLE_NAME_VaultOption + " SET " + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "=" + nSearchInfofromVaultOptions;

                        }
                    }
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }




                // SaveSearchOptions reuses this connection, which is still open, and runs its own
                // transactions. Its result becomes Save's result, and returning from inside the
                // try still runs the finally below.
                bool bResult = this.SaveSearchOptions(oData);
                if (bResult == true)
                {
                    bSaved = true;
                    return bSaved;
                }

            }
            catch (Exception exp)
            {
                this.oLogger.WriteLog("Save", exp.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();

                        oData.Dispose();
                        oData = null;
                    }
                }
            }


            return bSaved;
        }

        /// <summary>
        /// Opens, or first creates, the database and runs only SaveSearchOptions_Only. The option
        /// tables and the FilterTables queue are left untouched. Returns false when that method
        /// fails or an exception is caught. The finally closes the connection the same way Save
        /// does.
        /// </summary>
        public bool SaveSearchOptionsOnly()
        {
            bool bSaved = false;
            cData oData = new cData();


            try
            {
                if (oData.IsDatabaseExists() == false)
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();

                bool bResult = this.SaveSearchOptions_Only(oData);
                if (bResult == true)
                {
                    bSaved = true;
                    return bSaved;
                }

            }
            catch (Exception exp)
            {
                this.oLogger.WriteLog("SaveSearchOptionsOnly", exp.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();

                        oData.Dispose();
                        oData = null;
                    }
                }
            }


            return bSaved;
        }
        /// <summary>
        /// This method forces the vault flag to 1 without reading isAddToVault. Exceptions are
        /// swallowed and it then returns false. The connection is not closed here.
        /// </summary>
        public bool insertiontblMiscOptions()
        {
            bool bSaved = false;
            cData oData = new cData();
            string strSql = string.Empty;

            try
            {
                if (oData.IsDatabaseExists() == false)
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();
                // The vault option table is the only table touched here, and it is created when
                // absent. An existing table has every row updated.
                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_VaultOption) == false)
                {
                    strSql = CreateTableSql(ElreTia.Resources.TABLE_NAME_VaultOption, ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS);
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }
                if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_VaultOption) == true)
                {
                    strSql = "select count(*) from " + ElreTia.Resources.TABLE_NAME_VaultOption;
                    oData.oSQLitecommand.CommandText = strSql;

                    object nCount = oData.oSQLitecommand.ExecuteScalar();
                    if (nCount != null)
                    {
                        if (System.Convert.ToInt32(nCount) <= 0)
                        {
                            strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_VaultOption + " (" + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + ") VALUES (" + 1 + ")";
                        }
                        else
                        {
                            strSql = "UPDATE " + ElreTia.Resources.TABLE_NAME_VaultOption + " SET " + ElreTia.Resources.FIELD_NAME_VAULT_SEARCH_OPTIONS + "=" + 1;

                        }
                    }
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                    // bSaved becomes true only after the write. If the table still does not exist
                    // after the create step, the method returns false.
                    bSaved = true;
                }

            }
            catch (Exception)
            {

            }
            return bSaved;
        }

        /// <summary>
        /// Needs an open cData, such as the one Save passes in. The table and its triggers are
        /// created in a transaction of their own. If that fails, it is rolled back and logged, the
        /// second existence check fails, and the method returns false without writing. The queued
        /// rows are then upserted in one transaction, so one failing row rolls back all of them.
        /// </summary>
        public bool SaveSearchOptions(cData oData)
        {
            string strSql = string.Empty;
            bool bResult = false;
            SQLiteTransaction oTransaction;

            if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_SearchOptions) == false)
            {
                oTransaction = oData.oSQLiteConnection.BeginTransaction();
                // Each transaction is assigned to the shared command before use, so the statements
                // that follow run inside it.
                oData.oSQLitecommand.Transaction = oTransaction;
                try
                {
                    strSql = CreateSearchOptionsSql();
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                    oTransaction.Commit();
                }
                catch (Exception exp)
                {
                    this.oLogger.WriteLog("SaveSearchOptions", exp.Message);
                    oTransaction.Rollback();
                }
                oTransaction.Dispose();
                oTransaction = null;
            }

            if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_SearchOptions) == true)
            {
                oTransaction = oData.oSQLiteConnection.BeginTransaction();
                oData.oSQLitecommand.Transaction = oTransaction;
                try
                {
                    // A FilterTables that is null, as after Dispose, or empty commits nothing and
                    // still returns true.
                    if (FilterTables != null)
                    {
                        foreach (DataRow dr in FilterTables.Rows)
                        {
                            int nOrderid = 0;

                            // Looks up ISearch for the pair of type id and calling module. A
                            // result other than null or DBNull means the row exists. A stored NULL
                            // in ISearch reads the same as no row and takes the insert branch.
                            strSql = "select " + ElreTia.Resources.FIELD_NAME_ISearch + " from " + ElreTia.Resources.TABLE_NAME_SearchOptions + " WHERE " + ElreTia.Resources.FIELD_NAME_CallingModuleID + "=@" + ElreTia.Resources.FIELD_NAME_CallingModuleID + " AND " + ElreTia.Resources.FIELD_NAME_ICallingModule + "=@" + ElreTia.Resources.FIELD_NAME_ICallingModule;
                            oData.oSQLitecommand.CommandText = strSql;
                            oData.oSQLitecommand.Parameters.Clear();
                            oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_CallingModuleID, dr[0]);
                            oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ICallingModule, dr[2]);

                            object nCount = oData.oSQLitecommand.ExecuteScalar();
                            if (nCount != null && nCount.GetType() != typeof(DBNull))
                            {
                                // The UPDATE is keyed on the same pair as the lookup, so the
                                // row of the other calling module keeps its own flag.
                                strSql = "UPDATE " + ElreTia.Resources.TABLE_NAME_SearchOptions + " SET " + ElreTia.Resources.FIELD_NAME_ICallingModule + "=@" + ElreTia.Resources.FIELD_NAME_ICallingModule + "," + ElreTia.Resources.FIELD_NAME_ISearch + "=@" + ElreTia.Resources.FIELD_NAME_ISearch + " WHERE " + ElreTia.Resources.FIELD_NAME_CallingModuleID + "=@" + ElreTia.Resources.FIELD_NAME_CallingModuleID + " AND " + ElreTia.Resources.FIELD_NAME_ICallingModule + "=@" + ElreTia.Resources.FIELD_NAME_ICallingModule;
                                // The UPDATE names ICallingModule in its SET list, which fires the
                                // _Changed trigger so that CallingModule, Value and Category are
                                // filled again.
                                oData.oSQLitecommand.CommandText = strSql;
                                oData.oSQLitecommand.Parameters.Clear();
                                oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_CallingModuleID, dr[0]);
                                oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ISearch, dr[1]);
                                oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ICallingModule, dr[2]);

                                oData.oSQLitecommand.ExecuteNonQuery();
                            }
                            else
                            {
                                // The new ID is one more than the largest ISearch in the table, or
                                // 0 when MAX returns NULL, as on an empty table. For example,
                                // stored ISearch values 0 and 1 give ID 2.
                                strSql = "select max(" + ElreTia.Resources.FIELD_NAME_ISearch + ") from " + ElreTia.Resources.TABLE_NAME_SearchOptions;
                                oData.oSQLitecommand.CommandText = strSql;

                                object nid = oData.oSQLitecommand.ExecuteScalar();
                                if (nid != null && nid.GetType() != typeof(DBNull))
                                    nOrderid = Convert.ToInt32(nid) + 1;

                                // Only ID and the three queued values are inserted. The AFTER
                                // INSERT trigger fills CallingModule, Value and Category.
                                strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_SearchOptions + " (" + ElreTia.Resources.FIELD_NAME_ID + "," + ElreTia.Resources.FIELD_NAME_CallingModuleID + "," + ElreTia.Resources.FIELD_NAME_ISearch + "," + ElreTia.Resources.FIELD_NAME_ICallingModule + ") VALUES (" + nOrderid + ",@" + ElreTia.Resources.FIELD_NAME_CallingModuleID + ",@" + ElreTia.Resources.FIELD_NAME_ISearch + ",@" + ElreTia.Resources.FIELD_NAME_ICallingModule + ")";
                                oData.oSQLitecommand.CommandText = strSql;
                                oData.oSQLitecommand.Parameters.Clear();
                                oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_CallingModuleID, dr[0]);
                                oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ISearch, dr[1]);
                                oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ICallingModule, dr[2]);

                                oData.oSQLitecommand.ExecuteNonQuery();
                            }
                        }
                    }
                    // Set before Commit. If Commit throws, the catch resets it to false and calls
                    // Rollback.
                    bResult = true;
                    oTransaction.Commit();
                }
                catch (Exception exp)
                {
                    bResult = false;
                    this.oLogger.WriteLog("SaveSearchOptions", exp.Message);
                    oTransaction.Rollback();
                }
                oTransaction.Dispose();
                oTransaction = null;
            }
            return bResult;
        }

        /// <summary>
        /// Ignores FilterTables. It reads MAX(ISearch) as a type id, or 0 on an empty table. When
        /// no row has that CallingModuleID, it inserts two rows for it with ISearch 1: one for
        /// calling module 0 and one for module 1. Table creation follows the same steps as in
        /// SaveSearchOptions.
        /// </summary>
        public bool SaveSearchOptions_Only(cData oData)
        {
            string strSql = string.Empty;
            bool bResult = false;
            int nOrderid = 0;
            SQLiteTransaction oTransaction;

            if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_SearchOptions) == false)
            {
                oTransaction = oData.oSQLiteConnection.BeginTransaction();
                oData.oSQLitecommand.Transaction = oTransaction;
                try
                {
                    strSql = CreateSearchOptionsSql();
                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.ExecuteNonQuery();
                    oTransaction.Commit();
                }
                catch (Exception exp)
                {
                    // Failures here are logged under the name SaveSearchOptions, the same name the
                    // other method uses.
                    this.oLogger.WriteLog("SaveSearchOptions", exp.Message);
                    oTransaction.Rollback();
                }
                oTransaction.Dispose();
                oTransaction = null;
            }

            if (oData.IsTableExists(ElreTia.Resources.TABLE_NAME_SearchOptions) == true)
            {
                oTransaction = oData.oSQLiteConnection.BeginTransaction();
                oData.oSQLitecommand.Transaction = oTransaction;
                try
                {
                    strSql = "select max(" + ElreTia.Resources.FIELD_NAME_ISearch + ") from " + ElreTia.Resources.TABLE_NAME_SearchOptions;
                    oData.oSQLitecommand.CommandText = strSql;

                    object nid = oData.oSQLitecommand.ExecuteScalar();

                    if (nid != null && nid.GetType() != typeof(DBNull))
                        nOrderid = Convert.ToInt32(nid);

                    int nInsertId = 0;

                    strSql = "select " + ElreTia.Resources.FIELD_NAME_ISearch + " from " + ElreTia.Resources.TABLE_NAME_SearchOptions + " WHERE " + ElreTia.Resources.FIELD_NAME_CallingModuleID + "=@" + ElreTia.Resources.FIELD_NAME_CallingModuleID;

                    oData.oSQLitecommand.CommandText = strSql;
                    oData.oSQLitecommand.Parameters.Clear();
                    oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_CallingModuleID, nOrderid);

                    nid = oData.oSQLitecommand.ExecuteScalar();

                    // Example on an empty table: nOrderid is 0, no row has CallingModuleID 0, and
                    // MAX is NULL, so nInsertId is 0. Rows (ID 0, type 0, module 0) and (ID 1,
                    // type 0, module 1) are inserted. When that type already has any row, nothing
                    // is written and the method returns true.
                    if (nid == null || nid.GetType() == typeof(DBNull))
                    {
                        strSql = "select max(" + ElreTia.Resources.FIELD_NAME_ISearch + ") from " + ElreTia.Resources.TABLE_NAME_SearchOptions;
                        oData.oSQLitecommand.CommandText = strSql;

                        nid = oData.oSQLitecommand.ExecuteScalar();
                        if (nid != null && nid.GetType() != typeof(DBNull))
                            nInsertId = Convert.ToInt32(nid) + 1;

                        strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_SearchOptions + " (" + ElreTia.Resources.FIELD_NAME_ID + "," + ElreTia.Resources.FIELD_NAME_CallingModuleID + "," + ElreTia.Resources.FIELD_NAME_ISearch + "," + ElreTia.Resources.FIELD_NAME_ICallingModule + ") VALUES (" + nInsertId + ",@" + ElreTia.Resources.FIELD_NAME_CallingModuleID + ",@" + ElreTia.Resources.FIELD_NAME_ISearch + ",@" + ElreTia.Resources.FIELD_NAME_ICallingModule + ")";
                        oData.oSQLitecommand.CommandText = strSql;
                        oData.oSQLitecommand.Parameters.Clear();
                        oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_CallingModuleID, nOrderid);
                        oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ISearch, 1);
                        oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ICallingModule, 0);

                        oData.oSQLitecommand.ExecuteNonQuery();

                        // The second row takes the next ID, so the pair gets consecutive IDs, such
                        // as 0 and 1.
                        nInsertId = nInsertId + 1;
                        strSql = "INSERT INTO " + ElreTia.Resources.TABLE_NAME_SearchOptions + " (" + ElreTia.Resources.FIELD_NAME_ID + "," + ElreTia.Resources.FIELD_NAME_CallingModuleID + "," + ElreTia.Resources.FIELD_NAME_ISearch + "," + ElreTia.Resources.FIELD_NAME_ICallingModule + ") VALUES (" + nInsertId + ",@" + ElreTia.Resources.FIELD_NAME_CallingModuleID + ",@" + ElreTia.Resources.FIELD_NAME_ISearch + ",@" + ElreTia.Resources.FIELD_NAME_ICallingModule + ")";
                        oData.oSQLitecommand.CommandText = strSql;
                        oData.oSQLitecommand.Parameters.Clear();
                        oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_CallingModuleID, nOrderid);
                        oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ISearch, 1);
                        oData.oSQLitecommand.Parameters.AddWithValue(ElreTia.Resources.FIELD_NAME_ICallingModule, 1);

                        oData.oSQLitecommand.ExecuteNonQuery();
                    }

                    bResult = true;
                    oTransaction.Commit();
                }
                catch (Exception exp)
                {
                    bResult = false;
                    this.oLogger.WriteLog("SaveSearchOptions", exp.Message);
                    oTransaction.Rollback();
                }
                oTransaction.Dispose();
                oTransaction = null;
            }
            return bResult;
        }
        /// <summary>
        /// Disposes the owned option objects, the logger and the filter table, and nulls each
        /// reference, so a second call does nothing more. Members that log need oLogger, which is
        /// null after this.
        /// </summary>
        public void Dispose()
        {
            if (oScanOptionsOutlook != null)
            {
                oScanOptionsOutlook.Dispose();
                oScanOptionsOutlook = null;
            }
            if (oScanOptionsFileSystem != null)
            {
                oScanOptionsFileSystem.Dispose();
                oScanOptionsFileSystem = null;
            }
            if (oLogger != null)
            {
                this.oLogger.Dispose();
                oLogger = null;
            }

            if (FilterTables != null)
            {
                FilterTables.Clear();
                FilterTables.Dispose();
                FilterTables = null;
            }
        }

    }
}
