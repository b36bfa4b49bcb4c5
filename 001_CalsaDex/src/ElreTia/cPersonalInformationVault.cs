/*
 * Keeps a vault of personal information in a SQLite database: named master rows in pii_vault and
 * their values in pii_vault_value, linked through tab_id. Value and location are encrypted with
 * cEncrypt before they are written and decrypted with cDecrypt on Load, both keyed by
 * cGlobal.sVaultPassword. Callers first stage values in memory, either per type id in m_Values or
 * as clsAddVaultValues records in m_AddValues, and then call Save, Update or InsertSelectedRecords
 * to write them inside a transaction. Each database method builds its own cData, opens it (most
 * also create a missing database) and closes the connection in finally, so no connection lives
 * between calls. The static members are shared by all instances, and a separate path copies an
 * older database into personal_info tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace ElreTia
{
	public class cPersonalInformationVault : IDisposable
	{
		/// <summary>
		/// Rows of pii_vault as filled by Load; null until Load runs and again after Dispose.
		/// </summary>
		private DataTable m_VaultMasterTable;

		/// <summary>
		/// Rows of pii_vault_value as filled by Load, with value and location already decrypted;
		/// the CanAddSelectedValues overloads search it for duplicates.
		/// </summary>
		private DataTable m_VaultDetailTable;

		/// <summary>
		/// Master rows read from the old database by LoadVaultValuesFromOldDb and copied by
		/// SaveOldVaultDetailsIntoNew.
		/// </summary>
		private DataTable m_OldVaultTable;

		/// <summary>
		/// Detail rows read from the old database's vault_eif table; SaveOldVaultDetailsIntoNew
		/// copies them into personal_info_details.
		/// </summary>
		private DataTable m_OldVaultDetailTable;

		private cLogger m_Logger;

		private string m_Name;

		/// <summary>
		/// Static, so one value is shared by all instances; Save writes it into the uuid column of
		/// a new pii_vault row.
		/// </summary>
		private static string m_Email;

		/// <summary>
		/// Static flag that Save writes into start_at; UpdateFlag changes both this field and the
		/// stored column.
		/// </summary>
		private static bool m_IsEmailSentToServer;

		/// <summary>
		/// Pending values grouped by type id, filled by AddValues(int, string) and written by
		/// Update. It stays null until the first add; RemoveAllValues sets it to an empty
		/// dictionary instead.
		/// </summary>
		private Dictionary<int, List<string>> m_Values;

		/// <summary>
		/// Pending values with their location, filled by AddValues(int, string, string). Save and
		/// InsertSelectedRecords write them, and CanAddValues checks new values against them.
		/// </summary>
		public List<clsAddVaultValues> m_AddValues;

		/// <summary>
		/// Id of the pii_vault row this instance works on, -1 until set; Update, Delete and
		/// InsertSelectedRecords use it as id and tab_id.
		/// </summary>
		private int m_Id;

		/// <summary>
		/// Gets its columns from CreateCoulmns; no code in this class adds rows to it.
		/// </summary>
		public static DataTable mNotDisplayedData;

		/// <summary>
		/// Gets its columns from CreateCoulmnsRemovedList; no code in this class adds rows to it.
		/// </summary>
		public static DataTable mRemovedData;

		/// <summary>
		/// Static counter that gives each staged clsAddVaultValues its ID. It is shared by all
		/// instances and never reset here, so IDs keep rising across vaults.
		/// </summary>
		private static int m_NextValueId;

		public DataTable VaultMasterTable
		{
			get
			{
				return m_VaultMasterTable;
			}
			set
			{
				m_VaultMasterTable = value;
			}
		}

		public DataTable VaultDetailTable
		{
			get
			{
				return m_VaultDetailTable;
			}
			set
			{
				m_VaultDetailTable = value;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}

		public static string Email
		{
			get
			{
				return m_Email;
			}
			set
			{
				m_Email = value;
			}
		}

		public static bool IsEmailSentToServer
		{
			get
			{
				return m_IsEmailSentToServer;
			}
			set
			{
				m_IsEmailSentToServer = value;
			}
		}

		/// <summary>
		/// Runs once, before the type is first used, so both static tables exist, still without
		/// columns, before CreateCoulmns or CreateCoulmnsRemovedList is called.
		/// </summary>
		static cPersonalInformationVault()
		{
			m_Email = string.Empty;
			m_IsEmailSentToServer = false;
			mNotDisplayedData = new DataTable();
			mRemovedData = new DataTable();
			m_NextValueId = 0;
		}

		/// <summary>
		/// Along with resetting every field, each construction creates, saves and disposes a
		/// cPersonalInformationType whose Name is empty.
		/// </summary>
		public cPersonalInformationVault()
		{
			m_VaultMasterTable = null;
			m_VaultDetailTable = null;
			m_OldVaultTable = null;
			m_OldVaultDetailTable = null;
			m_Logger = new cLogger();
			m_Name = string.Empty;
			m_Values = null;
			m_AddValues = new List<clsAddVaultValues>();
			m_Id = -1;
			InitializeLogger();
			cPersonalInformationType cPersonalInformationType = new cPersonalInformationType();
			cPersonalInformationType.Name = string.Empty;
			cPersonalInformationType.Save();
			cPersonalInformationType.Dispose();
			cPersonalInformationType = null;
		}

		/// <summary>
		/// Adds columns only when the table has none, so repeated calls add nothing. The six
		/// columns match those of personal_info_details.
		/// </summary>
		public static void CreateCoulmns()
		{
			if (mNotDisplayedData.Columns.Count <= 0)
			{
				mNotDisplayedData.Columns.Add("id", typeof(long));
				mNotDisplayedData.Columns.Add("value", typeof(string));
				mNotDisplayedData.Columns.Add("type", typeof(long));
				mNotDisplayedData.Columns.Add("md_id", typeof(long));
				mNotDisplayedData.Columns.Add("location", typeof(string));
				mNotDisplayedData.Columns.Add("context_id", typeof(long));
			}
		}

		/// <summary>
		/// Same guard as CreateCoulmns; here id is typed as string.
		/// </summary>
		public static void CreateCoulmnsRemovedList()
		{
			if (mRemovedData.Columns.Count <= 0)
			{
				mRemovedData.Columns.Add("id", typeof(string));
				mRemovedData.Columns.Add("location", typeof(string));
			}
		}

		/// <summary>
		/// Copies the global logging switch and area into this instance's logger and tags its
		/// entries with the class name.
		/// </summary>
		private void InitializeLogger()
		{
			m_Logger.Logging = cGlobal.Logging;
			m_Logger.Area = cGlobal.Area;
			m_Logger.ClassName = "cPersonalInformationVault";
		}

		/// <summary>
		/// Compares sValue with every staged record in m_AddValues by substring, not by equality.
		/// With "abc" staged, "b" is refused while "abcd" is allowed. Values in m_Values are not
		/// consulted. If an exception occurs, it is logged and the result stays true.
		/// </summary>
		public bool CanAddValues(string sValue)
		{
			bool result = true;
			try
			{
				if (m_AddValues != null)
				{
					foreach (clsAddVaultValues mAddValue in m_AddValues)
					{
						if (mAddValue.m_vaultValue.Contains(sValue))
						{
							result = false;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("CanAddValues", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Adds sValue to the list for nTypeId, creating the dictionary and the list on first use.
		/// Only m_AddValues is checked for duplicates, not the lists already in m_Values. Returns
		/// true once the value is stored.
		/// </summary>
		public bool AddValues(int nTypeId, string sValue)
		{
			bool result = false;
			try
			{
				if (CanAddValues(sValue))
				{
					if (m_Values == null)
					{
						m_Values = new Dictionary<int, List<string>>();
					}
					if (m_Values.ContainsKey(nTypeId))
					{
						m_Values[nTypeId].Add(sValue);
						result = true;
					}
					else
					{
						List<string> list = new List<string>();
						list.Add(sValue);
						m_Values.Add(nTypeId, list);
						result = true;
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("AddValues", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Stages a record holding the value, its location, the type id as a string and the next
		/// static ID. For example, the first call after startup gets ID 0 and the next gets 1, even
		/// when the two calls are on different instances.
		/// </summary>
		public bool AddValues(int nTypeId, string sValue, string loc)
		{
			bool result = false;
			try
			{
				if (CanAddValues(sValue))
				{
					clsAddVaultValues clsAddVaultValues = new clsAddVaultValues();
					clsAddVaultValues.m_Location = loc;
					clsAddVaultValues.nTypeId = nTypeId.ToString();
					clsAddVaultValues.m_vaultValue = sValue;
					clsAddVaultValues.ID = m_NextValueId;
					m_AddValues.Add(clsAddVaultValues);
					// The counter rises only when a record is actually added, so a refused value
					// uses up no ID.
					m_NextValueId++;
					result = true;
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("AddValues", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Sets an empty dictionary rather than null, so a later Update still deletes the stored
		/// values and then inserts none.
		/// </summary>
		public void RemoveAllValues()
		{
			m_Values = new Dictionary<int, List<string>>();
		}

		/// <summary>
		/// The order is required: SaveOldVaultDetailsIntoNew reads the two old tables that
		/// LoadVaultValuesFromOldDb fills.
		/// </summary>
		public void loadfromOldDBAndInsertInNew()
		{
			try
			{
				LoadVaultValuesFromOldDb();
				SaveOldVaultDetailsIntoNew();
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("loadfromOldDBAndInsertInNew", ex.Message);
			}
		}

		/// <summary>
		/// Replaces both tables at the start of every call, so rows from an earlier load are gone
		/// even if this one fails. Returns true only when the database opens and pii_vault exists.
		/// </summary>
		public bool Load()
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				string cmdText = string.Empty;
				m_VaultMasterTable = new DataTable();
				m_VaultDetailTable = new DataTable();
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					cmdText = "SELECT * FROM pii_vault";
					// Both selects run on the same open connection, and both tables are filled
					// before any decryption starts.
					SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(cmdText, cData.oSQLiteConnection);
					sQLiteDataAdapter.Fill(m_VaultMasterTable);
					cmdText = "SELECT * FROM pii_vault_value";
					sQLiteDataAdapter = new SQLiteDataAdapter(cmdText, cData.oSQLiteConnection);
					sQLiteDataAdapter.Fill(m_VaultDetailTable);
					sQLiteDataAdapter.Dispose();
					sQLiteDataAdapter = null;
					cDecrypt cDecrypt = new cDecrypt();
					cDecrypt.Password = cGlobal.sVaultPassword;
					foreach (DataRow row in m_VaultDetailTable.Rows)
					{
						// Convert.ToString turns DBNull into an empty string, so a null value or
						// location is passed to Decrypt as "" rather than as null.
						row["value"] = cDecrypt.Decrypt(Convert.ToString(row["value"]));
						row["location"] = cDecrypt.Decrypt(Convert.ToString(row["location"]));
					}
					cDecrypt = null;
					result = true;
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("Load", ex.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads from the old database only when it exists and opens, and never creates it.
		/// Otherwise it returns false, and the two old tables are left empty but not null.
		/// </summary>
		public bool LoadVaultValuesFromOldDb()
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				string cmdText = string.Empty;
				m_OldVaultTable = new DataTable();
				m_OldVaultDetailTable = new DataTable();
				if (cData.IsOldDatabaseExists() && cData.OpenOldDatabase() && cData.IsTableExists("pii_vault"))
				{
					cmdText = "SELECT * FROM pii_vault";
					SQLiteDataAdapter sQLiteDataAdapter = new SQLiteDataAdapter(cmdText, cData.oSQLiteConnection);
					sQLiteDataAdapter.Fill(m_OldVaultTable);
					// In the old layout, detail rows come from vault_eif instead of
					// pii_vault_value.
					cmdText = "SELECT * FROM vault_eif";
					sQLiteDataAdapter = new SQLiteDataAdapter(cmdText, cData.oSQLiteConnection);
					sQLiteDataAdapter.Fill(m_OldVaultDetailTable);
					sQLiteDataAdapter.Dispose();
					sQLiteDataAdapter = null;
					result = true;
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("LoadVaultValuesFromOldDb", ex.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the id of a pii_vault row whose name equals sName, or -1 when there is no such
		/// row or an error occurs. ExecuteScalar reads only the first row, so if several rows share
		/// the name, the first one returned wins.
		/// </summary>
		public int GetMasterIdFromName(string sName)
		{
			int result = -1;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					string commandText = string.Empty;
					commandText = "SELECT id FROM pii_vault WHERE name = @p_name";
					cData.oSQLitecommand.CommandText = commandText;
					cData.oSQLitecommand.Parameters.AddWithValue("@p_name", sName);
					object obj = cData.oSQLitecommand.ExecuteScalar();
					if (obj != null && !(obj.GetType() == typeof(DBNull)))
					{
						result = Convert.ToInt32(obj);
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("GetMasterIdFromName", ex.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Inserts a new master row and its pending values in one transaction. Nothing is written
		/// when a pii_vault row with this name already exists.
		/// </summary>
		public bool Save()
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase())
				{
					SQLiteTransaction dbTransaction;
					// When pii_vault is missing, this branch inserts pii_master_pw rows with null
					// values into both key-value tables, in a separate transaction that rolls back
					// on error.
					if (!cData.IsTableExists("pii_vault"))
					{
						dbTransaction = cData.oSQLiteConnection.BeginTransaction();
						cData.oSQLitecommand.Transaction = dbTransaction;
						try
						{
							string commandText = string.Empty;
							commandText = "INSERT INTO pii_key_value_store(key,value) values ('pii_master_pw',null)";
							cData.oSQLitecommand.CommandText = commandText;
							cData.oSQLitecommand.ExecuteNonQuery();
							commandText = "INSERT INTO pii_key_value_store_encrypt(key, encrypted_value) values('pii_master_pw', null)";
							cData.oSQLitecommand.CommandText = commandText;
							cData.oSQLitecommand.ExecuteNonQuery();
							dbTransaction.Commit();
						}
						catch (Exception ex)
						{
							m_Logger.WriteLog("Save", ex.Message);
							dbTransaction.Rollback();
						}
						dbTransaction.Dispose();
						dbTransaction = null;
					}
					// The insert path runs only if pii_vault exists at this point.
					if (cData.IsTableExists("pii_vault"))
					{
						dbTransaction = cData.oSQLiteConnection.BeginTransaction();
						cData.oSQLitecommand.Transaction = dbTransaction;
						try
						{
							string commandText = string.Empty;
							// MAX over an empty match returns DBNull, so the insert below runs
							// only when no row has this name yet.
							commandText = "SELECT MAX(id) FROM pii_vault WHERE name = @p_name";
							cData.oSQLitecommand.CommandText = commandText;
							cData.oSQLitecommand.Parameters.AddWithValue("@p_name", m_Name);
							object obj = cData.oSQLitecommand.ExecuteScalar();
							int nTabId = -1;
							if (obj == null || obj.GetType() == typeof(DBNull))
							{
								// The new id is one more than the largest id in the table, or 0
								// when the table is empty. For example, with ids 3 and 7 the new
								// row gets 8.
								commandText = "SELECT MAX(id) FROM pii_vault";
								cData.oSQLitecommand.CommandText = commandText;
								obj = cData.oSQLitecommand.ExecuteScalar();
								int num = 0;
								if (obj != null && !(obj.GetType() == typeof(DBNull)))
								{
									num = Convert.ToInt32(obj) + 1;
								}
								// The id is placed into the SQL text as an integer, and the other
								// columns are bound. The static email goes into uuid and the sent
								// flag into start_at.
								commandText = "INSERT INTO pii_vault(id,name,uuid,start_at) VALUES (" + num + ", @p_name, @p_email, @p_is_sent_to_server)";
								cData.oSQLitecommand.CommandText = commandText;
								cData.oSQLitecommand.Parameters.AddWithValue("@p_name", m_Name);
								cData.oSQLitecommand.Parameters.AddWithValue("p_email", m_Email);
								cData.oSQLitecommand.Parameters.AddWithValue("p_is_sent_to_server", m_IsEmailSentToServer);
								// ExecuteNonQuery returns the number of affected rows, not the new
								// id, so nTabId is 1 on success. The new id stays in num, which is
								// used as tab_id for the values below.
								nTabId = cData.oSQLitecommand.ExecuteNonQuery();
								if (nTabId > 0)
								{
									if (m_AddValues != null)
									{
										cEncrypt cEncrypt = new cEncrypt();
										cEncrypt.Password = cGlobal.sVaultPassword;
										foreach (clsAddVaultValues mAddValue in m_AddValues)
										{
											int value = 0;
											string text = mAddValue.m_vaultValue;
											string text2 = mAddValue.m_Location;
											text = cEncrypt.Encrypt(text);
											text2 = cEncrypt.Encrypt(text2);
											// Each staged value gets the current MAX(context_id)
											// plus one, queried inside the same transaction, so
											// each query sees the row inserted just before it.
											// With a maximum of 10, three values get 11, 12 and
											// 13; an empty table starts at 0.
											commandText = "SELECT MAX(context_id) FROM pii_vault_value";
											cData.oSQLitecommand.CommandText = commandText;
											obj = cData.oSQLitecommand.ExecuteScalar();
											if (obj != null && !(obj.GetType() == typeof(DBNull)))
											{
												value = Convert.ToInt32(obj) + 1;
											}
											commandText = "INSERT INTO pii_vault_value(value, location, context_id, tab_id, type) VALUES (@p_value, @p_location, " + value + ", @p_tab_id, @p_type)";
											cData.oSQLitecommand.CommandText = commandText;
											cData.oSQLitecommand.Parameters.AddWithValue("p_value", text);
											cData.oSQLitecommand.Parameters.AddWithValue("p_location", text2);
											cData.oSQLitecommand.Parameters.AddWithValue("p_tab_id", num);
											cData.oSQLitecommand.Parameters.AddWithValue("p_type", mAddValue.nTypeId);
											nTabId = cData.oSQLitecommand.ExecuteNonQuery();
										}
										cEncrypt.Dispose();
										cEncrypt = null;
									}
									// Also true when m_AddValues is empty and only the master row
									// was written.
									result = true;
								}
							}
							// This commit also runs when the name already existed and nothing was
							// inserted.
							dbTransaction.Commit();
						}
						catch (Exception ex)
						{
							// Any failure rolls back the master row together with all of its
							// values, so no half-saved vault remains.
							result = false;
							m_Logger.WriteLog("Save", ex.Message);
							dbTransaction.Rollback();
						}
						dbTransaction.Dispose();
						dbTransaction = null;
					}
				}
			}
			catch (Exception ex2)
			{
				m_Logger.WriteLog("Save", ex2.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		public bool SaveOldVaultDetailsIntoNew()
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase())
				{
					// When pii_vault is missing, the two personal_info target tables are created
					// in their own transaction before any copying.
					if (!cData.IsTableExists("pii_vault"))
					{
						SQLiteTransaction dbTransaction = cData.oSQLiteConnection.BeginTransaction();
						cData.oSQLitecommand.Transaction = dbTransaction;
						try
						{
							string cmdText = string.Empty;
							cmdText = "CREATE TABLE personal_info(id INTEGER PRIMARY KEY NOT NULL, md_name VARCHAR(200) NOT NULL, md_email NVARCHAR(100), md_is_sent_to_server BOOLEAN)";
							cData.oSQLitecommand.CommandText = cmdText;
							cData.oSQLitecommand.ExecuteNonQuery();
							cmdText = "CREATE TABLE personal_info_details(id INTEGER PRIMARY KEY NOT NULL, value VARCHAR(500), type INTEGER, md_id INTEGER, location VARCHAR(50), context_id INTEGER)";
							cData.oSQLitecommand.CommandText = cmdText;
							cData.oSQLitecommand.ExecuteNonQuery();
							dbTransaction.Commit();
						}
						catch (Exception ex)
						{
							m_Logger.WriteLog("SaveOldVaultDetailsIntoNew", ex.Message);
							dbTransaction.Rollback();
						}
						dbTransaction.Dispose();
						dbTransaction = null;
					}
					// Old ids are kept so that each copied detail's md_id still points at its
					// master. The old title becomes md_name and the sent flag is set to false.
					string cmdText2 = "INSERT INTO personal_info(id, md_name, md_is_sent_to_server) VALUES (@id, @name, @IsSent)";
					cData.oSQLitecommand.CommandText = cmdText2;
					foreach (DataRow row in m_OldVaultTable.Rows)
					{
						cData.oSQLitecommand.Parameters.AddWithValue("@id", Convert.ToInt32(row["id"]));
						cData.oSQLitecommand.Parameters.AddWithValue("@name", Convert.ToString(row["title"]));
						cData.oSQLitecommand.Parameters.AddWithValue("@email", string.Empty);
						cData.oSQLitecommand.Parameters.AddWithValue("@IsSent", Convert.ToBoolean(value: false));
						cData.oSQLitecommand.ExecuteNonQuery();
					}
					// The old detail id goes into context_id. The new table's id is an INTEGER
					// PRIMARY KEY left out of the insert, so SQLite assigns it.
					cmdText2 = "INSERT INTO personal_info_details(value, type, context_id, md_id) VALUES (@value, @type, @context_id, @md_id)";
					cData.oSQLitecommand.CommandText = cmdText2;
					foreach (DataRow row2 in m_OldVaultDetailTable.Rows)
					{
						cData.oSQLitecommand.Parameters.AddWithValue("@value", Convert.ToString(row2["value"]));
						cData.oSQLitecommand.Parameters.AddWithValue("@type", Convert.ToInt32(row2["type"]));
						cData.oSQLitecommand.Parameters.AddWithValue("@context_id", Convert.ToInt32(row2["id"]));
						cData.oSQLitecommand.Parameters.AddWithValue("@md_id", Convert.ToInt32(row2["md_id"]));
						cData.oSQLitecommand.ExecuteNonQuery();
					}
				}
				// This sits outside the OpenDatabase check, so it runs whenever nothing before it
				// threw, even if the database did not open.
				cMasterPwd cMasterPwd = new cMasterPwd();
				cMasterPwd.SetOldPasswordInNewDB();
				cMasterPwd = null;
			}
			catch (Exception ex2)
			{
				m_Logger.WriteLog("SaveOldVaultDetailsIntoNew", ex2.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads columns by position, so the result depends on pii_vault's column order: position 0
		/// into Id, 2 into EmaildId, and 3 converted to the returned bool. With several rows, the
		/// last row read wins. With no rows, the outputs are 0 and empty and the result is false.
		/// Exceptions are swallowed without a log.
		/// </summary>
		public static bool Fetch(out int Id, out string EmaildId)
		{
			bool result = false;
			Id = 0;
			EmaildId = string.Empty;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					string commandText = "SELECT * FROM pii_vault";
					cData.oSQLitecommand.CommandText = commandText;
					SQLiteDataReader sQLiteDataReader = cData.oSQLitecommand.ExecuteReader();
					while (sQLiteDataReader.Read())
					{
						Id = Convert.ToInt32(sQLiteDataReader[0]);
						EmaildId = Convert.ToString(sQLiteDataReader[2]);
						result = Convert.ToBoolean(sQLiteDataReader[3]);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns column 1 of the last pii_vault row, or null when there are no rows or an error
		/// occurs. Exceptions are swallowed with no log.
		/// </summary>
		public static string Fetch()
		{
			string result = null;
			cData cData = new cData();
			try
			{
				bool flag = false;
				int num = 0;
				string text = string.Empty;
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					string commandText = "SELECT * FROM pii_vault";
					cData.oSQLitecommand.CommandText = commandText;
					SQLiteDataReader sQLiteDataReader = cData.oSQLitecommand.ExecuteReader();
					// Convert.ToString turns a null column 1 into an empty string, so null is
					// returned only when no row is read or an error occurs.
					while (sQLiteDataReader.Read())
					{
						num = Convert.ToInt32(sQLiteDataReader[0]);
						result = Convert.ToString(sQLiteDataReader[1]);
						text = Convert.ToString(sQLiteDataReader[2]);
						flag = Convert.ToBoolean(sQLiteDataReader[3]);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Sets the static IsEmailSentToServer before touching the database, so the in-memory flag
		/// changes even if the update below does not run or fails.
		/// </summary>
		public static bool UpdateFlag(int Id, bool flag)
		{
			IsEmailSentToServer = flag;
			bool result = false;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					SQLiteTransaction dbTransaction = cData.oSQLiteConnection.BeginTransaction();
					cData.oSQLitecommand.Transaction = dbTransaction;
					try
					{
						int num = -1;
						// Writes the flag into start_at of the row whose id is Id, inside a
						// transaction that rolls back on error.
						string commandText = "UPDATE pii_vault SET start_at = @Flag WHERE id = @Id";
						cData.oSQLitecommand.CommandText = commandText;
						cData.oSQLitecommand.Parameters.AddWithValue("@Flag", flag);
						cData.oSQLitecommand.Parameters.AddWithValue("@Id", Id);
						num = cData.oSQLitecommand.ExecuteNonQuery();
						dbTransaction.Commit();
					}
					catch (Exception)
					{
						result = false;
						dbTransaction.Rollback();
					}
					dbTransaction.Dispose();
					dbTransaction = null;
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Renames master row m_Id to m_Name, then replaces all of its values with those in
		/// m_Values. Returns false at once when the database does not open or pii_vault is missing.
		/// </summary>
		public bool Update()
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (!cData.OpenDatabase() || !cData.IsTableExists("pii_vault"))
				{
					return result;
				}
				SQLiteTransaction dbTransaction = cData.oSQLiteConnection.BeginTransaction();
				cData.oSQLitecommand.Transaction = dbTransaction;
				try
				{
					int num = -1;
					string commandText = "UPDATE pii_vault SET name = @name WHERE id = " + m_Id;
					cData.oSQLitecommand.CommandText = commandText;
					cData.oSQLitecommand.Parameters.AddWithValue("@name", m_Name);
					num = cData.oSQLitecommand.ExecuteNonQuery();
					// When no row has m_Id, for example while it is still -1, nothing is deleted
					// or inserted and the result stays false, although the transaction still
					// commits.
					if (num > 0)
					{
						// Values are deleted and inserted again, so every value row gets a new
						// context_id on each Update.
						commandText = "DELETE FROM pii_vault_value WHERE tab_id = " + m_Id;
						cData.oSQLitecommand.CommandText = commandText;
						num = cData.oSQLitecommand.ExecuteNonQuery();
						if (m_Values != null)
						{
							cEncrypt cEncrypt = new cEncrypt();
							cEncrypt.Password = cGlobal.sVaultPassword;
							foreach (KeyValuePair<int, List<string>> oDict in m_Values)
							{
								foreach (string item in oDict.Value)
								{
									int value = 0;
									string text = item;
									text = cEncrypt.Encrypt(text);
									commandText = "SELECT MAX(context_id) FROM pii_vault_value";
									cData.oSQLitecommand.CommandText = commandText;
									object obj = cData.oSQLitecommand.ExecuteScalar();
									if (obj != null && !(obj.GetType() == typeof(DBNull)))
									{
										value = Convert.ToInt32(obj) + 1;
									}
									// Unlike Save, no location column is written here, and only
									// the value is encrypted.
									commandText = "INSERT INTO pii_vault_value(value, context_id, tab_id, type) VALUES (@p_value, " + value + ", @p_tab_id, @p_type)";
									cData.oSQLitecommand.CommandText = commandText;
									cData.oSQLitecommand.Parameters.AddWithValue("p_value", text);
									cData.oSQLitecommand.Parameters.AddWithValue("p_tab_id", m_Id);
									cData.oSQLitecommand.Parameters.AddWithValue("p_type", oDict.Key);
									num = cData.oSQLitecommand.ExecuteNonQuery();
								}
							}
							cEncrypt.Dispose();
							cEncrypt = null;
						}
						result = true;
					}
					dbTransaction.Commit();
				}
				catch (Exception ex)
				{
					result = false;
					m_Logger.WriteLog("Update", ex.Message);
					dbTransaction.Rollback();
				}
				dbTransaction.Dispose();
				dbTransaction = null;
			}
			catch (Exception ex2)
			{
				m_Logger.WriteLog("Update", ex2.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// First runs the substring check on staged values. Then, if Load has filled the detail
		/// table, it looks for an exact match under the master found by m_Name. That lookup opens
		/// the database on every call and yields -1 when the name is unknown. Matches are compared
		/// with the decrypted values.
		/// </summary>
		public bool CanAddSelectedValues(string sValue)
		{
			bool result = true;
			try
			{
				result = CanAddValues(sValue);
				if (result && m_VaultDetailTable != null && m_VaultDetailTable.Rows.Count > 0)
				{
					int masterIdFromName = GetMasterIdFromName(m_Name);
					// Single quotes are doubled so the value stays one literal in the
					// DataTable.Select filter; for example, O'Neil becomes 'O''Neil'.
					DataRow[] array = m_VaultDetailTable.Select("md_id = " + masterIdFromName + " AND value = '" + sValue.Replace("'", "''") + "'");
					if (array != null && array.Length > 0)
					{
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("CanAddSelectedValues", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Like the overload above, but a match must also have the same location. A null sLocation
		/// throws at Replace; the exception is logged and the result from CanAddValues stands.
		/// </summary>
		public bool CanAddSelectedValues(string sValue, string sLocation)
		{
			bool result = true;
			try
			{
				result = CanAddValues(sValue);
				if (result && m_VaultDetailTable != null && m_VaultDetailTable.Rows.Count > 0)
				{
					int masterIdFromName = GetMasterIdFromName(m_Name);
					DataRow[] array = m_VaultDetailTable.Select("md_id = " + masterIdFromName + " AND value = '" + sValue.Replace("'", "''") + "' AND location = '" + sLocation.Replace("'", "''") + "'");
					if (array != null && array.Length > 0)
					{
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("CanAddSelectedValues", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Takes the master id from the caller instead of looking it up by name, so it does not
		/// query the database.
		/// </summary>
		public bool CanAddSelectedValues(string sValue, int nMasterId, string sLocation)
		{
			bool result = true;
			try
			{
				result = CanAddValues(sValue);
				if (result && m_VaultDetailTable != null && m_VaultDetailTable.Rows.Count > 0)
				{
					DataRow[] array = m_VaultDetailTable.Select("md_id = " + nMasterId + " AND value = '" + sValue.Replace("'", "''") + "' AND location = '" + sLocation.Replace("'", "''") + "'");
					if (array != null && array.Length > 0)
					{
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("CanAddSelectedValues", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Same check as the first overload, using the given master id without a database lookup.
		/// </summary>
		public bool CanAddSelectedValues(string sValue, int nMasterId)
		{
			bool result = true;
			try
			{
				result = CanAddValues(sValue);
				if (result && m_VaultDetailTable != null && m_VaultDetailTable.Rows.Count > 0)
				{
					DataRow[] array = m_VaultDetailTable.Select("md_id = " + nMasterId + " AND value = '" + sValue.Replace("'", "''") + "'");
					if (array != null && array.Length > 0)
					{
						result = false;
					}
				}
			}
			catch (Exception ex)
			{
				m_Logger.WriteLog("CanAddSelectedValues", ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Appends the staged m_AddValues to the existing master m_Id without deleting the values
		/// it already has. It encrypts them and assigns context_ids the same way Save does.
		/// </summary>
		public bool InsertSelectedRecords()
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (!cData.OpenDatabase() || !cData.IsTableExists("pii_vault"))
				{
					return result;
				}
				SQLiteTransaction dbTransaction = cData.oSQLiteConnection.BeginTransaction();
				cData.oSQLitecommand.Transaction = dbTransaction;
				try
				{
					int num = GetMasterIdFromName(m_Name);
					// Inserts only when the name still resolves to m_Id. On a mismatch, such as a
					// renamed master or -1, nothing is written or committed and the result stays
					// false.
					if (num == m_Id)
					{
						int num2 = -1;
						if (m_AddValues != null)
						{
							cEncrypt cEncrypt = new cEncrypt();
							cEncrypt.Password = cGlobal.sVaultPassword;
							foreach (clsAddVaultValues mAddValue in m_AddValues)
							{
								int value = 0;
								string text = mAddValue.m_vaultValue;
								string text2 = mAddValue.m_Location;
								text = cEncrypt.Encrypt(text);
								text2 = cEncrypt.Encrypt(text2);
								string commandText = "SELECT MAX(context_id) FROM pii_vault_value";
								cData.oSQLitecommand.CommandText = commandText;
								object obj = cData.oSQLitecommand.ExecuteScalar();
								if (obj != null && !(obj.GetType() == typeof(DBNull)))
								{
									value = Convert.ToInt32(obj) + 1;
								}
								commandText = "INSERT INTO pii_vault_value(value, location, context_id, tab_id, type) VALUES (@p_value, @p_location, " + value + ", @p_tab_id, @p_type)";
								cData.oSQLitecommand.CommandText = commandText;
								cData.oSQLitecommand.Parameters.AddWithValue("p_value", text);
								cData.oSQLitecommand.Parameters.AddWithValue("p_location", text2);
								cData.oSQLitecommand.Parameters.AddWithValue("p_tab_id", m_Id);
								cData.oSQLitecommand.Parameters.AddWithValue("p_type", mAddValue.nTypeId);
								num2 = cData.oSQLitecommand.ExecuteNonQuery();
							}
							cEncrypt.Dispose();
							cEncrypt = null;
						}
						result = true;
						dbTransaction.Commit();
					}
				}
				catch (Exception ex)
				{
					result = false;
					m_Logger.WriteLog("InsertSelectedRecords", ex.Message);
					dbTransaction.Rollback();
				}
				dbTransaction.Dispose();
				dbTransaction = null;
			}
			catch (Exception ex2)
			{
				m_Logger.WriteLog("InsertSelectedRecords", ex2.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Removes master row m_Id and then its values inside one transaction.
		/// </summary>
		public bool Delete()
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				if (!cData.IsDatabaseExists())
				{
					cData.CreateDatabase();
				}
				if (cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					SQLiteTransaction dbTransaction = cData.oSQLiteConnection.BeginTransaction();
					cData.oSQLitecommand.Transaction = dbTransaction;
					try
					{
						int num = -1;
						string commandText = "DELETE FROM pii_vault WHERE id = " + m_Id;
						cData.oSQLitecommand.CommandText = commandText;
						num = cData.oSQLitecommand.ExecuteNonQuery();
						commandText = "DELETE FROM pii_vault_value WHERE tab_id = " + m_Id;
						cData.oSQLitecommand.CommandText = commandText;
						num = cData.oSQLitecommand.ExecuteNonQuery();
						// The result reflects only the second delete: it is true when at least one
						// value row was removed. A master with no values therefore returns false
						// even though its row was deleted and committed.
						if (num > 0)
						{
							result = true;
						}
						dbTransaction.Commit();
					}
					catch (Exception ex)
					{
						result = false;
						m_Logger.WriteLog("Delete", ex.Message);
						dbTransaction.Rollback();
					}
					dbTransaction.Dispose();
					dbTransaction = null;
				}
			}
			catch (Exception ex2)
			{
				m_Logger.WriteLog("Delete", ex2.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// An empty string deletes every pii_vault row. Any other value deletes the row with that id.
		/// Unlike the other methods, this one does not create a missing database.
		/// </summary>
		public bool DeleteAll(string nid)
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				if (cData.IsDatabaseExists() && cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					SQLiteTransaction dbTransaction = cData.oSQLiteConnection.BeginTransaction();
					cData.oSQLitecommand.Transaction = dbTransaction;
					try
					{
						int num = -1;
						// Both forms touch only pii_vault; rows in pii_vault_value are left in
						// place. The result is true when at least one row was deleted.
						string commandText = (!(nid != "")) ? "DELETE FROM pii_vault" : "DELETE FROM pii_vault where id=@id";
						cData.oSQLitecommand.CommandText = commandText;
						// The @id parameter is bound even for the unfiltered delete, whose SQL
						// does not use it.
						cData.oSQLitecommand.Parameters.AddWithValue("@id", nid);
						num = cData.oSQLitecommand.ExecuteNonQuery();
						if (num > 0)
						{
							result = true;
						}
						dbTransaction.Commit();
					}
					catch (Exception ex)
					{
						result = false;
						m_Logger.WriteLog("DeleteAll", ex.Message);
						dbTransaction.Rollback();
					}
					dbTransaction.Dispose();
					dbTransaction = null;
				}
			}
			catch (Exception ex2)
			{
				m_Logger.WriteLog("ElreTia", ex2.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes only from pii_vault, never its values, and does not create a missing database.
		/// The result is true when at least one row was deleted.
		/// </summary>
		public bool DeleteSelected(string commaSepratedId, bool all = false)
		{
			bool result = false;
			cData cData = new cData();
			try
			{
				if (cData.IsDatabaseExists() && cData.OpenDatabase() && cData.IsTableExists("pii_vault"))
				{
					SQLiteTransaction dbTransaction = cData.oSQLiteConnection.BeginTransaction();
					cData.oSQLitecommand.Transaction = dbTransaction;
					try
					{
						int num = -1;
						string commandText = string.Empty;
						if (!string.IsNullOrEmpty(commaSepratedId))
						{
							// Each id is trimmed and bound as its own parameter. For example, "4,
							// 9" becomes id IN (@id0,@id1) with "4" and "9" bound.
							string[] ids = commaSepratedId.Split(',');
							List<string> paramNames = new List<string>();
							for (int i = 0; i < ids.Length; i++)
							{
								string paramName = "@id" + i;
								paramNames.Add(paramName);
								cData.oSQLitecommand.Parameters.AddWithValue(paramName, ids[i].Trim());
							}
							commandText = "DELETE FROM pii_vault WHERE id IN (" + string.Join(",", paramNames) + ")";
						}
						else if (all)
						{
							commandText = "DELETE FROM pii_vault";
						}
						cData.oSQLitecommand.CommandText = commandText;
						num = cData.oSQLitecommand.ExecuteNonQuery();
						if (num > 0)
						{
							result = true;
						}
						dbTransaction.Commit();
					}
					catch (Exception ex)
					{
						result = false;
						m_Logger.WriteLog("DeleteSelected", ex.Message);
						dbTransaction.Rollback();
					}
					dbTransaction.Dispose();
					dbTransaction = null;
				}
			}
			catch (Exception ex2)
			{
				m_Logger.WriteLog("DeleteSelected", ex2.Message);
			}
			finally
			{
				if (cData.oSQLiteConnection != null && cData.oSQLiteConnection.State == ConnectionState.Open)
				{
					cData.oSQLiteConnection.Close();
					cData.oSQLiteConnection.Dispose();
					cData = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Releases the two loaded tables, the logger and m_Values. The old-database tables,
		/// m_AddValues and every static member stay as they are.
		/// </summary>
		public void Dispose()
		{
			if (m_VaultMasterTable != null)
			{
				m_VaultMasterTable.Clear();
				m_VaultMasterTable.Dispose();
				m_VaultMasterTable = null;
			}
			if (m_VaultDetailTable != null)
			{
				m_VaultDetailTable.Clear();
				m_VaultDetailTable.Dispose();
				m_VaultDetailTable = null;
			}
			if (m_Logger != null)
			{
				m_Logger.Dispose();
				m_Logger = null;
			}
			if (m_Values != null)
			{
				m_Values.Clear();
				m_Values = null;
			}
		}
	}
}
