/*
 * Reads the custom information vault table from the local SQLite database into a DataTable, then
 * decrypts each row's value column in place with the vault password held in cGlobal. Load fetches
 * every row, while getValuesfromTypeId fetches only the rows for one type id. Both methods replace
 * CustomVaultDetailTable at the start, so callers read that property after the call. Each method
 * opens its own cData connection and closes it in finally. AppConstant supplies the table name,
 * query texts and column name that both methods use.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace ElreTia
{
    public class cCustomInformationVault
    {
        /// <summary>
        /// Holds the result of the last Load or getValuesfromTypeId call, with the value column
        /// already decrypted; it stays null until one of them runs.
        /// </summary>
        private DataTable oCustomVaultDetailTable;
        public DataTable CustomVaultDetailTable
        {
            get { return oCustomVaultDetailTable; }
            set { oCustomVaultDetailTable = value; }
        }

        /// <summary>
        /// Returns true only when the database file exists, opens, holds the vault table, and every
        /// row is fetched and decrypted. Any exception is swallowed and the method returns false,
        /// with the table possibly partly filled or partly decrypted.
        /// </summary>
        public bool Load()
        {
            bool Ret = false;
            cData cData = new cData();
            string sDbStatement;
            SQLiteDataAdapter SqliteDataAdapter;
            cDecrypt oDecrypt = null;

            try
            {
                sDbStatement = string.Empty;
                // A fresh table is set before any check, so a missing database, failed open or
                // missing table leaves an empty table rather than the earlier result.
                oCustomVaultDetailTable = new DataTable();
                if (cData.IsDatabaseExists())
                {
                    if (cData.OpenDatabase())
                    {
                        if (cData.IsTableExists(sVb.AppConstant.CUSTOM_INFORMATION_VAULT_TABLE))
                        {
                            sDbStatement = sVb.AppConstant.QUERY_GET_ALL_CUSTOM_INFORMATION_VAULT;
                            SqliteDataAdapter = new SQLiteDataAdapter(sDbStatement, cData.oSQLiteConnection);
                            SqliteDataAdapter.Fill(oCustomVaultDetailTable);
                            SqliteDataAdapter.Dispose();
                            SqliteDataAdapter = null;
                            oDecrypt = new cDecrypt();
                            oDecrypt.Password = cGlobal.sVaultPassword;
                            // Decryption overwrites the value column of the loaded rows;
                            // Convert.ToString turns a DBNull into an empty string before it
                            // reaches Decrypt.
                            foreach (DataRow oDataRow in oCustomVaultDetailTable.Rows)
                                oDataRow[sVb.AppConstant.FIELD_DATA_VALUE_NAME] = oDecrypt.Decrypt(Convert.ToString(oDataRow[sVb.AppConstant.FIELD_DATA_VALUE_NAME]));
                            oDecrypt = null;
                            Ret = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The connection is closed and disposed only while it is open, and cData is
                // dropped in that same branch.
                if (cData.oSQLiteConnection != null)
                {
                    if (cData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        cData.oSQLiteConnection.Close();
                        cData.oSQLiteConnection.Dispose();
                        cData = null;
                    }
                }
            }
            return Ret;
        }


        /// <summary>
        /// Fills CustomVaultDetailTable with the rows whose type_id equals typeId and decrypts
        /// their value column, returning nothing. On any exception the table is reset to empty; a
        /// missing database, failed open or missing table leaves the empty table set at the start.
        /// </summary>
        public void getValuesfromTypeId(int typeId, string value)
        {
            cData cData = new cData();
            string sDbStatement;
            SQLiteDataAdapter SqliteDataAdapter;
            DataTable oResultDataTable, oDataMergedTable;
            cDecrypt oDecrypt = null;

            try
            {
                sDbStatement = string.Empty;
                oCustomVaultDetailTable = new DataTable();
                if (cData.IsDatabaseExists())
                {
                    if (cData.OpenDatabase())
                    {
                        if (cData.IsTableExists(sVb.AppConstant.CUSTOM_INFORMATION_VAULT_TABLE))
                        {
                            // The id is appended as text to the query prefix, so typeId 7 gives a
                            // statement ending in WHERE type_id = 7.
                            sDbStatement = sVb.AppConstant.QUERY_GET_CUSTOM_INFORMATION_VAULT_BY_TYPE_ID + typeId;
                            SqliteDataAdapter = new SQLiteDataAdapter(sDbStatement, cData.oSQLiteConnection);
                            oResultDataTable = new DataTable();
                            SqliteDataAdapter.Fill(oResultDataTable);
                            // The property was reset to an empty table above, so the copy has no
                            // rows and the merge yields this query's rows together with their
                            // schema.
                            oDataMergedTable = this.oCustomVaultDetailTable.Copy();
                            oDataMergedTable.Merge(oResultDataTable);
                            this.oCustomVaultDetailTable = oDataMergedTable;
                            oResultDataTable = null;
                            oDataMergedTable = null;
                            SqliteDataAdapter.Dispose();
                            SqliteDataAdapter = null;
                            oDecrypt = new cDecrypt();
                            oDecrypt.Password = cGlobal.sVaultPassword;
                            // Rows are decrypted after the merge, on the table the property now
                            // holds.
                            foreach (DataRow oDataRow in oCustomVaultDetailTable.Rows)
                                oDataRow[sVb.AppConstant.FIELD_DATA_VALUE_NAME] = oDecrypt.Decrypt(Convert.ToString(oDataRow[sVb.AppConstant.FIELD_DATA_VALUE_NAME]));
                            oDecrypt = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oCustomVaultDetailTable = new DataTable();
            }
            finally
            {
                if (cData.oSQLiteConnection != null)
                {
                    if (cData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        cData.oSQLiteConnection.Close();
                        cData.oSQLiteConnection.Dispose();
                        cData = null;
                    }
                }
            }
        }

    }
}

namespace sVb
{
    /// <summary>
    /// Names shared by both vault methods: the table checked for existence, the two queries and the
    /// column that holds the encrypted value.
    /// </summary>
    public static class AppConstant
    {
        public const string CUSTOM_INFORMATION_VAULT_TABLE = "pii_custom_vault";
        public const string QUERY_GET_ALL_CUSTOM_INFORMATION_VAULT = "SELECT * FROM pii_custom_vault";
        /// <summary>
        /// Ends with "= " so the caller can append the numeric id directly.
        /// </summary>
        public const string QUERY_GET_CUSTOM_INFORMATION_VAULT_BY_TYPE_ID = "SELECT * FROM pii_custom_vault WHERE type_id = ";
        public const string FIELD_DATA_VALUE_NAME = "value";
    }
}
