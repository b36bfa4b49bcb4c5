/*
 * Keeps a set of exclusion values grouped by an integer type id, writes them encrypted to an
 * SQLite table and reads them back decrypted. AddValues and CanAddValues build an in-memory
 * dictionary, and Save or Update later writes every pending value to the database inside one
 * transaction. Load fills a DataTable from the database and decrypts one column in place, and
 * IsValueExist then searches that table in memory. Every database method opens its own cData
 * connection, creating the database file first if it is missing, and closes the connection in a
 * finally block. Exceptions are logged and turned into a false result rather than thrown to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace ElreTia
{
    /// <summary>
    /// Dispose here releases only in-memory state; no database connection is held between calls,
    /// because each method opens and closes its own.
    /// </summary>
    public class cExclusionList : IDisposable
    {
        /// <summary>
        /// Every catch block in the class writes through this logger, so it must be configured by
        /// FillLogger before any other member runs.
        /// </summary>
        private cLogger logger;
        /// <summary>
        /// Pending values keyed by type id; it stays null until the first successful AddValues, and
        /// Save, Update and UpdateSingleRecord do nothing when it is null.
        /// </summary>
        private Dictionary<int, List<string>> ValuesLieast;
        /// <summary>
        /// Holds the rows read by Load, with the column that Load rewrites already decrypted; it is
        /// null until the first Load call.
        /// </summary>
        private DataTable dtExclusionTable;
        /// <summary>
        /// Row id used as a parameter by UpdateSingleRecord and Delete; it starts at -1, so callers
        /// must set Id before those two calls.
        /// </summary>
        private int _Id;

        /// <summary>
        /// Sets every field to its empty state and wires up logging, so AddValues, Load and the
        /// rest start from a null dictionary and a null table.
        /// </summary>
        public cExclusionList()
        {
            logger = new cLogger();
            ValuesLieast = null;
            dtExclusionTable = null;
            _Id = -1;
            // Runs before the cPersonalInformationType work below, so any error logged from here
            // on already carries the global logging settings.
            FillLogger();
            // Each construction also calls Save on a new cPersonalInformationType whose Name is
            // set empty, so creating an exclusion list has that side effect before any member of
            // this class is used.
            cPersonalInformationType oPITypeNA = new cPersonalInformationType();
            oPITypeNA.Name = string.Empty;
            oPITypeNA.Save();
            oPITypeNA = null;
        }
        /// <summary>
        /// Returns the live table reference rather than a copy, so changes a caller makes to it are
        /// seen by IsValueExist; it is null before Load.
        /// </summary>
        public DataTable ExclusionTable
        {
            get
            {
                return dtExclusionTable;
            }
        }
        /// <summary>
        /// Plain accessor for _Id; no check is made on the value, so -1 or any other id reaches the
        /// SQL parameters unchanged.
        /// </summary>
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
        /// <summary>
        /// Copies the process-wide Logging and Area settings from cGlobal and sets a fixed class
        /// name, so log lines from this class share the global configuration.
        /// </summary>
        private void FillLogger()
        {
            logger.Logging = cGlobal.Logging;
            logger.Area = cGlobal.Area;
            logger.ClassName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786709165);
        }
        /// <summary>
        /// Creates the table only when IsTableExists reports it missing, using a transaction on the
        /// caller's already-open connection. A failure is logged and rolled back but not reported
        /// to the caller, which is why every caller checks IsTableExists again afterwards.
        /// </summary>
        private void CreateTable(cData oData)
        {
            string sQuery = string.Empty;
            SQLiteTransaction sqlTransaction = null;
            bool bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579165976));

            if (!bExist)
            {
                // Assigning the transaction to the shared command is needed because SQLite
                // commands on a connection with an open transaction must be enlisted in it before
                // they execute.
                sqlTransaction = oData.oSQLiteConnection.BeginTransaction();
                oData.oSQLitecommand.Transaction = sqlTransaction;

                try
                {
                    // The create statement is fixed text with no parameters, so it runs once per
                    // missing table and never depends on instance state.
                    sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752605667);
                    oData.oSQLitecommand.CommandText = sQuery;
                    oData.oSQLitecommand.ExecuteNonQuery();

                    sqlTransaction.Commit();
                }
                catch (Exception ex)
                {
                    logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 199158729), ex.Message);
                    sqlTransaction.Rollback();
                }
                // Runs after either Commit or Rollback, so the transaction is always released
                // before the caller reuses the same command.
                sqlTransaction.Dispose();
                sqlTransaction = null;
            }
        }
        /// <summary>
        /// Returns true only when sValue is absent from every type's list, so a value is unique
        /// across all type ids, not just within one. For example, if type 1 already holds "abc",
        /// CanAddValues("abc") returns false even when the caller wants it under type 2. List
        /// Contains uses ordinal, case-sensitive string equality, so "ABC" would still be allowed.
        /// A null dictionary means nothing is pending and gives true.
        /// </summary>
        public bool CanAddValues(string sValue)
        {
            bool bFound = true;

            try
            {
                if (ValuesLieast != null)
                {
                    // The loop stops at the first list containing the value, so the result does
                    // not depend on how many types hold it.
                    foreach (KeyValuePair<int, List<string>> kv in ValuesLieast)
                    {
                        if (kv.Value.Contains(sValue))
                        {
                            bFound = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009206156), ex.Message);
            }
            return bFound;
        }
        /// <summary>
        /// Adds sValue under nTypeId in memory only and returns true when it was stored. A value
        /// already pending under any type makes it return false without any change. Nothing is
        /// written until Save or Update runs. Example: AddValues(3, "x") on a fresh instance
        /// creates the dictionary, then a new list {"x"} under key 3, and returns true; a second
        /// AddValues(5, "x") returns false.
        /// </summary>
        public bool AddValues(int nTypeId, string sValue)
        {
            bool bRet = false;

            try
            {
                if (CanAddValues(sValue))
                {
                    // The dictionary is created lazily, so an instance on which AddValues never
                    // succeeds keeps the null that Save and Update treat as nothing to write.
                    if (ValuesLieast == null)
                    {
                        ValuesLieast = new Dictionary<int, List<string>>();
                    }
                    // An existing key appends to its list so values stay grouped by type id; a new
                    // key gets a fresh one-element list.
                    if (ValuesLieast.ContainsKey(nTypeId))
                    {
                        ValuesLieast[nTypeId].Add(sValue);
                        bRet = true;
                    }
                    else
                    {
                        List<string> lstValues = new List<string>();
                        lstValues.Add(sValue);
                        ValuesLieast.Add(nTypeId, lstValues);
                        bRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941816674), ex.Message);
            }
            return bRet;
        }
        /// <summary>
        /// Writes every pending value as a new encrypted row inside one transaction and returns
        /// true if at least one insert affected a row. Any exception during the inserts rolls back
        /// all of them and returns false. The dictionary is not cleared afterwards, so a second
        /// call encrypts and submits the same values again.
        /// </summary>
        public bool Save()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                SQLiteTransaction sqlTransaction = null;
                
                // A missing database file is created before opening, so OpenDatabase normally
                // succeeds on a first run; if it still returns false, the method skips all work
                // and returns false.
                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }
                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    // CreateTable needs the connection that was just opened, so it must come after
                    // OpenDatabase.
                    CreateTable(oData);

                    // Checked again because CreateTable logs and swallows its own failures;
                    // without this check the inserts would run against a table that might not
                    // exist.
                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119054540));
                    if (bExist)
                    {
                        // With nothing pending, no transaction is started and the method returns
                        // false even though the database and table are in place.
                        if (ValuesLieast != null)
                        {
                            // One encryptor with the vault password serves all rows in this call,
                            // so every value is stored under the same key.
                            cEncrypt oEncrypt = new cEncrypt();
                            oEncrypt.Password = cGlobal.sVaultPassword;
                            
                            sqlTransaction = oData.oSQLiteConnection.BeginTransaction();
                            oData.oSQLitecommand.Transaction = sqlTransaction;
                            try
                            {
                                foreach (KeyValuePair<int, List<string>> kv in ValuesLieast)
                                {
                                    foreach (string sRecord in kv.Value)
                                    {
                                        // The next row id is computed for each value inside the
                                        // same transaction, so each insert sees the ids written by
                                        // the earlier inserts of this call.
                                        int nBid = 0;
                                        string sValue = sRecord;
                                        sValue = oEncrypt.Encrypt(sValue);
                                        
                                        sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419185061);
                                        oData.oSQLitecommand.CommandText = sQuery;
                                        object oBid = oData.oSQLitecommand.ExecuteScalar();
                                        // An empty table makes the scalar query return null or
                                        // DBNull, which starts ids at 0; otherwise the returned
                                        // value plus one is used. For example, a scalar of 41
                                        // gives the id 42.
                                        if (oBid == null || oBid.GetType() == typeof(DBNull))
                                        {
                                            nBid = 0;
                                        }
                                        else
                                        {
                                            nBid = Convert.ToInt32(oBid) + 1;
                                        }

                                        sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838318852);
                                        oData.oSQLitecommand.CommandText = sQuery;
                                        // The command object is shared with the scalar query and
                                        // with earlier loop passes, so the old parameters must be
                                        // removed before adding this row's three values.
                                        oData.oSQLitecommand.Parameters.Clear();
                                        // The three parameters are the computed id, the encrypted
                                        // text and the dictionary key, so the type id is stored in
                                        // clear and only the value is encrypted.
                                        oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312579513), nBid);
                                        oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198896235), sValue);
                                        oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827343962), kv.Key);

                                        int nRet = oData.oSQLitecommand.ExecuteNonQuery();
                                        // ExecuteNonQuery returns the affected row count, so one
                                        // successful insert anywhere in the loop is enough to make
                                        // the method return true.
                                        if (nRet > 0)
                                        {
                                            bRet = true;
                                        }
                                    }
                                }

                                // Commit runs only after the whole loop, so either all pending
                                // values are stored or, on an exception, none are.
                                sqlTransaction.Commit();
                                oEncrypt.Dispose();
                                oEncrypt = null;
                            }
                            catch (Exception ex)
                            {
                                // The flag is reset because earlier loop passes may already have
                                // set it to true before the failure.
                                bRet = false;
                                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1626194915), ex.Message);
                                sqlTransaction.Rollback();
                            }
                            sqlTransaction.Dispose();
                            sqlTransaction = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830180360), ex.Message);
            }
            finally
            {
                // The connection is closed only when it is still open, and only then is oData
                // released; a connection that never opened is left as it is.
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.oSQLiteConnection.Dispose();
                        oData = null;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Overwrites one stored row, chosen by the Id property, with the encrypted sValue and
        /// nTypeId in a single transaction. It runs only when the in-memory dictionary is non-null,
        /// that is after at least one successful AddValues, although it never reads the dictionary.
        /// It returns true when the command changed a row.
        /// </summary>
        public bool UpdateSingleRecord(string sValue, int nTypeId)
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                SQLiteTransaction sqlTransaction = null;

                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }
                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    CreateTable(oData);

                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751834283));
                    if (bExist)
                    {
                        if (ValuesLieast != null)
                        {
                            sqlTransaction = oData.oSQLiteConnection.BeginTransaction();
                            oData.oSQLitecommand.Transaction = sqlTransaction;

                            try
                            {
                                // This encryptor lives only for the one value, so it is disposed
                                // straight after use instead of at the end of the transaction.
                                cEncrypt oEncrypt = new cEncrypt();
                                oEncrypt.Password = cGlobal.sVaultPassword;

                                string sValueEnc = sValue;
                                sValueEnc = oEncrypt.Encrypt(sValueEnc);
                                oEncrypt.Dispose();
                                oEncrypt = null;

                                sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100053778);
                                oData.oSQLitecommand.CommandText = sQuery;
                                oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1298926310), _Id);
                                oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1064016054), sValueEnc);
                                oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993333122), nTypeId);

                                // A row count of zero, as when no stored row matches _Id, still
                                // commits but leaves the result false.
                                int nRet = oData.oSQLitecommand.ExecuteNonQuery();
                                if (nRet > 0)
                                {
                                    bRet = true;
                                }

                                sqlTransaction.Commit();
                            }
                            catch (Exception ex)
                            {
                                bRet = false;
                                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800697616), ex.Message);
                                sqlTransaction.Rollback();
                            }
                            sqlTransaction.Dispose();
                            sqlTransaction = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143559934), ex.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.oSQLiteConnection.Dispose();
                        oData = null;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Follows the same path as Save, but first executes one parameterless statement inside the
        /// same transaction before writing every pending value. Because both steps share the
        /// transaction, a failure in any insert also rolls back that first statement, and the table
        /// is left as it was before the call.
        /// </summary>
        public bool Update()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                SQLiteTransaction sqlTransaction = null;

                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }
                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    CreateTable(oData);

                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752186593));
                    if (bExist)
                    {
                        if (ValuesLieast != null)
                        {
                            sqlTransaction = oData.oSQLiteConnection.BeginTransaction();
                            oData.oSQLitecommand.Transaction = sqlTransaction;

                            try
                            {
                                // This statement runs before the encryptor is created and before
                                // any insert, so its effect is visible to the id-computing scalar
                                // queries in the loop below.
                                sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060778962);
                                oData.oSQLitecommand.CommandText = sQuery;
                                oData.oSQLitecommand.ExecuteNonQuery();
                                
                                cEncrypt oEncrypt = new cEncrypt();
                                oEncrypt.Password = cGlobal.sVaultPassword;

                                foreach (KeyValuePair<int, List<string>> kv in ValuesLieast)
                                {
                                    foreach (string sRecord in kv.Value)
                                    {
                                        int nBid = 0;
                                        string sValue = sRecord;
                                        sValue = oEncrypt.Encrypt(sValue);
                                        
                                        sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53444501);
                                        oData.oSQLitecommand.CommandText = sQuery;
                                        // Same id rule as Save: null or DBNull gives 0, otherwise
                                        // the scalar plus one.
                                        object oBid = oData.oSQLitecommand.ExecuteScalar();
                                        if (oBid == null || oBid.GetType() == typeof(DBNull))
                                        {
                                            nBid = 0;
                                        }
                                        else
                                        {
                                            nBid = Convert.ToInt32(oBid) + 1;
                                        }

                                        sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1963998447);
                                        oData.oSQLitecommand.CommandText = sQuery;
                                        // Cleared on every pass for the same reason as in Save:
                                        // the command is reused for the scalar query and across
                                        // rows.
                                        oData.oSQLitecommand.Parameters.Clear();
                                        oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312579513), nBid);
                                        oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236538377), sValue);
                                        oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579338190), kv.Key);

                                        int nRet = oData.oSQLitecommand.ExecuteNonQuery();
                                        if (nRet > 0)
                                        {
                                            bRet = true;
                                        }
                                    }
                                }

                                // Committing after the loop makes the first statement and every
                                // insert take effect together.
                                sqlTransaction.Commit();
                                oEncrypt.Dispose();
                                oEncrypt = null;
                            }
                            catch (Exception ex)
                            {
                                bRet = false;
                                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2107807389), ex.Message);
                                sqlTransaction.Rollback();
                            }
                            sqlTransaction.Dispose();
                            sqlTransaction = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118949260), ex.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.oSQLiteConnection.Dispose();
                        oData = null;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Runs one fixed statement against the table inside a transaction and returns true only
        /// when it affected at least one row. An empty or missing table therefore gives false even
        /// though nothing failed. Unlike Save, it does not call CreateTable, and it leaves the
        /// in-memory dictionary and the loaded table untouched.
        /// </summary>
        public bool ClearAll()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                SQLiteTransaction sqlTransaction = null;
                
                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }
                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 801050086));
                    if (bExist)
                    {
                        sqlTransaction = oData.oSQLiteConnection.BeginTransaction();
                        oData.oSQLitecommand.Transaction = sqlTransaction;

                        try
                        {
                            sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419185571);
                            oData.oSQLitecommand.CommandText = sQuery;

                            int nRet = oData.oSQLitecommand.ExecuteNonQuery();
                            // The affected row count decides the result, so a statement that
                            // succeeds but touches no rows still reports false.
                            if (nRet > 0)
                            {
                                bRet = true;
                            }

                            sqlTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            bRet = false;
                            logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1971113504), ex.Message);
                            sqlTransaction.Rollback();
                        }
                        sqlTransaction.Dispose();
                        sqlTransaction = null;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2051712995), ex.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.oSQLiteConnection.Dispose();
                        oData = null;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Runs one statement with the Id property as its only parameter and returns true when a
        /// row was affected. With Id still at its initial -1, the parameter is -1. In-memory state
        /// is not changed, so ExclusionTable keeps showing the row until the next Load.
        /// </summary>
        public bool Delete()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                SQLiteTransaction sqlTransaction = null;
                
                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }
                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129236534));
                    if (bExist)
                    {
                        sqlTransaction = oData.oSQLiteConnection.BeginTransaction();
                        oData.oSQLitecommand.Transaction = sqlTransaction;

                        try
                        {
                            sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -38244583);
                            oData.oSQLitecommand.CommandText = sQuery;
                            // Parameters are cleared first because the command may still carry
                            // values from an earlier use of the same cData command object.
                            oData.oSQLitecommand.Parameters.Clear();
                            oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752340579), _Id);

                            int nRet = oData.oSQLitecommand.ExecuteNonQuery();
                            if (nRet > 0)
                            {
                                bRet = true;
                            }

                            sqlTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            bRet = false;
                            logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009480424), ex.Message);
                            sqlTransaction.Rollback();
                        }
                        sqlTransaction.Dispose();
                        sqlTransaction = null;
                    }
                }
            }
            catch(Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294681991), ex.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.oSQLiteConnection.Dispose();
                        oData = null;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Like ClearAll, it runs one parameterless statement in a transaction and reports true
        /// only when rows were affected. It also clears the command's parameters before executing
        /// and leaves the in-memory state untouched.
        /// </summary>
        public bool DeleteAll()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                SQLiteTransaction sqlTransaction = null;
                
                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }
                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985984070));
                    if (bExist)
                    {
                        sqlTransaction = oData.oSQLiteConnection.BeginTransaction();
                        oData.oSQLitecommand.Transaction = sqlTransaction;

                        try
                        {
                            sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381791136);
                            oData.oSQLitecommand.CommandText = sQuery;
                            oData.oSQLitecommand.Parameters.Clear();

                            int nRet = oData.oSQLitecommand.ExecuteNonQuery();
                            if (nRet > 0)
                            {
                                bRet = true;
                            }

                            sqlTransaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            bRet = false;
                            logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977742574), ex.Message);
                            sqlTransaction.Rollback();
                        }
                        sqlTransaction.Dispose();
                        sqlTransaction = null;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118642443), ex.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.oSQLiteConnection.Dispose();
                        oData = null;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Replaces ExclusionTable with the table's current rows and decrypts one column of each
        /// row in place. The new DataTable is assigned first, so even when the database or table is
        /// missing the property returns an empty table rather than the previous data. It returns
        /// true only when the fill and every decryption succeed.
        /// </summary>
        public bool Load()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;
            
            try
            {
                dtExclusionTable = new DataTable();

                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }

                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434926216));
                    if (bExist)
                    {
                        sQuery = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575236703);
                        // The adapter uses the already-open connection, so Fill does not open or
                        // close it and the finally block below still closes it.
                        SQLiteDataAdapter oDA = new SQLiteDataAdapter(sQuery, oData.oSQLiteConnection);
                        oDA.Fill(dtExclusionTable);
                        oDA.Dispose();
                        oDA = null;

                        cDecrypt oDecrypt = new cDecrypt();
                        oDecrypt.Password = cGlobal.sVaultPassword;

                        // Decryption overwrites the cell in place; an exception part-way through
                        // leaves earlier rows decrypted and later rows still encrypted, and the
                        // method returns false.
                        foreach (DataRow dr in dtExclusionTable.Rows)
                        {
                            // Convert.ToString turns the cell, including DBNull, into a string
                            // before decryption, and the decrypted text is written back to the
                            // same column.
                            dr[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136968969)] = oDecrypt.Decrypt(Convert.ToString(dr[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136968969)]));
                        }
                        oDecrypt = null;
                        bRet = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213715303), ex.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.oSQLiteConnection.Dispose();
                        oData = null;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Reports whether the table is present, creating the database file first if it is missing;
        /// any exception is swallowed and gives false. It does not create the table itself.
        /// </summary>
        public bool IstblExclusionExists()
        {
            cData oData = new cData();
            bool bRet = false;
            
            try
            {
                bool bExist = oData.IsDatabaseExists();
                if (!bExist)
                {
                    oData.CreateDatabase();
                }
                bExist = oData.OpenDatabase();
                if (bExist)
                {
                    bExist = oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253548725));
                    if (bExist)
                    {
                        bRet = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return bRet;
        }
        /// <summary>
        /// Searches the rows held in memory by ExclusionTable, not the database, so Load must run
        /// first; before that, or on an empty table, it returns false. The filter expression is
        /// built by joining a fixed prefix, sValue with one substring replaced, and a fixed suffix.
        /// A null sValue throws inside the try block, is logged and gives false.
        /// </summary>
        public bool IsValueExist(string sValue)
        {
            bool bFound = false;
            DataRow[] oRows;

            try
            {
                if (dtExclusionTable != null)
                {
                    if (dtExclusionTable.Rows.Count > 0)
                    {
                        oRows = dtExclusionTable.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-317918245 - -1739461530) ^ 1421515169) + sValue.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957365193), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916541622)) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353495654));
                        // Any matching row counts, so duplicates in the table still give a single
                        // true.
                        if (oRows.Length > 0)
                        {
                            bFound = true;
                        }
                        oRows = null;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627508937), ex.Message);
            }
            return bFound;
        }
        /// <summary>
        /// Clears and drops the in-memory table and dictionary and releases the logger reference.
        /// It does no database work, so all persisted rows remain.
        /// </summary>
        public void Dispose()
        {
            if (dtExclusionTable != null)
            {
                dtExclusionTable.Clear();
                dtExclusionTable = null;
            }
            if (ValuesLieast != null)
            {
                ValuesLieast.Clear();
                ValuesLieast = null;
            }
            if (logger != null)
            {
                logger = null;
            }
        }
    }
}
