/*
 * Removes or masks chosen mail records in an ESENT database file by calling esent.dll through
 * P/Invoke. Callers set DBFilePath and DBFileName, queue entries with AddToRemoveList or
 * AddToRedactList, then call DeleteMailsFromDB or RedactMailsOfDB. Each run opens an instance,
 * session and database, loads the whole Message2 table into a DataTable through GetData and
 * ReadData, and matches queued entries against ReceivedTime to collect record ids. It then walks
 * the table again with a live cursor to delete matching records or rewrite their SubjectPrefix,
 * and finally closes everything. JET handles, the last JET result and the work lists are shared
 * fields, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Text.RegularExpressions;

namespace ElreTia
{
    /// <summary>
    /// Holds the native handles between OpenDatabase and CloseDatabase, and the queued work between
    /// the Add methods and a run. Native buffers are taken with AllocHGlobal for each table pass,
    /// and every public run closes the database before it returns.
    /// </summary>
    public class cWindowsMailDeleteFromDB : IDisposable
    {
        /// <summary>
        /// Mirrors the native column-list descriptor field for field, so the sequential layout
        /// matters. GetData and the record passes fill it with Marshal.PtrToStructure from the
        /// buffer that JetGetTableColumnInfo writes at info level 7. Each columnid field names a
        /// column of the temporary table in tableid, and that table holds one row per column of the
        /// opened table.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct JET_COLUMNLIST
        {
            public UInt32 cbStruct;
            /// <summary>
            /// Handle of the temporary column-list table. The schema loops walk it with JetMove and
            /// close it with JetCloseTable once every row has been read.
            /// </summary>
            public IntPtr tableid;
            public UInt32 cRecord;
            public UInt32 columnidPresentationOrder;
            /// <summary>
            /// Column of the temporary table that holds each column's name, read into a 64-byte
            /// buffer as ANSI text.
            /// </summary>
            public UInt32 columnidcolumnname;
            /// <summary>
            /// Column that holds each column's id in the real table. Its value ends up in the
            /// JET_columnid extended property, which ReadData and JetSetColumn pass back to ESENT.
            /// </summary>
            public UInt32 columnidcolumnid;
            public UInt32 columnidcoltyp;
            public UInt32 columnidCountry;
            public UInt32 columnidLangid;
            /// <summary>
            /// Column that holds the code page of text columns. It is read only for the text and
            /// long text types and kept as JET_cp.
            /// </summary>
            public UInt32 columnidCp;
            public UInt32 columnidCollate;
            public UInt32 columnidcbMax;
            public UInt32 columnidgrbit;
            public UInt32 columnidDefault;
            public UInt32 columnidBaseTableName;
            public UInt32 columnidBaseColumnName;
            public UInt32 columnidDefinitionName;
        };

        /// <summary>
        /// Passed by reference to every JetRetrieveColumn call. The schema loops set cbStruct to
        /// its own size and itagSequence to 1 before any retrieval, and ReadData receives that same
        /// setup by value.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct JET_RETINFO
        {
            public Int32 cbStruct;
            public Int32 ibLongValue;
            public Int32 itagSequence;
            public Int32 columnidNextTagged;
        };

        /// <summary>
        /// Declared with the three-field native layout; cbStruct has to hold the struct's own
        /// marshalled size whenever an instance is filled.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct JET_SETINFO
        {
            public Int32 cbStruct;
            public Int32 ibLongValue;
            public Int32 itagSequence;
        };

        /// <summary>
        /// Numbered to match the native column type codes, so GetData can cast the raw Int32 read
        /// from the column-list table straight to this enum. Nil and SLV get no DataColumn, and any
        /// code outside the mapped ones falls to default and is skipped as well.
        /// </summary>
        public enum Col_TypeEnum
        {
            JET_coltypNil = 0,
            JET_coltypBit = 1,
            JET_coltypUnsignedByte = 2,
            JET_coltypShort = 3,
            JET_coltypLong = 4,
            JET_coltypCurrency = 5,
            JET_coltypIEEESingle = 6,
            JET_coltypIEEEDouble = 7,
            JET_coltypDateTime = 8,
            JET_coltypBinary = 9,
            JET_coltypText = 10,
            JET_coltypLongBinary = 11,
            JET_coltypLongText = 12,
            JET_coltypSLV = 13,
            JET_coltypUnsignedLong = 14,
            JET_coltypLongLong = 15,
            JET_coltypGUID = 16,
            JET_coltypUnsignedShort = 17,
            JET_coltypMax = 18
        };

        /// <summary>
        /// These values go straight to JetPrepareUpdate. RedactRecordFromTable uses Replace to open
        /// an edit on the current record and Cancel to drop that edit after a failure.
        /// </summary>
        public enum JET_Prepare
        {
            JET_prepInsert = 0,
            JET_prepReplace = 2,
            JET_prepCancel = 3,
            JET_prepReplaceNoLock = 4,
            JET_prepInsertCopy = 5,
            JET_prepInsertCopyDeleteOriginal = 7
        };

        /// <summary>
        /// Parameter ids for JetSetSystemParameter. OpenDatabase sets DatabasePageSize and
        /// VerPageSize before it creates the instance, then sets TempPath, LogFilePath, SystemPath
        /// and LogFileSize on the new instance.
        /// </summary>
        public enum JET_param
        {
            SystemPath = 0X00000000,
            TempPath = 0x00000001,
            LogFilePath = 0x00000002,
            BaseName = 0x00000003,
            EventSource = 0x00000004,
            MaxSessions = 0x00000005, // session
            MaxOpenTables = 0x00000006, // table
            MaxCursors = 0x00000008, // cursor
            MaxVerPages = 0x00000009, // buffer
            MaxTemporaryTables = 0x0000000A, // table
            LogFileSize = 0x0000000B,
            LogBuffers = 0x0000000C,
            CircularLog = 0x00000011,
            PageTempDBMin = 0x00000013,
            CacheSizeMax = 0x00000017,
            CheckpointDepthMax = 0x00000018,
            Recovery = 0x00000022,
            CacheSize = 0x00000029,
            EnableIndexChecking = 0x0000002D,
            EventSourceKey = 0x00000031,
            NoInformationEvent = 0x00000032,
            CacheSizeMin = 0x0000003C,
            DatabasePageSize = 0x00000040,
            ErrorToString = 0x00000046, // jetapi
            CreatePathIfNotExist = 0x00000064,
            MaxInstances = 0x00000068,
            Configuration = 0x00000081,
            VerPageSize = 0x00000080
        };

        /// <summary>
        /// Each import returns the native status as Int32, where 0 means success. The class checks
        /// for 0 throughout and accepts 1004 and 1006 as well, but only in ReadData. No CharSet is
        /// given, so string arguments marshal as ANSI.
        /// </summary>
        [DllImport("esent.dll")]
        public static extern Int32 JetCreateInstance(ref IntPtr nInstance, string sName);

        [DllImport("esent.dll")]
        public static extern Int32 JetInit(ref IntPtr nInstance);

        /// <summary>
        /// OpenDatabase passes null for both user name and password.
        /// </summary>
        [DllImport("esent.dll")]
        public static extern Int32 JetBeginSession(IntPtr nInstance, ref IntPtr nSessionId, string
            szUserName, string szPassword);

        [DllImport("esent.dll")]
        public static extern Int32 JetAttachDatabase(IntPtr nSessionId, string sFileName, Int32 grbit);

        [DllImport("esent.dll")]
        public static extern Int32 JetOpenDatabase(IntPtr nSessionId, string sFileName, string
            szConnect, ref Int32 nDbId, Int32 grbit);

        [DllImport("esent.dll")]
        public static extern Int32 JetOpenTable(IntPtr sesid, Int32 dbid, string tablename, Int32
            pvParameters, Int32 cbParameters, Int32 grbit, ref IntPtr tableid);

        /// <summary>
        /// With a null column name and info level 7, this call fills pvResult with a
        /// JET_COLUMNLIST; cbMax must be at least that struct's marshalled size.
        /// </summary>
        [DllImport("esent.dll")]
        public static extern Int32 JetGetTableColumnInfo(IntPtr sesid, IntPtr tableid, string
            szColumnName, IntPtr pvResult, Int32 cbMax, Int32 InfoLevel);

        /// <summary>
        /// Copies up to cbData bytes of one column of the current record into pvData and reports
        /// the full size in pcbActual. ReadData uses that size to retry long values with a larger
        /// buffer.
        /// </summary>
        [DllImport("esent.dll")]
        public static extern Int32 JetRetrieveColumn(IntPtr sesid, IntPtr tableid, Int32 nColumnId,
            IntPtr pvData, Int32 cbData, ref Int32 pcbActual, Int32 grbit, ref JET_RETINFO pretinfo);

        /// <summary>
        /// Moves the cursor: a cRow of Int32.MinValue goes to the first record and 1 goes to the
        /// next. A non-zero result ends every record loop in this class.
        /// </summary>
        [DllImport("esent.dll")]
        public static extern Int32 JetMove(IntPtr sesid, IntPtr tableid, Int32 cRow, Int32 JET_GRBIT);

        [DllImport("esent.dll")]
        public static extern Int32 JetCloseTable(IntPtr sesid, IntPtr tableid);

        [DllImport("esent.dll")]
        public static extern Int32 JetCloseDatabase(IntPtr nSessionId, Int32 nDbId, Int32 grbit);

        [DllImport("esent.dll")]
        public static extern Int32 JetDetachDatabase(IntPtr nSessionId, string sFileName);

        [DllImport("esent.dll")]
        public static extern Int32 JetEndSession(IntPtr nSessionId, Int32 grbit);

        [DllImport("esent.dll")]
        public static extern Int32 JetTerm(IntPtr nInstance);

        [DllImport("esent.dll")]
        public static extern Int32 JetGetSystemParameter(IntPtr instance, IntPtr sesid, Int32 paramid,
            ref Int32 plParam, string szParam, Int32 cbMax);

        /// <summary>
        /// Takes the instance by reference. OpenDatabase calls it with the handle still zero before
        /// JetCreateInstance, and with the real handle afterwards.
        /// </summary>
        [DllImport("esent.dll")]
        public static extern Int32 JetSetSystemParameter(ref IntPtr nInstance, IntPtr nSessionId,
            JET_param paramid, Int32 lParam, string sParam);

        [DllImport("esent.dll")]
        public static extern Int32 JetCreateDatabase(IntPtr nSessionId, string sFileName, string
            szConnect, ref IntPtr nDbId, Int32 grbit);

        [DllImport("esent.dll")]
        public static extern Int32 JetDelete(IntPtr sesid, IntPtr tableid);

        [DllImport("esent.dll")]
        public static extern Int32 JetPrepareUpdate(IntPtr sesid, IntPtr tableid, JET_Prepare prep);

        [DllImport("esent.dll")]
        public static extern Int32 JetSetColumn(IntPtr sesid, IntPtr tableid, Int32 nColumnId, IntPtr
            pvData, Int32 cbData, Int32 grbit, Int32 psetinfo);

        /// <summary>
        /// pvBookmark receives the bookmark of the updated record; RedactRecordFromTable passes a
        /// 4-byte Int32 for it.
        /// </summary>
        [DllImport("esent.dll")]
        public static extern Int32 JetUpdate(IntPtr sesid, IntPtr tableid, ref Int32 pvBookmark, Int32
            cbBookmark, ref Int32 pcbActual);

        [DllImport("esent.dll")]
        public static extern Int32 JetBeginTransaction(IntPtr sesid);

        [DllImport("esent.dll")]
        public static extern Int32 JetCommitTransaction(IntPtr sesid, Int32 grbit);

        [DllImport("esent.dll")]
        public static extern Int32 JetRollback(IntPtr sesid, Int32 grbit);

        /// <summary>
        /// Public tuning value that OpenDatabase passes as both VerPageSize and LogFileSize.
        /// Changing it before a run affects that run.
        /// </summary>
        public int m_value = 2048;
        /// <summary>
        /// The instance and session handles stay zero until OpenDatabase fills them. CloseDatabase
        /// resets both, so a later run starts from zero handles.
        /// </summary>
        IntPtr m_jetInstance = IntPtr.Zero;
        IntPtr m_jetSession = IntPtr.Zero;
        /// <summary>
        /// Database id returned by JetOpenDatabase. CloseDatabase closes and detaches the database
        /// only when this id is non-zero.
        /// </summary>
        Int32 m_nDbId = 0;
        /// <summary>
        /// Result of the most recent JET call, shared by all methods. Every record loop and schema
        /// loop continues only while it is 0, so any call placed between a JetMove and the loop
        /// test changes when the loop stops.
        /// </summary>
        Int32 m_jetApiRes = 0;
        string m_DBFileName = string.Empty;
        string m_DBFilePath = string.Empty;
        /// <summary>
        /// Always DBFilePath followed by DBFileName, rebuilt by both setters. OpenDatabase attempts
        /// nothing while it is empty.
        /// </summary>
        string m_DbFullFileName = string.Empty;
        /// <summary>
        /// Keys queued for deletion. Each key is the part of a file name after DBFilePath, with a
        /// leading backslash. Duplicates are skipped, and the list is kept across runs until
        /// Dispose.
        /// </summary>
        List<string> m_Items_List = new List<string>();
        /// <summary>
        /// Record ids of the current run. They are filled from the loaded DataTable and drained as
        /// records are deleted or rewritten; the field is null until the first run.
        /// </summary>
        List<int> m_Index_List = null;
        /// <summary>
        /// Keys queued for redaction, kept parallel to m_Redact_Text_L: the words for
        /// m_Redact_Items_List[i] are m_Redact_Text_L[i].
        /// </summary>
        List<string> m_Redact_Items_List = new List<string>();
        List<List<string>> m_Redact_Text_L = new List<List<string>>();
        /// <summary>
        /// Rebuilt on each redact run, parallel to m_Index_List: the word list for m_Index_List[i]
        /// is m_Index_Text_L[i].
        /// </summary>
        List<List<string>> m_Index_Text_L = null;

        /// <summary>
        /// Created fresh for each delete or redact pass. The same object goes to every event call,
        /// so handlers see Progress climb toward MaxLimit.
        /// </summary>
        cProgressEventArg m_oProgressEventArg = null;
        cLogger m_oLogger = new cLogger();
        /// <summary>
        /// Character written over each redacted word. GetRedactText repeats it once per matched
        /// character, so the text keeps its length.
        /// </summary>
        char m_chrRedactChar = 'X';
        public delegate void delDeleteProgress(object sender, cProgressEventArg oProgressEventArg);
        /// <summary>
        /// Raised once for each record that JetDelete removes, and only while at least one handler
        /// is attached.
        /// </summary>
        public event delDeleteProgress DeleteProgress = null;
        public delegate void delRedactProgress(object sender, cProgressEventArg oProgressEventArg);
        /// <summary>
        /// Raised once for each record whose SubjectPrefix update is committed, and only while a
        /// handler is attached.
        /// </summary>
        public event delRedactProgress RedactProgress = null;

        /// <summary>
        /// Copies the logging switch and area from cGlobal into the logger, and sets the class name
        /// that the logger writes with each entry.
        /// </summary>
        private void Init()
        {
            m_oLogger.Logging = cGlobal.Logging;
            m_oLogger.Area = cGlobal.Area;
            m_oLogger.ClassName = "AidSecure_cMailCleanerDLL.cWindowsMailDeleteFromDB";
        }

        /// <summary>
        /// Fills one DataRow from the cursor's current record, column by column, using the
        /// JET_columnid and JET_cp extended properties that the schema pass put on each DataColumn.
        /// pData is a buffer owned by the caller, at least 8192 bytes; it is reused for every
        /// column and never freed here. A failure in one column is logged and the next column is
        /// still read, so a row can come back partly filled.
        /// </summary>
        private void ReadData(IntPtr jetSession, IntPtr jetTable, IntPtr pData, DataTable dt,
            DataRow dr, JET_RETINFO jetinfo)
        {
            Int32 nActualLen = 0;
            Int32 nRet = -1;
            IntPtr pBuffer = IntPtr.Zero;

            foreach (DataColumn oCol in dt.Columns)
            {
                try
                {
                    // Cleared for each column, so the length used below comes from this column's
                    // own retrieval.
                    nActualLen = 0;
                    switch (oCol.DataType.ToString())
                    {
                        case "System.Boolean":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 1, ref nActualLen, 0, ref jetinfo);
                            // Code 1004 counts as success without data. Any other non-zero code
                            // leaves the cell untouched, so it stays DBNull.
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Convert.ToBoolean(Marshal.ReadByte(pData));
                                }
                                else
                                {
                                    // Only the Boolean case turns an empty value into false; the
                                    // other fixed-size cases leave the cell as DBNull.
                                    dr[oCol.ColumnName] = false;
                                }
                            }
                            break;
                        case "System.Byte":
                            // JET_coltypUnsignedByte
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 1, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Marshal.ReadByte(pData);
                                }
                            }
                            break;
                        case "System.Int16":
                        case "System.UInt16":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 2, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Marshal.ReadInt16(pData);
                                }
                            }
                            break;
                        case "System.Int32":
                        case "System.UInt32":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 4, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Marshal.ReadInt32(pData);
                                }
                            }
                            break;
                        case "System.Int64":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 8, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Marshal.ReadInt64(pData);
                                }
                            }
                            break;
                        case "System.Decimal":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 8, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Convert.ToDecimal(Marshal.PtrToStructure(
                                        pData, typeof(Decimal)));
                                }
                            }
                            break;
                        case "System.Single":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 4, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Convert.ToSingle(Marshal.PtrToStructure(
                                        pData, typeof(Single)));
                                }
                            }
                            break;
                        case "System.Double":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 8, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    dr[oCol.ColumnName] = Convert.ToDouble(Marshal.PtrToStructure(
                                        pData, typeof(Double)));
                                }
                            }
                            break;
                        // Date-time columns hold an 8-byte double in OLE Automation date form,
                        // which is read as a double and converted below.
                        case "System.DateTime":
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pData, 8, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 0 || nRet == 1004)
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    double dDateTime = Convert.ToDouble(Marshal.PtrToStructure(
                                        pData, typeof(Double)));
                                    // FromOADate yields a value of Unspecified kind, which
                                    // ToLocalTime treats as UTC, so the stored value is shifted by
                                    // the local offset. The ReceivedTime filters in the run
                                    // methods compare against this shifted value.
                                    dr[oCol.ColumnName] = DateTime.FromOADate(dDateTime).ToLocalTime();
                                }
                            }
                            break;
                        // String columns are read by the same code as binary columns.
                        case "System.String":
                        case "System.Byte[]":
                            // Starts out as the shared 8192-byte buffer. pBuffer differs from
                            // pData only after the retry below, which is how the code later
                            // decides whether to free it.
                            pBuffer = pData;
                            nRet = JetRetrieveColumn(jetSession, jetTable, Convert.ToInt32(oCol.ExtendedProperties["JET_columnid"]), pBuffer, 8192, ref nActualLen, 0, ref jetinfo);
                            if (nRet == 1006) // JET_wrnBufferTruncated: enlarge the buffer
                            {
                                // nActualLen now holds the full size that the first call reported;
                                // for example, a 20000-byte value gets a 20000-byte buffer, so the
                                // second call fits exactly.
                                pBuffer = Marshal.AllocHGlobal(nActualLen);
                                nRet = JetRetrieveColumn(jetSession, jetTable, (Int32)Convert.ToUInt32(oCol.ExtendedProperties["JET_columnid"]
                                    ), pBuffer, nActualLen, ref nActualLen, 0, ref jetinfo);
                            }
                            // Any other failure frees only an enlarged buffer and leaves the cell
                            // as DBNull.
                            if (nRet != 0 && nRet != 1004)
                            {
                                if (pBuffer != pData)
                                {
                                    Marshal.FreeHGlobal(pBuffer);
                                }
                            }
                            else
                            {
                                if (nRet != 1004) // 1004 == 0 data
                                {
                                    // Code page 1200 is read as UTF-16. Any other value takes the
                                    // ANSI branch, and so does a column without JET_cp, because
                                    // Convert.ToInt32 of a missing property gives 0.
                                    if (Convert.ToInt32(oCol.ExtendedProperties["JET_cp"]) == 1200)
                                    {
                                        // The stored text ends with a two-byte terminator, so the
                                        // character count drops one: 12 bytes give 12 / 2 - 1 = 5
                                        // characters.
                                        dr[oCol.ColumnName] = Marshal.PtrToStringUni(pBuffer, (nActualLen / 2) - 1);
                                    }
                                    else
                                    {
                                        // ANSI text keeps all nActualLen bytes as characters,
                                        // which matches the unterminated length that
                                        // RedactRecordFromTable writes back.
                                        dr[oCol.ColumnName] = Marshal.PtrToStringAnsi(pBuffer, nActualLen);
                                    }
                                }
                                // Frees the enlarged buffer only after the text has been copied
                                // into a managed string.
                                if (pBuffer != pData)
                                {
                                    Marshal.FreeHGlobal(pBuffer);
                                }
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Logs the error and moves on to the next column; the row keeps whatever was
                    // set so far.
                    m_oLogger.WriteLog("ReadData", ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Runs the delete pass for every key in m_Items_List. It returns true only when the
        /// database opened, the table loaded and DeleteRecordFromTable returned true. Each key is
        /// matched to records by comparing it, as a date, with the ReceivedTime column of the
        /// loaded table, and the ids of the matching rows then drive the live delete pass. The
        /// database is closed on every path, including after an exception.
        /// </summary>
        public bool DeleteMailsFromDB()
        {
            bool bRetVal = false;
            DataTable dt = null;
            try
            {
                if (OpenDatabase())
                {
                    // A fresh list for each run, so ids from an earlier run never carry over.
                    m_Index_List = new List<int>();
                    // Loads every record of Message2 into memory. A null result means the table
                    // could not be read; nothing is then deleted and false is returned.
                    dt = GetData("Message2");

                    if (dt != null)
                    {
                        foreach (string sEntry_Id in m_Items_List)
                        {
                            // Builds a filter such as ReceivedTime=CAST(#k# as System.DateTime)
                            // from key k, with any " / 10000" removed. If the text between the #
                            // marks is not a valid date, Select throws and the run ends in the
                            // catch below with false.
                            DataRow[] drArray = dt.Select(
                                "ReceivedTime=CAST(#" + sEntry_Id.Replace(" / 10000", "") + "#" + 
                                " as System.DateTime)");
                            if (drArray != null)
                            {
                                foreach (DataRow dr in drArray)
                                {
                                    // The id is the first column's value plus one, so 41 becomes
                                    // 42; DeleteRecordFromTable compares this id with each
                                    // record's Nid. When several records share the same
                                    // ReceivedTime, each one adds its id.
                                    int Index = Convert.ToInt32(dr[0].ToString()) + 1;
                                    m_Index_List.Add(Index);
                                }
                            }

                            if (drArray != null)
                            {
                                drArray = null;
                            }
                        }
                        // Opens the table again with a cursor of its own, because the DataTable is
                        // only an in-memory copy and deletions must go through ESENT.
                        if (DeleteRecordFromTable("Message2"))
                        {
                            bRetVal = true;
                        }
                    }

                    if (dt != null)
                    {
                        dt.Clear();
                        dt.Dispose();
                        dt = null;
                    }
                    // Closes the database on success, so the instance, session and attachment are
                    // released before the method returns.
                    CloseDatabase();
                }
                else
                {
                    // OpenDatabase may have set some handles before it failed; closing releases
                    // whichever ones were set.
                    CloseDatabase();
                }
            }
            catch (Exception e)
            {
                // Releases the handles before logging, so a failed run leaves no instance open.
                CloseDatabase();
                m_oLogger.WriteLog("DeleteMailsFromDB", e.Message);
            }
            return bRetVal;
        }

        /// <summary>
        /// Follows the same flow as DeleteMailsFromDB, but over m_Redact_Items_List. Each collected
        /// id also gets the word list of its key, and RedactRecordFromTable rewrites SubjectPrefix
        /// instead of deleting the record. Returns true only when the database opened, the table
        /// loaded and the rewrite pass returned true.
        /// </summary>
        public bool RedactMailsOfDB()
        {
            bool bRetVal = false;
            DataTable dt = null;
            try
            {
                if (OpenDatabase())
                {
                    m_Index_List = new List<int>();
                    // Rebuilt together with m_Index_List, so the two lists always hold the same
                    // count.
                    m_Index_Text_L = new List<List<string>>();
                    dt = GetData("Message2");

                    if (dt != null)
                    {
                        foreach (string sEntry_Id in m_Redact_Items_List)
                        {
                            DataRow[] drArray = dt.Select("ReceivedTime=CAST(#" + sEntry_Id.Replace(" / 10000",
                                "") + "# as System.DateTime)");

                            if (drArray != null)
                            {
                                foreach (DataRow dr in drArray)
                                {
                                    int Index = Convert.ToInt32(dr[0].ToString()) + 1;
                                    m_Index_List.Add(Index);
                                    // Adds a reference to the key's own word list, not a copy.
                                    // Removing an entry from m_Index_Text_L later leaves
                                    // m_Redact_Text_L untouched.
                                    m_Index_Text_L.Add(m_Redact_Text_L[m_Redact_Items_List.IndexOf(sEntry_Id)]);
                                }
                            }

                            if (drArray != null)
                            {
                                drArray = null;
                            }
                        }
                        // Must run after both lists are filled, because GetRedactText finds each
                        // word list by the id's position in m_Index_List.
                        if (RedactRecordFromTable("Message2"))
                        {
                            bRetVal = true;
                        }
                        if (dt != null)
                        {
                            dt.Clear();
                            dt.Dispose();
                            dt = null;
                        }
                    }
                    CloseDatabase();
                }
                else
                {
                    CloseDatabase();
                }
            }
            catch (Exception e)
            {
                CloseDatabase();
                m_oLogger.WriteLog("RedactMailsOfDB", e.Message);
            }
            return bRetVal;
        }

        /// <summary>
        /// Reads the whole table named sTable into a new DataTable. It returns null when the table,
        /// its column list or the list's first row cannot be reached. First it walks the
        /// column-list table and adds one typed DataColumn for each mapped column; then it moves
        /// the real cursor to the first record and calls ReadData for each record until JetMove
        /// fails. It needs the session and database id from OpenDatabase, and it writes
        /// m_jetApiRes.
        /// </summary>
        private DataTable GetData(string sTable)
        {
            IntPtr jetTable = IntPtr.Zero;
            UInt32 col_columnid = 0;
            JET_COLUMNLIST col_list = new JET_COLUMNLIST();
            JET_RETINFO jetinfo = new JET_RETINFO();
            IntPtr pData = IntPtr.Zero;
            DataTable dt = null;
            DataRow dr = null;
            DataColumn col = null;
            try
            {
                m_jetApiRes = JetOpenTable(m_jetSession, m_nDbId, sTable, 0, 0, 0, ref jetTable);
                if (m_jetApiRes == 0)
                {
                    // The buffer is sized from the managed struct, so the native call and
                    // PtrToStructure agree on its length.
                    pData = Marshal.AllocHGlobal(Marshal.SizeOf(col_list));
                    m_jetApiRes = JetGetTableColumnInfo(m_jetSession, jetTable, null, pData,
                        Marshal.SizeOf(col_list), 7); // JET_ColInfoList
                    if (m_jetApiRes == 0)
                    {
                        col_list = (JET_COLUMNLIST)Marshal.PtrToStructure(pData, typeof(JET_COLUMNLIST));
                        Marshal.FreeHGlobal(pData);

                        // Moves to the first row of the column-list table; an empty list gives a
                        // non-zero result, and the method then returns null.
                        m_jetApiRes = JetMove(m_jetSession, col_list.tableid, Int32.MinValue, 0); // JET_MoveFirst
                        if (m_jetApiRes == 0)
                        {
                            int nLen = 0;
                            // One 64-byte buffer serves every metadata value: names of up to 64
                            // bytes, and the 4-byte type, id and code page values.
                            pData = Marshal.AllocHGlobal(64);
                            jetinfo.cbStruct = Marshal.SizeOf(jetinfo);
                            // An itagSequence of 1 selects the first value of a column; this same
                            // setup is reused for every retrieval on both tables.
                            jetinfo.itagSequence = 1;
                            dt = new DataTable();
                            dt.TableName = sTable;
                            // One pass per column of sTable. Each retrieval below overwrites
                            // m_jetApiRes, so only the JetMove at the end of the body decides
                            // whether the loop goes on.
                            while (m_jetApiRes == 0)
                            {
                                try
                                {
                                    string szColumnName = string.Empty;
                                    int cpg = -1;
                                    col_columnid = col_list.columnidcolumnname;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)col_columnid,
                                        pData, 64, ref nLen, 0, ref jetinfo);
                                    if (m_jetApiRes == 0)
                                    {
                                        // The name is read as ANSI using the exact returned
                                        // length, so no terminator is expected.
                                        szColumnName = Marshal.PtrToStringAnsi(pData, nLen);
                                    }

                                    col_columnid = col_list.columnidcoltyp;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)col_columnid,
                                        pData, 4, ref nLen, 0, ref jetinfo);
                                    Col_TypeEnum jettype = Col_TypeEnum.JET_coltypNil;
                                    if (m_jetApiRes == 0)
                                    {
                                        jettype = (Col_TypeEnum)Marshal.ReadInt32(pData);
                                    }

                                    col_columnid = col_list.columnidcolumnid;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)col_columnid,
                                        pData, 4, ref nLen, 0, ref jetinfo);
                                    if (m_jetApiRes == 0)
                                    {
                                        // cpg receives this column's id in sTable. It stays -1 if
                                        // the read fails, and is stored as JET_columnid below.
                                        cpg = Marshal.ReadInt32(pData);
                                    }
                                    col = null;
                                    switch (jettype)
                                    {
                                        case Col_TypeEnum.JET_coltypNil:
                                            // dont know about this type
                                            break;
                                        case Col_TypeEnum.JET_coltypBit:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Boolean"));
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedByte:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte"));
                                            break;
                                        case Col_TypeEnum.JET_coltypShort:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int16"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int32"));
                                            break;
                                        case Col_TypeEnum.JET_coltypCurrency:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Decimal"));
                                            break;
                                        case Col_TypeEnum.JET_coltypIEEESingle:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Single"));
                                            break;
                                        case Col_TypeEnum.JET_coltypIEEEDouble:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Double"));
                                            break;
                                        case Col_TypeEnum.JET_coltypDateTime:
                                            col = new DataColumn(szColumnName, Type.GetType("System.DateTime"));
                                            break;
                                        case Col_TypeEnum.JET_coltypBinary:
                                        case Col_TypeEnum.JET_coltypGUID:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte[]"));
                                            break;
                                        case Col_TypeEnum.JET_coltypText:
                                            col = new DataColumn(szColumnName, Type.GetType("System.String"));

                                            // Text columns also get their code page, which
                                            // ReadData and the redact pass use to choose between
                                            // UTF-16 and ANSI handling. If this read fails, the
                                            // column has no JET_cp.
                                            col_columnid = col_list.columnidCp;
                                            m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)col_columnid,
                                                pData, 4, ref nLen, 0, ref jetinfo);
                                            if (m_jetApiRes == 0)
                                            {
                                                col.ExtendedProperties.Add("JET_cp", Marshal.ReadInt32(pData));
                                            }
                                            break;
                                        case Col_TypeEnum.JET_coltypLongBinary:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte[]"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLongText:
                                            col = new DataColumn(szColumnName, Type.GetType("System.String"));

                                            col_columnid = col_list.columnidCp;
                                            m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)col_columnid,
                                                pData, 4, ref nLen, 0, ref jetinfo);
                                            if (m_jetApiRes == 0)
                                            {
                                                col.ExtendedProperties.Add("JET_cp", Marshal.ReadInt32(pData));
                                            }
                                            break;
                                        case Col_TypeEnum.JET_coltypSLV:
                                            // dont know about this type
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.UInt32"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLongLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int64"));
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedShort:
                                            col = new DataColumn(szColumnName, Type.GetType("System.UInt16"));
                                            break;
                                        default:
                                            break;
                                    }
                                    // A column of a type with no mapping is left out. Any exception
                                    // in this row is swallowed and the JetMove below is skipped, so
                                    // the loop then keeps the last result.
                                    if (col != null)
                                    {
                                        col.ExtendedProperties.Add("JET_columnid", cpg);
                                        dt.Columns.Add(col);
                                    }
                                    m_jetApiRes = JetMove(m_jetSession, col_list.tableid, 1, 0); // JET_MoveNext
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // The metadata buffer and the column-list table are released before
                            // the record pass, which needs its own larger buffer.
                            Marshal.FreeHGlobal(pData);
                            JetCloseTable(m_jetSession, col_list.tableid);                            

                            // The cursor opened at the start of the method, now moved to the
                            // table's first record.
                            m_jetApiRes = JetMove(m_jetSession, jetTable, Int32.MinValue, 0); // JET_MoveFirst
                            // 8192 bytes covers every fixed-size value and the first attempt at
                            // text and binary values in ReadData.
                            pData = Marshal.AllocHGlobal(8192);

                            while (m_jetApiRes == 0)
                            {
                                dr = dt.NewRow();
                                // ReadData writes into dr before Rows.Add, so the row has to come
                                // from this table's NewRow to carry the right columns.
                                ReadData(m_jetSession, jetTable, pData, dt, dr, jetinfo);
                                dt.Rows.Add(dr);
                                // A non-zero result, such as at the end of the table, ends the
                                // loop.
                                m_jetApiRes = JetMove(m_jetSession, jetTable, 1, 0); // JET_MoveNext
                            }
                            m_jetApiRes = JetCloseTable(m_jetSession, jetTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog("GetData", ex.Message);
            }
            finally
            {
                if (pData != IntPtr.Zero)
                {
                    pData = IntPtr.Zero;
                }
                if (dr != null)
                {
                    dr = null;
                }
                if (col != null)
                {
                    col.Dispose();
                    col = null;
                }
            }
            // finished with the JetTable
            if (jetTable != IntPtr.Zero)
            {
                JetCloseTable(m_jetSession, jetTable); // jetTable
            }
            return dt;
        }
        /// <summary>
        /// Brings up an ESENT instance, a session and an attached database for m_DbFullFileName,
        /// and stores the handles and database id in fields. Temporary, log and system files are
        /// directed to DBFilePath. Returns true only if every checked step returned 0. On failure
        /// some handles may already be set, which is why each caller calls CloseDatabase in both
        /// branches.
        /// </summary>
        private bool OpenDatabase()
        {
            bool bRetVal = false;
            try
            {
                // Nothing is attempted without a file name. The full name is empty only when both
                // the path and the name are empty.
                if (!string.IsNullOrEmpty(m_DbFullFileName))
                {
                    // Set before JetCreateInstance, while the handle is still zero. This result is
                    // overwritten by the next call and never checked.
                    m_jetApiRes = JetSetSystemParameter(ref m_jetInstance, m_jetSession,
                        JET_param.DatabasePageSize, 8192, null);

                    // Only this result decides whether the instance is created.
                    m_jetApiRes = JetSetSystemParameter(ref m_jetInstance, m_jetSession,
                            JET_param.VerPageSize, m_value, null);

                    if (m_jetApiRes == 0)
                    {
                        // Writes the new handle into m_jetInstance, which the path settings below
                        // and JetInit then use.
                        m_jetApiRes = JetCreateInstance(ref m_jetInstance, "DataAccessReadOnlyInstance");

                        if (m_jetApiRes == 0)
                        {
                            // The next four settings point temporary, log and system files at the
                            // database folder and set the log size. Their results are overwritten,
                            // and only JetInit's result is checked.
                            m_jetApiRes = JetSetSystemParameter(ref m_jetInstance, IntPtr.Zero,
                                JET_param.TempPath, 0, m_DBFilePath);

                            m_jetApiRes = JetSetSystemParameter(ref m_jetInstance, IntPtr.Zero,
                                JET_param.LogFilePath, 0, m_DBFilePath);

                            m_jetApiRes = JetSetSystemParameter(ref m_jetInstance, IntPtr.Zero,
                                JET_param.SystemPath, 0, m_DBFilePath);

                            m_jetApiRes = JetSetSystemParameter(ref m_jetInstance, IntPtr.Zero,
                                JET_param.LogFileSize, m_value, null);
                            
                            // JetInit takes the handle by reference; a session can begin only
                            // after it succeeds.
                            m_jetApiRes = JetInit(ref m_jetInstance);
                            if (m_jetApiRes == 0)
                            {
                                m_jetApiRes = JetBeginSession(m_jetInstance, ref m_jetSession,
                                    null, null);
                                if (m_jetApiRes == 0)
                                {
                                    // Attaches the file by its full path with no flags;
                                    // JetOpenDatabase then uses the same path to get m_nDbId.
                                    m_jetApiRes = JetAttachDatabase(m_jetSession, m_DbFullFileName, 0);
                                    
                                    if (m_jetApiRes == 0)
                                    {
                                        m_jetApiRes = JetOpenDatabase(m_jetSession, m_DbFullFileName, null,
                                            ref m_nDbId, 0);
                                        if (m_jetApiRes == 0)
                                        {
                                            bRetVal = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("OpenDatabase", e.Message);
            }
            return bRetVal;
        }
        /// <summary>
        /// Undoes OpenDatabase in reverse order: close and detach the database, end the session,
        /// then terminate the instance. Each step runs only for a handle that was set. JET results
        /// are ignored, so a failed step does not stop the later ones. Returns false only if an
        /// exception is thrown.
        /// </summary>
        private bool CloseDatabase()
        {
            bool bRetVal = false;
            try
            {
                if (m_nDbId != 0)
                {
                    JetCloseDatabase(m_jetSession, m_nDbId, 0);
                    JetDetachDatabase(m_jetSession, m_DbFullFileName);
                }
                if (m_jetSession != IntPtr.Zero)
                {
                    JetEndSession(m_jetSession, 0);
                }
                // Zeroed even when JetEndSession was skipped, so a second call does nothing for
                // the session or the instance.
                m_jetSession = IntPtr.Zero;
                if (m_jetInstance != IntPtr.Zero)
                {
                    JetTerm(m_jetInstance);
                }
                m_jetInstance = IntPtr.Zero;

                bRetVal = true;
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("CloseDatabase", e.Message);
            }
            return bRetVal;
        }
        /// <summary>
        /// Deletes every record of sTable whose Nid is in m_Index_List. It rebuilds the column
        /// schema the same way GetData does, then walks the real cursor from the first record. For
        /// each record it reads the full row with ReadData only to get Nid, and calls JetDelete on
        /// the current record when that Nid matches. The walk stops early once the list is empty.
        /// Returns true whenever no exception reaches the catch, whether or not any record matched,
        /// so the result carries no count.
        /// </summary>
        private bool DeleteRecordFromTable(string sTable)
        {
            bool bRetVal = false;
            IntPtr jetTable = IntPtr.Zero;
            UInt32 columnid = 0;
            JET_COLUMNLIST col_list = new JET_COLUMNLIST();
            JET_RETINFO jetinfo = new JET_RETINFO();
            IntPtr pData = IntPtr.Zero;
            DataTable dt = null;
            DataRow dr = null;
            DataColumn col = null;
            try
            {
                m_jetApiRes = JetOpenTable(m_jetSession, m_nDbId, sTable, 0,
                    0, 0, ref jetTable);
                if (m_jetApiRes == 0)
                {
                    IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(col_list));
                    m_jetApiRes = JetGetTableColumnInfo(m_jetSession, jetTable, null, pInfo,
                        Marshal.SizeOf(col_list), 7); // JET_ColInfoList
                    if (m_jetApiRes == 0)
                    {
                        col_list = (JET_COLUMNLIST)Marshal.PtrToStructure(pInfo, typeof(JET_COLUMNLIST));
                        Marshal.FreeHGlobal(pInfo);

                        m_jetApiRes = JetMove(m_jetSession, col_list.tableid, Int32.MinValue, 0); // JET_MoveFirst
                        if (m_jetApiRes == 0)
                        {
                            int nLen = 0;
                            pData = Marshal.AllocHGlobal(64);
                            jetinfo.cbStruct = Marshal.SizeOf(jetinfo);
                            jetinfo.itagSequence = 1;
                            dt = new DataTable();
                            dt.TableName = sTable;
                            while (m_jetApiRes == 0)
                            {
                                try
                                {
                                    string szColumnName = string.Empty;
                                    int cpg = -1;
                                    columnid = col_list.columnidcolumnname;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                        pData, 64, ref nLen, 0, ref jetinfo);
                                    if (m_jetApiRes == 0)
                                    {
                                        szColumnName = Marshal.PtrToStringAnsi(pData, nLen);
                                    }

                                    columnid = col_list.columnidcoltyp;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                        pData, 4, ref nLen, 0, ref jetinfo);
                                    Col_TypeEnum jettype = Col_TypeEnum.JET_coltypNil;
                                    if (m_jetApiRes == 0)
                                    {
                                        jettype = (Col_TypeEnum)Marshal.ReadInt32(pData);
                                    }

                                    columnid = col_list.columnidcolumnid;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                        pData, 4, ref nLen, 0, ref jetinfo);
                                    if (m_jetApiRes == 0)
                                    {
                                        cpg = Marshal.ReadInt32(pData);
                                    }
                                    col = null;
                                    switch (jettype)
                                    {
                                        case Col_TypeEnum.JET_coltypNil:
                                            // dont know about this type
                                            break;
                                        case Col_TypeEnum.JET_coltypBit:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Boolean"));
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedByte:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte"));
                                            break;
                                        case Col_TypeEnum.JET_coltypShort:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int16"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int32"));
                                            break;
                                        case Col_TypeEnum.JET_coltypCurrency:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Decimal"));
                                            break;
                                        case Col_TypeEnum.JET_coltypIEEESingle:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Single"));
                                            break;
                                        case Col_TypeEnum.JET_coltypIEEEDouble:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Double"));
                                            break;
                                        case Col_TypeEnum.JET_coltypDateTime:
                                            col = new DataColumn(szColumnName, Type.GetType("System.DateTime"));
                                            break;
                                        case Col_TypeEnum.JET_coltypBinary:
                                        case Col_TypeEnum.JET_coltypGUID:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte[]"));
                                            break;
                                        case Col_TypeEnum.JET_coltypText:
                                            col = new DataColumn(szColumnName, Type.GetType("System.String"));

                                            columnid = col_list.columnidCp;
                                            m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                                pData, 4, ref nLen, 0, ref jetinfo);
                                            if (m_jetApiRes == 0)
                                            {
                                                col.ExtendedProperties.Add("JET_cp", Marshal.ReadInt32(pData));
                                            }
                                            break;
                                        case Col_TypeEnum.JET_coltypLongBinary:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte[]"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLongText:
                                            col = new DataColumn(szColumnName, Type.GetType("System.String"));

                                            columnid = col_list.columnidCp;
                                            m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                                pData, 4, ref nLen, 0, ref jetinfo);
                                            if (m_jetApiRes == 0)
                                            {
                                                col.ExtendedProperties.Add("JET_cp", Marshal.ReadInt32(pData));
                                            }
                                            break;
                                        case Col_TypeEnum.JET_coltypSLV:
                                            // dont know about this type
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.UInt32"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLongLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int64"));
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedShort:
                                            col = new DataColumn(szColumnName, Type.GetType("System.UInt16"));
                                            break;
                                        default:
                                            break;
                                    }
                                    if (col != null)
                                    {
                                        col.ExtendedProperties.Add("JET_columnid", cpg);
                                        dt.Columns.Add(col);
                                    }
                                    m_jetApiRes = JetMove(m_jetSession, col_list.tableid, 1, 0); // JET_MoveNext
                                }
                                catch (Exception)
                                {
                                }
                            }
                            Marshal.FreeHGlobal(pData);
                            JetCloseTable(m_jetSession, col_list.tableid);

                            // The record walk starts at the first record of the table opened
                            // above; the schema rows just read came from the separate column-list
                            // table.
                            m_jetApiRes = JetMove(m_jetSession, jetTable, Int32.MinValue, 0); // JET_MoveFirst
                            pData = Marshal.AllocHGlobal(8192);

                            // MaxLimit is the number of ids to handle; for example, 3 queued ids
                            // give a bar that fills after three deletions.
                            m_oProgressEventArg = new cProgressEventArg();
                            m_oProgressEventArg.MaxLimit = m_Index_List.Count;
                            while (m_jetApiRes == 0)
                            {
                                dr = dt.NewRow();
                                ReadData(m_jetSession, jetTable, pData, dt, dr, jetinfo);
                                // The table must have a mapped Nid column with a numeric value;
                                // otherwise this line throws and the catch ends the pass with
                                // false.
                                int nIndex = Convert.ToInt32(dr["Nid"].ToString());

                                // Handles the progress event
                                foreach (int I in m_Index_List)
                                {
                                    // Each queued id is compared with the current record, and ids
                                    // are consumed as they match.
                                    if (I == nIndex)
                                    {
                                        // Deletes the record under the cursor; the JetMove below
                                        // then continues from that position.
                                        m_jetApiRes = JetDelete(m_jetSession, jetTable);
                                        if (m_jetApiRes == 0)
                                        {
                                            // Removing inside the foreach works only because the
                                            // break below leaves the loop before the enumerator is
                                            // used again. A List changed during enumeration throws
                                            // on the next step.
                                            m_Index_List.Remove(I);
                                            if (DeleteProgress != null)
                                            {
                                                m_oProgressEventArg.Progress++;
                                                DeleteProgress(this, m_oProgressEventArg);
                                            }
                                            break;
                                        }
                                    }
                                }
                                // Stops once every id is handled; with ids {42, 57}, the walk ends
                                // right after the second of those two records is deleted. If the
                                // same id was queued twice, one copy stays, so the walk runs to
                                // the end of the table.
                                if (m_Index_List.Count == 0)
                                    break;

                                m_jetApiRes = JetMove(m_jetSession, jetTable, 1, 0); // JET_MoveNext
                            }
                            m_jetApiRes = JetCloseTable(m_jetSession, jetTable);
                        }
                    }
                }
                // Also reached when the table could not be opened or when no record matched.
                bRetVal = true;
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("DeleteRecordFromTable", e.Message);
            }
            finally
            {
                if (pData != IntPtr.Zero)
                {
                    pData = IntPtr.Zero;
                }
                if (dt != null)
                {
                    dt.Clear();
                    dt.Dispose();
                    dt = null;
                }
                if (dr != null)
                {
                    dr = null;
                }
                if (col != null)
                {
                    col.Dispose();
                    col = null;
                }
            }
            // finished with the JetTable
            if (jetTable != IntPtr.Zero)
            {
                JetCloseTable(m_jetSession, jetTable); // jetTable
            }
            return bRetVal;
        }
        /// <summary>
        /// Rewrites the SubjectPrefix column of every record of sTable whose Nid is in
        /// m_Index_List, replacing whole-word matches of that id's words with the redaction
        /// character. The schema build and record walk work as in DeleteRecordFromTable. Each
        /// rewrite runs in its own transaction of prepare, set column, update and commit, and any
        /// failure cancels the prepared update and rolls back. Returns true whenever no exception
        /// reaches the catch.
        /// </summary>
        private bool RedactRecordFromTable(string sTable)
        {
            bool bRetVal = false;
            IntPtr jetTable = IntPtr.Zero;
            UInt32 columnid = 0;
            JET_COLUMNLIST col_list = new JET_COLUMNLIST();
            JET_RETINFO jetinfo = new JET_RETINFO();
            IntPtr pData = IntPtr.Zero;
            DataTable dt = null;
            DataRow dr = null;
            DataColumn col = null;
            try
            {
                m_jetApiRes = JetOpenTable(m_jetSession, m_nDbId, sTable, 0,
                    0, 0, ref jetTable);
                if (m_jetApiRes == 0)
                {
                    IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(col_list));
                    m_jetApiRes = JetGetTableColumnInfo(m_jetSession, jetTable, null, pInfo,
                        Marshal.SizeOf(col_list), 7); // JET_ColInfoList
                    if (m_jetApiRes == 0)
                    {
                        col_list = (JET_COLUMNLIST)Marshal.PtrToStructure(pInfo, typeof(JET_COLUMNLIST));
                        Marshal.FreeHGlobal(pInfo);

                        m_jetApiRes = JetMove(m_jetSession, col_list.tableid, Int32.MinValue, 0); // JET_MoveFirst
                        if (m_jetApiRes == 0)
                        {
                            int nLen = 0;
                            pData = Marshal.AllocHGlobal(64);
                            jetinfo.cbStruct = Marshal.SizeOf(jetinfo);
                            jetinfo.itagSequence = 1;
                            dt = new DataTable();
                            dt.TableName = sTable;
                            while (m_jetApiRes == 0)
                            {
                                try
                                {
                                    string szColumnName = string.Empty;
                                    int cpg = -1;
                                    columnid = col_list.columnidcolumnname;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                        pData, 64, ref nLen, 0, ref jetinfo);
                                    if (m_jetApiRes == 0)
                                    {
                                        szColumnName = Marshal.PtrToStringAnsi(pData, nLen);
                                    }

                                    columnid = col_list.columnidcoltyp;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                        pData, 4, ref nLen, 0, ref jetinfo);
                                    Col_TypeEnum jettype = Col_TypeEnum.JET_coltypNil;
                                    if (m_jetApiRes == 0)
                                    {
                                        jettype = (Col_TypeEnum)Marshal.ReadInt32(pData);
                                    }

                                    columnid = col_list.columnidcolumnid;
                                    m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                        pData, 4, ref nLen, 0, ref jetinfo);
                                    if (m_jetApiRes == 0)
                                    {
                                        cpg = Marshal.ReadInt32(pData);
                                    }
                                    col = null;
                                    switch (jettype)
                                    {
                                        case Col_TypeEnum.JET_coltypNil:
                                            // dont know about this type
                                            break;
                                        case Col_TypeEnum.JET_coltypBit:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Boolean"));
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedByte:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte"));
                                            break;
                                        case Col_TypeEnum.JET_coltypShort:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int16"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int32"));
                                            break;
                                        case Col_TypeEnum.JET_coltypCurrency:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Decimal"));
                                            break;
                                        case Col_TypeEnum.JET_coltypIEEESingle:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Single"));
                                            break;
                                        case Col_TypeEnum.JET_coltypIEEEDouble:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Double"));
                                            break;
                                        case Col_TypeEnum.JET_coltypDateTime:
                                            col = new DataColumn(szColumnName, Type.GetType("System.DateTime"));
                                            break;
                                        case Col_TypeEnum.JET_coltypBinary:
                                        case Col_TypeEnum.JET_coltypGUID:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte[]"));
                                            break;
                                        case Col_TypeEnum.JET_coltypText:
                                            col = new DataColumn(szColumnName, Type.GetType("System.String"));

                                            columnid = col_list.columnidCp;
                                            m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                                pData, 4, ref nLen, 0, ref jetinfo);
                                            if (m_jetApiRes == 0)
                                            {
                                                col.ExtendedProperties.Add("JET_cp", Marshal.ReadInt32(pData));
                                            }
                                            break;
                                        case Col_TypeEnum.JET_coltypLongBinary:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Byte[]"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLongText:
                                            col = new DataColumn(szColumnName, Type.GetType("System.String"));

                                            columnid = col_list.columnidCp;
                                            m_jetApiRes = JetRetrieveColumn(m_jetSession, col_list.tableid, (Int32)columnid,
                                                pData, 4, ref nLen, 0, ref jetinfo);
                                            if (m_jetApiRes == 0)
                                            {
                                                col.ExtendedProperties.Add("JET_cp", Marshal.ReadInt32(pData));
                                            }
                                            break;
                                        case Col_TypeEnum.JET_coltypSLV:
                                            // dont know about this type
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.UInt32"));
                                            break;
                                        case Col_TypeEnum.JET_coltypLongLong:
                                            col = new DataColumn(szColumnName, Type.GetType("System.Int64"));
                                            break;
                                        case Col_TypeEnum.JET_coltypUnsignedShort:
                                            col = new DataColumn(szColumnName, Type.GetType("System.UInt16"));
                                            break;
                                        default:
                                            break;
                                    }
                                    if (col != null)
                                    {
                                        col.ExtendedProperties.Add("JET_columnid", cpg);
                                        dt.Columns.Add(col);
                                    }
                                    m_jetApiRes = JetMove(m_jetSession, col_list.tableid, 1, 0); // JET_MoveNext
                                }
                                catch (Exception)
                                {
                                }
                            }
                            Marshal.FreeHGlobal(pData); // free the block
                            JetCloseTable(m_jetSession, col_list.tableid);

                            m_jetApiRes = JetMove(m_jetSession, jetTable, Int32.MinValue, 0); // JET_MoveFirst
                            pData = Marshal.AllocHGlobal(8192);

                            // One progress object per pass; MaxLimit counts ids, not records
                            // scanned.
                            m_oProgressEventArg = new cProgressEventArg();
                            m_oProgressEventArg.MaxLimit = m_Index_List.Count;

                            while (m_jetApiRes == 0)
                            {
                                dr = dt.NewRow();
                                ReadData(m_jetSession, jetTable, pData, dt, dr, jetinfo);
                                // Nid and SubjectPrefix must both be mapped columns of the table,
                                // or these lookups throw and the pass ends with false.
                                int nIndex = Convert.ToInt32(dr["Nid"].ToString());

                                // Handles the progress event
                                foreach (int I in m_Index_List)
                                {
                                    if (I == nIndex)
                                    {
                                        // The text to mask comes from the copy ReadData just made;
                                        // a DBNull value becomes an empty string, which has
                                        // nothing to match.
                                        string sText = dr["SubjectPrefix"].ToString();
                                        sText = GetRedactText(sText, I);

                                        // Each record gets its own transaction, so a failure
                                        // undoes only this record's change.
                                        m_jetApiRes = JetBeginTransaction(m_jetSession);
                                        if (m_jetApiRes == 0)
                                        {
                                            // Opens a replace edit on the record under the cursor;
                                            // JetSetColumn and JetUpdate below act on this edit.
                                            m_jetApiRes = JetPrepareUpdate(m_jetSession, jetTable, JET_Prepare.JET_prepReplace);
                                            if (m_jetApiRes == 0)
                                            {
                                                // token
                                                IntPtr szStr = IntPtr.Zero;
                                                int Len = 0;
                                                // The column's JET_cp picks the encoding in the same
                                                // way ReadData does.
                                                if (Convert.ToInt32(dt.Columns["SubjectPrefix"].ExtendedProperties["JET_cp"]) == 1200)
                                                {
                                                    // Unicode
                                                    szStr = Marshal.StringToHGlobalUni(sText);
                                                    // The length includes the terminator, which matches
                                                    // how ReadData drops one character: "Hi XXX," has 7
                                                    // characters and is written as (7 + 1) * 2 = 16
                                                    // bytes.
                                                    Len = (sText.Length + 1) * 2;
                                                }
                                                else
                                                {
                                                    // Ansi
                                                    szStr = Marshal.StringToHGlobalAnsi(sText);
                                                    // ANSI text is written without a terminator, so the
                                                    // same 7 characters take 7 bytes, because ReadData
                                                    // reads ANSI values at their full length.
                                                    Len = (sText.Length);
                                                }

                                                JET_SETINFO jsi = new JET_SETINFO();
                                                jsi.cbStruct = Marshal.SizeOf(typeof(JET_SETINFO));
                                                // Writes the new value into the prepared edit using
                                                // the column id recorded by the schema pass; nothing
                                                // reaches the table until JetUpdate.
                                                m_jetApiRes = JetSetColumn(m_jetSession, jetTable, Convert.ToInt32(dt.Columns["SubjectPrefix"]
                                                    .ExtendedProperties["JET_columnid"]), szStr, Len, 0, 0);
                                                if (m_jetApiRes == 0)
                                                {
                                                    Int32 zero = 0;
                                                    Int32 nPD = 4; // primary data = not used

                                                    // this actually saves the data to the database
                                                    try
                                                    {
                                                        // Stores the edit. The bookmark is written into
                                                        // zero, with nPD giving its 4-byte size and
                                                        // receiving the actual size.
                                                        m_jetApiRes = JetUpdate(m_jetSession, jetTable, ref zero,
                                                            nPD, ref nPD);

                                                        if (m_jetApiRes == 0)
                                                        {
                                                            // Commit ends this record's transaction, and the id
                                                            // is then removed as handled.
                                                            m_jetApiRes = JetCommitTransaction(m_jetSession, 0);

                                                            // The word list is removed at the id's position
                                                            // before the id itself is removed, so the two lists
                                                            // stay aligned for later GetRedactText calls: ids
                                                            // {42, 57} with lists {A, B} become {57} with {B}.
                                                            int index = m_Index_List.IndexOf(I);
                                                            m_Index_Text_L.RemoveAt(index);
                                                            m_Index_List.Remove(I);

                                                            if (RedactProgress != null)
                                                            {
                                                                m_oProgressEventArg.Progress++;
                                                                RedactProgress(this, m_oProgressEventArg);
                                                            }
                                                            // Leaves the foreach right after the list was
                                                            // changed, because continuing to enumerate a
                                                            // modified List throws.
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            // Cancels the pending edit and then rolls back. The
                                                            // id stays queued, and the foreach goes on to any
                                                            // later id.
                                                            JetPrepareUpdate(m_jetSession,
                                                                jetTable, JET_Prepare.JET_prepCancel);
                                                            JetRollback(m_jetSession, 0); //JET_bitRollbackAll
                                                        }
                                                    }
                                                    catch (Exception)
                                                    {
                                                        JetPrepareUpdate(m_jetSession, jetTable, JET_Prepare.JET_prepCancel);
                                                        JetRollback(m_jetSession, 0); // JET_bitRollbackAll
                                                    }
                                                }
                                                else
                                                {
                                                    JetPrepareUpdate(m_jetSession, jetTable, JET_Prepare.JET_prepCancel);
                                                    JetRollback(m_jetSession, 0);//JET_bitRollbackAll
                                                }
                                            }
                                            else
                                            {
                                                // No edit is pending when JetPrepareUpdate fails, so
                                                // only the transaction is rolled back.
                                                JetRollback(m_jetSession, 0);//JET_bitRollbackAll
                                            }
                                        }
                                    }
                                }

                                // Ends the walk once every queued id has been rewritten.
                                if (m_Index_List.Count == 0)
                                    break;

                                m_jetApiRes = JetMove(m_jetSession, jetTable, 1, 0); // JET_MoveNext
                            }
                            m_jetApiRes = JetCloseTable(m_jetSession, jetTable);
                        }
                    }
                }
                bRetVal = true;
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("RedactRecordFromTable", e.Message);
            }
            finally
            {
                if (pData != IntPtr.Zero)
                {
                    pData = IntPtr.Zero;
                }
                if (dt != null)
                {
                    dt.Clear();
                    dt.Dispose();
                    dt = null;
                }
                if (dr != null)
                {
                    dr = null;
                }
                if (col != null)
                {
                    col.Dispose();
                    col = null;
                }
            }
            // finished with the JetTable
            if (jetTable != IntPtr.Zero)
            {
                JetCloseTable(m_jetSession, jetTable); // jetTable
            }
            return bRetVal;
        }
        /// <summary>
        /// Returns sText with each whole-word, case-insensitive match of nIndex's words replaced by
        /// the same number of redaction characters. The word list is found through nIndex's
        /// position in m_Index_List, which must still be aligned with m_Index_Text_L. On an
        /// exception, the text as changed so far is returned. Example: the words {"bob"} turn "Hi
        /// Bob, bobby" into "Hi XXX, bobby", because the match inside bobby is followed by a
        /// letter.
        /// </summary>
        private string GetRedactText(string sText, int nIndex)
        {
            string sRetVal = sText;
            try
            {
                // If nIndex is not in the list, IndexOf gives -1, the indexer throws, and the text
                // comes back unchanged.
                int nIdx = m_Index_List.IndexOf(nIndex);
                List<string> list = m_Index_Text_L[nIdx];
                foreach (string s in list)
                {
                    // Escaped so that characters such as . or + in a word match literally.
                    string sEscaped = Regex.Escape(s);
                    string sRedact = string.Empty;
                    // Builds a run of the redaction character as long as the word; for example,
                    // "bob" gives "XXX".
                    sRedact = sRedact.PadLeft(s.Length, m_chrRedactChar);
                    // Matches are found in the text as it stands before this word's replacements.
                    // Each replacement has the same length as its match, so the indices stay valid
                    // as sText changes.
                    MatchCollection mc = Regex.Matches(sText, sEscaped, RegexOptions.IgnoreCase);
                    foreach (Match m in mc)
                    {
                        // Only matches with no letter or digit on either side are replaced.
                        if (IsWordAlone(sText, m))
                        {
                            // Remove followed by Insert at the same index swaps the match for the
                            // mask without shifting the rest of the text.
                            sText = sText.Remove(m.Index, m.Length);
                            sText = sText.Insert(m.Index, sRedact);
                        }
                    }
                    if (mc != null)
                    {
                        mc = null;
                    }
                }
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("GetRedactText", e.Message);
            }
            sRetVal = sText;
            return sRetVal;
        }
        /// <summary>
        /// Returns true when the characters just before and just after the match are not ASCII
        /// letters or digits, judged after lowercasing. A match at either end of the text counts as
        /// bounded on that side. Errors are logged and leave the result true.
        /// </summary>
        private bool IsWordAlone(string sText, Match m)
        {
            bool bRetVal = true;
            try
            {
                string C = string.Empty;
                string Q = string.Empty;
                bool bC = true;
                bool bQ = true;
                int nC = -1;
                int nQ = -1;

                // nC and nQ stay -1 when there is no neighbour, and -1 falls outside both ranges
                // below, so that side counts as a boundary.
                if (m.Index > 0)
                {
                    // previous character
                    C = sText.Substring(m.Index - 1, 1);
                    C = C.ToLower();
                    nC = C[0];
                }
                if (sText.Length > m.Index + m.Length)
                {
                    Q = sText.Substring(m.Index + m.Length, 1);
                    Q = Q.ToLower();
                    nQ = Q[0];
                }

                // 97 to 122 are the codes for a to z, and 48 to 57 for 0 to 9. Uppercase letters
                // are covered by the lowercasing above, while accented letters, underscore and
                // punctuation all count as boundaries.
                if ((nC >= 97 & nC <= 122) | (nC >= 48 & nC <= 57))
                {
                    bC = false;
                }
                if ((nQ >= 97 & nQ <= 122) | (nQ >= 48 & nQ <= 57))
                {
                    bQ = false;
                }
                // Example: in "scat", the match "cat" has 's' (115) before it, so bC is false and
                // the match is not alone.
                bRetVal = bC & bQ;
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("IsWordAlone", e.Message);
            }
            return bRetVal;
        }

        /// <summary>
        /// Queues a file name for deletion by keeping only the part after DBFilePath, prefixed with
        /// a backslash. Names that do not contain the path are ignored, and a key already queued is
        /// not added again. Example: with DBFilePath C:\M\, the name C:\M\a\b becomes the key \a\b.
        /// </summary>
        public void AddToRemoveList(string sFileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(sFileName))
                {
                    string sTemp = sFileName;

                    // DBFilePath should be set first: with an empty path, IndexOf returns 0 and
                    // the whole name is kept. The path may also appear anywhere in the name, not
                    // only at its start.
                    int i = sTemp.IndexOf(m_DBFilePath);
                    if (i != -1)
                    {
                        sTemp = sTemp.Substring(i + m_DBFilePath.Length);

                        // DBFilePath ends with a backslash, so the remainder normally lacks one;
                        // adding it gives every key the same leading form.
                        if (!sTemp.StartsWith(@"\"))
                        {
                            sTemp = @"\" + sTemp;
                        }
                        if (!m_Items_List.Contains(sTemp))
                        {
                            m_Items_List.Add(sTemp);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("AddToRemoveList", e.Message);
            }
        }
        /// <summary>
        /// Queues a file name for redaction together with one word to mask, building the key the
        /// same way AddToRemoveList does. A new key gets a new one-word list at the same index in
        /// m_Redact_Text_L. A key already queued gets the word appended unless its list already
        /// holds it, compared case-sensitively.
        /// </summary>
        public void AddToRedactList(string sFileName, string sRedactText)
        {
            try
            {
                if (!string.IsNullOrEmpty(sFileName))
                {
                    string sTemp = sFileName;

                    int i = sTemp.IndexOf(m_DBFilePath);
                    if (i != -1)
                    {
                        sTemp = sTemp.Substring(i + m_DBFilePath.Length);

                        if (!sTemp.StartsWith(@"\"))
                        {
                            sTemp = @"\" + sTemp;
                        }
                        // Both lists grow together here, which keeps the key at index i paired
                        // with word list i.
                        if (!m_Redact_Items_List.Contains(sTemp))
                        {
                            m_Redact_Items_List.Add(sTemp);
                            List<string> list = new List<string>();
                            list.Add(sRedactText);
                            m_Redact_Text_L.Add(list);
                        }
                        else
                        {
                            // Finds the existing key's word list by the same index, which the
                            // parallel growth above guarantees.
                            int nIdx = m_Redact_Items_List.IndexOf(sTemp);
                            List<string> list = m_Redact_Text_L[nIdx];
                            if (!list.Contains(sRedactText))
                            {
                                m_Redact_Text_L[nIdx].Add(sRedactText);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                m_oLogger.WriteLog("AddToRedactList", e.Message);
            }
        }

        /// <summary>
        /// Clears and drops the work lists and disposes the logger. No JET handle is touched, since
        /// each run closes its own. Afterwards the lists and the logger are null, so the object's
        /// other methods reach null fields.
        /// </summary>
        public void Dispose()
        {
            if (m_Items_List != null)
            {
                m_Items_List.Clear();
                m_Items_List = null;
            }
            if (m_Index_List != null)
            {
                m_Index_List.Clear();
                m_Index_List = null;
            }
            if (m_Redact_Items_List != null)
            {
                m_Redact_Items_List.Clear();
                m_Redact_Items_List = null;
            }
            if (m_Redact_Text_L != null)
            {
                m_Redact_Text_L.Clear();
                m_Redact_Text_L = null;
            }
            if (m_oProgressEventArg != null)
            {
                m_oProgressEventArg = null;
            }
            if (m_oLogger != null)
            {
                m_oLogger.Dispose();
                m_oLogger = null;
            }
        }

        /// <summary>
        /// Setting the name rebuilds the full path from the current path, so path and name may be
        /// set in either order: the path C:\M and the name x.db give C:\M\x.db either way.
        /// </summary>
        public string DBFileName
        {
            set
            {
                m_DBFileName = value;
                m_DbFullFileName = m_DBFilePath + m_DBFileName;
            }
            get
            {
                return m_DBFileName;
            }
        }
        /// <summary>
        /// Adds a trailing backslash to a non-empty path; an empty path is stored as it is, so the
        /// full name is then just the file name.
        /// </summary>
        public string DBFilePath
        {
            set
            {
                m_DBFilePath = value;
                if (!string.IsNullOrEmpty(m_DBFilePath))
                {
                    if (!m_DBFilePath.EndsWith(@"\"))
                    {
                        m_DBFilePath += @"\";
                    }
                }
                m_DbFullFileName = m_DBFilePath + m_DBFileName;
            }
            get
            {
                return m_DBFilePath;
            }
        }
        /// <summary>
        /// Read-only view of the combined path that is used to attach and detach the database.
        /// </summary>
        public string DBFileFullName
        {
            get
            {
                return m_DbFullFileName;
            }
        }
        /// <summary>
        /// Read by GetRedactText for each word, so a change affects only replacements made
        /// afterwards.
        /// </summary>
        public char RedactChar
        {
            set
            {
                m_chrRedactChar = value;
            }
            get
            {
                return m_chrRedactChar;
            }
        }

        /// <summary>
        /// Leaves every field at its initializer: the queue lists start empty, m_Index_List and
        /// m_Index_Text_L stay null until a run creates them, and no database is opened until a run
        /// begins.
        /// </summary>
        public cWindowsMailDeleteFromDB()
        {
        }
    }
}
