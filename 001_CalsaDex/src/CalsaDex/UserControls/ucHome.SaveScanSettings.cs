/*
 * Builds and saves the custom-scan setup from the home screen's checkboxes and vault grid, and
 * switches which controls can be used for a full scan or a custom scan. SaveCustomScanSettings
 * first calls valid_SelectCategory, which shows a message and returns false at the first unmet
 * requirement. Only then does it place a new search object in cGlobal.oWhat2Search, seed it from
 * stored or default options, overlay the UI state, save it, set a flag in the Info table through
 * SaveUISetting_Custom, and reload it. PopulateVault fills dgvResults, and the save and validation
 * loops read that grid's cells by index. Each method logs exceptions and does not rethrow them.
 */
namespace CalsaDex.UserControls
{
    using System.Data;
    using ElreTia;
    using CalsaDex;
    using CalsaDex.lang;
    using System;
    using System.Drawing.Imaging;
    using System.Resources;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// This is the home user control
    /// </summary>
    public partial class ucHome : UserControl
    {
        #region Public Functions

        /// <summary>
        /// This function saves the custom scan settings
        /// </summary>
        /// <returns>bool value</returns>
        public bool SaveCustomScanSettings()
        {
            // retVal stays false when validation fails, so the caller gets false and no settings
            // are touched; the validator has already told the user why.
            bool retVal = false;
            if (valid_SelectCategory() == true)
            {
                retVal = false;
                try
                {
                    // The shared search object is replaced on every save, so whatever
                    // cGlobal.oWhat2Search held before is dropped and rebuilt from stored options
                    // plus the current UI.
                    cGlobal.oWhat2Search = new ElreTia.cWhat2Search();

                    cScanOptions oScanOptions = new cScanOptions();
                    // When stored scan options load, they are kept, but the file and Outlook size
                    // limits are forced on with a value of 10 whatever was stored.
                    if (oScanOptions.Load())
                    {
                        cGlobal.oWhat2Search.ScanOptions = oScanOptions;
                        cGlobal.oWhat2Search.PersonalInformationVault = new cPersonalInformationVault();
                        cGlobal.oWhat2Search.PersonalInformationVault.Load();

                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SizeLimit = true;
                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.MaxSizeLimit = 10;

                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchLocations = EmailSearchLocationOptions.SearchAllLocations;
                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize = 10;
                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize = true;

                        // SetCopyFiles runs only while cGlobal.FirstTimeCustomClick is true; this
                        // method never clears that flag itself.
                        if (cGlobal.FirstTimeCustomClick == true)
                        {
                            SetCopyFiles();
                        }                        
                    }
                    else
                    {
                        // Fallback when nothing loads: one common search options object, with all
                        // general options and both vault flags on, is given to both the Outlook
                        // and the file system options, so an edit through either reference changes
                        // both.
                        cCommonSearchOptions oCommonSearchOptions = new cCommonSearchOptions();
                        oCommonSearchOptions.GeneralSearchOptions.SelectAll();
                        oCommonSearchOptions.SearchCompleteVault = true;
                        oCommonSearchOptions.SearchInfoFromVault = true;                        

                        cGlobal.oWhat2Search.ScanOptions = new ElreTia.cScanOptions();
                        cGlobal.oWhat2Search.ScanOptions.SelectAll();
                        cGlobal.oWhat2Search.PersonalInformationVault = new cPersonalInformationVault();
                        cGlobal.oWhat2Search.PersonalInformationVault.Load();

                        // These new objects replace whatever SelectAll left in place, so the
                        // shared oCommonSearchOptions and the limits of 10 go onto fresh
                        // instances.
                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions = new cOutlookSearchOptions();
                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions();

                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchOptions = oCommonSearchOptions;
                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.AttachmentFileSize = 10;
                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.LimitAttachmentFileSize = true;

                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SearchOptions = oCommonSearchOptions;
                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.MaxSizeLimit = 10;
                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SizeLimit = true;
                    }

                    // The per-source flags below overwrite the loaded or default values, so the
                    // checkbox state always decides which sources are scanned.
                    cGlobal.oWhat2Search.ScanOptions.Firefox = what2search_chkFirefox.Checked;
                    cGlobal.oWhat2Search.ScanOptions.Chrome = what2search_chkChrome.Checked;
                    cGlobal.oWhat2Search.ScanOptions.Opera = what2search_chkOpera.Checked;
                    cGlobal.oWhat2Search.ScanOptions.InternetExplorer = what2search_chkInternetExplorer.Checked;
                    cGlobal.oWhat2Search.ScanOptions.Outlook = what2search_chkMicrosoftOutlook.Checked;
                    cGlobal.oWhat2Search.ScanOptions.Thunderbird = what2search_chkThunderbird.Checked;
                    cGlobal.oWhat2Search.ScanOptions.Registry = what2Search_chkRegsitry.Checked;

                    // One checkbox serves two mail clients: when Version.Major is 6 or higher it
                    // sets WindowsMail and clears OutlookExpress, otherwise the reverse. For
                    // example, Major 6 with the box checked gives WindowsMail = true and
                    // OutlookExpress = false.
                    if (Environment.OSVersion.Version.Major >= 6)
                    {
                        cGlobal.oWhat2Search.ScanOptions.OutlookExpress = false;
                        cGlobal.oWhat2Search.ScanOptions.WindowsMail = what2search_chkOutlookExpress.Checked;
                    }
                    else
                    {
                        cGlobal.oWhat2Search.ScanOptions.OutlookExpress = what2search_chkOutlookExpress.Checked;
                        cGlobal.oWhat2Search.ScanOptions.WindowsMail = false;
                    }
                    cGlobal.oWhat2Search.ScanOptions.FileSystem = what2search_chkFileSystem.Checked;

                    // Picks the search options to edit: the file system options if present, else
                    // the Outlook options, else a new object. In the default branch both options
                    // share one object, so edits here reach both.
                    cCommonSearchOptions oCSO = null;

                    if (cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions != null)
                    {
                        oCSO = cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SearchOptions;
                    }
                    else if (cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions != null)
                    {
                        oCSO = cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchOptions;
                    }
                    else
                    {
                        oCSO = new cCommonSearchOptions();
                    }


                    // AddToVault is copied only while its checkbox is enabled. SelectionChange
                    // disables it for a full scan, and then the value from the loaded or default
                    // options stays.
                    if (chkAddToVault.Enabled == true)
                    {
                        cGlobal.oWhat2Search.ScanOptions.AddToVault = chkAddToVault.Checked;
                    }

                    oCSO.SearchInfoFromVault = ucPersonalVault1.chkOption.Checked;
                    oCSO.GeneralSearchOptions.SocialSecNo = chkSocialSecNo.Checked;
                    oCSO.GeneralSearchOptions.CreditCard = chkCreditCard.Checked;
                    oCSO.GeneralSearchOptions.Telephone = chkTelephone.Checked;

                    // Each row except the new-row placeholder becomes a type id plus a 0/1 flag
                    // taken from cell 4; a null cell 4 counts as 0.
                    int intChk = 0;
                    foreach (DataGridViewRow row in dgvResults.Rows)
                    {
                        if (row.IsNewRow == false)
                        {
                            intChk = 0;
                            if (row.Cells[4].Value != null)
                            {
                                intChk = Convert.ToBoolean(row.Cells[4].Value) == false ? 0 : 1;
                            }
                            int PersonalInfoType_ID = -1;
                            // When cell 2 holds no id, the id is looked up by the name in cell 3.
                            // A null name throws, which is caught below, and the method returns
                            // false.
                            if (row.Cells[2].Value == null)
                            {
                                cPersonalInformationType oInformationType = new cPersonalInformationType();
                                oInformationType.Name = row.Cells[3].Value.ToString();
                                PersonalInfoType_ID = oInformationType.GetPersonalInformationTypeId(oInformationType.Name);
                                oInformationType = null;
                            }
                            else
                            {
                                PersonalInfoType_ID = Convert.ToInt32(row.Cells[2].Value);
                            }

                            // The same id and flag are added twice, once with a last argument of 0
                            // and once with 1; what that argument means is decided inside
                            // AddValues.
                            cGlobal.oWhat2Search.ScanOptions.AddValues(PersonalInfoType_ID, intChk, 0);
                            cGlobal.oWhat2Search.ScanOptions.AddValues(PersonalInfoType_ID, intChk, 1);
                        }
                    }

                    // Both option objects must exist before ScanAttachments is set and oCSO is
                    // attached; either line would throw on null otherwise.
                    if (cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions == null)
                    {
                        cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions = new cOutlookSearchOptions();
                    }
                    if (cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions == null)
                    {
                        cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions = new cFileSystemScanOptions();
                    }

                    oCSO.SearchInfoFromVault = ucPersonalVault1.chkOption.Checked;

                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.ScanAttachments = chkScanAttachments.Checked;
                    // Both the file system and Outlook options end up pointing at oCSO, so the
                    // general and vault choices apply to both sources.
                    cGlobal.oWhat2Search.ScanOptions.FileSystemScanOptions.SearchOptions = oCSO;
                    cGlobal.oWhat2Search.ScanOptions.OutlookSearchOptions.SearchOptions = oCSO;

                    // The order matters. Options are saved first, then cchk_custom_settings is set
                    // to 1, then the options are reloaded. Encryption type and archive extension
                    // are set only after the reload, so the Save call above does not include them.
                    cGlobal.oWhat2Search.ScanOptions.Save();
                    SaveUISetting_Custom(1);
                    cGlobal.oWhat2Search.ScanOptions.Load();
                    cGlobal.oWhat2Search.ScanOptions.EncryptionType = eEncryptionType.enumXceed;
                    cGlobal.oWhat2Search.ScanOptions.ArchiveExtension = cGlobal.ArchiveExtension_Xceed;
                    saveCustomVaultInformation();

                    retVal = true; 
                }
                catch (Exception ex)
                {
                    // Any exception during the build or save is logged and false is returned; by
                    // then cGlobal.oWhat2Search may hold a partly built object.
                    cGlobal.Logger.WriteLog("ucHome-savecustomscansetting", ex.Message);
                    retVal = false;
                }
            }
            return retVal;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Checks the custom-scan choices in a fixed order and shows one information message at the
        /// first failure. It needs at least one source, then personal information unless a browser
        /// is chosen, then a checked grid row when vault search is on, then a non-empty folder list
        /// for custom file locations. An exception is logged and gives false.
        /// </summary>
        private bool valid_SelectCategory()
        {
            bool retVal = false;
            try
            {
          
                bool blOK = false;

                // Only these seven checkboxes count as a source here; Outlook Express and
                // Thunderbird alone do not satisfy this step.
                bool blcheck0 = (what2search_chkFileSystem.Checked || what2search_chkMicrosoftOutlook.Checked || what2Search_chkRegsitry.Checked);
 
                bool blcheck1_1 = (what2search_chkFirefox.Checked || what2search_chkInternetExplorer.Checked || what2search_chkChrome.Checked || what2search_chkOpera.Checked);
                blOK = blcheck0 || blcheck1_1;
                if (!blOK)
                {
                    cMessageBox.Show(cResourceManager.LoadString("SelectCategory"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    return false;
                }

                // The vault choice counts only when its checkbox is on and the vault detail has at
                // least one row.
                bool bl__chkVault = false;                
                bl__chkVault = ucPersonalVault1.chkOption.Checked;

                if (bl__chkVault == true)
                {
                    bl__chkVault = false;

                    if (ucPersonalVault1.GetVaultDetailRowCount() > 0)
                    {
                        bl__chkVault = true;
                    }
                }

                bool bl_chk2 = (chkCreditCard.Checked || chkTelephone.Checked || chkSocialSecNo.Checked || bl__chkVault);

                 blOK = bl_chk2;

                // A missing personal information choice is an error only when no browser is
                // selected. For example, Chrome checked with nothing else passes this step, while
                // the file system checked alone does not.
                if (!blOK)
                {
                    if (blcheck1_1 == false)
                    {
                        cMessageBox.Show(cResourceManager.LoadString("SelectPersonalInformation"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return false;
                    }
                }

                // With vault search on, at least one grid row must have cell 4 true; rows whose
                // cell 4 is null are skipped.
                if (ucPersonalVault1.chkOption.Checked)
                {
                    retVal = false;
                    foreach (DataGridViewRow row in dgvResults.Rows)
                    {
                        if (row.IsNewRow == false)
                        {
                            if (row.Cells[4].Value != null)
                            {
                                if (Convert.ToBoolean(row.Cells[4].Value) == true)
                                {
                                    retVal = true; break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    retVal = true;
                }

                if (!retVal)
                {
                    cMessageBox.Show(cResourceManager.LoadString("SelectVaultInformation"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    return retVal;
                }


                // The file location is read from the stored options, not from the UI. If they fail
                // to load, or the location is anything but custom, this check passes; only custom
                // locations with an empty include list fail.
                if (what2search_chkFileSystem.Checked == true)
                {
       
                    cScanOptions oScanOptions = new cScanOptions();
                    if (oScanOptions.Load())
                    {
                        switch (oScanOptions.FileSystemScanOptions.SearchLocationOptions)
                        {
                            case FileSearchLocationOptions.SearchInUserProfile:
                                break;

                            case FileSearchLocationOptions.MyDocuments:
                                break;

                            case FileSearchLocationOptions.SearchInCommonDocumentsFolder:
                                break;

                            case FileSearchLocationOptions.SearchInAllLocalDrives:
                                break;

                            case FileSearchLocationOptions.SearchInCustomLocations:
                                if (oScanOptions.FileSystemScanOptions.IncludeFolderList.Count == 0)
                                {
                                    cMessageBox.Show(cResourceManager.LoadString("NoSelectedFolder"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                    return false;
                                }
                                break;
                        }
                    }

                    oScanOptions = null;
                }
             
                // Reached only when every earlier check has passed.
                retVal = true;                
                
                return retVal;
            }
            catch(Exception x)
            {
                cGlobal.Logger.WriteLog("ucHome-valid_SelectCategoryStep2", x.Message);
            }
            return retVal;
        }

        /// <summary>
        /// This function populates personal info vault
        /// </summary>
        private void PopulateVault()
        {
            try
            {
                // Rebuilds the grid from the information type table. Each table row puts the id in
                // cell 2, the name in cell 3 and the integer from column 2 in cell 1. Cell 4,
                // which the save loop reads, is not set here.
                SetVaultGridState();
                cPersonalInformationType oInformationType = new cPersonalInformationType();
                oInformationType.Load(true);
                dgvResults.Rows.Clear();
                foreach (DataRow row in oInformationType.PersonalInformationTypeTable.Rows)
                {
                    // Each table row adds one grid row, and that row's cells are then addressed
                    // through RowCount - 1.
                    dgvResults.RowCount++;
                    int intId = Convert.ToInt32(row[0]);
                    dgvResults.Rows[dgvResults.RowCount - 1].Cells[2].Value = intId;
                    dgvResults.Rows[dgvResults.RowCount - 1].Cells[3].Value = row[1];
                    dgvResults.Rows[dgvResults.RowCount - 1].Cells[1].Value = Convert.ToInt32(row[2]);
                    // Predefined types are locked: the button in cell 0 is disabled with its
                    // delete state off, and cells 0 to 3 are read-only. Other types keep an
                    // enabled button with the delete state on.
                    if (oInformationType.IsPredefinedPersonalInformationType(intId))
                    {
                        (dgvResults.Rows[dgvResults.RowCount - 1].Cells[0] as DataGridViewImageButtonAddCell).Enabled = false;
                        (dgvResults.Rows[dgvResults.RowCount - 1].Cells[0] as DataGridViewImageButtonAddCell).ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Disabled;
                        (dgvResults.Rows[dgvResults.RowCount - 1].Cells[0] as DataGridViewImageButtonAddCell).DeleteState = false;
                        dgvResults.Rows[dgvResults.RowCount - 1].Cells[2].ReadOnly = true;
                        dgvResults.Rows[dgvResults.RowCount - 1].Cells[3].ReadOnly = true;
                        dgvResults.Rows[dgvResults.RowCount - 1].Cells[1].ReadOnly = true;
                        dgvResults.Rows[dgvResults.RowCount - 1].Cells[0].ReadOnly = true;
                    }
                    else
                    {
                        (dgvResults.Rows[dgvResults.RowCount - 1].Cells[0] as DataGridViewImageButtonAddCell).DeleteState = true;
                        (dgvResults.Rows[dgvResults.RowCount - 1].Cells[0] as DataGridViewImageButtonAddCell).Enabled = true;
                        (dgvResults.Rows[dgvResults.RowCount - 1].Cells[0] as DataGridViewImageButtonAddCell).ButtonState = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
                    }
                }

                oInformationType = null;
            }
            catch(Exception x)
            {
                // A failure partway through leaves the grid holding only the rows added so far.
                cGlobal.Logger.WriteLog("ucHome-PopulateVault", x.Message);
            }
        }
        /// <summary>
        /// Sets control states from rbFullScan. A full scan shows cBtnPrivacyIdScan and disables
        /// the source checkboxes. Otherwise it runs the same custom-scan steps as
        /// isSelectStanderd_CheckedChanged.
        /// </summary>
        private void SelectionChange() 
        {
            try
            {
                if (rbFullScan.Checked) 
                {
                    cBtnPrivacyIdScan.Visible = true;
                    cbtnStartScan.Visible = false;
                    YkwzeTNvWq.Enabled = true;
                    // A full scan also disables chkAddToVault, so SaveCustomScanSettings then
                    // keeps the stored AddToVault value.
                    what2search_chkInternetExplorer.Enabled = false;
                    what2search_chkFirefox.Enabled = false;
                    what2search_chkChrome.Enabled = false;
                    what2search_chkMicrosoftOutlook.Enabled = false;
                    what2search_chkOutlookExpress.Enabled = false;
                    what2search_chkThunderbird.Enabled = false;
                    chkScanAttachments.Enabled = false;
                    what2search_chkFileSystem.Enabled = false;
                    what2Search_chkRegsitry.Enabled = false;
                    chkAddToVault.Enabled = false;
                    qOSzhGQEQd.Enabled = false;
                    YKazavsZk4.Enabled = false;
                    yYvzgiOuwP.Enabled = false;
                    ouqzMSQ4sV.Enabled = false;
                    iYIzsCl2uB.Enabled = false;
                }
                else 
                {
                    // In the custom branch, Firefox, Chrome, Outlook, Outlook Express, Thunderbird
                    // and chkAddToVault are not enabled directly by this method; it calls
                    // checkInstalledApplications and the file system handler below instead.
                    IsCopyFilesPresent();
                    cBtnPrivacyIdScan.Visible = false;
                    cbtnStartScan.Visible = true;
                    YkwzeTNvWq.Enabled = false;
                    qOSzhGQEQd.Enabled = true;
                    YKazavsZk4.Enabled = true;
                    yYvzgiOuwP.Enabled = true;
                    ouqzMSQ4sV.Enabled = true;
                    what2search_chkInternetExplorer.Enabled = true;
                    what2search_chkFileSystem.Enabled = true;
                    what2Search_chkRegsitry.Enabled = true;
                    chkScanAttachments.Enabled = true;
                    checkInstalledApplications();
                    checkInstalledApplications();
                    // The file system CheckedChanged handler is called directly with a new
                    // EventArgs, so its effect is applied without the checkbox changing.
                    what2search_chkFileSystem_CheckedChanged(what2search_chkFileSystem, new EventArgs());
                }
            }
            catch (Exception x)
            {
                cGlobal.Logger.WriteLog("ucHome-SelectionChange", x.Message);
            }
        }

        /// <summary>
        /// Applies the same custom-scan control state as the else branch of SelectionChange, and
        /// does nothing when rbCustomScan is unchecked.
        /// </summary>
        private void isSelectStanderd_CheckedChanged()
        {
            try
            {
                if (rbCustomScan.Checked)
                {
                    IsCopyFilesPresent();
                    cBtnPrivacyIdScan.Visible = false;
                    cbtnStartScan.Visible = true;
                    YkwzeTNvWq.Enabled = false;
                    qOSzhGQEQd.Enabled = true;
                    YKazavsZk4.Enabled = true;
                    yYvzgiOuwP.Enabled = true;
                    ouqzMSQ4sV.Enabled = true;
                    what2search_chkInternetExplorer.Enabled = true;
                    what2search_chkFileSystem.Enabled = true;
                    what2Search_chkRegsitry.Enabled = true;
                    chkScanAttachments.Enabled = true;
                    checkInstalledApplications();
                    checkInstalledApplications();
                    what2search_chkFileSystem_CheckedChanged(what2search_chkFileSystem, new EventArgs());
                }
            }
            catch(Exception x)
            {
                cGlobal.Logger.WriteLog("ucHome-isSelectStanderd_CheckedChanged", x.Message);
            }
        }

        /// <summary>
        /// This function saves the scan type selection of the home screen
        /// </summary>
        public void SaveUISetting()
        {
            // Stores the home screen scan type under cchk_asState_Home in the Info table: 1 for a
            // custom scan, 0 otherwise. The database and the table are created first if they do
            // not exist.
            cData oData = new cData();
            string StrCmd;
            object objectResponse;
            int Selection;

            try
            {
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();

                StrCmd = string.Empty;
                if (!oData.IsTableExists("Info"))
                {
                    StrCmd = "CREATE TABLE [Info] ([versioninfo] VARCHAR(50), [sParameter] VARCHAR(50), [sValue] VARCHAR(200));";
                    oData.oSQLitecommand.CommandText = StrCmd;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }

                // Update or insert: rows for the parameter are counted, a count above zero updates
                // sValue, and zero inserts a new v1 row. The value is stored as text, for example
                // '1'.
                if (oData.IsTableExists("Info"))
                {
                    StrCmd = "Select Count(*) from Info where sParameter = 'cchk_asState_Home'";
                    oData.oSQLitecommand.CommandText = StrCmd;
                    objectResponse = oData.oSQLitecommand.ExecuteScalar();

                    Selection = rbCustomScan.Checked == false ? 0 : 1;

                    // If ExecuteScalar returns null, StrCmd still holds the count query, which
                    // then runs again as a non-query and writes nothing.
                    if (objectResponse != null)
                    {
                        if (Convert.ToInt32(objectResponse) > 0)
                        {
                            StrCmd = "update Info set sValue='" + Selection + "' where sParameter = 'cchk_asState_Home'";
                        }
                        else
                        {
                            StrCmd = "INSERT INTO [Info]([versioninfo], [sParameter], sValue)" + "Values('v1','cchk_asState_Home','" + Selection + "')";
                        }
                    }
                    oData.oSQLitecommand.CommandText = StrCmd;
                    oData.oSQLitecommand.ExecuteNonQuery();

                }
            }
            catch (Exception Ex)
            {
                cGlobal.Logger.WriteLog("ucHome-SaveUiSetting", Ex.Message);
            }
            finally
            {
                // The connection is closed and oData disposed only when the connection is open; if
                // it never opened, oData is not disposed here.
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
        /// Follows the same steps as SaveUISetting but for cchk_custom_settings, and stores
        /// nCustomScan as given; SaveCustomScanSettings passes 1.
        /// </summary>
        public void SaveUISetting_Custom(int nCustomScan)
        {
            cData oData = new cData();
            string strCMD;
            object objectResponse;

            try
            {
                if (!oData.IsDatabaseExists())
                {
                    oData.CreateDatabase();
                }
                oData.OpenDatabase();

                strCMD = string.Empty;

                if (!oData.IsTableExists("Info"))
                {
                    strCMD = "CREATE TABLE [Info] ([versioninfo] VARCHAR(50), [sParameter] VARCHAR(50), [sValue] VARCHAR(200));";
                    oData.oSQLitecommand.CommandText = strCMD;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }

                if (oData.IsTableExists("Info"))
                {
                    strCMD = "Select Count(*) from Info where sParameter = 'cchk_custom_settings'";
                    oData.oSQLitecommand.CommandText = strCMD;
                    objectResponse = oData.oSQLitecommand.ExecuteScalar();                  

                    // When the count comes back null, strCMD still holds the count query, so
                    // nothing is written.
                    if (objectResponse != null)
                    {
                        if (Convert.ToInt32(objectResponse) > 0)
                        {
                            strCMD = "update Info set sValue='" + nCustomScan + "' where sParameter = 'cchk_custom_settings'";
                        }
                        else
                        {
                            strCMD = "INSERT INTO [Info]([versioninfo], [sParameter], sValue)" + "Values('v1','cchk_custom_settings','" + nCustomScan + "')";
                        }
                    }
                    oData.oSQLitecommand.CommandText = strCMD;
                    oData.oSQLitecommand.ExecuteNonQuery();
                }
            }
            catch (Exception Ex)
            {
                cGlobal.Logger.WriteLog("ucHome-SaveUiSetting_Custom", Ex.Message);
            }
            finally
            {
                // As in SaveUISetting, cleanup happens only for an open connection.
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
        /// Enables or disables the vault grid according to b.
        /// </summary>
        private void do_EnableDisabled(bool b)
        {
            try
            {
                this.dgvResults.Enabled = b;
                // Setting ScrollBars to None and then to Both makes the grid lay out its scroll
                // bars again after the enabled state changes.
                this.dgvResults.ScrollBars = ScrollBars.None;
                this.dgvResults.ScrollBars = ScrollBars.Both;
            }
            catch (Exception Ex)
            {
                cGlobal.Logger.WriteLog("ucHome-PopulateVault", Ex.Message);
            }
        }

        #endregion
    }
}
