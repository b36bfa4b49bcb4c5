/*
 * Keeps a master password in two places: an encrypted row keyed 'pii_master_pw' in a SQLite
 * key/value table, and the encrypted default value of a current-user registry key. SetPassword
 * writes the database copy first and then the registry copy through SetPasswordInRegistry.
 * ValidatePassword checks a candidate against both and reports each result separately. The checks
 * compare ciphertexts instead of decrypting, so they rely on encryption giving the same output for
 * the same input and key. Each database method opens its own cData and closes it in finally, while
 * the registry methods share one lazily created cEncrypt that is kept until Dispose.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using Microsoft.Win32;

namespace ElreTia
{
    /// <summary>
    /// Class to generate and save master password 
    /// </summary>
    public class cMasterPwd : IDisposable
    {
        #region variables

        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER whose unnamed default value holds the registry copy
        /// of the password.
        /// </summary>
        private string sMasterRegistry;

        cLogger oLogger;
        /// <summary>
        /// Created on first use by the registry methods and reused after that, so a password
        /// written by SetPasswordInRegistry is compared or re-encrypted with the same instance.
        /// </summary>
        cEncrypt oEncrypt;

        #endregion

        #region ctor

        public cMasterPwd()
        {
            oLogger = new cLogger();
            oEncrypt = null;
            // Builds a path such as Software\<company>\<product> from the names cGlobal returns,
            // so each product gets its own subkey.
            sMasterRegistry = $@"Software\{cGlobal.GetCompanyName()}\{cGlobal.GetProductName()}";

        }

        #endregion

        #region properties

        /// <summary>
        /// Changing this redirects every later registry read and write; values already stored under
        /// the old path stay where they are.
        /// </summary>
        public string MasterRegistry
        {
            get { return sMasterRegistry; }
            set { sMasterRegistry = value; }
        }
        #endregion
        /// <summary>
        /// To set the master password in sqlite db
        /// </summary>
        /// <param name="sPassword"></param>
        /// <returns></returns>
        public bool SetPassword(string sPassword)
        {
            // Stays false on any exception, because the catch only logs the error.
            bool bReturn = false;
            cData od1 = new cData();
            try
            {
                // Creates the database file on first run so that OpenDatabase has something to
                // open.
                if (!od1.IsDatabaseExists())
                {
                    od1.CreateDatabase();
                }

                if (od1.OpenDatabase())
                {
                    if (!od1.IsTableExists("pii_key_value_store_encrypt"))
                    {
                        string sQuery = "";
                        od1.oSQLitecommand.CommandText = sQuery;
                        od1.oSQLitecommand.ExecuteNonQuery();
                    }

                    // Checked again instead of relying on the branch above, so the write runs only
                    // if the table is really present.
                    if (od1.IsTableExists("pii_key_value_store_encrypt"))
                    {
                        // Deleting first leaves a single 'pii_master_pw' row, so repeated calls
                        // replace the password instead of adding rows.
                        od1.oSQLitecommand.CommandText = "DELETE FROM pii_key_value_store_encrypt WHERE key = 'pii_master_pw'";
                        od1.oSQLitecommand.ExecuteNonQuery();

                        cEncrypt oCrypt = new cEncrypt();
                        // The database copy is encrypted with the vault password from cGlobal;
                        // ValidatePassword must use the same key for its ciphertext comparison to
                        // match.
                        oCrypt.Password = cGlobal.sVaultPassword;
                        String sEncPwd = sPassword;
                        sEncPwd = oCrypt.Encrypt(sEncPwd);
                        oCrypt.Dispose();
                        oCrypt = null;

                        od1.oSQLitecommand.CommandText = "INSERT INTO pii_key_value_store_encrypt(key, encrypted_value) VALUES('pii_master_pw', @p_value)";
                        // Passing the ciphertext as a parameter keeps its characters out of the
                        // SQL text.
                        od1.oSQLitecommand.Parameters.AddWithValue("@p_value", sEncPwd);
                        od1.oSQLitecommand.ExecuteNonQuery();
                    }

                    // The return value reflects only the registry write. If the table is missing,
                    // the database step is skipped and the result still comes from the registry.
                    // If a database statement throws, this line is never reached and false is
                    // returned.
                    bReturn = SetPasswordInRegistry(sPassword);
                }
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog("", ex.Message);
            }
            finally
            {
                if (od1.oSQLiteConnection != null)
                {
                    if (od1.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        od1.oSQLiteConnection.Close();
                        od1.Dispose();
                        od1 = null;
                    }
                }
            }
            return bReturn;
        }
        /// <summary>
        /// To validate the password from registry
        /// </summary>
        public bool ValidatePasswordFromRegistry(String sPassword)
        {
            bool bReturn = false;
            try
            {
                // Opens the key read-only; the result is null when the subkey does not exist,
                // which leads to false.
                RegistryKey oRKey = Registry.CurrentUser.OpenSubKey(sMasterRegistry);
                if (oRKey != null)
                {
                    // Reads the unnamed default value; a missing value becomes an empty string
                    // through Convert.ToString, so the comparison fails.
                    string sRegistryValue = Convert.ToString(oRKey.GetValue(""));
                    if (oEncrypt == null)
                    {
                        oEncrypt = new cEncrypt();
                    }

                    // Encrypts the candidate with the same shared instance that
                    // SetPasswordInRegistry used and compares the two strings exactly, so only an
                    // identical password matches.
                    if (sRegistryValue.Equals(oEncrypt.Encrypt(sPassword)))
                    {
                        bReturn = true;
                    }
                    oRKey.Close();
                    oRKey = null;
                }
                else
                {
                    oLogger.WriteLog("", "");
                }

            }
            catch (Exception ex)
            {
                oLogger.WriteLog("", ex.Message);
            }
            return bReturn;
        }
        /// <summary>
        /// To get the password from registry
        /// </summary>
        /// <returns></returns>
        public string getOriginalPassword()
        {
            // Returns the decrypted registry value, or an empty string when the key is missing or
            // any step throws.
            cDecrypt oDecrypt = new cDecrypt();
            string sPassword = string.Empty;
            bool bReturn = false;
            try
            {
                RegistryKey oRKey = Registry.CurrentUser.OpenSubKey(sMasterRegistry);
                if (oRKey != null)
                {
                    string sRegistryValue = Convert.ToString(oRKey.GetValue(""));
                    if (oEncrypt == null)
                    {
                        oEncrypt = new cEncrypt();
                    }

                    // Decrypts with a fresh cDecrypt; the shared oEncrypt plays no part in the
                    // result.
                    sPassword = oDecrypt.Decrypt(sRegistryValue);

                    oRKey.Close();
                    oRKey = null;
                }
                else
                {
                    oLogger.WriteLog("", "");
                }

            }
            catch (Exception ex)
            {
                oLogger.WriteLog("", ex.Message);
            }
            return sPassword;
        }

        /// <summary>
        /// To set the master password in registry
        /// </summary>
        /// <param name="sPassword"></param>
        /// <returns></returns>
        public bool SetPasswordInRegistry(string sPassword)
        {
            bool bReturn = false;
            try
            {
                // Opens the key writable, because SetValue below needs write access.
                RegistryKey oRKey = Registry.CurrentUser.OpenSubKey(sMasterRegistry, true);
                if (oRKey == null)
                {
                    // Creates the subkey on first use; a key returned by CreateSubKey can be
                    // written.
                    oRKey = Registry.CurrentUser.CreateSubKey(sMasterRegistry);
                }

                if (oRKey != null)
                {
                    if (oEncrypt == null)
                    {
                        oEncrypt = new cEncrypt();
                    }
                    // Overwrites the default value, so only the latest password stays in the
                    // registry.
                    oRKey.SetValue("", oEncrypt.Encrypt(sPassword));
                    bReturn = true;
                    oRKey.Close();
                    oRKey = null;
                }
                else
                {
                    oLogger.WriteLog("", "");
                }

            }
            catch (Exception ex)
            {
                oLogger.WriteLog("", ex.Message);
            }
            return bReturn;
        }
        /// <summary>
        /// To validate the password from registry and db while copying or opening the AIP
        /// </summary>
        public void ValidatePassword(string sPassword, out bool bMatchedWithRegistry, out bool bMatchedFromDb)
        {
            // Both flags are set before any other work, so every exit, including the catch, leaves
            // them defined and false unless a match is found.
            bMatchedFromDb = false;
            bMatchedWithRegistry = false;
            cData oData = new cData();
            try
            {
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                if (oData.OpenDatabase())
                {
                    if (oData.IsTableExists("pii_key_value_store_encrypt"))
                    {
                        // Matches on the ciphertext inside SQL instead of decrypting the stored
                        // row.
                        oData.oSQLitecommand.CommandText = "SELECT key FROM pii_key_value_store_encrypt WHERE key = 'pii_master_pw' AND encrypted_value = @p_value";
                        cEncrypt oCrypt = new cEncrypt();
                        oCrypt.Password = cGlobal.sVaultPassword;
                        String sEncPwd = sPassword;
                        // Uses the same vault key as SetPassword; with a different key the
                        // ciphertext could not equal the stored value.
                        sEncPwd = oCrypt.Encrypt(sEncPwd);
                        oCrypt.Dispose();
                        oCrypt = null;
                        oData.oSQLitecommand.Parameters.Add("@p_value", DbType.String).Value = sEncPwd;

                        SQLiteDataAdapter oAd1 = new SQLiteDataAdapter(oData.oSQLitecommand);
                        DataTable oDt = new DataTable();
                        oAd1.Fill(oDt);
                        oAd1.Dispose();
                        // Any returned row means the stored ciphertext equals the candidate's.
                        if (oDt.Rows.Count > 0)
                        {
                            bMatchedFromDb = true;
                        }
                        if (oDt != null)
                        {
                            oDt.Clear();
                            oDt.Dispose();
                            oDt = null;
                        }
                    }

                    // Runs even when the table is missing, so the two flags are independent: a
                    // password changed only in the registry gives false for the database and true
                    // for the registry.
                    bMatchedWithRegistry = ValidatePasswordFromRegistry(sPassword);
                }
                else
                {
                    // Reached when the database cannot be opened; both flags stay false.
                    this.oLogger.WriteLog("", "");
                }
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog("", ex.Message);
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
        }
        /// <summary>
        /// To check if password is set already
        /// </summary>
        /// <returns></returns>
        public bool IsMasterPasswordSet()
        {
            // Only checks that a row exists; nothing is decrypted or compared.
            bool bReturn = false;
            cData oData = new cData();
            try
            {
                // A missing database is created here, so on first run this returns false against
                // an empty store.
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                if (oData.OpenDatabase())
                {
                    if (oData.IsTableExists("pii_key_value_store_encrypt"))
                    {
                        // A row whose encrypted_value is NULL does not count as a set password.
                        oData.oSQLitecommand.CommandText = "SELECT key FROM pii_key_value_store_encrypt WHERE key = 'pii_master_pw' AND encrypted_value IS NOT NULL";
                        SQLiteDataAdapter oAd1 = new SQLiteDataAdapter(oData.oSQLitecommand);
                        DataTable oDt = new DataTable();
                        oAd1.Fill(oDt);

                        if (oDt.Rows.Count > 0)
                        {
                            bReturn = true;
                        }
                        oDt.Dispose();
                        oAd1.Dispose();
                    }

                    }
                }
            catch (Exception ex)
            {
                this.oLogger.WriteLog("", ex.Message);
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
            return bReturn;
        }

        /// <summary>
        /// To copy the old password from registry to new database
        /// </summary>
        public bool SetOldPasswordInNewDB()
        {
            bool bReturn = false;
            cData oData = new cData();
            // Read before the try; getOriginalPassword catches its own errors and returns an empty
            // string, and in that case an empty string is encrypted and stored.
            string sOldPassword = getOriginalPassword();
            try
            {
                // Unlike SetPassword, no database is created here; if OpenDatabase fails, nothing
                // is written.
                if (oData.OpenDatabase())
                {
                    if (!oData.IsTableExists("pii_key_value_store_encrypt"))
                    {
                        string sQuery = "";
                        oData.oSQLitecommand.CommandText = sQuery;
                        oData.oSQLitecommand.ExecuteNonQuery();
                    }

                    if (oData.IsTableExists("pii_key_value_store_encrypt"))
                    {
                        oData.oSQLitecommand.CommandText = "DELETE FROM pii_key_value_store_encrypt WHERE key = 'pii_master_pw'";
                        oData.oSQLitecommand.ExecuteNonQuery();

                        cEncrypt oCrypt = new cEncrypt();
                        // Re-encrypts the registry plaintext with the vault key so that
                        // ValidatePassword's database comparison can match it.
                        oCrypt.Password = cGlobal.sVaultPassword;
                        String sEncPwd = sOldPassword;
                        sEncPwd = oCrypt.Encrypt(sEncPwd);
                        oCrypt.Dispose();
                        oCrypt = null;

                        oData.oSQLitecommand.CommandText = "INSERT INTO pii_key_value_store_encrypt(key, encrypted_value) VALUES('pii_master_pw', @p_value)";
                        oData.oSQLitecommand.Parameters.AddWithValue("@p_value", sEncPwd);
                        oData.oSQLitecommand.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog("", ex.Message);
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
            return bReturn;
        }

        public void Dispose()
        {
            // Releases the logger and the shared encryptor; no finalizer work remains, so
            // finalization is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases both fields whatever bDisposing is. Setting each one to null makes a second
        /// Dispose call do nothing.
        /// </summary>
        void Dispose(bool bDisposing)
        {
            if (oLogger != null)
            {
                oLogger.Dispose();
                oLogger = null;
            }
            if (oEncrypt != null)
            {
                oEncrypt.Dispose();
                oEncrypt = null;
            }
        }

    }
}
