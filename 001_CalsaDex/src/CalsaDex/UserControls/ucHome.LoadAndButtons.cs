/*
 * Drives the home control of a scan wizard whose current step lives in the static
 * frmMains.oCurrentStep. The start-scan handler first runs a registration check that may show a
 * nag and stop, then, for auto-scan or first-install parameters or the named button, forces the
 * step to scan-area before switching on the step to save settings, call startScanning and show
 * screen (5, 5, 0). The back handler moves the step one stage and toggles the nav buttons and tab
 * indexes to match. Load reads the last scan summary, picks the fix-button layout and sets
 * tooltips. Most handlers catch exceptions and write them to cGlobal.Logger instead of rethrowing.
 */
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using CalsaDex.lang;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucHome : UserControl
    {
        /// <summary>
        /// Static wrapper over dtSpyFixEngineItems, so every ucHome instance reads and writes the
        /// same exclusion table. The start-scan handler clears it before each scan and, on the
        /// scan-type step, replaces it with the personal vault's exclude list.
        /// </summary>
        public static DataTable ExclusionListInRecentScan
        {
            get { return dtSpyFixEngineItems; }
            set { dtSpyFixEngineItems = value; }
        }


        #region scanType

        /// <summary>
        /// Start-scan entry point, usable as a click handler or called with a null or non-button
        /// sender. Runs in three stages: registration check (may return early), optional step
        /// override, then a switch on the current step. Only the scan-type and scan-area steps
        /// start a scan; the others fall through with no effect.
        /// </summary>
        public void cBtnCompleteScan_Click(object sender, EventArgs e)
        {

            #region  ret check
            try
            {
                // French-language check. An unregistered one-time-email setup is stopped when
                // OneTimeFreeCleaning is exactly "false". Other unregistered setups are stopped
                // once ParseDateToTimeInHours exceeds 24: 25 hours shows the nag, 24 does not.
                // Each stop returns before any flags or scan state change.
                if(cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString() == "fr") {
                    if (ElreTia.cGlobal.cRegDetails.IsRegistered == false)
                    {

                        if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "false")
                            {
                                cGlobal.MainForm.showAfterOneTimeFreeCleanNag();
                                return;
                            }
                        }
                        else if (ucScanner.ParseDateToTimeInHours() >24)
                        {
                            cGlobal.MainForm.showAfterFreeCleanNag();
                            return;
                        }
                    }
                }
                else
                {
                    // Non-French check. Only the one-time-email setup type is gated, and only when
                    // OneTimeFreeCleaning equals "true". The string comparison is exact and
                    // case-sensitive, so "True" would not match and the scan would go ahead.
                    if (ElreTia.cGlobal.cRegDetails.IsRegistered == false)
                    {

                        if (ElreTia.cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {

                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "true")
                            {

                                cGlobal.MainForm.showAfterOneTimeFreeCleanNag();
                                return;
                            }
                        }
                     
                    }


                }

                    // Reached only when no nag returned. Both flags are reset to false before a
                    // new scan. Clear empties the shared table in place, so any holder of the same
                    // reference sees it empty. The null check covers the static table never having
                    // been assigned.
                    cGlobal.eVTGQo035M5 = false;
                    cbgjsSWe7f = false;
                if (ExclusionListInRecentScan != null)
                {
                    ExclusionListInRecentScan.Clear();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the registration check is only logged. Control then
                // continues into the scan-start code below, so an exception here does not block
                // the scan.
                cGlobal.Logger.WriteLog("Error In registeration check", ex.ToString());
            }

           

            try
            {
                try
                {
                    // The cast yields null for any sender that is not a cMultiResButton, which the
                    // null check in the condition allows for. The override fires for the auto-scan
                    // parameter, a sender named cBtnCompleteScan, or the first-install parameter
                    // together with "RerunSilently". It sets the step to enumSScanArea, so the
                    // switch below runs the default-location scan. Any other sender leaves the
                    // step as it was, so on the scan-type step custom settings are used instead.
                    cMultiResButton btnSender = sender as cMultiResButton;
                    if (cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_AUTOSCAN) || (btnSender != null && btnSender.Name == "cBtnCompleteScan") || (cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_FIRSTINSTALL) && cGlobal.PARAM_LIST.Contains("RerunSilently")))
                    {
                        MakeHomeScreenVisible();
                        AddBeatenScannerTracesEntry();
                        cGlobal.ujfGQDPdxQ0 = false;
                        frmMains.oCurrentStep = frmMains.enumSetps.enumSScanArea;
                        cNBResult.Enabled = false;
                        cNBResult.Visible = true;
                        cNBScanning.Enabled = false;
                        cNBScanning.Visible = true;
                        cNBSummary.Enabled = true;
                        cNBSummary.Visible = true;
                        cNBWhatToSearch.Visible = false;
                        cNBWhatToSearch.Enabled = false;
                        lblScanIdentities.Visible = false;
                        lblScanIdentitiesText.Visible = false;
                        linkReadMore.Visible = false;
                        // The full-scan radio button is set before SelectionChange runs, so that
                        // call sees the full-scan choice.
                        rbFullScan.Checked = true;
                        SelectionChange();

                    }
                }
                catch (Exception ex)
                {
                    cGlobal.Logger.WriteLog("Error In cBtnCompleteScan_Click while **auto cicking start scan btn " + ex.Message);
                }

                // Welcome, scan-result and finish cases are no-ops. A click on those steps only
                // has whatever effect the override block above produced.
                switch (frmMains.oCurrentStep)
                {

                    #region welcome
                    case frmMains.enumSetps.enumSWelcome:

                        break;
                    #endregion

                    #region scantype
                    case frmMains.enumSetps.enumSScanType:

                        try
                        {
                            // Custom scan path. Nothing starts unless SaveCustomScanSettings
                            // returns true. When chkOption is checked and RowsValidate fails, the
                            // method returns early and skips the reset of IsAllowFromCustome_Vault
                            // further down.
                            cGlobal.MainForm.LOG__CREATE_LOG_FIRST_TIME = true;
                            IsLastScannedDefault = false;
                            if (SaveCustomScanSettings() == true)
                            {
                                cGlobal.ujfGQDPdxQ0 = false;

                                // The exclusion list is replaced from the vault before row
                                // validation. It therefore holds the new list even when validation
                                // later stops the scan.
                                ExclusionListInRecentScan = ucPersonalVault1.excludeItemsList();


                                if (ucPersonalVault1.chkOption.Checked == true)
                                {
                                    bool scanSelectedItemsCheck = ucPersonalVault1.RowsValidate();
                                    if (scanSelectedItemsCheck == false)
                                    {
                                        return;
                                    }
                                }

                                // The scan starts only while IsAllowFromCustome_Vault is true. The
                                // flag is set back to true right after, so a false value set
                                // elsewhere blocks just one click. For example: false → no scan,
                                // flag becomes true → the next click scans.
                                if (cGlobal.IsAllowFromCustome_Vault == true)
                                {

                                    startScanning();
                                    cGlobal.MainForm.ShowScreen(5, 5, 0);

                                    // Copies the form's bCreateLog choice into
                                    // IsLog_CreateLogChecked once the scan has started.
                                    cGlobal.MainForm.IsLog_CreateLogChecked = cGlobal.MainForm.bCreateLog;
                                    UpdateSummaryPage();

                                }
                                cGlobal.IsAllowFromCustome_Vault = true;
                            }



                        }
                        catch (Exception ex)
                        {
                            cGlobal.Logger.WriteLog("Error In cBtnCompleteScan_Click while set LOG__CREATE_LOG_FIRST_TIME ", ex.Message);
                        }
                        break;
                    #endregion

                    #region scanArea
                    case frmMains.enumSetps.enumSScanArea:
                        try
                        {
                            // MainForm is resolved from Parent only when unset. If Parent is not a
                            // frmMains, the cast gives null and the next line throws into this
                            // catch. The MainForm calls after the try block then throw to the
                            // outer handler, which logs them.
                            if (cGlobal.MainForm == null)
                            {
                                cGlobal.MainForm = this.Parent as frmMains;
                            }
                            cGlobal.MainForm.LOG__CREATE_LOG_FIRST_TIME = true;
                        }
                        catch (Exception ex)
                        {
                            cGlobal.Logger.WriteLog("Error In cBtnCompleteScan_Click  ", ex.Message);
                        }



                        // Marks this run as a default scan and loads the default locations before
                        // startScanning, so the scan runs on those locations. SaveUISetting runs
                        // last, after the screen switch.
                        IsLastScannedDefault = true;
                        LoadDefaultScanLocations();
                        startScanning();
                        cGlobal.MainForm.ShowScreen(5, 5, 0);
                        cGlobal.MainForm.IsLog_CreateLogChecked = cGlobal.MainForm.bCreateLog;
                        SaveUISetting();
                        break;
                    #endregion

                    #region scanresult
                    case frmMains.enumSetps.enumSScanResult:

                        break;
                    #endregion

                    #region finish
                    case frmMains.enumSetps.enumSFinish:

                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error In cBtnCompleteScan_Click ", ex.Message);
            }
            #endregion
        }
        #endregion
        #region load events

        /// <summary>
        /// Sets the welcome layout in one of two states. Shown: yYNzjrrPGW at (155, 36), with
        /// btnWelcomeFixNow and kQCGAtITZQ7 visible. Hidden: (155, 55), both invisible. When
        /// bOnlyScan25Per is set and OneTimeCleanDateTime is non-empty, no branch runs and the
        /// layout stays as it was. With bOnlyScan25Per, an empty date and the one-time-email setup,
        /// isbtn7Fup is ignored: for example, results found but OneTimeFreeCleaning "true" still
        /// gives the hidden state.
        /// </summary>
        private void hideBtnFix(bool isbtn7Fup)
        {
            try
            {
                if (cGlobal.bOnlyScan25Per)
                {
                    if (cGlobal.oSQLiteDB.OneTimeCleanDateTime == null || cGlobal.oSQLiteDB.OneTimeCleanDateTime == "")
                    {
                      
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "true")
                            {
                                this.yYNzjrrPGW.Location = new System.Drawing.Point(155, 55);
                                this.btnWelcomeFixNow.Visible = false;
                                this.kQCGAtITZQ7.Visible = false;
                            }
                            else
                            {
                                this.yYNzjrrPGW.Location = new System.Drawing.Point(155, 36);
                                this.btnWelcomeFixNow.Visible = true;
                                this.kQCGAtITZQ7.Visible = true;
                            }
                        }
                        else
                        {
                            if (isbtn7Fup)
                            {
                                this.yYNzjrrPGW.Location = new System.Drawing.Point(155, 36);
                                this.btnWelcomeFixNow.Visible = true;
                                this.kQCGAtITZQ7.Visible = true;
                            }
                            else
                            {
                                this.yYNzjrrPGW.Location = new System.Drawing.Point(155, 55);
                                this.btnWelcomeFixNow.Visible = false;
                                this.kQCGAtITZQ7.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    if (isbtn7Fup)
                    {
                        this.yYNzjrrPGW.Location = new System.Drawing.Point(155, 36);
                        this.btnWelcomeFixNow.Visible = true;
                        this.kQCGAtITZQ7.Visible = true;
                    }
                    else
                    {
                        this.yYNzjrrPGW.Location = new System.Drawing.Point(155, 55);
                        this.btnWelcomeFixNow.Visible = false;
                        this.kQCGAtITZQ7.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error oninitialize ucHome User Control hideBtnFix" + ex.Message);
            }


        }
        /// <summary>
        /// ToolTip delays are in milliseconds: popups stay 5 s, appear after 0.1 s and reshow after
        /// 0.5 s. ShowAlways lets them appear even when the control is not active.
        /// </summary>
        private void tooltipSetting()
        {
            try
            {
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 100;
                toolTip1.ReshowDelay = 500;
                toolTip1.IsBalloon = true;
                toolTip1.ShowAlways = true;
                // On OS major version 10 the Internet Explorer checkbox gets the Edge tooltip
                // string. Every other version gets the Internet Explorer string.
                if (System.Environment.OSVersion.Version.Major == 10)
                {
                    toolTip1.SetToolTip(this.what2search_chkInternetExplorer, cResourceManager.LoadString("ucHome_what2search_chkEdge_tooltip"));
                }
                else
                {
                    toolTip1.SetToolTip(this.what2search_chkInternetExplorer, cResourceManager.LoadString("ucHome_what2search_chkInternetExplorer_tooltip"));
                }

                toolTip1.SetToolTip(this.what2search_chkFirefox, cResourceManager.LoadString("ucHome_what2search_chkFirefox_tooltip"));
                toolTip1.SetToolTip(this.what2search_chkChrome, cResourceManager.LoadString("ucHome_what2search_chkChrome_tooltip"));

                toolTip1.SetToolTip(this.what2search_chkOpera, cResourceManager.LoadString("ucHome_what2search_chkOpera_tooltip"));
                toolTip1.SetToolTip(this.what2search_chkMicrosoftOutlook, cResourceManager.LoadString("ucHome_what2search_chkOutLook_tooltip"));
                toolTip1.SetToolTip(this.what2search_chkFileSystem, cResourceManager.LoadString("ucHome_what2search_chkFileSystem_tooltip"));
                toolTip1.SetToolTip(this.what2Search_chkRegsitry, cResourceManager.LoadString("ucHome_what2Search_chkRegsitry_tooltip"));
                toolTip1.SetToolTip(this.chkScanAttachments, cResourceManager.LoadString("chk_CrtSidedMesg_tooltip"));
                toolTip1.SetToolTip(this.chkCreditCard, cResourceManager.LoadString("ucHome_EnableSummaryAfterCompleting_tooltip"));
                toolTip1.SetToolTip(this.chkSocialSecNo, cResourceManager.LoadString("chkExcludeCritical_tooltip"));
                toolTip1.SetToolTip(this.chkTelephone, cResourceManager.LoadString("CheckScheduleIfFound_tooltip"));
                toolTip1.SetToolTip(this.chkSearchVault, cResourceManager.LoadString("ucHome_cCheck_tooltip"));
                toolTip1.SetToolTip(this.chkAddToVault, cResourceManager.LoadString("chk_ShredWipe_tooltip"));
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error oninitialize ucHome User Control", ex.Message);
            }
        }

        /// <summary>
        /// Load sequence. PvTimer is started with a 30-second interval only when the first tab is
        /// selected at load. The footer is hidden before the summary loads.
        /// </summary>
        public void ucHome_Load(object sender, EventArgs e)
        {
            try
            {
                if (cTabControl.SelectedIndex == 0)
                {
                    PvTimer.Interval = 30000;
                    PvTimer.Start();
                }

                cplFooterMain.Visible = false;
                LoadLastScanSummary();
                // totalIDCount is read after LoadLastScanSummary, so that call must come first. A
                // value below 1 hides the fix button.
                if (totalIDCount < 1)
                {
                    hideBtnFix(false);
                }
                else
                {
                    // A count of 1 or more passes true, so hideBtnFix shows the fix button, except
                    // in the bOnlyScan25Per one-time-email branch, which ignores the argument.
                    hideBtnFix(true);

                }
                // Tooltips are set last. Because the whole method shares one try block, a failure
                // in the summary or layout steps skips them.
                tooltipSetting();
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error oninitialize ucHome User Control", ex.Message);
            }

        }
        #endregion



        #region wizard menu events

        /// <summary>
        /// Steps the wizard back by the current step. Scan-type goes to scan-area on tab 1.
        /// Scan-area goes to welcome on tab 0 with the footer and intro labels shown. Scan-result
        /// goes to scan-type. Welcome and finish do nothing. Each case updates oCurrentStep
        /// together with both tab indexes, so those three values must be changed together when
        /// adding a step.
        /// </summary>
        private void cbtnBack_Click(object sender, EventArgs e)
        {
            try
            {
                switch (frmMains.oCurrentStep)
                {
                    #region welcome
                    case frmMains.enumSetps.enumSWelcome:


                        break;
                    #endregion

                    #region scantype
                    case frmMains.enumSetps.enumSScanType:


                        cNBResult.Enabled = true;
                        cNBResult.Visible = true;
                        cNBScanning.Enabled = false;
                        cNBScanning.Visible = true;
                        cNBSummary.Enabled = false;
                        cNBSummary.Visible = true;
                        cNBWhatToSearch.Enabled = true;
                        cNBWhatToSearch.Visible = true;

                        // MakeHomeScreenVisible runs before the tab indexes change, then the step
                        // is set to scan-area and the result nav button is marked selected.
                        MakeHomeScreenVisible();
                        cTabControl.SelectedIndex = 1;
                        clujrnoCO5.SelectedIndex = 1;
                        frmMains.oCurrentStep = frmMains.enumSetps.enumSScanArea;
                        cNBResult.Selected = true;
                        cbtnBack.Visible = true;

                        cbtnStartScan.Visible = true;
                        cBtnPrivacyIdScan.Visible = false;


                        break;
                    #endregion

                    #region scanArea
                    case frmMains.enumSetps.enumSScanArea:


                        cNBResult.Enabled = false;
                        cNBResult.Visible = false;
                        cNBScanning.Enabled = false;
                        cNBScanning.Visible = false;
                        cNBSummary.Enabled = false;
                        cNBSummary.Visible = false;
                        cNBWhatToSearch.Enabled = false;
                        cNBWhatToSearch.Visible = false;
                        lblScanIdentities.Visible = true;
                        lblScanIdentitiesText.Visible = true;
                        linkReadMore.Visible = true;

                        // The footer is made visible before switching to tab 0, matching the
                        // welcome layout that ucHome_Load leaves hidden.
                        MakeFooterVisible();

                        cTabControl.SelectedIndex = 0;
                        clujrnoCO5.SelectedIndex = 0;

                        frmMains.oCurrentStep = frmMains.enumSetps.enumSWelcome;
                        // The back button is hidden on the welcome step because that case has
                        // nowhere earlier to go. Refresh repaints it at once.
                        cbtnBack.Visible = false;
                        cbtnBack.Refresh();
                        cbtnStartScan.Visible = true;
                        cBtnPrivacyIdScan.Visible = false;
                        break;
                    #endregion

                    #region scanresult
                    case frmMains.enumSetps.enumSScanResult:


                        cNBResult.Enabled = false;
                        cNBResult.Visible = false;
                        cNBScanning.Enabled = false;
                        cNBScanning.Visible = false;
                        cNBSummary.Enabled = false;
                        cNBSummary.Visible = false;
                        cNBWhatToSearch.Enabled = false;
                        cNBWhatToSearch.Visible = false;
                        lblScanIdentities.Visible = true;
                        lblScanIdentitiesText.Visible = true;
                        linkReadMore.Visible = true;
                        cTabControl.SelectedIndex = 1;
                        // Tab 1 with inner index 0 is the pairing this case uses for the scan-type
                        // step. The scanning nav button is marked selected to match.
                        clujrnoCO5.SelectedIndex = 0;
                        frmMains.oCurrentStep = frmMains.enumSetps.enumSScanType;
                        cNBScanning.Selected = true;
                        cbtnBack.Visible = true;
                        break;
                    #endregion

                    #region finish
                    case frmMains.enumSetps.enumSFinish:


                        break;
                        #endregion
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error In Onclick cNavigateButton ", ex.Message);
            }
        }

        #endregion

        #region what to search event


        private void what2search_chkFileSystem_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                // iYIzsCl2uB is enabled exactly when the file-system checkbox is checked, and
                // disabled whenever it is unchecked.
                iYIzsCl2uB.Enabled = what2search_chkFileSystem.Checked;

            }
            catch (Exception err)
            {
                cGlobal.Logger.WriteLog("Error In what2search_chkFileSystem_CheckedChanged ", err.Message);
            }
        }
        /// <summary>
        /// Writes 0 (false) or 1 (true) into cell index 4 of every result row. In the layout built
        /// by dataGridViewSetting, index 4 is "Checkex": Add=0, SensitivityLevel=1, srchPath=2,
        /// Type=3, Checkex=4. Reordering or inserting columns there would make this write to a
        /// different column.
        /// </summary>
        private void setExcludeAll(bool bExclude)
        {
            try
            {
                if (bExclude == false)
                {
                    foreach (DataGridViewRow row in dgvResults.Rows)
                    {
                        row.Cells[4].Value = 0;
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in dgvResults.Rows)
                    {
                        row.Cells[4].Value = 1;
                    }
                }


            }
            catch (Exception err)
            {
                cGlobal.Logger.WriteLog("Error In cRadioButton1_CheckedChanged ", err.Message);
            }
        }

        #endregion

        #region datagrid functions
        /// <summary>
        /// Clearing the columns first lets this be called again without duplicating them. Column
        /// order here fixes the indexes that setExcludeAll relies on.
        /// </summary>
        private void dataGridViewSetting()
        {
            try
            {
                dgvResults.Columns.Clear();
                DataGridViewImageButtonAddColumn check = new DataGridViewImageButtonAddColumn();

                check.Name = "Add";
                check.HeaderText = "";
                dgvResults.Columns.Add(check);
                check.Width = 20;
                DataGridViewComboBoxColumn com = new DataGridViewComboBoxColumn();
                com.Name = "SensitivityLevel";
                com.HeaderText = "Search Sensitivity Level";
                // The combo column stores the integer "Value" and displays "Text" from
                // cmbDatasource. The column is hidden, so the values are kept without being shown.
                com.DataSource = cmbDatasource();
                com.DisplayMember = "Text";
                com.ValueMember = "Value";


                dgvResults.Columns.Add(com);
                com.Width = 130;
                com.Visible = false;
                // Columns.Add returns the new column's index. c is reused to reach the hidden
                // srchPath column and to size the Type column.
                int c = -1;
                c = dgvResults.Columns.Add("srchPath", "srchPath");
                dgvResults.Columns[c].Visible = false;
                c = dgvResults.Columns.Add("Type", "Identity Categories");
                dgvResults.Columns[c].Width = 382;
                DataGridViewCheckBoxColumn Chk = new DataGridViewCheckBoxColumn();
                Chk.Name = "Checkex";
                Chk.HeaderText = "Exclude";
                Chk.Width = 68;
                dgvResults.Columns.Add(Chk);
            }
            catch (Exception e)
            {

                cGlobal.Logger.WriteLog("dataGridViewSetting", e.Message);
            }
        }
        /// <summary>
        /// Builds a six-row value/text table with values 0 through 5 in order. The first two texts
        /// come from the resource manager; the rest are literal strings. On an exception the partly
        /// filled table is returned, so callers get rows 0..n rather than null.
        /// </summary>
        private DataTable cmbDatasource()
        {
            DataTable table = new DataTable();
            try
            {
                table.Columns.Add("Value", typeof(int));
                table.Columns.Add("Text", typeof(string));
                DataRow r3 = table.NewRow();
                r3["Text"] = cResourceManager.LoadString("sslvl_5_h");
                r3["Value"] = 0;
                table.Rows.Add(r3);
                DataRow r = table.NewRow();
                r["Text"] = cResourceManager.LoadString("sslvl_4_h");
                r["Value"] = 1;
                table.Rows.Add(r);
                DataRow r1 = table.NewRow();
                r1["Text"] = "Med";
                r1["Value"] = 2;
                table.Rows.Add(r1);
                DataRow r4 = table.NewRow();
                r4["Text"] = "Low";
                r4["Value"] = 3;
                table.Rows.Add(r4);
                DataRow r5 = table.NewRow();
                r5["Text"] = "sslvl_1_h";
                r5["Value"] = 4;
                table.Rows.Add(r5);
                DataRow r2 = table.NewRow();
                r2["Text"] = "sslvl_0_h";
                r2["Value"] = 5;
                table.Rows.Add(r2);
            }
            catch (Exception e)
            {

                cGlobal.Logger.WriteLog("cmbDatasource", e.Message);
            }
            return table;
        }
        #endregion
        #region vault event
        /// <summary>
        /// The add-to-vault checkbox starts unchecked and disabled. It is enabled only when the
        /// vault's master table has at least one row and the scan options load returns true. The
        /// saved AddToVault value is then applied, so an empty vault always leaves it disabled.
        /// </summary>
        private void Vaultchk()
        {
            try
            {
                ElreTia.cPersonalInformationVault objPersonalVault = new ElreTia.cPersonalInformationVault();
                objPersonalVault.Load();
                chkAddToVault.Checked = false;
                chkAddToVault.Enabled = false;
                if (objPersonalVault.VaultMasterTable != null && objPersonalVault.VaultMasterTable.Rows.Count > 0)
                {
                    ElreTia.cScanOptions objScanOptions = new ElreTia.cScanOptions();
                    if (objScanOptions.Load() == true)
                    {
                        chkAddToVault.Enabled = true;
                        chkAddToVault.Checked = objScanOptions.AddToVault;
                    }
                    // Both option objects are disposed and the locals cleared once their values
                    // have been copied to the checkbox.
                    objScanOptions.Dispose();
                    objScanOptions = null;
                }
                objPersonalVault.Dispose();
                objPersonalVault = null;
            }
            catch (Exception e)
            {

                cGlobal.Logger.WriteLog("GetLastSetting1", e.Message);
            }
        }
        #endregion
        #region thunderbird event
        /// <summary>
        /// The attachments option is enabled when Outlook or Thunderbird is checked. When neither
        /// is checked it is disabled and also unchecked, so a disabled box never keeps a stale
        /// checked state. Example: Outlook false, Thunderbird true gives flag false, so the option
        /// is enabled.
        /// </summary>
        private void setMailOptionState()
        {
            try
            {
                bool flag = !(what2search_chkMicrosoftOutlook.Checked | what2search_chkThunderbird.Checked);
                if (!flag)
                {
                    chkScanAttachments.Enabled = true;
                }
                else
                {
                    chkScanAttachments.Enabled = false;
                    chkScanAttachments.Checked = false;
                }
            }
            catch (Exception err)
            {
                cGlobal.Logger.WriteLog("Error In setMailOptionState ", err.Message);
            }
        }
        #endregion

        #region static ucHome



        /// <summary>
        /// Returns the static ucHomeObj as it stands. This method creates nothing, so the result is
        /// whatever that field was last set to.
        /// </summary>
        public static ucHome getInstance()
        {

            return ucHomeObj;
        }
        #endregion
    }

}
