/*
 * Runs the home control's scan wizard. The Continue or Start handler first checks language,
 * registration and free-clean state, and it may show a nag screen and stop there. Otherwise it
 * advances the step held in frmMains.oCurrentStep and switches navigation items, tabs, footer and
 * buttons to suit that step. Leaving the welcome step loads preferences: it checks which browsers
 * and mail clients are installed, fills the vault list and copies saved scan options onto the
 * enabled checkboxes. Leaving the scan-area step requires ValidateStuffToScan to pass.
 * saveCustomVaultInformation gathers edited vault grid rows into a custom vault object kept in
 * cGlobal.oWhat2Search.
 */
using ElreTia;
using Microsoft.Win32;
using CalsaDex.lang;
using System;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucHome : UserControl
    {
        #region Methods

        /// <summary>
        /// Each click reads the current step, does that step's work and then writes the next step.
        /// Successful clicks therefore cycle Welcome, ScanArea, ScanType, Finish and back to
        /// ScanArea, while ScanResult leaves the step as it is.
        /// </summary>
        internal void cbtnContinue_Click(object sender, EventArgs e)
        {
            // English users who are not registered take one of two paths. The one-time email setup
            // is blocked once the free clean is marked used, and any other setup type is blocked
            // once ParseDateToTimeInHours exceeds 24, so 30 stops here while exactly 24 goes on.
            if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == "en")
            {
                if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                {
                    if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                    {
                        if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "ONE_TIME_FREE_CLEAN_USED")
                        {
                            cGlobal.MainForm.showAfterOneTimeFreeCleanNag();
                            return;
                        }
                    }
                    else if (ucScanner.ParseDateToTimeInHours() > 24d)
                    {
                        cGlobal.MainForm.showAfterFreeCleanNag();
                        return;
                    }
                }
            }
            else if (!ElreTia.cGlobal.cRegDetails.IsRegistered
                && ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER
                && cGlobal.oSQLiteDB.OneTimeFreeCleaning == "ONE_TIME_FREE_CLEAN_USED")
            {
                // For other languages only the one-time email rule applies, and the elapsed-hours
                // limit is not checked.
                cGlobal.MainForm.showAfterOneTimeFreeCleanNag();
                return;
            }

            // A sender that is not a cMultiResButton leaves AcceptButton null. The inner catch
            // then swallows the failed Text read, so the current step is kept.
            cMultiResButton AcceptButton = null;
            try
            {
                try
                {
                    AcceptButton = sender as cMultiResButton;

                    // A button whose text equals the localized start-scan string restarts the
                    // wizard at Welcome, whatever step it was on.
                    if (AcceptButton.Text == lang.cResourceManager.LoadString("IDS_SYS_START_SCAN"))
                    {
                        frmMains.oCurrentStep = frmMains.enumSetps.enumSWelcome;
                    }
                }
                catch
                { }

                switch (frmMains.oCurrentStep)
                {
                    // Welcome step: shows the results, scanning, summary and what-to-search
                    // navigation items, enables only results and what-to-search, and opens the
                    // custom scan view on tab 1.
                    case frmMains.enumSetps.enumSWelcome:
                        cNBResult.Enabled = true;
                        cNBResult.Visible = true;
                        lblScanIdentities.Visible = false;
                        lblScanIdentitiesText.Visible = false;
                        linkReadMore.Visible = false;

                        cNBScanning.Enabled = false;
                        cNBScanning.Visible = true;

                        cNBSummary.Enabled = false;
                        cNBSummary.Visible = true;

                        cNBWhatToSearch.Enabled = true;
                        cNBWhatToSearch.Visible = true;
                        linkReadMore.Visible = false;

                        clujrnoCO5.SelectedIndex = 1;

                        MakeHomeScreenVisible();

                        // This fills the area checkboxes and search options from the saved scan
                        // options before the user sees the scan-area page.
                        loadPreferences();

                        // The step is advanced here, so the next click is handled as ScanArea and
                        // validates the chosen areas.
                        frmMains.oCurrentStep = frmMains.enumSetps.enumSScanArea;

                        cNBResult.Selected = true;

                        cbtnBack.Enabled = true;
                        cbtnBack.Visible = true;
                        cBtnCompleteScan.Visible = false;
                        cbtnBack.Refresh();
                        cbtnStartScan.Text = lang.cResourceManager.LoadString("txtContinue");
                        rbCustomScan.Checked = true;
                        cTabControl.SelectedIndex = 1;
                        cplFooterMain.Visible = true;
                        cplFooterMain.BringToFront();
                        SelectionChange();
                        // Lets pending window messages run so the rebuilt page is painted before a
                        // possible automatic scan starts.
                        Application.DoEvents();
                        // The parameter list is checked first, so the button name is read only
                        // when the autoscan parameter is present. The scan then runs only when the
                        // click came from cbtnStartScan, and it is called with null sender and
                        // args.
                        if ((ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_AUTOSCAN) && (AcceptButton.Name == "cbtnStartScan")))
                        {
                            cBtnCompleteScan_Click(null, null);
                        }
                        break;

                    // ScanType step: the navigation items are enabled first, but the rest runs
                    // only when SaveCustomScanSettings returns true. When it returns false the
                    // step stays ScanType and the next click tries again.
                    case frmMains.enumSetps.enumSScanType:
                        cNBResult.Enabled = true;
                        cNBResult.Visible = true;

                        cNBScanning.Enabled = true;
                        cNBScanning.Visible = true;

                        cNBSummary.Enabled = true;
                        cNBSummary.Visible = true;

                        MakeHomeScreenVisible();
                        lblScanIdentities.Visible = false;
                        lblScanIdentitiesText.Visible = false;
                        linkReadMore.Visible = false;

                        if (this.SaveCustomScanSettings())
                        {
                            cNBWhatToSearch.Selected = true;
                            cTabControl.SelectedIndex = 0;

                            ScanChildTab.SelectedIndex = 3;
                            nNYztVyM1w.Visible = true;
                            chkCreditCard.Visible = false;
                            // The vault save handler gets the same sender and args as this click.
                            ucPersonalVault1.PvCbtnSave_Click(sender, e);

                            // In order: area selections go onto loaded options, then the last scan
                            // summary is loaded, then the summary details are filled. The step
                            // then moves to Finish and the start button becomes a close button.
                            this.applyScanAreaSelections();
                            LoadLastScanSummary();
                            FillSummaryDetails();

                            frmMains.oCurrentStep = frmMains.enumSetps.enumSFinish;
                            cbtnBack.Visible = false;
                            BGlzL6tQPa.Visible = false;
                            cbtnStartScan.Text = lang.cResourceManager.LoadString("IDS_SYS_CLOSE");
                        }
                        break;

                    // ScanArea step: the navigation and label changes below are made before
                    // validation. A failed validation returns with those changes kept and the step
                    // unchanged.
                    case frmMains.enumSetps.enumSScanArea:
                        cNBResult.Enabled = false;
                        cNBResult.Visible = true;

                        cNBScanning.Enabled = true;
                        cNBScanning.Visible = true;

                        cNBSummary.Enabled = false;
                        cNBSummary.Visible = true;

                        MakeHomeScreenVisible();
                        lblScanIdentities.Visible = false;
                        lblScanIdentitiesText.Visible = false;
                        linkReadMore.Visible = false;
                        if (!ValidateStuffToScan())
                        {
                            return;
                        }

                        nNYztVyM1w.Visible = true;
                        nNYztVyM1w.BringToFront();
                        cNBScanning.Selected = true;
                        cTabControl.SelectedIndex = 1;
                        clujrnoCO5.SelectedIndex = 0;
                        cbtnStartScan.Visible = false;
                        cBtnPrivacyIdScan.Visible = true;

                        // Before the vault grid refreshes in custom mode, the shared removed-data
                        // list is cleared. The grid is hidden during f_RefreshData and shown again
                        // once it finishes.
                        ElreTia.cPersonalInformationVault.mRemovedData.Clear();
                        ucPersonalVault1.isCustom = true;
                        ucPersonalVault1.PvGvDetails.Visible = false;
                        ucPersonalVault1.f_RefreshData();
                        ucPersonalVault1.PvGvDetails.Visible = true;

                        // The vault option checkbox starts unchecked each time this step is
                        // entered.
                        ucPersonalVault1.chkOption.Checked = false;

                        frmMains.oCurrentStep = frmMains.enumSetps.enumSScanType;
                        cGlobal.ujfGQDPdxQ0 = false;
                        break;

                    // ScanResult step: only changes which items and labels are shown and leaves
                    // the step unchanged.
                    case frmMains.enumSetps.enumSScanResult:
                        cNBResult.Enabled = false;
                        cNBResult.Visible = false;

                        cNBScanning.Enabled = false;
                        cNBScanning.Visible = false;

                        cNBSummary.Enabled = true;
                        cNBSummary.Visible = true;

                        cNBWhatToSearch.Visible = false;
                        cNBWhatToSearch.Enabled = false;
                        lblScanIdentities.Visible = false;
                        lblScanIdentitiesText.Visible = false;
                        linkReadMore.Visible = false;

                        break;

                    // Finish step: hides the wizard navigation, shows the identity labels and
                    // footer, and returns both tab controls to index 0. It sets the step back to
                    // ScanArea and puts the start-scan and complete-scan buttons back.
                    case frmMains.enumSetps.enumSFinish:
                        cNBResult.Enabled = false;
                        cNBResult.Visible = false;

                        cNBScanning.Enabled = false;
                        cNBScanning.Visible = false;

                        cNBSummary.Enabled = false;
                        cNBSummary.Visible = false;
                        cNBWhatToSearch.Visible = false;
                        cNBWhatToSearch.Enabled = false;
                        lblScanIdentities.Visible = true;
                        lblScanIdentitiesText.Visible = true;
                        linkReadMore.Visible = true;
                        MakeFooterVisible();
                        cTabControl.SelectedIndex = 0;
                        ScanChildTab.SelectedIndex = 0;
                        frmMains.oCurrentStep = frmMains.enumSetps.enumSScanArea;
                        cbtnBack.Visible = false;
                        cbtnBack.Refresh();
                        cBtnPrivacyIdScan.Visible = false;
                        cBtnCompleteScan.Visible = true;
                        cbtnStartScan.Visible = true;
                        cbtnStartScan.Text = lang.cResourceManager.LoadString("IDS_STARTSCANONLY");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failure partway through can leave
                // the controls partly updated and the step unchanged.
                cGlobal.Logger.WriteLog("cbtnContinue_Click()", ex.Message);
            }
        }

        /// <summary>
        /// Installed-application detection runs first. Checkboxes for missing applications are then
        /// disabled and unchecked, and the saved values below skip them. Nothing is copied when
        /// Load returns false. setMailOptionState sits outside the try, so it runs even after a
        /// logged exception.
        /// </summary>
        private void loadPreferences()
        {
            try
            {
                this.checkInstalledApplications();
                this.PopulateVault();

                // A new options object is created and loaded on every call, so the saved options
                // are read fresh each time.
                ElreTia.cScanOptions oScanOptions = new ElreTia.cScanOptions();

                if (oScanOptions.Load())
                {
                    //Scanning areas
                    if (what2search_chkFirefox.Enabled)
                    {
                        what2search_chkFirefox.Checked = oScanOptions.Firefox;
                    }

                    if (what2search_chkChrome.Enabled)
                    {
                        what2search_chkChrome.Checked = oScanOptions.Chrome;
                    }

                    if (what2search_chkOpera.Enabled)
                    {
                        what2search_chkOpera.Checked = oScanOptions.Opera;
                    }

                    if (what2search_chkInternetExplorer.Enabled)
                    {
                        what2search_chkInternetExplorer.Checked = oScanOptions.InternetExplorer;
                    }

                    if (what2search_chkMicrosoftOutlook.Enabled)
                    {
                        what2search_chkMicrosoftOutlook.Checked = oScanOptions.Outlook;
                    }

                    if (what2search_chkFileSystem.Enabled)
                    {
                        what2search_chkFileSystem.Checked = oScanOptions.FileSystem;
                    }

                    if (what2Search_chkRegsitry.Enabled)
                    {
                        what2Search_chkRegsitry.Checked = oScanOptions.Registry;
                    }


                    //options -read

                    chkScanAttachments.Checked = oScanOptions.OutlookSearchOptions.ScanAttachments;

                    // The file-system options panel is enabled from the saved file-system flag,
                    // not from the checkbox state.
                    iYIzsCl2uB.Enabled = oScanOptions.FileSystem;

                    chkSearchVault.Checked = oScanOptions.FileSystemScanOptions.SearchOptions.SearchInfoFromVault;
                    chkCreditCard.Checked = oScanOptions.FileSystemScanOptions.SearchOptions.GeneralSearchOptions.CreditCard;
                    chkSocialSecNo.Checked = oScanOptions.FileSystemScanOptions.SearchOptions.GeneralSearchOptions.SocialSecNo;
                    chkTelephone.Checked = oScanOptions.FileSystemScanOptions.SearchOptions.GeneralSearchOptions.Telephone;

                    chkSearchVault.Checked = oScanOptions.FileSystemScanOptions.SearchOptions.SearchInfoFromVault;

                    // The vault-search setting drives do_EnableDisabled and setExcludeAll with the
                    // same value.
                    if (chkSearchVault.Checked)
                    {
                        this.do_EnableDisabled(true);
                        setExcludeAll(true);
                    }
                    else
                    {
                        this.do_EnableDisabled(false);
                        setExcludeAll(false);
                    }

                    if (oScanOptions.FileSystemScanOptions.SearchOptions.VaultSearchOptions != null)
                    {
                        // Each grid row whose cell 2 holds a value is matched by integer against
                        // the value column of the saved vault options. The first match's third
                        // item goes into cell 4. For example, cell 2 holding 7 builds the filter
                        // "value=7", and with two matches only the first is used.
                        foreach (DataGridViewRow dgRow in dgvResults.Rows)
                        {
                            if (dgRow.Cells[2].Value != null)
                            {
                                DataRow[] dRow = oScanOptions.FileSystemScanOptions.SearchOptions.VaultSearchOptions.Select("value=" + Convert.ToInt32(dgRow.Cells[2].Value));
                                if (dRow.Length > 0)
                                {
                                    dgRow.Cells[4].Value = Convert.ToInt32(dRow[0].ItemArray[2]);
                                }
                            }
                        }
                    }
                    // Vaultchk runs only after the options loaded, once the grid values are
                    // restored.
                    this.Vaultchk();
                }
                oScanOptions = null;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("frmScanWhatToSearch.cs", ex.Message);
            }
            // Runs whether the options loaded or not.
            this.setMailOptionState();
        }

        /// <summary>
        /// Copies the states of enabled checkboxes onto a freshly loaded options object. Disabled
        /// boxes leave the loaded values untouched, and nothing is set when Load returns false.
        /// </summary>
        private void applyScanAreaSelections()
        {
            ElreTia.cScanOptions oScanOptions = new ElreTia.cScanOptions();
            if (oScanOptions.Load())
            {
                if (what2search_chkFirefox.Enabled)
                {
                    oScanOptions.Firefox = what2search_chkFirefox.Checked;
                }

                if (what2search_chkChrome.Enabled)
                {
                    oScanOptions.Chrome = what2search_chkChrome.Checked;
                }

                if (what2search_chkInternetExplorer.Enabled)
                {
                    oScanOptions.InternetExplorer = what2search_chkInternetExplorer.Checked;
                }

                if (what2search_chkMicrosoftOutlook.Enabled)
                {
                    oScanOptions.Outlook = what2search_chkMicrosoftOutlook.Checked;
                }

                if (what2search_chkThunderbird.Enabled)
                {
                    oScanOptions.Thunderbird = what2search_chkThunderbird.Checked;
                }

                if (what2search_chkFileSystem.Enabled)
                {
                    oScanOptions.FileSystem = what2search_chkFileSystem.Enabled;
                }

                if (what2Search_chkRegsitry.Enabled)
                {
                    oScanOptions.Registry = what2Search_chkRegsitry.Enabled;
                }
            }
        }

        /// <summary>
        /// Each checkbox is enabled first and only disabled and unchecked when its application is
        /// not found, so an application installed later gets an enabled box on the next call. An
        /// exception from one detector skips the remaining checks and is logged.
        /// </summary>
        private void checkInstalledApplications()
        {
            try
            {
                ElreTia.cFireFox oFirefox = new ElreTia.cFireFox();
                what2search_chkFirefox.Enabled = true;
                // Firefox and Chrome report through an Installed property, Opera through
                // IsInstalled(), and Outlook through a static check. Each detector object is
                // disposed once its answer is read.
                if (!oFirefox.Installed)
                {
                    what2search_chkFirefox.Enabled = false;
                    what2search_chkFirefox.Checked = false;
                }
                oFirefox.Dispose();
                oFirefox = null;

                ElreTia.cGoogleChrome oChrome = new ElreTia.cGoogleChrome();
                what2search_chkChrome.Enabled = true;
                if (!oChrome.Installed)
                {
                    what2search_chkChrome.Enabled = false;
                    what2search_chkChrome.Checked = false;
                }
                oChrome.Dispose();
                oChrome = null;

                ElreTia.cOpera oOpera = new ElreTia.cOpera();
                what2search_chkOpera.Enabled = true;
                if (!oOpera.IsInstalled())
                {
                    what2search_chkOpera.Enabled = false;
                    what2search_chkOpera.Checked = false;
                }
                oOpera.Dispose();
                oOpera = null;

                what2search_chkMicrosoftOutlook.Enabled = true;
                if (!cOutlook.IsOutlookInstalled())
                {
                    what2search_chkMicrosoftOutlook.Enabled = false;
                    what2search_chkMicrosoftOutlook.Checked = false;
                }

                // Thunderbird and Outlook Express are hidden and unchecked on every call, whatever
                // is installed.
                what2search_chkThunderbird.Visible = false;
                what2search_chkThunderbird.Checked = false;

                what2search_chkOutlookExpress.Visible = false;
                what2search_chkOutlookExpress.Checked = false;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("frmScanWhatToSearch.cs", ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when at least one scan area is checked and, for a file-system scan set
        /// to custom locations, at least one include folder exists. It shows a message before
        /// returning false, and an exception gives false.
        /// </summary>
        private bool ValidateStuffToScan()
        {
            bool bRetVal = false;

            try
            {
                //checking atleast one to be toggled

                bool bBrowser, bSystem;
                // The browser set covers Firefox, Internet Explorer, Chrome and Opera. The system
                // set covers the file system, Outlook and the registry.
                bBrowser = what2search_chkFirefox.Checked || what2search_chkInternetExplorer.Checked || what2search_chkChrome.Checked || what2search_chkOpera.Checked;

                bSystem = what2search_chkFileSystem.Checked || what2search_chkMicrosoftOutlook.Checked || what2Search_chkRegsitry.Checked;
                if ((bSystem || bBrowser) == false)
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("IDS_SCANUSERWARNING"), cGlobal.GetProductName(), ElreTia.cMessageBox.CMButtons.OK, ElreTia.cMessageBox.CMIcon.Information);

                    return false;
                }

                if (what2search_chkFileSystem.Checked)
                {
                    ElreTia.cScanOptions oScanOptions = new ElreTia.cScanOptions();
                    // When the saved options fail to load, the folder check is skipped and
                    // validation passes.
                    if (oScanOptions.Load())
                    {
                        // Profile, documents and common-documents locations need no check. Only
                        // custom locations require a non-empty include folder list.
                        switch (oScanOptions.FileSystemScanOptions.SearchLocationOptions)
                        {
                            case ElreTia.FileSearchLocationOptions.SearchInUserProfile:
                                break;

                            case ElreTia.FileSearchLocationOptions.MyDocuments:
                                break;

                            case ElreTia.FileSearchLocationOptions.SearchInCommonDocumentsFolder:
                                break;

                            case ElreTia.FileSearchLocationOptions.SearchInCustomLocations:
                                if (oScanOptions.FileSystemScanOptions.IncludeFolderList.Count == 0)
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("IDS_NOCUSTOMFOLDER"), cGlobal.GetProductName(), ElreTia.cMessageBox.CMButtons.OK, ElreTia.cMessageBox.CMIcon.Information);
                                    return false;
                                }
                                break;
                        }
                    }
                    oScanOptions = null;
                }
                bRetVal = true;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("clsAdvanceIdentitySecureV3.frmScanProcess.cs", ex.Message);
            }
            return bRetVal;
        }

        /// <summary>
        /// A null vault control or a null details grid makes this return without changing
        /// cGlobal.oWhat2Search.
        /// </summary>
        public void saveCustomVaultInformation()
        {
            if (ucPersonalVault1 == null)
                return;

            if (ucPersonalVault1.PvGvDetails != null)
            {

                cCustomInformationVault customInformation = new cCustomInformationVault();
                customInformation.Load();
                DataTable customTable = new DataTable();
                foreach (DataGridViewRow kRow in ucPersonalVault1.PvGvDetails.Rows)
                {

                    // A row is processed only when its clUseDelete cell reports DeleteState true.
                    // All other rows are skipped.
                    if (!((DataGridViewImageButtonAddCell)kRow.Cells["clUseDelete"]).DeleteState)
                        continue;

                    if (kRow.Cells[2].Value != null && kRow.Cells[3].Value != null)
                    {
                        string sDisplayType = kRow.Cells[2].Value.ToString();
                        string sDisplayValue = kRow.Cells[3].Value.ToString().Trim();
                        cPersonalInformationType oPersonalType = new cPersonalInformationType();
                        int iTypeId = 0;
                        // For a non-English language the type id comes straight from cell 5. For
                        // English, or when no language settings exist, it is looked up from the
                        // display text in cell 2.
                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                        {
                            string lang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                            if (lang != "en")
                            {
                                iTypeId = Convert.ToInt32(kRow.Cells[5].Value);
                            }
                            else
                            {
                                iTypeId = oPersonalType.GetPersonalInformationTypeId(sDisplayType);
                            }
                        }
                        else
                        {
                            iTypeId = oPersonalType.GetPersonalInformationTypeId(sDisplayType);
                        }
                        oPersonalType = null;

                        bool changed = false;
                        // Every loaded row whose type_id and id both match is overwritten with the
                        // trimmed value, so several matches are all updated.
                        foreach (DataRow dRow in customInformation.CustomVaultDetailTable.Rows)
                        {
                            if (Convert.ToInt32(dRow["type_id"]) == iTypeId && Convert.ToInt32(dRow["id"]) == Convert.ToInt32(kRow.Cells[5].Value))
                            {
                                dRow["value"] = sDisplayValue;
                                changed = true;
                            }
                        }

                        // An unmatched row asks the vault object for values of that type, then
                        // merges its table into customTable unless a row with that type id is
                        // already there. For example, with two new rows of type 3, the first
                        // merges and the second finds type_id 3 and skips. The first merge into
                        // the empty table also brings in its columns.
                        if (!changed)
                        {
                            customInformation.getValuesfromTypeId(iTypeId, sDisplayValue);
                            DataRow oRow = customTable.Rows.OfType<DataRow>().Where(dr => Convert.ToInt32(dr["type_id"]) == iTypeId).FirstOrDefault();
                            if (oRow == null)
                            {
                                customTable.Merge(customInformation.CustomVaultDetailTable);
                            }
                        }
                    }
                }
                // The saved result holds only merged rows when any were merged; otherwise the
                // loaded table, with its edits made in place, is kept.
                if (customTable.Rows.Count > 0)
                    customInformation.CustomVaultDetailTable = customTable;
                // The filled vault object is stored in shared global state for later use.
                cGlobal.oWhat2Search.CustomInformationVault = customInformation;
            }
        }

        #endregion Methods

    }
}
