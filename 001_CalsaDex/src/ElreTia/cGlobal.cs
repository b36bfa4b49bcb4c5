/*
 * Keeps log tables in a local SQLite database through cData, storing each cell encrypted with
 * cEncrypt under sVaultPassword and decrypting some columns with cDecrypt when they are read back.
 * Each public database method opens its own connection, creating the database file if it is
 * absent, does its work, and then closes the connection. Writes run inside a transaction. StoreLog
 * creates a table on first use: two int columns followed by one text column per source column. It
 * then inserts rows through a command-builder adapter, while the delete and update methods act on
 * rows by their ID value. Table names always pass through QuoteLogTableName. Most methods report
 * failure through a bool, while GetScanCleanLog passes exceptions to its caller.
 */
using System;
using System.Data;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography;
using System.ServiceModel;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO.Ports;
using System.Windows.Forms;
using System.ServiceProcess;

namespace ElreTia
{
    public static partial class cGlobal
    {
        /// <summary>
        /// Quotes the name as an SQL identifier by wrapping it in double quotes and doubling any
        /// quote inside, so a name with spaces or quotes stays one identifier; for example my"log
        /// becomes "my""log". A null name throws NullReferenceException.
        /// </summary>
        private static string QuoteLogTableName(string sTableName)
        {
            return "\"" + sTableName.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Appends every row of oDataTable to sTableName, each tagged with nLogID, and returns
        /// false if any step throws. An empty table returns true without touching the database, and
        /// a null table ends in the catch and returns false.
        /// </summary>
        public static bool StoreLog(string sTableName, int nLogID, DataTable oDataTable)
        {
            bool bFlag = true;

            cData oData = null;
            DataSet oDataSet = null;
            cEncrypt oEncrypt;
            try
            {
                if (oDataTable.Rows.Count > 0)
                {
                    // open connecion to database file
                    oData = new cData();
                    if (!oData.IsDatabaseExists())
                    {
                        oData.CreateDatabase();
                    }
                    oData.OpenDatabase();

                    // Layout for a new table: Alert and Log ID as int, then one varchar named
                    // Str<column>Name per non-empty column name, in source order. For example,
                    // source columns Path and Size give Alert, Log ID, StrPathName, StrSizeName.
                    if (!oData.IsTableExists(sTableName))
                    {
                        //Create Alert Field
                        cTableFieldList oTableFieldList = new cTableFieldList();
                        cTableField oTableField = new cTableField();
                        oTableField.Name = "Alert";
                        oTableField.Type = "int";
                        oTableFieldList.FieldList.Add(oTableField);

                        oTableField = new cTableField();
                        oTableField.Name = "Log ID";
                        oTableField.Type = "int";
                        oTableFieldList.FieldList.Add(oTableField);

                        foreach (DataColumn oColumn in oDataTable.Columns)
                        {
                            if (!string.IsNullOrEmpty(oColumn.ColumnName))
                            {
                                oTableField = new cTableField();
                                oTableField.Name = "Str" + oColumn.ColumnName + "Name";
                                oTableField.Type = "varchar";
                                oTableFieldList.FieldList.Add(oTableField);
                            }
                        }

                        oData.CreateTable(sTableName, oTableFieldList);
                    }

                    //Database object declarations - start
                    string sSql = string.Empty;

                    oData.oSQLiteTransaction = oData.oSQLiteConnection.BeginTransaction();
                    // The SELECT gives the adapter the table's schema, from which the command
                    // builder derives the INSERT statement.
                    sSql = "SELECT * FROM " + QuoteLogTableName(sTableName) + ";";
                    oData.oSQLitecommand = oData.oSQLiteConnection.CreateCommand();
                    oData.oSQLitecommand.CommandText = sSql;
                    oData.oSQLiteDataAdapter = new System.Data.SQLite.SQLiteDataAdapter(oData.oSQLitecommand);
                    oData.oSQLiteCommandBuilder = new System.Data.SQLite.SQLiteCommandBuilder(oData.oSQLiteDataAdapter);

                    // The generated insert command is cloned and the builder is then detached, so
                    // the adapter keeps this fixed copy. All rows added below are new, so
                    // InsertCommand is the only command Update needs.
                    oData.oSQLiteDataAdapter.InsertCommand = (System.Data.SQLite.SQLiteCommand)((ICloneable)oData.oSQLiteCommandBuilder.GetInsertCommand()).Clone();
                    oData.oSQLiteCommandBuilder.DataAdapter = null;

                    oDataSet = new DataSet();
                    // Fill reads the existing rows so that Tables[0] carries the stored column
                    // layout, which NewRow then copies.
                    oData.oSQLiteDataAdapter.Fill(oDataSet);


                    if (oData.IsTableExists(sTableName))
                    {
                        bool bEncrypt = true;
                        // nID numbers rows from 1 within this call and gives column 0 its first
                        // value.
                        int nID = 1;

                        // encrypt data
                        oEncrypt = new cEncrypt();
                        oEncrypt.Password = sVaultPassword;
                        oEncrypt.StartEncrypt();

                        for (int i = 0; i < oDataTable.Rows.Count; i++)
                        {
                            DataRow oRow = oDataSet.Tables[0].NewRow();

                            string sData = string.Empty;
                            string sField = string.Empty;

                            // Positions assume the layout built above: columns 0 and 1 are the two
                            // int columns, and source column j lands at j + 2.
                            oRow[0] = nID;
                            oRow[1] = nLogID;

                            for (int j = 0; j < oDataTable.Columns.Count; j++)
                            {
                                // DBNull cells pass this test; Convert.ToString turns them into an
                                // empty string, which is then encrypted like any other value.
                                if (oDataTable.Rows[i][j] != null)
                                {
                                    sData = Convert.ToString(oDataTable.Rows[i][j]);
                                        if (bEncrypt)
                                        {
                                            sData = oEncrypt.EncryptString(sData);
                                        }
                                        oRow[j + 2] = sData;
                                }
                            }

                            // Replaces the counter in column 0 with the source row's third column
                            // when that column exists and its value converts. If the source has
                            // fewer than three columns or the value does not fit, the exception is
                            // swallowed and nID stays; a two-column source therefore gives column
                            // 0 the values 1, 2, 3 and so on.
                            try
                            {
                                oRow[0] = oDataTable.Rows[i][2];
                            }
                            catch
                            {
                            }

                            nID++;
                            oDataSet.Tables[0].Rows.Add(oRow);
                        }

                        // store to database - transaction

                        oData.oSQLiteDataAdapter.Update(oDataSet.Tables[0]);
                        // Commit comes after Update so that the rows of this call are stored
                        // together; if Update throws, the catch rolls the transaction back.
                        oData.oSQLiteTransaction.Commit();

                        // dispose encryption object
                        oEncrypt.StopEncrypt();
                        oEncrypt.Dispose();
                        oEncrypt = null;
                    }
                }
            }
            catch
            {
                // Rollback happens only if a transaction was begun; earlier errors, such as a
                // failed open or table creation, just return false.
                if (oData != null && oData.oSQLiteTransaction != null)
                {
                    oData.oSQLiteTransaction.Rollback();
                }
                bFlag = false;
            }
            finally
            {
                if (oData != null)
                {
                    // The adapter and builder are disposed and the connection is closed whether or
                    // not the store succeeded.
                    if(oData.oSQLiteDataAdapter!=null) oData.oSQLiteDataAdapter.Dispose();
                    if (oData.oSQLiteCommandBuilder != null) oData.oSQLiteCommandBuilder.Dispose();
                    oData.CloseDatabase();
                    
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Decrypts in place the values at column indexes 3, 4 and 5 of each row and leaves other
        /// columns as read; in an 8-column table, columns 0–2 and 6–7 stay as stored. The first
        /// failure silently ends the whole loop. Earlier rows stay decrypted, the failing row may
        /// be only partly decrypted, and later rows are left untouched.
        /// </summary>
        private static void DecryptLogColumns(DataTable oLogTable, cDecrypt oDecrypt)
        {
            try
            {
                foreach (DataRow row in oLogTable.Rows)
                {
                    for (int i = 0; i < oLogTable.Columns.Count; i++)
                    {
                        if (row[i] != null && i >= 3 && i <= 5)
                        {
                            string str = Convert.ToString(row[i]);
                            str = oDecrypt.DecryptString(str);
                            row[i] = str;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Returns the cs_log rows selected by the query text with nTypeID appended, with columns
        /// 3–5 decrypted, in a table named GetScanCleanLog. It returns an empty, unnamed table when
        /// the database cannot be opened, cs_log is missing or no rows match. Exceptions are
        /// rethrown to the caller.
        /// </summary>
        public static DataTable GetScanCleanLog(int nTypeID)
        {
            DataTable dataTable = new DataTable();
            try
            {
                // open connecion to database file
                cData oData = new cData();
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                if (oData.OpenDatabase())
                {
                    if (oData.IsTableExists("cs_log"))
                    {
                        // decrypt data
                        cDecrypt oDecrypt = new cDecrypt();
                        oDecrypt.Password = cGlobal.sVaultPassword;
                        // Decryption runs between StartDecrypt and StopDecrypt, matching the
                        // StartEncrypt and StopEncrypt pairing in StoreLog.
                        oDecrypt.StartDecrypt();

                        DataTable oDataTable = new DataTable();

                        // The adapter is disposed at the end of the using block; the table it
                        // filled is kept.
                        using (var oAdapter = new System.Data.SQLite.SQLiteDataAdapter("\u3f3a\u3faf\u3f7e\u3f23\u3f38\u3f35\u07c3\u3f26\u078f\u061b\u061b\u061b\u061b" + nTypeID, oData.oSQLiteConnection))
                        {
                            oAdapter.Fill(oDataTable);
                            if (oDataTable.Rows.Count > 0)
                            {
                                DecryptLogColumns(oDataTable, oDecrypt);
                                oDataTable.TableName = "GetScanCleanLog";
                                dataTable = oDataTable;
                            }
                        }

                        oDataTable.Dispose();

                        // dispose encryption object
                        oDecrypt.StopDecrypt();
                        oDecrypt = null;
                    }
                }
                oData.CloseDatabase();
            }
            catch (Exception)
            {
                throw;
            }

            return dataTable;
        }

        /// <summary>
        /// Reads sValueName from the registry key named by n4UGzfNEtJB(). Registry.GetValue returns
        /// oDefaultValue when the value is absent and null when the key is absent. Any exception,
        /// such as a malformed key name or denied access, yields an empty string rather than the
        /// default, so callers can receive three different empty results.
        /// </summary>
        internal static object GetGlobalRegistryValue(string sValueName, object oDefaultValue)
        {
            object oValue;

            try
            {
                oValue = Microsoft.Win32.Registry.GetValue(n4UGzfNEtJB(), sValueName, oDefaultValue);
            }
            catch (Exception)
            {
                oValue = string.Empty;
            }

            return oValue;
        }

        /// <summary>
        /// Deletes the rows whose ID equals nLogID, and a missing table counts as success. Failures
        /// inside the transaction are rolled back and swallowed, so a false result only means that
        /// opening or checking the database threw.
        /// </summary>
        public static bool DeleteLog(string sTableName, int nLogID)
        {
            bool bFlag = true;

            cData oData = null;
            try
            {
                // open connecion to database file
                oData = new cData();
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();

                if (oData.IsTableExists(sTableName))
                {
                    oData.oSQLiteTransaction = oData.oSQLiteConnection.BeginTransaction();

                    try
                    {
                        // Uses the command object held by oData and binds it to the new
                        // transaction before running it.
                        oData.oSQLitecommand.Transaction = oData.oSQLiteTransaction;
                        oData.oSQLitecommand.CommandText = "DELETE FROM " + QuoteLogTableName(sTableName) + " WHERE ID = " + nLogID;
                        oData.oSQLitecommand.ExecuteNonQuery();
                        oData.oSQLiteTransaction.Commit();
                    }
                    catch (Exception)
                    {
                        oData.oSQLiteTransaction.Rollback();
                    }
                }
            }
            catch
            {
                bFlag = false;
            }
            finally
            {
                if (oData != null)
                {
                    oData.CloseDatabase();
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Removes every row from sTableName but keeps the table and its columns, with the same
        /// result rules as DeleteLog.
        /// </summary>
        public static bool DeleteEntireTableLog(string sTableName)
        {
            bool bFlag = true;

            cData oData = null;
            try
            {
                // open connecion to database file
                oData = new cData();
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();

                if (oData.IsTableExists(sTableName))
                {
                    oData.oSQLiteTransaction = oData.oSQLiteConnection.BeginTransaction();

                    try
                    {
                        oData.oSQLitecommand.Transaction = oData.oSQLiteTransaction;
                        oData.oSQLitecommand.CommandText = "DELETE FROM " + QuoteLogTableName(sTableName);
                        oData.oSQLitecommand.ExecuteNonQuery();
                        oData.oSQLiteTransaction.Commit();
                    }
                    catch (Exception)
                    {
                        oData.oSQLiteTransaction.Rollback();
                    }
                }
            }
            catch
            {
                bFlag = false;
            }
            finally
            {
                if (oData != null)
                {
                    oData.CloseDatabase();
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Changes the ID of matching rows from nOldLogID to nLogID; for example, UpdateLog("t", 7,
        /// 3) sets every row with ID 3 to ID 7 and leaves rows already at 7 as they are. If no row
        /// has ID 3, nothing changes and true is returned. Failure rules match DeleteLog.
        /// </summary>
        public static bool UpdateLog(string sTableName, int nLogID, int nOldLogID)
        {
            bool bFlag = true;

            cData oData = null;
            try
            {
                // open connecion to database file
                oData = new cData();
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();

                if (oData.IsTableExists(sTableName))
                {
                    oData.oSQLiteTransaction = oData.oSQLiteConnection.BeginTransaction();

                    try
                    {
                        oData.oSQLitecommand.Transaction = oData.oSQLiteTransaction;
                        oData.oSQLitecommand.CommandText = "UPDATE " + QuoteLogTableName(sTableName) + " SET ID = " + nLogID + " WHERE ID = " + nOldLogID;
                        oData.oSQLitecommand.ExecuteNonQuery();
                        oData.oSQLiteTransaction.Commit();
                    }
                    catch (Exception)
                    {
                        oData.oSQLiteTransaction.Rollback();
                    }
                }
            }
            catch
            {
                bFlag = false;
            }
            finally
            {
                if (oData != null)
                {
                    oData.CloseDatabase();
                }
            }

            return bFlag;
        }

    }
}
