/*
 * Fills the settings control from stored state: checkboxes from the registry and the SQLite
 * database opened through ElreTia.cData, schedule radio buttons and pickers from the SCHEDULE
 * table, and the exclusion grid from ElreTia.cExclusionList. LoadInitialSettings drives the grid
 * and schedule path: SetTheDataGridView builds the columns, LoadExclusionTable fills rows and
 * applies masking, then ScheduleLoad runs. The database loaders first set defaults and overwrite
 * them only with values found in storage, so a missing database, table or row leaves the defaults
 * showing. Exceptions are logged through oLogger instead of being thrown, and the CheckChanged
 * handlers re-enable btnSaveSettings after an edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using CalsaDex;
using System.Security.Permissions;
using System.Resources;
using System.Security.Principal;
using System.ServiceModel;
using CalsaDex.Nags;
using System.ServiceProcess;

namespace CalsaDex.UserControls
{
    public partial class ucSettings : UserControl
    {
        #region Form Level Operations
        /// <summary>
        /// Every checkbox starts checked and is then overridden from storage. Example: a Settings
        /// row named XmlFlag with Value 1, XmlElement 0 and PdfElement 1 leaves chkWriteLog
        /// checked, chkXml unchecked and chkPdf checked.
        /// </summary>
        private void LoadGeneralSettings()
        {
      // Starts disabled; the CheckChanged handlers below turn it back on.
      btnSaveSettings.Enabled = false;
      chkSms.Checked = true;
      chkWriteLog.Checked = true;
      chkXml.Checked = true;
      chkPdf.Checked = true;

      // Only a stored 1, as btnSaveSettings_Click writes it, checks this box.
      if (Convert.ToString(cGlobal.GetRegistryValue("9kJD2XcvfQ9A8jJtqHCZ", 0)) == "1")
      {
        chkStartup.Checked = true;
      }
      else
      {
        chkStartup.Checked = false;
      }

      // The Outlook checkbox mirrors whether IsContextMenuHandlerRegistered returns true, not a
      // value read from the database.
      bool IsScheduleShouldEnabled = IsContextMenuHandlerRegistered();

      chkOutlookIntegration.Checked = IsScheduleShouldEnabled;

      ElreTia.cData oData = new ElreTia.cData();
      string SQL = string.Empty;

      try
      {
        // If the database is absent or OpenDatabase returns false, all checkboxes keep the
        // defaults set above.
        if (oData.IsDatabaseExists())
        {
          bool status = oData.OpenDatabase();

          if (status)
          {
            // The tables and columns read here are the ones SaveSettings writes.
            if (oData.IsTableExists("smsSettings"))
            {
              SQL = "SELECT [smsFlag] FROM [smsSettings]";
              oData.oSQLitecommand.CommandText = SQL;

              // ExecuteScalar yields the first column of the first row, or null when smsSettings
              // has no rows, in which case chkSms stays checked.
              object oValue = oData.oSQLitecommand.ExecuteScalar();

              if (oValue != null)
              {
                chkSms.Checked = Convert.ToBoolean(oValue);
              }
            }
            if (oData.IsTableExists("Settings"))
            {
              // A Settings table without the PdfElement column is skipped entirely, so the three
              // checkboxes keep their defaults instead of the three-column query running.
              if (oData.IsFieldExists("Settings", "PdfElement"))
              {
                SQL = "SELECT [Value], [XmlElement], [PdfElement] FROM [Settings] WHERE [Name] = 'XmlFlag'";
                oData.oSQLitecommand.CommandText = SQL;

                SQLiteDataAdapter da = new SQLiteDataAdapter(oData.oSQLitecommand);
                DataTable dt = new DataTable();
                da.Fill(dt);
                da.Dispose();
                da = null;

                if (dt != null)
                {
                  if (dt.Rows.Count > 0)
                  {
                    // Only an exact 1 counts as checked; 0, 2 or any other integer unchecks the
                    // box.
                    chkWriteLog.Checked =  (Convert.ToInt32(dt.Rows[0].ItemArray[0]) == 1);
                    chkXml.Checked = (Convert.ToInt32(dt.Rows[0].ItemArray[1]) == 1);
                    chkPdf.Checked = (Convert.ToInt32(dt.Rows[0].ItemArray[2]) == 1);
                  }
                  dt.Dispose();
                  dt = null;
                }
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // A failure part way through leaves every checkbox set so far as it is; values after the
        // failing step keep their defaults.
        oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
      }
      finally
      {
        // The connection is closed and oData disposed only when the connection is still open.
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
    /// This handler and the four after it are identical: any change enables, repaints and focuses
    /// the save button.
    /// </summary>
    protected void chkAutoStart_CheckChanged(object sender, System.EventArgs e)
    {
      btnSaveSettings.Enabled = true;
      btnSaveSettings.Invalidate();
      btnSaveSettings.Focus();
    }

    protected void chkAutoUpdater_CheckChanged(object sender, System.EventArgs e)
    {
      btnSaveSettings.Enabled = true;
      btnSaveSettings.Invalidate();
      btnSaveSettings.Focus();
    }

    protected void Log_CreateLog_CheckChanged(object sender, System.EventArgs e)
    {
      btnSaveSettings.Enabled = true;
      btnSaveSettings.Invalidate();
      btnSaveSettings.Focus();
    }

		protected void chkMinimizeToTray_CheckChanged(object sender, System.EventArgs e)
		{
      btnSaveSettings.Enabled = true;
      btnSaveSettings.Invalidate();
      btnSaveSettings.Focus();
		}

		protected void chkProductNotifications_CheckChanged(object sender, System.EventArgs e)
		{
      btnSaveSettings.Enabled = true;
      btnSaveSettings.Invalidate();
      btnSaveSettings.Focus();
		}

    /// <summary>
    /// Defaults to no schedule and the random option, then reads every SCHEDULE row; with several
    /// rows the last one decides the radio buttons, pickers and description label.
    /// </summary>
    private void ScheduleLoad()
		{ 
		  int ScheduleType = 0;
			rbNoSchedule.Checked = true;
      rbRandom.Checked = true;

      ElreTia.cData oSystem = new ElreTia.cData();
			try
			{
				rbRandom.Enabled = true;
				rbNoOption.Enabled = true;
				
				if (oSystem.IsDatabaseExists())
				{
					bool status = oSystem.OpenDatabase();

          if (status)
          {
            // Reads the row saveTriggerSettings writes, in the order the indexes below expect.
            if (oSystem.IsTableExists("SCHEDULE"))
            {
              string SQL = "SELECT rowid, scheduleType, m, t, w, th, f, s, u, taskidInsert, Active, timePick FROM SCHEDULE";
              oSystem.oSQLitecommand.CommandText = SQL;

              SQLiteDataReader reader = oSystem.oSQLitecommand.ExecuteReader();

              while (reader.Read())
              {
                if (reader[1] != null)
                {
                  // 1 selects once, 2 daily, 3 weekly, and anything else, 0 included, selects
                  // rbDefaultSchedule; only a positive type sets bScheduleExists.
                  ScheduleType = Convert.ToInt32(reader[1]);
                  if (ScheduleType > 0)
                  {
                    bScheduleExists = true;
                  }
                  switch (ScheduleType)
                  {
                    case 1:
                      rbOnce.Checked = true;
                      break;
                    case 2:
                      rbDaily.Checked = true;
                      break;
                    case 3:
                      rbWeekly.Checked = true;
                      break;
                    default:
                      rbDefaultSchedule.Checked = true;
                      break;
                  }
                }
                int Days = 0;
                // Day checkboxes are read only for a weekly schedule; otherwise they keep their
                // current state and Days stays 0.
                if (rbWeekly.Checked == true)
                {
                  if (reader[2] != null)
                  {
                    chkMonday.Checked = (Convert.ToInt32(reader[2]) == 1);
                  }
                  if (reader[3] != null)
                  {
                    chkTuesday.Checked = (Convert.ToInt32(reader[3]) == 1);
                  }
                  if (reader[4] != null)
                  {
                    chkWednesday.Checked = (Convert.ToInt32(reader[4]) == 1);
                  }
                  if (reader[5] != null)
                  {
                    chkThursday.Checked = (Convert.ToInt32(reader[5]) == 1);
                  }
                  if (reader[6] != null)
                  {
                    chkFriday.Checked = (Convert.ToInt32(reader[6]) == 1);
                  }
                  if (reader[7] != null)
                  {
                    chkSaturday.Checked = (Convert.ToInt32(reader[7]) == 1);
                  }
                  if (reader[8] != null)
                  {
                    chkSunday.Checked = (Convert.ToInt32(reader[8]) == 1);
                  }
                  // Days is taken from the tenth selected column, taskidInsert, and passed to
                  // GetScheduleDescription.
                  Days = Convert.ToInt32(reader[9]);
                }
                if (reader[10] != null)
                {
                  // rbNoOption is checked for any Active value other than 1; a value of 1 leaves
                  // the default rbRandom selected.
                  rbNoOption.Checked = (Convert.ToInt32(reader[10]) != 1);
                }
                // If timePick is missing or cannot be converted, dtScheduleTime stays at Now, and
                // for a once schedule both pickers move five minutes ahead, e.g. 10:05 when the
                // failure happens at 10:00, which also keeps the expiry check below from firing.
                DateTime dtScheduleTime = DateTime.Now;
                try
                {
                  if (reader[11] != null)
                  {
                    dtScheduleTime = Convert.ToDateTime(reader[11]);
                    dtpScheduleDate.Value = dtScheduleTime;
                    dtpScheduleTime.Value = dtScheduleTime;
                  }
                }
                catch (Exception ex)
                {
                  oLogger.WriteLog(ElreTia.cGlobal.LOG_ERROR, ex.Message);
                  if (ScheduleType == 1)
                  {
                    DateTime dtInit = System.DateTime.Now;
                    dtScheduleTime = dtInit.AddMinutes(5);
                    dtpScheduleDate.Value = dtScheduleTime;
                    dtpScheduleTime.Value = dtScheduleTime;
                  }
                }
                lblScheduleDescription.Text = GetScheduleDescription(ScheduleType, Days, dtScheduleTime) + " " + ElreTia.cGlobal.iTPALanzador + " " + ElreTia.cGlobal.iTDP;

                // A once schedule whose time has passed is removed from the task scheduler and the
                // UI is reset to no schedule. Example: timePick 09:00 read at 10:00 gives Compare
                // > 0, so the task is deleted and ScheduleType becomes 0.
                if (ScheduleType == 1)
                {
                  if (System.DateTime.Compare(System.DateTime.Now, dtScheduleTime) > 0)
                  {
                    ElreTia.cTaskScheduler oScheduler = new ElreTia.cTaskScheduler();
                    string SchedulerName = ElreTia.cGlobal.GetSchedulerName();
                    oScheduler.DeleteSchedule(SchedulerName);

                    bScheduleExists = false;
                    rbNoSchedule.Checked = true;
                    ScheduleType = 0;
                    rbRandom.Checked = true;

                    oScheduler = null;
                    SchedulerName = null;
                  }
                }
              }
            }
					}
				}
				// ScheduleType ends at 0 when there is no row, no database, a stored 0 or an
				// expired once schedule; the label then shows SCHEDULE_NOT_AVAILABLE and the two
				// options enabled at the start are disabled again.
				if (ScheduleType == 0)
				{
          lblScheduleDescription.Text = CalsaDex.lang.cResourceManager.LoadString("SCHEDULE_NOT_AVAILABLE");
          rbRandom.Enabled = false;
          rbNoOption.Enabled = false;
				}
				// Runs only when no exception escaped the reading above; an exception skips it.
				SetScheduleButtonEnabled(false);
			}
			catch (Exception ex)
			{
				oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
			}
			finally
			{
				if (oSystem != null)
				{
					if (oSystem.oSQLiteConnection != null)
					{
						if (oSystem.oSQLiteConnection.State == ConnectionState.Open)
						{
							oSystem.oSQLiteConnection.Close();
						}
					}
					// oSystem is disposed whether or not its connection was open.
					oSystem.Dispose();
					oSystem = null;
				}
			}
		}

		/// <summary>
		/// When EbaTcEHCh3 is already on index 0 only lA2kDCTWuU is selected; otherwise the grid is
		/// rebuilt, filled and masked, the schedule is loaded, and K4VTYSA99m and EbaTcEHCh3 are
		/// set back to index 0.
		/// </summary>
		private void LoadInitialSettings(object sender, System.EventArgs e)
		{
			try 
			{
        InitBeautyControls();

        if (EbaTcEHCh3.SelectedIndex == 0)
        {
          lA2kDCTWuU.Select();
        }
        else
        {
          try
          {
            // Columns must exist before LoadExclusionTable runs, because rows are written into
            // cells 1 to 3 by index.
            SetTheDataGridView();
            LoadExclusionTable();
          }
          catch (Exception ex)
          {
            oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
          }

          ScheduleLoad();

          // With at least one excluded row, qqAkVCQFIP and qNPTbdswMy are enabled and lA2kDCTWuU
          // gets the btnMasking text; an empty grid disables qNPTbdswMy and lA2kDCTWuU.
          if (gvExclusionlist.Rows.Count > 0)
          {
            qqAkVCQFIP.Enabled = true;
            lA2kDCTWuU.Text = CalsaDex.lang.cResourceManager.LoadString("btnMasking");
            qNPTbdswMy.Enabled = true;

            enableDisableExcludedListBtn(false);
          }
          else
          {
            qNPTbdswMy.Enabled = false;
            lA2kDCTWuU.Enabled = false;
          }

          K4VTYSA99m.SelectedIndex = 0;
          EbaTcEHCh3.SelectedIndex = 0;
        }
			}
      catch (Exception ex)
      {
        oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
      }
    }
		
    /// <summary>
    /// Masking is applied after the rows load, so the raw and masked columns follow the current
    /// qNPTbdswMy state.
    /// </summary>
    private void LoadExclusionTable()
    {
      try
      {
        LoadDataGridView();
        ApplyExclusionMasking();
      }
      catch (Exception ex)
      {
        oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
      }
    }

      /// <summary>
      /// Clears the grid first so a reload does not append to old rows. Returns true whenever no
      /// exception occurs, including when Load returns false or the table is empty.
      /// </summary>
      private bool LoadDataGridView()
      {
        gvExclusionlist.RowCount = 0;
        bool status = false;

        try
        {
          ElreTia.cExclusionList oExclusionList = new ElreTia.cExclusionList();

          if (oExclusionList.Load())
          {
            if (oExclusionList.ExclusionTable != null)
            {
              if (oExclusionList.ExclusionTable.Rows.Count > 0)
              {
                DataTable dt  = oExclusionList.ExclusionTable;
                    
                foreach (DataRow dr in dt.Rows)
                {
                  // Each record appends one row by raising RowCount, so RowCount - 1 is the new
                  // row. Cell 2 gets the raw value, cell 3 its masked form (read-only), and cell
                  // 3's Tag holds column 0 as an int.
                  gvExclusionlist.RowCount = gvExclusionlist.RowCount + 1;
                  string chvData = Convert.ToString(dr[1]);
                  gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[2].Value = chvData;

                  // Column 4 holds the category number that chooses which description column fills
                  // cell 1 for English.
                  ElreTia.ePersonalInformationCategory InformationCategory = (ElreTia.ePersonalInformationCategory)Convert.ToInt32(dr[4]);

                  string chvMaskedValue;

                  chvMaskedValue = ElreTia.cGlobal.returnMaskedValue(chvData);
                  gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[3].Value = chvMaskedValue;

                  chvData = null;
                  chvMaskedValue = null;
                  gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[3].ReadOnly = true;
                  gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[3].Tag = Convert.ToInt32(dr[0]);

                  if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                  {
                    string CountryCode = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                    // For English the description comes from a per-category column: Aba 5, credit
                    // card 6, date 7, email 8, IBAN 9, social security 10, telephone 11, SWIFT 12;
                    // categories not listed leave cell 1 empty. Other languages, or no current
                    // language settings, use column 3.
                    if (CountryCode == "en")
                    {
                      switch (InformationCategory)
                      {
                          case ElreTia.ePersonalInformationCategory.Aba:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[5]);
                          break;

                          case ElreTia.ePersonalInformationCategory.enumCreditCard:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[6]);
                          break;
                          case ElreTia.ePersonalInformationCategory.enumDate:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[7]);
                          break;
                          case ElreTia.ePersonalInformationCategory.Email:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[8]);
                          break;
                          case ElreTia.ePersonalInformationCategory.Iban:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[9]);
                          break;
                          case ElreTia.ePersonalInformationCategory.enumSocialSecurityNo:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[10]);
                          break;
                          case ElreTia.ePersonalInformationCategory.enumTelephoneNo:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[11]);
                          break;
                          case ElreTia.ePersonalInformationCategory.Swift:
                          gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = Convert.ToString(dr[12]);
                          break;
                      }
                    }
                    else
                    {
                      gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = dr[3].ToString();
                    }
                  }
                  else
                  {
                    gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].Value = dr[3].ToString();
                  }
                  gvExclusionlist.Rows[gvExclusionlist.RowCount - 1].Cells[1].ReadOnly = true;
                }
              }
            }
          }
          status = true;
        }
        catch (Exception ex)
        {
          oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
        }
        
        return status;
      }
    
    private void ApplyExclusionMasking()
    {
      try
      {
        // Checking qNPTbdswMy asks through AlertOnShowPass; Yes shows the raw column 2 and hides
        // the masked column 3, and any other answer unchecks qNPTbdswMy. Unchecked shows only the
        // masked column.
        if (qNPTbdswMy.Checked == true)
        {
          AlertOnShowPass oAlert = new AlertOnShowPass();
          DialogResult DlgRes = DialogResult.No;
          oMainForm.ShowExternalForm(oAlert, true);
          DlgRes = oAlert.DialogResult;

          if (DlgRes == DialogResult.Yes)
          {
            gvExclusionlist.Columns[3].Visible = false;
            gvExclusionlist.Columns[2].Visible = true;
          }
          else
          {
            qNPTbdswMy.Checked = false;
          }
        }
        else
        {
          gvExclusionlist.Columns[3].Visible = true;
          gvExclusionlist.Columns[2].Visible = false;
        }
      }
      catch (Exception ex)
      {
        oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
      }
    }
		#endregion

    #region Data Grid Operations
      /// <summary>
      /// Builds columns in a fixed order that LoadDataGridView and ApplyExclusionMasking index
      /// into: 0 RemoveLine button, 1 colLine, 2 colSysAppFormat, 3 colMask, 4 colCountry (hidden).
      /// </summary>
      private void SetTheDataGridView()
      {
        try
        {
          gvExclusionlist.Columns.Clear();
          AddImageButtonColumn();

          gvExclusionlist.Columns.Add("colLine", CalsaDex.lang.cResourceManager.LoadString("colLine"));
          gvExclusionlist.Columns.Add("colSysAppFormat", CalsaDex.lang.cResourceManager.LoadString("colSysAppFormat"));
          gvExclusionlist.Columns.Add("colMask", CalsaDex.lang.cResourceManager.LoadString("colMask"));
          gvExclusionlist.Columns.Add("colCountry", CalsaDex.lang.cResourceManager.LoadString("colCountry"));

          gvExclusionlist.Columns[0].Width = 20;
          gvExclusionlist.Columns[1].Width = 153;
          gvExclusionlist.Columns[1].DefaultCellStyle.BackColor = Color.White;
          gvExclusionlist.Columns[1].ReadOnly = true;
          gvExclusionlist.Columns[4].Width = 10;
          gvExclusionlist.Columns[4].Visible = false;

          gvExclusionlist.Columns[2].Visible = false;
          // Column 2 takes the remaining width. Example: a 500-pixel grid with 5 columns gives 500
          // - 20 - 153 - 5 = 322, and column 3 then gets 324.
          gvExclusionlist.Columns[2].Width = gvExclusionlist.Width - gvExclusionlist.Columns[0].Width - gvExclusionlist.Columns[1].Width - gvExclusionlist.ColumnCount;

          gvExclusionlist.Columns[3].Width = gvExclusionlist.Columns[2].Width + 2;
        }
        catch (Exception ex)
        {
          oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
        }
      }

      /// <summary>
      /// Called after Columns.Clear and before the text columns are added, so the remove button
      /// lands at index 0.
      /// </summary>
      private void AddImageButtonColumn()
      {
        try
        {
          DataGridViewImageButtonAddColumn oColumn = new DataGridViewImageButtonAddColumn();
          oColumn.Name = "RemoveLine";
          oColumn.HeaderText = "";

          gvExclusionlist.Columns.Add(oColumn);
        }
        catch (Exception ex)
        {
          oLogger.WriteLog(ElreTia.cGlobal.LOG_EXCEPTION, ex.Message);
        }
      }
    #endregion
  }
}
