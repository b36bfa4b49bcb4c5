/*
 * Wraps one System.Data.SQLite connection and a single shared command so the rest of the program
 * can create, open, copy, inspect and close a local database file. The constructor copies default
 * location, user and password values from cGlobal into the settings fields and creates an unopened
 * connection with its command. The open and create methods build a connection string from the
 * path, the file name, a suffix held in ConnectionString and the optional user and password, then
 * point that same connection at it. IsTableExists, IsFieldExists and CreateTable all run through
 * the shared command, so they need a successful open first and CloseDatabase or Dispose last.
 */
#pragma warning disable CS8632
#pragma warning disable CS0219

using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace ElreTia
{
    public class cData : IDisposable
    {
        /// <summary>
        /// The one connection that every open and create call reuses. It is null after
        /// CloseDatabase, after Dispose or after a failed CreateDatabase, and the next open or
        /// create rebuilds it.
        /// </summary>
        private SQLiteConnection m_oSQLiteConnection;
        /// <summary>
        /// Created from the connection and shared by IsTableExists, IsFieldExists, CreateTable and
        /// the schema step in OpenDatabase; each of them overwrites its CommandText.
        /// </summary>
        private SQLiteCommand m_oSQLiteCommand;
        /// <summary>
        /// Staging values that InitializeConnection fills and that the constructor copies once into
        /// the m_ settings fields.
        /// </summary>
        private string v_EncryptDefaultConnection;
        private string v_DecryptDefaultConnection;
        private string v_DBName;
        private string v_DBUser;
        private string v_DBPwd;
        private SQLiteTransaction m_oSQLiteTransaction;
        private SQLiteCommandBuilder m_oSQLiteCommandBuilder;
        private SQLiteDataAdapter m_oSQLiteDataAdapter;
        /// <summary>
        /// Not a full connection string despite its name: it is appended right after the
        /// data-source path, so it also becomes part of the database file name.
        /// </summary>
        private string m_ConnectionString;


        private string m_UserName;
        private string m_Password;

        /// <summary>
        /// Ends in a backslash when set through DatabasePath; the constructor assigns it directly,
        /// without that check.
        /// </summary>
        private string m_DatabasePath;
        private string m_DatabaseName;



        

        /// <summary>
        /// Static, so a change applies to every instance; it is used as a file name inside the same
        /// folder as the current database.
        /// </summary>
        public static string m_OldDatabaseName = "Identity.dll";

        /// <summary>
        /// Sets only the staging fields. The active settings are copied from them only in the
        /// constructor, so calling this later leaves the path and credentials in use unchanged.
        /// </summary>
        public void InitializeConnection()
        {
            v_EncryptDefaultConnection = "_DB_DAT";
            v_DecryptDefaultConnection = cGlobal.GetProductDescription() + "_DB_CONFIG";
            v_DBName = cGlobal.GetAppdataApplicationPath();
            v_DBUser = "admin";
            v_DBPwd = cGlobal.GetCompanyName() + "debmc";
        }

        /// <summary>
        /// Needs _oLogger to exist already; the constructor creates it before calling this.
        /// </summary>
        private void InitLogger()
        {
            _oLogger.Logging = cGlobal.Logging;
            _oLogger.Area = cGlobal.Area;
            _oLogger.ClassName = "cData";
        }

        private cLogger _oLogger;





        /// <summary>
        /// Reads and writes the suffix described on m_ConnectionString; changing it moves every
        /// later open, create and existence check to a different file name.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return m_ConnectionString;
            }
            set
            {
                m_ConnectionString = value;
            }
        }

        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }

        public string Password
        {
            get
            {
                return m_Password;
            }
            set
            {
                m_Password = value;
            }
        }

        public string DatabasePath
        {
            get
            {
                return m_DatabasePath;
            }
            set
            {
                m_DatabasePath = value;

                // Adds a trailing backslash when one is missing, so "C:\Data" becomes "C:\Data\"
                // and "C:\Data\" stays as it is. An empty value throws here, because the index
                // becomes -1.
                if (m_DatabasePath[m_DatabasePath.Length - 1].ToString() != @"\")
                {
                    m_DatabasePath = m_DatabasePath + @"\";
                }

            }
        }

        public string DatabaseName
        {
            get
            {
                return m_DatabaseName;
            }
            set
            {
                m_DatabaseName = value;
            }
        }




        public cData()
        {
            v_EncryptDefaultConnection = string.Empty;
            v_DecryptDefaultConnection = string.Empty;
            v_DBName = string.Empty;
            v_DBUser = string.Empty;
            v_DBPwd = string.Empty;

            // The logger is made before the try so the catch can write to it. If
            // InitializeConnection throws, the logger stays unconfigured, because InitLogger runs
            // after it.
            this._oLogger = new cLogger();
            this.TempFileDatabase = null;

            try
            {
                InitializeConnection();

                InitLogger();

                // If anything above throws, these copies and the connection below are skipped. The
                // settings then stay null, and the argument-less CreateDatabase and OpenDatabase
                // fail in Path.Combine.
                m_ConnectionString = v_EncryptDefaultConnection;
                m_DatabaseName = v_DecryptDefaultConnection;
                m_DatabasePath = v_DBName;
                m_UserName = v_DBUser;
                m_Password = v_DBPwd;


                // Created but not opened; the open and create methods set its connection string
                // later.
                m_oSQLiteConnection = new SQLiteConnection();
                m_oSQLiteCommand = m_oSQLiteConnection.CreateCommand();


            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("cData", ex.Message);
            }


        }

        /// <summary>
        /// Setting a different connection does not rebuild the shared command, which stays tied to
        /// the connection it was created from.
        /// </summary>
        public SQLiteConnection oSQLiteConnection
        {
            get
            {
                return m_oSQLiteConnection;
            }
            set
            {
                m_oSQLiteConnection = value;
            }
        }

        /// <summary>
        /// Only disposed in Dispose; nothing in this class starts or commits it.
        /// </summary>
        public SQLiteTransaction oSQLiteTransaction
        {
            get
            {
                return m_oSQLiteTransaction;
            }
            set
            {
                m_oSQLiteTransaction = value;
            }
        }

        public SQLiteDataAdapter oSQLiteDataAdapter
        {
            get
            {
                return m_oSQLiteDataAdapter;
            }
            set
            {
                m_oSQLiteDataAdapter = value;
            }
        }

        public SQLiteCommandBuilder oSQLiteCommandBuilder
        {
            get
            {
                return m_oSQLiteCommandBuilder;
            }
            set
            {
                m_oSQLiteCommandBuilder = value;
            }
        }
        public SQLiteCommand oSQLitecommand
        {
            get
            {
                return m_oSQLiteCommand;
            }
            set
            {
                m_oSQLiteCommand = value;
            }
        }

        /// <summary>
        /// Looks the name up in sqlite_master through a parameter, then puts the command back: the
        /// old text is restored and the parameter removed, even after an error. Needs an open
        /// connection; any failure is logged and gives false.
        /// </summary>
        public bool IsTableExists(string sTableName)
        {
            bool bReturn = false;

            //Save the original commandtext
            string strCommand = m_oSQLiteCommand.CommandText;
            SQLiteParameter oTableNameParameter = new SQLiteParameter("@TableName", sTableName);

            try
            {
                m_oSQLiteCommand.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name=@TableName;";
                m_oSQLiteCommand.Parameters.Add(oTableNameParameter);
                var sReturn = m_oSQLiteCommand.ExecuteScalar();

                if (sReturn != null)
                {
                    // Only an exact match of the returned name counts; a null result means there
                    // is no such table.
                    if (sReturn.ToString() == sTableName)
                    {
                        bReturn = true;
                    }
                }

            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("IsTableExists", ex.Message);
                bReturn = false;
            }

            //Re-set command text to the original value
            m_oSQLiteCommand.CommandText = strCommand;

            if (m_oSQLiteCommand.Parameters.Contains(oTableNameParameter))
            {
                m_oSQLiteCommand.Parameters.Remove(oTableNameParameter);
            }

            return bReturn;
        }

        /// <summary>
        /// Fills a DataTable with the table's schema from a SELECT, without adding rows, then
        /// checks its column list. Any error, such as a missing table, is logged and gives false.
        /// </summary>
        public bool IsFieldExists(string sTableName, string sFieldName)
        {
            bool bReturn = false;
            //Save the original command type
            CommandType otextType = m_oSQLiteCommand.CommandType;

            //Retrieve schema

            try
            {
                // This overwrites the shared command text. Only the command type is put back
                // afterwards; the text keeps this SELECT.
                m_oSQLiteCommand.CommandText = "SELECT * FROM " + sTableName;
                m_oSQLiteCommand.CommandType = CommandType.Text;
                SQLiteDataAdapter oSQLiteDataAdapter = new SQLiteDataAdapter(m_oSQLiteCommand);
                DataTable DtTableName = new DataTable();
                oSQLiteDataAdapter.FillSchema(DtTableName, SchemaType.Source);
                oSQLiteDataAdapter.Dispose();
                oSQLiteDataAdapter = null;

                if (DtTableName != null)
                {
                    if (DtTableName.Columns != null)
                    {
                        if (DtTableName.Columns.Contains(sFieldName))
                        {
                            bReturn = true;
                        }
                    }
                }

                DtTableName.Dispose();
                DtTableName = null;

            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("IsFieldExists", ex.Message);
            }

            //Re-set command type to the original value
            m_oSQLiteCommand.CommandType = otextType;

            return bReturn;

        }

        /// <summary>
        /// Checks the live file name, which is path plus name plus suffix, e.g. "C:\Data\" +
        /// "Store" + suffix.
        /// </summary>
        public bool IsDatabaseExists()
        {
            bool bReturn = true;
            string sFilepathName;

            try
            {
                // Path.Combine throws on a null part. That is caught, so the method returns false
                // instead of throwing. The suffix is the one the connection string adds.
                sFilepathName = Path.Combine(m_DatabasePath, m_DatabaseName) + m_ConnectionString;
                bReturn = IsDatabaseExists(sFilepathName);
            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("IsDatabaseExists", ex.Message);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Checks the old file under its bare name in the same folder, with no suffix added.
        /// </summary>
        public bool IsOldDatabaseExists()
        {
            bool bReturn = true;
            string sFilepathName;

            try
            {
                sFilepathName = Path.Combine(m_DatabasePath, m_OldDatabaseName);
                bReturn = IsDatabaseExists(sFilepathName);
            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("IsOldDatabaseExists", ex.Message);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// File.Exists gives false rather than throwing for null, empty or unreadable paths, so the
        /// catch is rarely reached.
        /// </summary>
        public bool IsDatabaseExists(string sDatabaseFilePathName)
        {
            bool bReturn = true;

            try
            {
                if (File.Exists(sDatabaseFilePathName))
                {
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("IsDatabaseExists", ex.Message);
                bReturn = false;
            }


            return bReturn;
        }

        /// <summary>
        /// Passes path plus name without the suffix; the overload adds the suffix through the
        /// connection string.
        /// </summary>
        public bool CreateDatabase()
        {
            bool bReturn = true;
            string strFilePathName;

            try
            {
                strFilePathName = Path.Combine(m_DatabasePath, m_DatabaseName);
                bReturn = CreateDatabase(strFilePathName, m_UserName, m_Password);

            }
            catch (Exception ex)
            {
                _oLogger.WriteLog("CreateDatabase", ex.Message);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Leaves the database closed on success. On failure the connection is disposed and set to
        /// null, so the next create or open builds a new one.
        /// </summary>
        public bool CreateDatabase(string sDataSource, string sUserName, string sPassword)
        {
            bool bReturn = true;
            string sSql;
            string sDirectory;

            try
            {
                // The connection is null after a failed CreateDatabase or after CloseDatabase. It
                // is rebuilt here together with a fresh command, as OpenDatabase does.
                if (m_oSQLiteConnection == null)
                {
                    m_oSQLiteConnection = new SQLiteConnection();
                    m_oSQLiteCommand = m_oSQLiteConnection.CreateCommand();
                }

                sSql = "Data Source=" + sDataSource + m_ConnectionString;
                // Directory of the given path, e.g. "C:\Data" for "C:\Data\Store"; the suffix
                // changes only the file name, so the folder is the same.
                sDirectory = Path.GetDirectoryName(sDataSource);

                if (!Directory.Exists(sDirectory))
                {
                    Directory.CreateDirectory(sDirectory);
                }


                // Null or empty user and password are left out. With both set the string reads
                // "Data Source=" + path + suffix + ";user id=" + user + ";password=" + password.
                if (!string.IsNullOrEmpty(sUserName))
                {
                    sSql = sSql + ";user id=" + sUserName;
                }


                if (!string.IsNullOrEmpty(sPassword))
                {
                    sSql = sSql + ";password=" + sPassword;
                }

                m_oSQLiteConnection.ConnectionString = sSql;

                // Opening a SQLite connection creates the file when it is missing, so an open
                // followed by a close is enough. The directory must already exist, hence the check
                // above.
                m_oSQLiteConnection.Open();



                m_oSQLiteConnection.Close();



            }
            catch (Exception exsQL)
            {
                _oLogger.WriteLog("CreateDatabase", exsQL.Message);
                bReturn = false;

                m_oSQLiteConnection.Dispose();
                m_oSQLiteConnection = null;

            }

            return bReturn;
        }

        /// <summary>
        /// Opens path plus name, then runs the embedded script "vault_schema.sql" when the
        /// pii_vault table is missing. The open comes before the schema step, so a failure in that
        /// step returns false while the connection stays open.
        /// </summary>
        public bool OpenDatabase()
        {
            
            bool bReturn = true;
            string strFilePathName;

            try
            {
                strFilePathName = Path.Combine(m_DatabasePath, m_DatabaseName);
                bReturn = OpenDatabase(strFilePathName, m_UserName, m_Password);
                if (bReturn && !IsTableExists("pii_vault"))
                {
                    // GetManifestResourceStream returns null for a missing resource; the
                    // StreamReader constructor then throws, and the catch turns that into false.
                    using (StreamReader oSchema = new StreamReader(typeof(cData).Assembly.GetManifestResourceStream("vault_schema.sql")))
                    {
                        // The whole script goes in as one command text on the shared command.
                        m_oSQLiteCommand.CommandText = oSchema.ReadToEnd();
                        m_oSQLiteCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                _oLogger.WriteLog("OpenDatabase", ex.Message);
                bReturn = false;
            }


            return bReturn;
        }

        /// <summary>
        /// The old file name goes through the same OpenDatabase overload, so the suffix and the
        /// credentials are appended to it as well.
        /// </summary>
        public bool OpenOldDatabase()
        {
            bool bReturn = true;
            string strFilePathName;

            try
            {
                strFilePathName = Path.Combine(m_DatabasePath, m_OldDatabaseName);
                bReturn = OpenDatabase(strFilePathName, m_UserName, m_Password);
            }
            catch (Exception ex)
            {
                _oLogger.WriteLog("OpenOldDatabase", ex.Message);
                bReturn = false;
            }


            return bReturn;
        }

        /// <summary>
        /// Path of the last temp name file made by OpenDatabaseToSeeTheData; each call replaces it,
        /// and deleteTempFile reads it.
        /// </summary>
        private string TempFileDatabase;

        /// <summary>
        /// Opens a copy of the database in the temp folder instead of the file itself, so any
        /// changes made through this connection stay in the copy.
        /// </summary>
        public bool OpenDatabaseToSeeTheData()
        {
            bool bReturn = true;
            string strFilePathName;

            try
            {
                // The database file carries the suffix, as in OpenDatabase().
                strFilePathName = System.IO.Path.Combine(m_DatabasePath, m_DatabaseName) + m_ConnectionString;
                // GetTempFileName creates an empty file that holds the name; the copy goes beside
                // it under the suffix that OpenDatabase adds to the data source.
                this.TempFileDatabase = System.IO.Path.GetTempFileName();
                //copy file and open 

                System.IO.File.Copy(strFilePathName, this.TempFileDatabase + m_ConnectionString, true);

                // Passing the name file lets OpenDatabase add the suffix, so it opens exactly the
                // copy written above: the temp name with the suffix appended.
                bReturn = OpenDatabase(this.TempFileDatabase, m_UserName, m_Password);
            }
            catch (Exception ex)
            {
                _oLogger.WriteLog("OpenTempDatabase", ex.Message);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Deletes only the most recent temp copy and its empty name file. Any failure, such as the
        /// file still being locked by an open connection, is silently ignored.
        /// </summary>
        public void deleteTempFile()
        {
            try
            {
                // File.Delete does not throw for a missing file, so if the copy was never made,
                // the name file is still removed. If the copy is locked, the first Delete throws
                // and the name file is kept as well.
                if (System.IO.File.Exists(this.TempFileDatabase))
                {
                    System.IO.File.Delete(this.TempFileDatabase + m_ConnectionString);
                    System.IO.File.Delete(this.TempFileDatabase);
                }
            }
            catch (Exception ex)
            {
                //do nothing
            }
        }


        

        /// <summary>
        /// Points the member connection at the data source plus suffix and opens it. A missing
        /// connection is rebuilt together with a new shared command, while an existing one keeps
        /// its command. On failure the connection is kept, not disposed.
        /// </summary>
        public bool OpenDatabase(string sDataSource, string sUserName, string sPassword)
        {



            bool bReturn = true;
            // Built outside the try; concatenation treats a null source as empty, so this line
            // cannot throw.
            string sSql = "Data Source=" + sDataSource + m_ConnectionString;
            

            try
            {
                if (!string.IsNullOrEmpty(sUserName))
                {
                    sSql = sSql + ";user id=" + sUserName;
                }

                if (!string.IsNullOrEmpty(sPassword))
                {
                    sSql = sSql + ";password=" + sPassword;
                }

                if (m_oSQLiteConnection == null)
                {
                    m_oSQLiteConnection = new SQLiteConnection();
                    m_oSQLiteCommand = m_oSQLiteConnection.CreateCommand();
                }

                m_oSQLiteConnection.ConnectionString = sSql;
                m_oSQLiteConnection.Open();

            }
            catch (Exception ex)
            {
                _oLogger.WriteLog("Open", ex.Message);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Builds the string the same way as the other overload, but uses the caller's connection.
        /// When that connection is null, a new one is made and the class's shared command is
        /// re-created on it. On failure the caller's variable is disposed and set to null.
        /// </summary>
        public bool OpenDatabase(ref SQLiteConnection v_oSQLiteConnection, string sDataSource, string sUserName, string sPassword)
        {
            bool bReturn = true;
            string sSql = "Data Source=" + sDataSource + m_ConnectionString;

            try
            {

                if (v_oSQLiteConnection == null)
                {
                    v_oSQLiteConnection = new SQLiteConnection();
                    m_oSQLiteCommand = v_oSQLiteConnection.CreateCommand();
                }




                if (!string.IsNullOrEmpty(sUserName))
                {
                    sSql = sSql + ";user id=" + sUserName;
                }

                if (!string.IsNullOrEmpty(sPassword))
                {
                    sSql = sSql + ";password=" + sPassword;
                }


                v_oSQLiteConnection.ConnectionString = sSql;
                v_oSQLiteConnection.Open();

            }
            catch (Exception ex)
            {
                _oLogger.WriteLog("OpenDatabase", ex.Message);
                bReturn = false;
                v_oSQLiteConnection.Dispose();
                v_oSQLiteConnection = null;
            }

            return bReturn;
        }

        /// <summary>
        /// Releases the command, connection, adapter and builder. The finally nulls all four even
        /// when one of them throws, so the next open or create starts fresh. The transaction is
        /// left alone. A second call meets a null command, throws and returns false.
        /// </summary>
        public bool CloseDatabase()
        {
            bool bReturn = true;

            try
            {

                m_oSQLiteCommand.Dispose();
                m_oSQLiteConnection.Close();
                m_oSQLiteConnection.Dispose();

                if (m_oSQLiteDataAdapter != null)
                {
                    m_oSQLiteDataAdapter.Dispose();
                }

                if (m_oSQLiteCommandBuilder != null)
                {
                    m_oSQLiteCommandBuilder.Dispose();
                }

            }
            catch (Exception ex)
            {
                bReturn = false;
                _oLogger.WriteLog("Close", ex.Message);

            }
            finally
            {
                m_oSQLiteCommand = null;
                m_oSQLiteConnection = null;
                m_oSQLiteDataAdapter = null;
                m_oSQLiteCommandBuilder = null;
            }

            return bReturn;
        }

        /// <summary>
        /// Dispose(false) returns at once, so the finalizer releases nothing itself.
        /// </summary>
        ~cData()
        {
            Dispose(false);
        }


        /// <summary>
        /// Joins each field as name, type and constraint followed by a comma. For fields (Id,
        /// INTEGER, PRIMARY KEY) and (Name, TEXT, empty) on table T the text becomes "CREATE TABLE
        /// T(Id INTEGER PRIMARY KEY,Name TEXT )". An empty list gives "CREATE TABLE T()", which
        /// SQLite rejects, so the result is false.
        /// </summary>
        public bool CreateTable(string sTableName, cTableFieldList oTableFieldList)
        {
            bool bReturn = true;
            string strQuery;

            try
            {
                strQuery = "CREATE TABLE " + sTableName + "(";

                foreach (cTableField TableField in oTableFieldList.FieldList)
                {
                    strQuery = strQuery + TableField.Name + " " + TableField.Type + " " + TableField.Constraint + ",";
                }

                // TrimEnd removes every trailing comma, not only the last one.
                strQuery = strQuery.TrimEnd(',');
                strQuery = strQuery + ")";

                this.oSQLitecommand.CommandText = strQuery;
                this.oSQLitecommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("CreateTable", ex.Message);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Wraps a column list the caller built; trailing commas are stripped, so "Id INTEGER," on
        /// table T becomes "CREATE TABLE T(Id INTEGER)". The text is built outside the try, but
        /// concatenation does not throw on null parts.
        /// </summary>
        public bool CreateTable(string sTableName, string strQuery)
        {
            bool bReturn = true;
            string strFinalQuery;

            strFinalQuery = "CREATE TABLE " + sTableName + "(";
            strFinalQuery = strFinalQuery + strQuery;
            strFinalQuery = strFinalQuery.TrimEnd(',');
            strFinalQuery = strFinalQuery + ")";

            try
            {
                this.oSQLitecommand.CommandText = strFinalQuery;
                this.oSQLitecommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                this._oLogger.WriteLog("CreateTable", ex.Message);
                bReturn = false;
            }

            return bReturn;
        }


        #region "  IDisposable Support "

        /// <summary>
        /// Releases the members now and stops the finalizer from running later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Finalization leaves the members to their own finalizers: callers may have disposed the
        /// connection already, and closing it again from the finalizer thread would throw.
        /// </summary>
        private void Dispose(bool b)
        {
            // Releases the command, connection, adapter, builder and transaction in that order and
            // nulls each one, so a second Dispose finds nothing left to release. The logger is
            // only dropped.
            if (!b) return;
            if (m_oSQLiteCommand != null)
            {
                m_oSQLiteCommand.Dispose();
                m_oSQLiteCommand = null;
            }

            if (m_oSQLiteConnection != null)
            {
                m_oSQLiteConnection.Close();
                m_oSQLiteConnection.Dispose();
                m_oSQLiteConnection = null;
            }

            if (this.m_oSQLiteDataAdapter != null)
            {
                this.m_oSQLiteDataAdapter.Dispose();
                this.m_oSQLiteDataAdapter = null;
            }

            if (this.m_oSQLiteCommandBuilder != null)
            {
                this.m_oSQLiteCommandBuilder.Dispose();
                this.m_oSQLiteCommandBuilder = null;
            }


            if (this.m_oSQLiteTransaction != null)
            {
                this.m_oSQLiteTransaction.Dispose();
                this.m_oSQLiteTransaction = null;
            }



            if (this._oLogger != null)
            {
                this._oLogger = null;
            }
        }




    }

}
