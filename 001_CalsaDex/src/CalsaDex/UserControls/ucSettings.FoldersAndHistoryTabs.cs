/*
 * Drives the excluded-folders and history tabs of the settings control and the exclusion grid,
 * plus a registry check for a shell handler and helpers that turn schedule settings into display
 * text. The excluded-folders click path rebuilds the grid columns, fills rows from a freshly
 * loaded cScanOptions and then sets the restore-defaults button from a second load of the same
 * list. The history click path binds a SQLite query to a grid whose columns are all built by hand.
 * GetScheduleDescription uses GetWeekDaysString for weekly schedules. The methods wrap their work
 * in try blocks that log the exception message through oLogger and return a default result instead
 * of rethrowing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex.UserControls
{
    public partial class ucSettings
    {
        /// <summary>
        /// Returns true only when every step succeeds: the product key exists, its default value
        /// names a ProgID, the ProgID's subkey exists, it has the named value, and that value
        /// (after an optional prefix is cut) is the path of an existing file. Any missing step, or
        /// any exception, leaves the result false.
        /// </summary>
        private bool IsContextMenuHandlerRegistered()
        {
            bool bFlag = false;
            Microsoft.Win32.RegistryKey srKey = null;
            Microsoft.Win32.RegistryKey srKeyFolder = null;

            try
            {
                // Opens a key under HKEY_CLASSES_ROOT read-only; OpenSubKey returns null rather
                // than throwing when the key is absent, which the following null check relies on.
                srKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(cGlobal.GetProductName() + X("-ФʅʒʇΏźØΥϋΥαȄφḪᴂΪᴊϒẨό"), false);
                if (srKey != null)
                {
                    // An empty name reads the key's default value, which is treated as a ProgID
                    // below.
                    object keyvalue = srKey.GetValue("");
                    if (keyvalue != null)
                    {
                        string sProgID = Convert.ToString(keyvalue);

                        if (!string.IsNullOrEmpty(sProgID))
                        {
                            // The ProgID from the default value is spliced into a second path, so
                            // the handler is only found through this indirection.
                            srKeyFolder = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(X("Ǿ") + sProgID + X("ỿ΅ɪɉȜιȟϝΩȁΠάåḤȋͳ"));

                            if (srKeyFolder != null)
                            {
                                object objValue = srKeyFolder.GetValue(X("ϿʩϽɣ"));
                                if (objValue != null)
                                {
                                    string strExePath = Convert.ToString(objValue);

                                    // When the value starts with the given prefix and is longer
                                    // than 8 characters, the first 8 characters are dropped so
                                    // File.Exists gets a bare path; for example a 30-character
                                    // value becomes 22 characters. Values of 8 characters or fewer
                                    // are checked unchanged.
                                    if (strExePath.StartsWith(X("Ļ"), StringComparison.CurrentCultureIgnoreCase) && strExePath.Length > 8)
                                    {
                                        strExePath = strExePath.Substring(8);
                                    }

                                    if (System.IO.File.Exists(strExePath))
                                    {
                                        bFlag = true;
                                    }
                                }

                                srKeyFolder.Close();
                            }
                            srKeyFolder = null;
                        }
                    }
                    srKey.Close();
                }
                srKey = null;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("˿̃ʥ̥ͣ͞¬ΆªͺͿͺΰƿƈɶ"), ex.Message);
            }
            return bFlag;
        }

        /// <summary>
        /// Puts the user-list controls back into their empty state: both controls disabled, the
        /// check box cleared and the button text reloaded from resources. Returns true unless
        /// setting a control property throws.
        /// </summary>
        private bool ResetUserListControls()
        {
            bool bRetValue = false;
            try
            {

                qqAkVCQFIP.Enabled = false;
                lA2kDCTWuU.Text = lang.cResourceManager.LoadString(X("0#&\"1\"¦ΦÊͿê…΀ÍΌñúơ"));
                qNPTbdswMy.Enabled = false;
                qNPTbdswMy.Checked = false;

                lA2kDCTWuU.Enabled = false;
                // Invalidate forces a repaint so the disabled look shows at once.
                lA2kDCTWuU.Invalidate();

                bRetValue = true;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("õϋΤΉÓÉΠΜϏǄ§Ø"), ex.Message);
            }
            return bRetValue;
        }
        /// <summary>
        /// Turns a DaysOfTheWeek flags value into display text. AllDays is formatted from seven
        /// resource strings; any other value starts from the enum's own ToString, which lists set
        /// flags separated by ", ".
        /// </summary>
        public string GetWeekDaysString(Microsoft.Win32.TaskScheduler.DaysOfTheWeek oDaysofWeek)
        {
            string strDays = oDaysofWeek.ToString();
            try
            {
                if (oDaysofWeek == Microsoft.Win32.TaskScheduler.DaysOfTheWeek.AllDays)
                    strDays =
                        string.Format(
                            X("ǡįɅɅɅˌʥˎˬˁͯ"),
                            new object[]
                                {
                                    lang.cResourceManager.LoadString(X("ÏƘƕ{u³³À¨«Á¤­̲͈Ɗ")),
                                    lang.cResourceManager.LoadString(X("£ȌͽėîȫͿ̪"))
                                    , lang.cResourceManager.LoadString(X("ƉɶȡĭÀʮä´Í")), lang.cResourceManager.LoadString(X("ÆʿȔÄ"))
                                    , lang.cResourceManager.LoadString(X("ÅɸʛĭáËÑ"))
                                    , lang.cResourceManager.LoadString(X("ZUYgŹÌŴ£Ź")),
                                    lang.cResourceManager.LoadString(X("ËȿʠĭÂϋ"))
                                });
                else
                {
                    // Each comma-separated part is handed to a member of a nested helper instance,
                    // which may add entries to its lroTh0vELHo list.
                    ucSettings.a weekDayCollector = new ucSettings.a();
                    weekDayCollector.lroTh0vELHo = new System.Collections.Generic.List<string>();
                    // Because the enum text uses ", " as its separator, every part after the first
                    // begins with a space.
                    string[] arrWeekDays = strDays.Split(new char[]
                                                             {
                                                                 ','
                                                             });
                    // Enumerable.All stops at the first part for which the callback returns false,
                    // so later parts are not passed on once that happens.
                    arrWeekDays.All(weekDayCollector.SAGThhHwqtn);

                    // If the list stayed empty, the raw enum text is returned unchanged; the same
                    // happens if anything above throws.
                    if (weekDayCollector.lroTh0vELHo.Count > 0)
                        strDays = string.Join(X("͹"), weekDayCollector.lroTh0vELHo.ToArray());
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(string.Format(X("=/6.=.ƯÊÐÜÒÀÊÜ"),
                                                        this, ex.Message));
            }
            return strDays;
        }
        /// <summary>
        /// Builds the text describing a schedule. i32Set selects the kind: 1 shows the full date
        /// and time from the current culture, 2 and 4 show only the short time, and 3 shows the
        /// short time plus the weekday list. Any other value returns the default resource text
        /// loaded first.
        /// </summary>
        private string GetScheduleDescription(int i32Set, int i32WeekDaysSetting, DateTime dtChangedDate)
        {
            string constText = lang.cResourceManager.LoadString(X("³Â·˖ȵɤ·ÆÕªü"));
            try
            {
                switch (i32Set)
                {
                    case 1:
                        {

                            string dateTimeForamt = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern;

                            constText = string.Format(lang.cResourceManager.LoadString(X("ÁĶŇĵ«î±Ô­ïµĦáͫϿѵᶸ")), dtChangedDate.ToString(dateTimeForamt));
                        }
                        break;
                    case 2:
                        constText = string.Format(lang.cResourceManager.LoadString(X("ÞÙϔžʋªζåüÙÜ̶×ö")), dtChangedDate.ToShortTimeString());
                        break;
                    case 3:
                        {
                            string weekDays = string.Empty;
                            var weeklyTrigger = new Microsoft.Win32.TaskScheduler.WeeklyTrigger();
                            // The stored integer is cast straight to the DaysOfTheWeek flags enum,
                            // so each set bit selects a day; a value equal to AllDays takes the
                            // seven-day branch of GetWeekDaysString.
                            weeklyTrigger.DaysOfWeek = (Microsoft.Win32.TaskScheduler.DaysOfTheWeek)i32WeekDaysSetting;
                            weekDays = GetWeekDaysString(weeklyTrigger.DaysOfWeek);
                            constText =
                                string.Format(lang.cResourceManager.LoadString(X("͉͕ͬǕ¨ý³´ÒȪ³ÀùÎпã")), dtChangedDate.ToShortTimeString(),
                                              weekDays);
                        }
                        break;

                    case 4:
                        constText = string.Format(lang.cResourceManager.LoadString(X("ʀʆʞʉʄ¦¥ÂÅĄÅÌãË")), dtChangedDate.ToShortTimeString(), lang.cResourceManager.LoadString(X("·ÖÜÂʴʪ¡¥Ðàè")));
                        break;
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("˟ǢǢǢ̾ͷΟϜ"), ex.Message);
            }
            return constText;
        }
        /// <summary>
        /// Adds a read-only combo box column to the exclusion grid, bound to the
        /// personal-information type table. Its display and value members name fields of that
        /// table.
        /// </summary>
        private void AddUserNameColumn()
        {
            try
            {
                var colocmbUserName = new System.Windows.Forms.DataGridViewComboBoxColumn();
                colocmbUserName.Name = X("ŶżŽžŬŪŭŨłŮŴŮ");
                colocmbUserName.HeaderText = X("ŇŨŨśŜŚŚśŜŕř");
                var oPITypes = new ElreTia.cPersonalInformationType();
                oPITypes.Load(true);
                DataTable userList = new DataTable();
                userList = oPITypes.PersonalInformationTypeTable;

                DataTable uniqueUserList = new DataTable();
                // Drops rows whose field equals the empty string; rows where it is null still
                // pass. CopyToDataTable throws when no rows remain, so an all-empty table leaves
                // the column unadded and only logs the error.
                uniqueUserList = userList.AsEnumerable().Where(row => row.Field<string>(X("āăĆĈā")) != string.Empty).CopyToDataTable();
                oPITypes = null;
                colocmbUserName.DataSource = uniqueUserList;
                colocmbUserName.DisplayMember = X("ĴıļĴļĿĻĺĽķĵ");
                colocmbUserName.ValueMember = X("żźŏŘůŏşżŨ");
                colocmbUserName.ReadOnly = true;
                this.gvExclusionlist.Columns.Add(colocmbUserName);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("ƮƢƬƬƲƦƦÃǶÈ"), ex.Message);
            }
        }
        /// <summary>
        /// Enables or disables the excluded-folder button and repaints it so the new state shows
        /// immediately.
        /// </summary>
        public void enableDisableExcludedFoldeBtn(bool bEnable)
        {
            try
            {
                if (bEnable)
                {
                    this.iuNTaavi6O.Enabled = true;
                    this.iuNTaavi6O.Invalidate();
                }
                else
                {
                    this.iuNTaavi6O.Enabled = false;
                    this.iuNTaavi6O.Invalidate();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("ǽǻǻǾǼǹǶËȺÈ"), ex.Message);
            }

        }

        /// <summary>
        /// Same as the folder-button helper but for the user-list control.
        /// </summary>
        public void enableDisableExcludedListBtn(bool bEnable)
        {
            try
            {
                if (bEnable)
                {
                    lA2kDCTWuU.Enabled = true;
                    lA2kDCTWuU.Invalidate();
                }
                else
                {
                    lA2kDCTWuU.Enabled = false;
                    lA2kDCTWuU.Invalidate();
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("ĘĘěĜĞĕĖĖĚĜĠ"), ex.Message);
            }

        }
        /// <summary>
        /// Click handler for the excluded-folders tab. When that tab (index 1) is already selected
        /// it only gives the button focus, so the grid is not rebuilt on repeated clicks.
        /// </summary>
        private void ExcludedFoldersTab_Click(object sender, EventArgs e)
        {
            try
            {
                ValidateLicenseAndShowFileSystemScan();

                if (EbaTcEHCh3.SelectedIndex == 1)
                {
                    iuNTaavi6O.Select();
                    return;
                }

                // Runs in its own try so that a grid failure is logged but the button reset and
                // tab switch below still happen.
                try
                {
                    // Columns must exist before rows are loaded, because LoadExcludedFolders casts
                    // cell 0 to the button cell type.
                    InitializeExcludedFolderGrid();
                    LoadExcludedFolders();
                    enableDisableExcludedFoldeBtn(false);
                }
                catch (Exception ex)
                {
                    oLogger.WriteLog(X("Ï͸Ͷ̻̪̻²̫ͻͰͲͺ"), ex.Message);
                }

                // Starts from the disabled, default-text state; the count below re-enables the
                // restore button only if exclusions exist.
                ResetExcludedFolderButtons();

                int iCount = 0;
                // A second cScanOptions is loaded just to count the exclusions; it is disposed
                // whether or not Load succeeded.
                var obj = new cScanOptions();
                if (obj.Load())
                {
                    if (obj.FileSystemScanOptions != null && obj.FileSystemScanOptions.ExcludeFolderList != null)
                    {
                        iCount = obj.FileSystemScanOptions.ExcludeFolderList.Count;
                    }
                }
                obj.Dispose();
                obj = null;
                if (iCount > 0)
                {
                    btnRestoreDefaults.Enabled = true;
                    iuNTaavi6O.Text = lang.cResourceManager.LoadString(X("f]Z_Zd[^[[ÅÉÃ"));
                }
                // Switching the tab last means the grid is already filled when it appears.
                EbaTcEHCh3.SelectedIndex = 1;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("VcX^^\\^ZZÅɿɿķ"), ex.Message);
            }
        }
        /// <summary>
        /// Disables the restore-defaults button and resets the folder button text. Returns true
        /// unless a property set throws.
        /// </summary>
        private bool ResetExcludedFolderButtons()
        {
            bool bRetValue = false;
            try
            {

                this.btnRestoreDefaults.Enabled = false;
                this.iuNTaavi6O.Text = lang.cResourceManager.LoadString(X("ģĥĩĤıļĢĢΌϑͿ͕Ή"));

                bRetValue = true;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("ǿǿǽǾǿǸǿǿôûÿ"), ex.Message);
            }
            return bRetValue;
        }
        /// <summary>
        /// Rebuilds the excluded-folder grid from scratch: the button column at index 0, then a
        /// read-only text column at index 1 for the path.
        /// </summary>
        private void InitializeExcludedFolderGrid()
        {
            try
            {
                this.gvExcludedFolders.Columns.Clear();
                AddExcludedFolderButtonColumn();

                this.gvExcludedFolders.Columns.Add(X("ͪͲͪͲͶΪ"), lang.cResourceManager.LoadString(X("l{o|o³{ª}{¬¬³½")));

                this.gvExcludedFolders.Columns[0].Width = 20;
                // The path column fills the remaining width; for a 400-pixel grid it gets 400 - 20
                // - 3 = 377 pixels.
                this.gvExcludedFolders.Columns[1].Width = this.gvExcludedFolders.Width - this.gvExcludedFolders.Columns[0].Width - 3;
                this.gvExcludedFolders.Columns[1].ReadOnly = true;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("xtytyttwwËǻǲ"), ex.Message);
            }
        }
        private void AddExcludedFolderButtonColumn()
        {
            try
            {
                var obtncol = new DataGridViewImageButtonAddColumn();
                obtncol.Name = X("Ὕ᷏ὅὅᷚὌᷩὓᷠᷕ᷍Ὕᷗὓ");
                obtncol.HeaderText = X("ƱÀƹ");

                this.gvExcludedFolders.Columns.Add(obtncol);

            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("ʡʝʕʌʛʒʙʚʗʛʙ"), ex.Message);
            }
        }
        /// <summary>
        /// Fills the grid with one row per excluded folder from the stored scan options. Returns
        /// true even when loading fails or the list is empty; only an exception gives false.
        /// </summary>
        private bool LoadExcludedFolders()
        {
            bool bRetValue = false;
            // Rows are cleared before the try block, so a failed load leaves an empty grid rather
            // than stale rows.
            this.gvExcludedFolders.RowCount = 0;
            try
            {

                var obj = new cScanOptions();
                if (obj.Load())
                {
                    if (obj.FileSystemScanOptions != null && obj.FileSystemScanOptions.ExcludeFolderList != null)
                    {
                        if (obj.FileSystemScanOptions.ExcludeFolderList.Count > 0)
                        {
                            foreach (var oExcludeFolder in obj.FileSystemScanOptions.ExcludeFolderList)
                            {
                                // Each folder grows RowCount by one and then writes to the new
                                // last row at index RowCount - 1.
                                this.gvExcludedFolders.RowCount += 1;
                                this.gvExcludedFolders.Rows[this.gvExcludedFolders.RowCount - 1].Cells[1].Value = oExcludeFolder.Path;
                                ((DataGridViewImageButtonAddCell)this.gvExcludedFolders.Rows[this.gvExcludedFolders.RowCount - 1].Cells[0]).Enabled =
                                    true;
                            }
                        }
                    }
                }
                bRetValue = true;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(string.Format(X("ºÆ˂ÀȿĶƼĵ"), this, ex.Message));
            }
            return bRetValue;
        }
        /// <summary>
        /// Click handler for the history tab: the history buttons start disabled, the grids are
        /// loaded, and the tab is then switched to index 2.
        /// </summary>
        private void HistoryTab_Click(object sender, EventArgs e)
        {
            try
            {
                EnableHistoryButtons(false);
                LoadHistoryGrid();
                LoadDataFormatGrid();
                ValidateLicenseAndShowFileSystemScan();
                EbaTcEHCh3.SelectedIndex = 2;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("ɳɱɱɴɵɵɶɳɺɸɶ"), ex.Message);
            }
        }

        /// <summary>
        /// Sets the delete and export buttons to the same state and repaints both.
        /// </summary>
        private void EnableHistoryButtons(bool bEnable)
        {
            try
            {
                this.btnDelete.Enabled = bEnable;
                this.btnDataExport.Enabled = bEnable;
                this.btnDelete.Invalidate();
                this.btnDataExport.Invalidate();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("«­®­¬¯¯ª®¯³"), ex.Message);
            }
        }
        /// <summary>
        /// Loads the history table from the SQLite database into the grid, creating the database
        /// file first if it does not exist. With AutoGenerateColumns off, only the hand-made
        /// columns below are shown, each bound to a data field by DataPropertyName.
        /// </summary>
        private void LoadHistoryGrid()
        {
            try
            {
                this.gvHistory.AutoGenerateColumns = false;
                this.gvHistory.Columns.Clear();
                string tableName = X("ĩ");

                var oSQLite = new cData();

                if (!oSQLite.IsDatabaseExists())
                    oSQLite.CreateDatabase();

                oSQLite.OpenDatabase();
                // When the table is missing, no query runs and the fallback below supplies an
                // empty table.
                if (oSQLite.IsTableExists(tableName))
                {
                    oSQLite.oSQLitecommand.CommandText = X("ɀȼƱɈɆɈ") + tableName + X("ÃÖÐÂĭ°¯Ã¸°®±ĵ©­¶µ°ºÆ");

                    var dsAllAccessData = new DataSet();
                    var adpAllAccessData = new System.Data.SQLite.SQLiteDataAdapter(oSQLite.oSQLitecommand);
                    // SQLiteDataAdapter.Fill runs the command and puts the result set in the first
                    // table of the DataSet.
                    adpAllAccessData.Fill(dsAllAccessData);

                    this.gvHistory.DataSource = dsAllAccessData.Tables[0];

                }
                oSQLite.CloseDatabase();

                // Only when nothing has been bound does an empty four-column table get bound, so
                // the inserted columns have fields to bind to.
                if (this.gvHistory.DataSource == null)
                {
                    var allAccessData = new DataTable();
                    allAccessData.Columns.Add(X("%22)39,2#/89,3"), typeof(int));
                    allAccessData.Columns.Add(X("%22+)4$(8"), typeof(DateTime));
                    allAccessData.Columns.Add(X("=<64=%>?5;"), typeof(int));
                    allAccessData.Columns.Add(X("\"(29,$9)\"4"), typeof(int));
                    this.gvHistory.DataSource = allAccessData;

                }

                gvHistoryHeader = new cDataGridViewCheckBoxHeaderCell();
                gvHistoryHeader.SetAllSelected(false);

                bool bHeaderSkip = false;
                if (this.gvHistory.Columns.Count > 0)
                {
                    if (this.gvHistory.Columns[0].HeaderCell == gvHistoryHeader)
                    {
                        bHeaderSkip = true;
                    }
                }

                if (!bHeaderSkip)
                {
                    // Column 0 is an unbound check box column whose header cell is
                    // gvHistoryHeader, used to select rows; columns 1 to 4 are bound text columns.
                    this.gvHistory.Columns.Insert(0,
                                                   new System.Windows.Forms.DataGridViewCheckBoxColumn());
                    this.gvHistory.Columns[0].HeaderCell = gvHistoryHeader;
                    this.gvHistory.Columns[0].Width = 25;
                    this.gvHistory.Columns[0].Resizable =
                        System.Windows.Forms.DataGridViewTriState.True;

                    this.gvHistory.Columns.Insert(1,
                                                   new System.Windows.Forms.DataGridViewTextBoxColumn());
                    this.gvHistory.Columns[1].Name = X("¢¤¥©§¥");
                    this.gvHistory.Columns[1].HeaderText = lang.cResourceManager.LoadString(X("@90$;9FA99RRAUQQ"));
                    this.gvHistory.Columns[1].DataPropertyName = X("¢¤¥©§¥");

                    this.gvHistory.Columns.Insert(2,
                                                   new System.Windows.Forms.DataGridViewTextBoxColumn());
                    this.gvHistory.Columns[2].Name = X("±¬ªº¼");
                    this.gvHistory.Columns[2].HeaderText = lang.cResourceManager.LoadString(X("GVKWPQOZJZV["));
                    this.gvHistory.Columns[2].DataPropertyName = X("±¬ªº¼");

                    this.gvHistory.Columns.Insert(3,
                                                   new System.Windows.Forms.DataGridViewTextBoxColumn());
                    this.gvHistory.Columns[3].Name = X("¨ª§­¤¡¬££");
                    this.gvHistory.Columns[3].HeaderText = lang.cResourceManager.LoadString(X("UJHMWPGNTMNV"));
                    this.gvHistory.Columns[3].DataPropertyName = X("¨ª§­¤¡¬££");

                    this.gvHistory.Columns.Insert(4,
                                                   new System.Windows.Forms.DataGridViewTextBoxColumn());
                    this.gvHistory.Columns[4].Name = X("¨­­­¬ª§¤£§");
                    this.gvHistory.Columns[4].HeaderText = lang.cResourceManager.LoadString(X("IDA@9CA>988"));
                    this.gvHistory.Columns[4].DataPropertyName = X("¨­­­¬ª§¤£§");
                }

                if (this.gvHistory.Columns.Count > 0)
                {
                    // Columns 1 and 4 stay bound but hidden, so their values remain in the rows
                    // without showing.
                    this.gvHistory.Columns[1].Width = 50;
                    this.gvHistory.Columns[1].Visible = false;
                    this.gvHistory.Columns[4].Visible = false;
                    this.gvHistory.Columns[3].Width = 100;

                    int scrollBarWidth = 0;
                    // With more than 9 rows a vertical scroll bar is assumed and 16 pixels are
                    // kept for it.
                    if (this.gvHistory.RowCount > 9)
                        scrollBarWidth = 16;
                    // Column 2 takes the rest of the width: for a 600-pixel grid with 12 rows and
                    // 5 columns it is 600 - 25 - 100 - 5 - 16 = 454.
                    this.gvHistory.Columns[2].Width = this.gvHistory.Width -
                                                        this.gvHistory.Columns[0].Width -
                                                        this.gvHistory.Columns[3].Width - this.gvHistory.ColumnCount -
                                                        scrollBarWidth;

                }

                foreach (System.Windows.Forms.DataGridViewColumn column in this.gvHistory.Columns)
                {
                    column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                }

                // Processes pending window messages so the rebuilt grid repaints before the
                // handler goes on.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("ŹŤűŹţŵ"), ex.Message);
            }
        }
        /// <summary>
        /// Handles clicks in the exclusion grid. Header clicks (index -1) are ignored, and only a
        /// click in the button column whose delete cell is in delete state asks for confirmation
        /// and removes the row.
        /// </summary>
        private void UserGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (this.gvExclusionlist.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)))
                    {
                        if (((DataGridViewImageButtonAddCell)this.gvExclusionlist.Rows[e.RowIndex].Cells[X("ŹŤŸŨś")]).DeleteState)
                        {
                            if (cMessageBox.Show(lang.cResourceManager.LoadString(X("ОѨÓП;Ξα;ΖЗѼѦÌύѸÑά;?;ΖȯфΜѶΖΑ;)ΑѦδύŮϛϨΆΔ§Ы")), cGlobal.GetProductName(),
                                              cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.Yes)
                            {
                                // A stored exclusion is removed by id only when cell 3 is editable
                                // and carries a Tag; other rows are just taken out of the grid.
                                if (!this.gvExclusionlist.Rows[e.RowIndex].Cells[3].ReadOnly)
                                {
                                    if (this.gvExclusionlist.Rows[e.RowIndex].Cells[3].Tag != null)
                                    {
                                        // Convert.ToInt32 throws on a Tag that is not numeric,
                                        // which skips the row removal and only logs.
                                        int iContainerId = Convert.ToInt32(this.gvExclusionlist.Rows[e.RowIndex].Cells[3].Tag);
                                        RemoveExclusionById(iContainerId);
                                    }
                                }

                                this.gvExclusionlist.Rows.RemoveAt(e.RowIndex);
                                // If rows remain the control is re-enabled; an emptied grid sends
                                // the user-list controls back to their reset state.
                                if (this.gvExclusionlist.RowCount > 0)
                                {
                                    qqAkVCQFIP.Enabled = true;

                                }
                                else
                                {
                                    ResetUserListControls();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog(X("!! ),8.>?;8."), ex.Message);
            }
        }
    }
}
