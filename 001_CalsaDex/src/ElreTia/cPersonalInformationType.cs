/*
 * Keeps the table of personal-information types in a local SQLite database: it loads the types
 * into a DataTable and adds, renames, checks and deletes rows. Most public methods open their own
 * cData connection, check that the database and the table exist, run their SQL and close the
 * connection in a finally block, so no connection stays open between calls. Load and Save create
 * the database when it is missing. On first use they also create the table, seed its predefined
 * rows and save a default scan-option set that refers to those rows by Id. Update and the delete
 * methods read the Predefined flag first and leave flagged rows alone. Exceptions inside the
 * methods are caught and logged, not thrown.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Microsoft.Win32.TaskScheduler;

namespace ElreTia
{
    /// <summary>
    /// Holds one type's Id, Name and category, which Save, Update and the delete methods act on,
    /// plus the DataTable that Load fills. Dispose releases that table and the logger.
    /// </summary>
    public class cPersonalInformationType : IDisposable
    {
        #region "Private variable"

        /// <summary>
        /// Stays null until Load reaches an existing type table. Each such Load call replaces it
        /// with a new DataTable.
        /// </summary>
        private DataTable pPersonalInformationTypeTable;
        /// <summary>
        /// Every catch block in the class writes its exception message here. The constructor
        /// configures it from cGlobal before any method runs.
        /// </summary>
        private cLogger oLogger;
        private string m_Name;
        /// <summary>
        /// Written as the PersonalInformationCategory column by Save and Update; the constructor
        /// sets enumOther.
        /// </summary>
        private ePersonalInformationCategory m_PersonalInformationCategory;
        /// <summary>
        /// Row key used by Update, CheckIfUsed, Delete and DeleteCascade. It starts at -1, a value
        /// InsertRecords never assigns because it numbers rows from 0 upward. Save does not write
        /// the new row's Id back into this field.
        /// </summary>
        private int m_Id;

        #endregion

        #region "Property"

        public int Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        /// <summary>
        /// Save and Update match this text against the Name column through
        /// GetPersonalInformationTypeId. The constructor default, an empty string, makes Save
        /// insert nothing, because InsertRecords rejects empty names.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public ePersonalInformationCategory PersonalInformationCategory
        {
            get { return m_PersonalInformationCategory; }

            set { m_PersonalInformationCategory = value; }
        }

        /// <summary>
        /// Read-only access to the table last filled by Load. It is null before Load has found the
        /// type table and after Dispose.
        /// </summary>
        public DataTable PersonalInformationTypeTable
        {
            get { return pPersonalInformationTypeTable; }
        }

        #endregion

        #region "Public function"

        /// <summary>
        /// Starts as an unsaved type: empty name, enumOther category and Id -1. The logger is
        /// configured here, before any method can write to it.
        /// </summary>
        public cPersonalInformationType()
        {
            oLogger = new cLogger();
            m_Name = string.Empty;
            m_PersonalInformationCategory = ePersonalInformationCategory.enumOther;
            m_Id = -1;

            SetLogFileConfiguration();
        }

        /// <summary>
        /// Called only from the constructor. It copies the logging switch and area from cGlobal and
        /// sets an empty ClassName.
        /// </summary>
        private void SetLogFileConfiguration()
        {
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = cGlobal.Area;
            oLogger.ClassName = "";
        }

        /// <summary>
        /// Same as Load(false), so the loaded rows leave out those whose category is 5.
        /// </summary>
        public bool Load()
        {
            bool bRet = false;

            bRet = Load(false);

            return bRet;
        }

        /// <summary>
        /// With bExclusion false, a filter drops rows whose PersonalInformationCategory is 5; with
        /// true, every row is loaded. Returns true once the type table exists and the fill has
        /// completed. A database that cannot be created or opened, a table still missing after
        /// seeding, or any exception gives false.
        /// </summary>
        public bool Load(bool bExclusion)
        {
            bool bRet = false;
            cData oData = new cData();
            String sQuery = String.Empty;

            try
            {
                sQuery = String.Empty;

                // A missing database is created here and then tested again below, so a failed
                // creation falls through to false instead of trying to open nothing.
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }

                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        // Does its work only when the type table does not exist yet, so the first
                        // Load on a fresh database already returns the seeded predefined rows.
                        CreatePersonalInformationTypeTableAndData(oData);

                        // Checked again after the seeding step, because that step logs its own
                        // errors and returns normally. If the table is still missing, Load returns
                        // false and PersonalInformationTypeTable keeps its previous value.
                        if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                        {
                            // A new table on each call, so rows from an earlier Load are not
                            // merged into the new result.
                            pPersonalInformationTypeTable = new DataTable();
                            sQuery = @"Select Id,
                                Name,
                                PersonalInformationCategory 
                                from " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE;

                            if (bExclusion == false)
                            {
                                // The leading space keeps the WHERE clause apart from the table
                                // name appended above. Rows whose category is NULL are dropped
                                // too, because NULL <> 5 is not true in SQL.
                                sQuery += " where PersonalInformationCategory <> 5 ";
                            }

                            // The connection is already open, so Fill leaves it open for the
                            // finally block to close. The adapter is disposed right after the
                            // fill.
                            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sQuery, oData.oSQLiteConnection);
                            // If Fill throws, the new, empty table stays in the property and the
                            // method returns false.
                            dataAdapter.Fill(pPersonalInformationTypeTable);
                            dataAdapter.Dispose();
                            dataAdapter = null;
                            bRet = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_LOAD_FUNCTION, Ex.Message);
            }
            finally
            {
                // The connection is closed and cData disposed only when the connection is still
                // open. The same cleanup ends every method here that creates its own cData.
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

            return bRet;
        }

        /// <summary>
        /// Returns every type row, category 5 included, with the columns renamed Info_Field_ID,
        /// Info_Field_Name and Info_Field_Category. It does not store the result in
        /// PersonalInformationTypeTable. After a logged error the caller gets the table as it stood
        /// at that point, possibly empty.
        /// </summary>
        public DataTable GetData()
        {
            // Created before the try block, so the caller always gets a DataTable, never null.
            DataTable ret = new DataTable();
            bool bRet = false;
            cData oData = new cData();
            String sQuery = String.Empty;

            try
            {
                sQuery = String.Empty;

                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }

                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        // There is no seeding call here. On a fresh database the table is not
                        // created and the result is an empty DataTable with no columns.
                        if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                        {
                            sQuery = @"Select Id AS Info_Field_ID, Name AS Info_Field_Name, PersonalInformationCategory AS Info_Field_Category 
                                    from " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE;

                            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter(sQuery, oData.oSQLiteConnection);
                            dataAdapter.Fill(ret);
                            dataAdapter.Dispose();
                            dataAdapter = null;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_GET_DATA_FUNCTION, Ex.Message);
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

            return ret;
        }

        /// <summary>
        /// Adds a user-defined type from Name and PersonalInformationCategory through the
        /// three-argument InsertRecords, so Predefined is 0 and every language column repeats the
        /// name. A name already in the table is left alone, so rows added through Save never share
        /// a name with an existing row.
        /// </summary>
        public bool Save()
        {
            bool bRet = false;
            cData oData = new cData();
            String sQuery = String.Empty;

            try
            {
                sQuery = String.Empty;

                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }

                // Unlike Load, the open is tried without re-checking that the database was
                // created. A failed open skips the insert.
                if (oData.OpenDatabase())
                {
                    // Seeding runs first, so on a brand-new database the predefined rows are
                    // written before the user's type, and the user's row gets an Id after theirs.
                    CreatePersonalInformationTypeTableAndData(oData);

                    if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                    {
                        // The lookup opens its own connection while this one is open; -1 means no
                        // row has exactly this name.
                        if (GetPersonalInformationTypeId(m_Name) == -1)
                        {
                            // Passes the open oData, so the insert runs on this method's
                            // connection and command rather than a new one.
                            InsertRecords(oData, m_Name, m_PersonalInformationCategory);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_SAVE_FUNCTION, Ex.Message);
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

            return bRet;
        }

        /// <summary>
        /// Does its work only when the type table is missing, on the caller's open connection. It
        /// creates the table, inserts the predefined types with Predefined 1 and their twelve
        /// translated names, then builds and saves the default scan options. The table is created
        /// first, so after a failure later in the seeding the error is logged, and the next call
        /// finds the table and does not seed again.
        /// </summary>
        private void CreatePersonalInformationTypeTableAndData(cData oData)
        {
            try
            {
                string sQuery = string.Empty;

                if (!oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                {
                    // Id is the integer key; Name is the text that lookups match; Predefined holds
                    // 1 for seeded rows and 0 for rows added through the three-argument
                    // InsertRecords. The twelve language columns hold the display names. SQLite
                    // does not enforce the declared NVARCHAR lengths.
                    sQuery = @"CREATE TABLE [" + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + @"]" +
                        "([Id] INTEGER  NOT NULL PRIMARY KEY autoincrement, " +
                         "[Name] NVARCHAR(2048)  NULL, " +
                         "[PersonalInformationCategory] INTEGER  NULL, " +
                         "[Predefined] INTEGER  NULL, " +
                         "[Danish_DA] NVARCHAR(100)  NULL, " +
                         "[Dutch_NL] NVARCHAR(100)  NULL, " +
                         "[Finnish_FI] NVARCHAR(100)  NULL, " +
                         "[French_FR] NVARCHAR(100)  NULL, " +
                         "[German_DE] NVARCHAR(100)  NULL, " +
                         "[Italian_IT] NVARCHAR(100)  NULL, " +
                         "[Japanese_JA] NVARCHAR(100)  NULL, " +
                         "[Norwegian_NO] NVARCHAR(100)  NULL, " +
                         "[Portuguese_PT_BR] NVARCHAR(100)  NULL, " +
                         "[Russian_RU] NVARCHAR(100)  NULL, " +
                         "[Spanish_ES] NVARCHAR(100)  NULL, " +
                         "[swedish_SV] NVARCHAR(100)  NULL " +
                         ")";

                    // Runs on the caller's command object, which InsertRecords below reuses for
                    // each insert.
                    oData.oSQLitecommand.CommandText = sQuery;
                    oData.oSQLitecommand.ExecuteNonQuery();

                    // The inserts run only after CREATE TABLE is confirmed. Each passes Predefined
                    // 1, which Update and the delete methods check before they change anything.
                    // The credit-card name is inserted by the first call and looked up again
                    // before the second; when that lookup finds it, the second insert is skipped.
                    if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                    {
                        //OTHER
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CREDITCARD, ePersonalInformationCategory.enumCreditCard, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_CREDITCARD);

                        //SOCIAL SECURITY NO
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CPR, ePersonalInformationCategory.enumSocialSecurityNo, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_CPR,
                           IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_CPR);

                        //CREDIT CARD
                        if (GetPersonalInformationTypeId(IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CREDITCARD) == -1)
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CREDITCARD, ePersonalInformationCategory.enumCreditCard, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_CREDITCARD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_CREDITCARD);

                        //TELEPHONE NO
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_TELEPHONENO_USA, ePersonalInformationCategory.enumTelephoneNo, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_TELEPHONENO_USA,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_TELEPHONENO_USA);


                        //IP ADDRESS
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_IPADDRESS, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_IPADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_IPADDRESS);

                        //ORGANISATION NO
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_ORGANIZATION_ID_NO, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_ORGANIZATION_ID_NO,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_ORGANIZATION_ID_NO);

                        //Machine MAC
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_MACHINE_MAC, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_MACHINE_MAC,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_MACHINE_MAC);


                        // Each seeded row takes one more than the current largest Id. If every
                        // insert succeeds and the repeated credit-card insert is skipped, the
                        // credit-card row gets 0, the CPR row 1, the telephone row 2 and this
                        // company row 6, ending with the date row at 13.
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_COMPANY_UUID, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_COMPANY_UUID,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_COMPANY_UUID);


                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_FACEBOOK_USERNAME, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_FACEBOOK_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_FACEBOOK_USERNAME);


                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_GENERAL_USERNAME, ePersonalInformationCategory.enumPassword, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_GENERAL_USERNAME,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_GENERAL_USERNAME);

                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_GENERAL_LOGIN, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_GENERAL_LOGIN,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_GENERAL_LOGIN);

                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_GENERAL_PASSWORD, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_GENERAL_PASSWORD,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_GENERAL_PASSWORD);

                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CIVIL_REGISTRATION, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_CIVIL_REGISTRATION,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_CIVIL_REGISTRATION);

                        // Like every seeded call, this one passes a separate constant for each
                        // language column. Save's path instead repeats the single name in all
                        // twelve.
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_WEBADDRESS, ePersonalInformationCategory.enumOther, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_WEBADDRESS,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_WEBADDRESS);

                        //Date
                        InsertRecords(oData, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_DATE, ePersonalInformationCategory.enumDate, 1, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DANISH_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_DUTCH_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FINNISH_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_FRENCH_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_GERMAN_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_ITALIAN_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_JAPANISE_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_NORWEGIAN_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_PORTUGUESE_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_RUSSIAN_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SPANISH_DATE,
                            IdSecureDataDefault.PERSONL_INFORMATION_TYPE_LANGUAGE_SWEDISH_DATE);

                        // Builds the default scan-option set: every option selected except
                        // Registry, Outlook attachments included, and one common search-options
                        // object, with all general options selected and SearchInfoFromVault on,
                        // shared by the file-system and Outlook sections.
                        cScanOptions oDefaultScanOptions = new cScanOptions();
                        oDefaultScanOptions.SelectAll();
                        oDefaultScanOptions.Registry = false;
                        cCommonSearchOptions oDefaultCommonSearchOptions = new cCommonSearchOptions();
                        oDefaultCommonSearchOptions.GeneralSearchOptions.SelectAll();
                        oDefaultCommonSearchOptions.SearchInfoFromVault = true;
                        // The file-system and Outlook sections are replaced with new objects after
                        // SelectAll. Anything SelectAll stored in the earlier objects is dropped
                        // with them, and the shared search options are attached to the new ones.
                        oDefaultScanOptions.FileSystemScanOptions = new cFileSystemScanOptions();
                        oDefaultScanOptions.OutlookSearchOptions = new cOutlookSearchOptions();
                        oDefaultScanOptions.OutlookSearchOptions.SearchOptions = oDefaultCommonSearchOptions;
                        oDefaultScanOptions.FileSystemScanOptions.SearchOptions = oDefaultCommonSearchOptions;
                        oDefaultScanOptions.OutlookSearchOptions.ScanAttachments = true;

                        // Looks up the fixed path string in the Name column and passes the result
                        // to AddValues, with 0 as the middle argument; the registrations below
                        // pass 1. The lookup returns -1 when no row has that name.
                        bool bTest = AddScanType(oDefaultScanOptions, "C:\\Users\\Public\\Documents\\ExchangeToGo", 0);

                        // Each seeded type is registered by name, so these calls must follow the
                        // inserts above. A name missing from the table reaches AddValues with Id
                        // -1.
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_GENERAL_USERNAME);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_GENERAL_PASSWORD);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CPR);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CREDITCARD);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_TELEPHONENO_USA);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_IPADDRESS);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_ORGANIZATION_ID_NO);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_MACHINE_MAC);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_COMPANY_UUID);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_FACEBOOK_USERNAME);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_GENERAL_LOGIN);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_CIVIL_REGISTRATION);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_WEBADDRESS);
                        bTest = AddScanType(oDefaultScanOptions, IdSecureDataDefault.PERSONL_INFORMATION_TYPE_DATE);
                        // Runs once, after all fifteen registrations above.
                        oDefaultScanOptions.Save();

                        // Only the reference is dropped here; the scan-option object is not
                        // disposed.
                        if (oDefaultScanOptions != null)
                        {
                            oDefaultScanOptions = null;
                        }

                        // Disposed only after Save, because both the file-system and the Outlook
                        // sections refer to this one object.
                        if (oDefaultCommonSearchOptions != null)
                        {
                            oDefaultCommonSearchOptions.Dispose();
                            oDefaultCommonSearchOptions = null;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_SAVE_FUNCTION, Ex.Message);
            }
        }

        /// <summary>
        /// Turns the name into its type Id through a separate connection, then calls AddValues
        /// twice for that Id, with 1 as the middle argument and 1, then 0, as the last. Exceptions
        /// are logged here, so one failing registration does not stop the ones that follow in the
        /// caller.
        /// </summary>
        private bool AddScanType(cScanOptions oScanOptions, string sName)
        {
            bool bRet = false;
            int nId = -1;

            try
            {
                nId = -1;
                nId = GetPersonalInformationTypeId(sName);
                oScanOptions.AddValues(nId, 1, 1);
                oScanOptions.AddValues(nId, 1, 0);
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_SAVE_FUNCTION, Ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Same as the overload above, except that the caller supplies the middle AddValues
        /// argument. The fixed-path registration passes 0.
        /// </summary>
        private bool AddScanType(cScanOptions oScanOptions, string sName, int nValue)
        {
            bool bRet = false;
            int nId = -1;

            try
            {
                nId = -1;
                nId = GetPersonalInformationTypeId(sName);
                oScanOptions.AddValues(nId, nValue, 1);
                oScanOptions.AddValues(nId, nValue, 0);
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_SAVE_FUNCTION, Ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// Returns the Id of the row whose Name equals the argument. It returns -1 when the name is
        /// null or empty, when the database or table is missing, when no row matches, or when an
        /// error is logged. The match is exact and, under SQLite's default collation,
        /// case-sensitive. If several rows share the name, ExecuteScalar returns the Id of the
        /// first row only.
        /// </summary>
        public int GetPersonalInformationTypeId(string sPersonalInformationTypeName)
        {
            int nRet = -1;
            cData oData = new cData();
            String sQuery = String.Empty;
            object objRecords = null;

            try
            {
                // A null or empty name returns -1 without touching the database.
                if (!String.IsNullOrEmpty(sPersonalInformationTypeName))
                {
                    sQuery = String.Empty;

                    // The database is never created here, so a lookup made before any Load or Save
                    // has created it returns -1.
                    if (oData.IsDatabaseExists())
                    {
                        if (oData.OpenDatabase())
                        {
                            if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                            {
                                sQuery = "Select Id from " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " Where Name = @NAME ";
                                oData.oSQLitecommand.CommandText = sQuery;
                                // The name is bound as a parameter, so quotes or other SQL
                                // characters in it are matched literally.
                                oData.oSQLitecommand.Parameters.AddWithValue("@NAME", sPersonalInformationTypeName);
                                objRecords = oData.oSQLitecommand.ExecuteScalar();

                                // When no row matches, ExecuteScalar returns null; a NULL Id comes
                                // back as DBNull. Either way the default of -1 is kept.
                                if (objRecords != null && objRecords.GetType() != typeof(DBNull))
                                {
                                    nRet = Convert.ToInt32(objRecords);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_GET_PERSONAL_INFO_BY_ID_FUNCTION, Ex.Message);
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

            return nRet;
        }

        /// <summary>
        /// Inserts a user-defined type: Predefined 0 and the name copied into all twelve language
        /// columns. The m_Name parameter here hides the field, so the argument is stored, not the
        /// Name property.
        /// </summary>
        public bool InsertRecords(cData oData, string m_Name, ePersonalInformationCategory oPersonalInformationCategory)
        {
            bool bRet = false;

            bRet = InsertRecords(oData, m_Name, oPersonalInformationCategory, 0, m_Name, m_Name, m_Name, m_Name, m_Name, m_Name, m_Name, m_Name, m_Name, m_Name, m_Name, m_Name);

            return bRet;
        }

        /// <summary>
        /// Works on the caller's open connection and command; it neither opens nor closes anything.
        /// It returns false without running a query when the name is empty or oData is null, and
        /// returns true only when the INSERT reports at least one row.
        /// </summary>
        public bool InsertRecords(cData oData, string m_Name, ePersonalInformationCategory oPersonalInformationCategory, int nPredefined, string Danish_DA, string Dutch_NL, string Finnish_FI, string French_FR, string German_DE,
            string Italian_IT, string Japanese_JA, string Norwegian_NO, string Portuguese_PT_BR, string Russian_RU, string Spanish_ES, string swedish_SV)
        {
            bool bRet = false;
            string sQuery = string.Empty;
            object objRecords = null;
            int iRows = -1;
            int nNextId = -1;

            if (string.IsNullOrEmpty(m_Name))
            {
                return bRet;
            }

            if (oData == null)
            {
                return bRet;
            }
            else
            {
                try
                {
                    // The Id is set here rather than left to the autoincrement column. It is one
                    // more than the current largest Id: with rows 0 to 13 present, the next row
                    // gets 14.
                    sQuery = "Select Max(Id) from " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE;
                    oData.oSQLitecommand.CommandText = sQuery;
                    // On an empty table Max(Id) yields NULL, which comes back as DBNull. The check
                    // below then leaves nNextId at 0.
                    objRecords = oData.oSQLitecommand.ExecuteScalar();

                    nNextId = 0;

                    if (objRecords != null && objRecords.GetType() != typeof(DBNull))
                    {
                        nNextId = Convert.ToInt32(objRecords) + 1;
                    }

                    // nNextId is an int computed above, so only digits are joined into the SQL
                    // text. Every other value goes in as a named parameter.
                    sQuery = "Insert into " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " (Id,Name,PersonalInformationCategory,Predefined,Danish_DA,Dutch_NL,Finnish_FI,French_FR,German_DE,Italian_IT,Japanese_JA,Norwegian_NO,Portuguese_PT_BR,Russian_RU,Spanish_ES,swedish_SV)" +
                        " values (" + nNextId + ",@NAME,@PERSONALINFORMATIONCATEGORY,@PREDEFINED,@Danish_DA,@Dutch_NL,@Finnish_FI,@French_FR,@German_DE,@Italian_IT,@Japanese_JA,@Norwegian_NO,@Portuguese_PT_BR,@Russian_RU,@Spanish_ES,@swedish_SV)";

                    oData.oSQLitecommand.CommandText = sQuery;
                    oData.oSQLitecommand.Parameters.AddWithValue("@NAME", m_Name);
                    // The enum is cast to its integer value to fill the INTEGER column.
                    oData.oSQLitecommand.Parameters.AddWithValue("@PERSONALINFORMATIONCATEGORY", (int)oPersonalInformationCategory);
                    oData.oSQLitecommand.Parameters.AddWithValue("@PREDEFINED", nPredefined);
                    // Parameters are matched by name, so adding Dutch before Danish, unlike the
                    // column list, does not change which column each value lands in.
                    oData.oSQLitecommand.Parameters.AddWithValue("@Dutch_NL", Dutch_NL);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Danish_DA", Danish_DA);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Finnish_FI", Finnish_FI);
                    oData.oSQLitecommand.Parameters.AddWithValue("@French_FR", French_FR);
                    oData.oSQLitecommand.Parameters.AddWithValue("@German_DE", German_DE);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Italian_IT", Italian_IT);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Japanese_JA", Japanese_JA);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Norwegian_NO", Norwegian_NO);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Portuguese_PT_BR", Portuguese_PT_BR);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Russian_RU", Russian_RU);
                    oData.oSQLitecommand.Parameters.AddWithValue("@Spanish_ES", Spanish_ES);
                    oData.oSQLitecommand.Parameters.AddWithValue("@swedish_SV", swedish_SV);

                    // ExecuteNonQuery returns the number of rows inserted, 1 for a successful
                    // single-row INSERT.
                    iRows = oData.oSQLitecommand.ExecuteNonQuery();

                    if (iRows > 0)
                    {
                        bRet = true;
                    }
                }
                catch (Exception Ex)
                {
                    oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_SAVE_FUNCTION, Ex.Message);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Writes Name and PersonalInformationCategory to the row with the current Id. Nothing
        /// changes and the result is false when the database or table is missing, the row is
        /// predefined, the name belongs to a different row, or no row has that Id.
        /// </summary>
        public bool Update()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;
            bool oIsPredefinedPersonalInformationType;
            try
            {
                sQuery = string.Empty;

                // Update does not create the database; if none exists it returns false.
                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                        {
                            // Predefined rows keep their seeded name and category. This check
                            // opens its own connection before the UPDATE below runs.
                            oIsPredefinedPersonalInformationType = IsPredefinedPersonalInformationType(m_Id);
                            int iRows = -1;

                            if (oIsPredefinedPersonalInformationType == false)
                            {
                                // The update runs only when looking up the current name returns
                                // this object's own Id, or -1 for a name that no row has yet. A
                                // name held by another row returns that row's Id; then no row is
                                // changed and the method returns false.
                                if (GetPersonalInformationTypeId(m_Name) == m_Id || GetPersonalInformationTypeId(m_Name) == -1)
                                {
                                    // Only Name and category change; Id and the Predefined flag
                                    // keep their values, so a user row stays non-predefined.
                                    sQuery = "UPDATE " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " SET Name = @NAME , PersonalInformationCategory = @CATEGORY  WHERE Id = @ID ";
                                    oData.oSQLitecommand.CommandText = sQuery;
                                    oData.oSQLitecommand.Parameters.AddWithValue("@NAME", m_Name);
                                    oData.oSQLitecommand.Parameters.AddWithValue("@CATEGORY", m_PersonalInformationCategory);
                                    oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                    iRows = oData.oSQLitecommand.ExecuteNonQuery();

                                    if (iRows > 0)
                                    {
                                        bRet = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_UPDATE_FUNCTION, Ex.Message);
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

            return bRet;
        }

        /// <summary>
        /// True only when the row's Predefined value is exactly 1. A missing database, table or
        /// row, a NULL value, any other number or a logged error all give false. An unknown Id
        /// therefore counts as not predefined, and the UPDATE or DELETE that follows matches no row
        /// and returns false.
        /// </summary>
        public bool IsPredefinedPersonalInformationType(int nTypeId)
        {
            bool bRet = false;
            cData oData = new cData();
            String sQuery = String.Empty;
            object objRecords = null;

            try
            {
                sQuery = String.Empty;

                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                        {
                            int nRet = -1;

                            objRecords = null;
                            // Reads one row by its key. Seeding writes 1 to this column; the
                            // three-argument InsertRecords writes 0.
                            sQuery = "Select Predefined from " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " Where Id = @ID ";
                            oData.oSQLitecommand.CommandText = sQuery;
                            oData.oSQLitecommand.Parameters.AddWithValue("@ID", nTypeId);
                            objRecords = oData.oSQLitecommand.ExecuteScalar();
                            nRet = 0;

                            if (objRecords != null && objRecords.GetType() != typeof(DBNull))
                            {
                                nRet = Convert.ToInt32(objRecords);
                            }

                            if (nRet == 1)
                            {
                                bRet = true;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_IS_PREDEFINED_PERSONAL_INFO_TYPE_FUNCTION, Ex.Message);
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

            return bRet;
        }

        /// <summary>
        /// Reports whether any of three scan tables still has the current Id in its
        /// PersonalInformationTypeId column. The tables are checked in order, and the rest are
        /// skipped once a count above zero is found. A table that does not exist counts as no
        /// reference. If the type table itself is missing, the result is false.
        /// </summary>
        public bool CheckIfUsed()
        {
            bool bRet = false;
            cData oData = new cData();
            String sQuery = String.Empty;
            object objRecords = null;

            try
            {
                sQuery = String.Empty;

                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                        {
                            objRecords = null;

                            if (oData.IsTableExists(IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE))
                            {
                                // The count is bound to the current Id. The default of -1 matches
                                // no rows, so an unsaved object reads as unused.
                                sQuery = "Select Count(*) from " + IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE + " Where PersonalInformationTypeId = @ID ";
                                oData.oSQLitecommand.CommandText = sQuery;
                                oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                objRecords = oData.oSQLitecommand.ExecuteScalar();

                                if (objRecords != null && objRecords.GetType() != typeof(DBNull))
                                {
                                    if (Convert.ToInt32(objRecords) > 0)
                                    {
                                        bRet = true;
                                    }
                                }
                            }

                            // This table is queried only when the earlier one showed no reference.
                            if (bRet == false)
                            {
                                if (oData.IsTableExists(IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE_NEW))
                                {
                                    sQuery = "Select Count(*) from " + IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE_NEW + " Where PersonalInformationTypeId = @ID ";
                                    oData.oSQLitecommand.CommandText = sQuery;
                                    oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                    objRecords = oData.oSQLitecommand.ExecuteScalar();

                                    if (objRecords != null && objRecords.GetType() != typeof(DBNull))
                                    {
                                        if (Convert.ToInt32(objRecords) > 0)
                                        {
                                            bRet = true;
                                        }
                                    }
                                }
                            }

                            // The third table is reached only when neither earlier table had a
                            // matching row.
                            if (bRet == false)
                            {
                                if (oData.IsTableExists(IdSecureData.TABLE_SCAN_PERSONAL_DOC_PI_LOCATIONS))
                                {
                                    sQuery = "Select Count(*) from " + IdSecureData.TABLE_SCAN_PERSONAL_DOC_PI_LOCATIONS + " Where PersonalInformationTypeId = @ID ";
                                    oData.oSQLitecommand.CommandText = sQuery;
                                    oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                    objRecords = oData.oSQLitecommand.ExecuteScalar();

                                    if (objRecords != null && objRecords.GetType() != typeof(DBNull))
                                    {
                                        if (Convert.ToInt32(objRecords) > 0)
                                        {
                                            bRet = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_CHECK_IF_USED_FUNCTION, Ex.Message);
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

            return bRet;
        }

        /// <summary>
        /// Removes the current Id's row only when it is not predefined and CheckIfUsed finds no
        /// reference, so a type still referenced by scan data is kept. With the default Id of -1 no
        /// row matches and the result is false.
        /// </summary>
        public bool Delete()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                sQuery = string.Empty;

                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                        {
                            // The predefined check comes first, so CheckIfUsed never runs for a
                            // predefined row. Both checks open their own connections while this
                            // one is open.
                            if (IsPredefinedPersonalInformationType(m_Id) == false)
                            {
                                if (CheckIfUsed() == false)
                                {
                                    int iRows = -1;

                                    sQuery = "Delete From " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " Where " + " Id = @ID ";
                                    oData.oSQLitecommand.CommandText = sQuery;
                                    oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                    iRows = oData.oSQLitecommand.ExecuteNonQuery();

                                    // A DELETE by key removes at most one row, so true means that
                                    // exact row is gone.
                                    if (iRows > 0)
                                    {
                                        bRet = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_DELETE_FUNCTION, Ex.Message);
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

            return bRet;
        }

        /// <summary>
        /// Deletes by the given id after the predefined check alone. Unlike Delete, it does not
        /// call CheckIfUsed, so rows in the scan tables that refer to this id stay in place.
        /// </summary>
        public bool DeletePersonalInfoType(long id)
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                sQuery = string.Empty;

                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        if (oData.IsTableExists(IdSecureData.TABLE_PERSONL_INFORMATION_TYPE))
                        {
                            // An id outside the int range makes Convert.ToInt32 throw
                            // OverflowException. The exception is logged and the method returns
                            // false.
                            if (IsPredefinedPersonalInformationType(Convert.ToInt32(id)) == false)
                            {
                                int iRows = -1;

                                sQuery = "Delete From " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " Where " + " Id = @ID ";
                                oData.oSQLitecommand.CommandText = sQuery;
                                // The DELETE binds the original long, while the predefined check
                                // used the converted int; for any id that passed the conversion
                                // both are the same number.
                                oData.oSQLitecommand.Parameters.AddWithValue("@ID", id);
                                iRows = oData.oSQLitecommand.ExecuteNonQuery();

                                if (iRows > 0)
                                {
                                    bRet = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_DELETE_PERSONAL_INFOTYPE_FUNCTION, Ex.Message);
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

            return bRet;
        }

        /// <summary>
        /// Removes the current non-predefined type together with its references: matching rows in
        /// up to three scan tables first, then the type row itself. It goes ahead only when the
        /// TABLE_SCAN_PERSONL_INFORMATION_TYPE_NEW table exists, and it does not call CheckIfUsed.
        /// </summary>
        public bool DeleteCascade()
        {
            bool bRet = false;
            cData oData = new cData();
            string sQuery = string.Empty;

            try
            {
                sQuery = string.Empty;

                if (oData.IsDatabaseExists())
                {
                    if (oData.OpenDatabase())
                    {
                        if (oData.IsTableExists(IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE_NEW))
                        {
                            // A predefined type is left untouched, references included.
                            if (IsPredefinedPersonalInformationType(m_Id) == false)
                            {
                                int iRows = -1;

                                // References are deleted before the type row so that no scan row
                                // is left pointing at a removed Id. The row counts from these
                                // deletes are overwritten and not used.
                                if (oData.IsTableExists(IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE))
                                {
                                    sQuery = "Delete From " + IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE + " Where " + " PersonalInformationTypeId = @ID ";
                                    oData.oSQLitecommand.CommandText = sQuery;
                                    oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                    iRows = oData.oSQLitecommand.ExecuteNonQuery();
                                }

                                if (oData.IsTableExists(IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE_NEW))
                                {
                                    sQuery = "Delete From " + IdSecureData.TABLE_SCAN_PERSONL_INFORMATION_TYPE_NEW + " Where " + " PersonalInformationTypeId = @ID ";
                                    oData.oSQLitecommand.CommandText = sQuery;
                                    oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                    iRows = oData.oSQLitecommand.ExecuteNonQuery();
                                }

                                if (oData.IsTableExists(IdSecureData.TABLE_SCAN_PERSONAL_DOC_PI_LOCATIONS))
                                {
                                    sQuery = "Delete From " + IdSecureData.TABLE_SCAN_PERSONAL_DOC_PI_LOCATIONS + " Where " + " PersonalInformationTypeId = @ID ";
                                    oData.oSQLitecommand.CommandText = sQuery;
                                    oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                    iRows = oData.oSQLitecommand.ExecuteNonQuery();
                                }

                                // Only this last count decides the result, so true means the type
                                // row itself was removed, whatever the reference deletes did.
                                sQuery = "Delete From " + IdSecureData.TABLE_PERSONL_INFORMATION_TYPE + " Where " + " Id = @ID ";
                                oData.oSQLitecommand.CommandText = sQuery;
                                oData.oSQLitecommand.Parameters.AddWithValue("@ID", m_Id);
                                iRows = oData.oSQLitecommand.ExecuteNonQuery();

                                if (iRows > 0)
                                {
                                    bRet = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                oLogger.WriteLog(IdSecureMessages.PERSONAL_CLASS_CHECK_IF_USED_FUNCTION, Ex.Message);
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

            return bRet;
        }

        #endregion

        #region "Dispose function"

        /// <summary>
        /// Each field is set to null after disposal, so a second Dispose call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (pPersonalInformationTypeTable != null)
            {
                pPersonalInformationTypeTable.Clear();
                pPersonalInformationTypeTable.Dispose();
                pPersonalInformationTypeTable = null;
            }
            if (oLogger != null)
            {
                oLogger.Dispose();
                oLogger = null;
            }
        }

        #endregion
    }
}
