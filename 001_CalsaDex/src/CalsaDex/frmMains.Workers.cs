/*
 * Handlers for the main form's background workers and the UI helpers they rely on. A scan runs on
 * a worker thread: RunWorkerSearch turns navigation off through DiableEnableControls(true), clears
 * old results and starts the scanner control. RunWorkerCompleted then turns navigation back on and
 * picks a follow-up by whether any items were found, such as navigating, starting the 30-minute
 * timer or removing a scheduled task, and last deletes matching files from the app-data folder.
 * Other workers check the key online and check for updates, and both click handlers do nothing
 * while oBgWorker2 is busy. Most methods catch exceptions and log only the message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Threading;
using ElreTia;
using System.Linq;
using Microsoft.Win32;
using CalsaDex.UserControls;

namespace CalsaDex
{
    public partial class frmMains : Form
    {
        /// <summary>
        /// DoWork handler for the scan, so it runs on the worker thread, not the UI thread. The
        /// steps go in order: reset eAIPAction to None, turn controls off, delete the previous
        /// results, record this thread, then start the scan. An exception is logged and swallowed,
        /// so DoWork still returns normally and RunWorkerCompleted runs and turns the controls back
        /// on.
        /// </summary>
        private void RunWorkerSearch(object sender, DoWorkEventArgs e)
        {
            try
            {
                ucScanner.eAIPAction = ucScanner.AIPAction.None;

                // Each control change inside DiableEnableControls goes through UIThread, which is
                // what lets it be called from this worker thread.
                DiableEnableControls(true);
                oScannerUI.DeleteLastScanResults();
                // Records the worker thread on oScannerUI before StartScan, so the scanner control
                // can refer to the thread that runs the scan.
                oScannerUI.WorkerThread = System.Threading.Thread.CurrentThread;
                oScannerUI.StartScan(ref e);
               
            }
            catch (Exception ex)
            {
                logger.WriteLog("RunWorkerSearch", ex.Message);
            }
        }

        /// <summary>
        /// Completion handler for the scan. It branches on oScannerUI.m_TotalItemCount: a count
        /// above zero refreshes the scanner views and applies the dashboard rules, while zero goes
        /// back to the home screen and may start the 30-minute timer. Focus on cRegister and the
        /// file cleanup happen in both branches.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // LaunchAndRefresh runs only when cGlobal.bLaunchRefresh is set, and before
                // PostScanTask.
                if (cGlobal.bLaunchRefresh)
                {
                    LaunchAndRefresh();
                }

                oScannerUI.PostScanTask();
                oScannerUI.setClearShredToolTip();

                // Any count above zero counts as results found; for example, 1 item takes this
                // branch and 0 items takes the else branch.
                if (oScannerUI.m_TotalItemCount > 0)
                {
                    oScannerUI.UIThread(() => oScannerUI.Invalidate());
                    DiableEnableControls(false);
                    cScanner.UIThread(() => cScanner.Invalidate());
                    // cScanner is invalidated twice: once marshalled through UIThread and once
                    // directly on the calling thread.
                    cScanner.Invalidate();

                    this.UIThread(() => { this.Refresh(); });

                    // For the NL_ONE_TIME_EMAIL_REGISTER setup type, the scheduled task named by
                    // the string that i1RTn12l1QK returns for its argument is deleted after every
                    // scan that finds items.
                    if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        DeleteScheduleNLTask(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("L12LN3CySn"));

                    // Fires at most once: bFirstDashboardScreenDisplay is cleared right after
                    // NavigationItemChanged, so later scans with results don't navigate again. A
                    // registered, unexpired key skips it, and the flag stays set.
                    if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER
                        && cGlobal.bFirstDashboardScreenDisplay)
                    {
                        if (!cGlobal.cRegDetails.IsRegistered || cGlobal.cRegDetails.IsExpired)
                        {
                            NavigationItemChanged(null, null);
                            cGlobal.bFirstDashboardScreenDisplay = false;
                        }
                    }
                }
                else // No profile scan results found
                {
                    oScannerUI.UIThread(() => oScannerUI.Invalidate());
                    HomeNavigationItemChanged(null, null);
                    DiableEnableControls(false);
                    // Marks the Welcome button checked to match the home screen that
                    // HomeNavigationItemChanged just showed.
                    cNBWelcome.UIThread(() => cNBWelcome.Checked = true);

                    // Only a stored value of exactly 1 lets the timer check go on; any other value
                    // skips the nag timer entirely.
                    int iSetting = cGlobal.oSQLiteDB.Get_ShowNag30Mnts();
                    if (iSetting == 1)
                    {
                        //To verify that Nag 30 Mins.screeen is shown only to INSTALL UseCase and when user is not Trial/Registered
                        if (ElreTia.cGlobal.PARAM_LIST_FOR_NL != null &&
                            ElreTia.cGlobal.PARAM_LIST_FOR_NL.Contains(ElreTia.cGlobal.PARAM_FIRSTINSTALL) &&
                            ElreTia.cGlobal.PARAM_LIST_FOR_NL.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("L5KLNAbnKf")))
                        {
                            // The timer also needs the NL_ONE_TIME_EMAIL_REGISTER setup type and a
                            // key that is unregistered or expired; for example, a registered but
                            // expired key still starts the timer.
                            if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                            {
                                if (!cGlobal.cRegDetails.IsRegistered || cGlobal.cRegDetails.IsExpired)
                                {
                                    init30MinsTimer();
                                }
                            }
                        }
                    }
                }

                // Runs after either branch, so focus lands on the register button whatever the
                // scan found.
                cRegister.UIThread(() => cRegister.Focus());

                // Delete outlook cache files from the application data folder
                DeleteOutlookFilesFromAppdata();
            }
            catch (Exception ex)
            {
                logger.WriteLog("RunWorkerCompleted", ex.Message);
            }
        }

        /// <summary>
        /// Deletes every file in the application app-data folder that matches the pattern returned
        /// by i1RTn12l1QK. A missing folder means nothing happens. An exception on one file ends
        /// the loop, so later files stay, and the message is logged.
        /// </summary>
        public void DeleteOutlookFilesFromAppdata()
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(cGlobal.GetAppdataApplicationPath());
                if (di != null && di.Exists)
                {
                    FileInfo[] fileList = di.GetFiles(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("L2nVA9iN2c"));

                    foreach (FileInfo fi in fileList)
                    {
                        if (fi != null && fi.Exists)
                        {
                            fi.Delete();
                        }
                    }
                }

                di = null;
            }
            catch (Exception ex)
            {
                logger.WriteLog("DeleteOutlookFilesFromAppdata", ex.Message);
            }
        }

        /// <summary>
        /// true disables the navigation, shows the stop picture and stop link and hides the
        /// result, about and website links; false enables the navigation and hides the stop
        /// picture and stop link.
        /// </summary>
        public void DiableEnableControls(bool Disable)
        {
            // Each property change is queued through UIThread on its own control, so the method
            // can be called from the scan worker. Enabling clears only the stop picture and stop
            // link; the results, about and website visibility set by the disable branch is left
            // for other code to set.
            try
            {
                if (Disable)
                {
                    // Every lambda captures Disable, so in this branch Enabled is set to false and
                    // in the other branch to true.
                    cNBWelcome.UIThread(() => cNBWelcome.Enabled = !Disable);
                    cUtilityKit.UIThread(() => cUtilityKit.Enabled = !Disable);
                    cSecureValut.UIThread(() => cSecureValut.Enabled = !Disable);
                    cSetting.UIThread(() => cSetting.Enabled = !Disable);
                    cRegister.UIThread(() => cRegister.Enabled = !Disable);

                    btnHeaderAction.UIThread(() => btnHeaderAction.Enabled = !Disable);
                    picLanguageFlag.UIThread(() => picLanguageFlag.Enabled = !Disable);
                    picLanguageArrow.UIThread(() => picLanguageArrow.Enabled = !Disable);
                    cScanner.UIThread(() => cScanner.Enabled = !Disable);

                    oScannerUI.UIThread(() => oScannerUI.showPictureStop = true);
                    oScannerUI.UIThread(() => oScannerUI.showLnkLabelShowResults = false);
                    oScannerUI.UIThread(() => oScannerUI.showLblAbout = false);
                    oScannerUI.UIThread(() => oScannerUI.showLnkLabelResults = false);
                    oScannerUI.UIThread(() => oScannerUI.showLnkLabelStopScan = true);
                    oScannerUI.UIThread(() => oScannerUI.showScanWebsite = false);
                }
                else
                {
                    cNBWelcome.UIThread(() => cNBWelcome.Enabled = !Disable);
                    cUtilityKit.UIThread(() => cUtilityKit.Enabled = !Disable);
                    cSecureValut.UIThread(() => cSecureValut.Enabled = !Disable);
                    cSetting.UIThread(() => cSetting.Enabled = !Disable);
                    cRegister.UIThread(() => cRegister.Enabled = !Disable);

                    btnHeaderAction.UIThread(() => btnHeaderAction.Enabled = !Disable);
                    picLanguageFlag.UIThread(() => picLanguageFlag.Enabled = !Disable);
                    picLanguageArrow.UIThread(() => picLanguageArrow.Enabled = !Disable);
                    cScanner.UIThread(() => cScanner.Enabled = !Disable);

                    oScannerUI.UIThread(() => oScannerUI.showPictureStop = false);
                    oScannerUI.UIThread(() => oScannerUI.showLnkLabelStopScan = false);

                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("DiableEnableControls", ex.Message);
            }
        }

        /// <summary>
        /// Tooltip timing is in milliseconds: a tip appears after 100 and hides after 5000.
        /// ShowAlways lets tips show even when the form is not the active window. Errors go to
        /// cGlobal.Logger, not to the form's logger.
        /// </summary>
        private void SetToolTipSettings()
        {
            try
            {
                toolTip.AutoPopDelay = 5000;
                toolTip.InitialDelay = 100;
                toolTip.IsBalloon = true;
                toolTip.ShowAlways = true;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("SetToolTipSettings:" + ex.Message);
            }
        }

        /// <summary>
        /// Ignored while oBgWorker2 is busy, so settings can't be opened during that work.
        /// cRegister is unchecked both before and after the screen switch, so its check doesn't
        /// stay on next to the newly checked settings button.
        /// </summary>
        private void Settings_Click(object sender, EventArgs e)
        {
            try
            {
                if (!oBgWorker2.IsBusy)
                {
                    cRegister.UIThread(() => cRegister.Checked = false);
                    ShowScreen(3, 3, 0);
                    cSetting.Checked = true;
                    cRegister.UIThread(() => cRegister.Checked = false);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Settings_Click", ex.Message);
            }
        }

        /// <summary>
        /// Sets bCreateLog from the SETTINGS table and defaults to true. It stays true if the
        /// database is missing or fails to open, if the table is absent, or if the value is null or
        /// DBNull.
        /// </summary>
        private void CheckLog()
        {
            bCreateLog = true;
            cData oDb = new cData();

            try
            {
                if (oDb.IsDatabaseExists())
                {
                    if (oDb.OpenDatabase())
                    {
                        if (oDb.IsTableExists("SETTINGS"))
                        {
                            // ExecuteScalar returns the first column of the first row, or null
                            // when the table has no rows.
                            string sQuery = "SELECT bCreateLog FROM SETTINGS";
                            oDb.oSQLitecommand.CommandText = sQuery;
                            object oResult = oDb.oSQLitecommand.ExecuteScalar();
                            if (oResult != null && !(oResult is DBNull))
                            {
                                // Convert.ToBoolean maps a numeric 0 to false and any other number
                                // to true. A string such as "0" throws FormatException, which is
                                // logged, and bCreateLog stays true.
                                bCreateLog = Convert.ToBoolean(oResult);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("CheckLog", ex.Message);
            }
            finally
            {
                // Closing and disposing both happen only when the connection is still in the Open
                // state.
                if (oDb.oSQLiteConnection != null)
                {
                    if (oDb.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oDb.oSQLiteConnection.Close();
                        oDb.Dispose();
                        oDb = null;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the secure vault screen, unless it is already showing or oBgWorker2 is busy. The
        /// vault is loaded only to count its rows. An unregistered key gets the upgrade message or
        /// the limit reminder and never reaches the vault. A registered key goes through the setup
        /// wizard when the vault is empty, or the master-password form otherwise, and that form's
        /// DialogResult decides whether the vault screen is shown.
        /// </summary>
        private void SecureValut_Click(object sender, EventArgs e)
        {
            try
            {
                if (oCurrentScreen != eScreenName.idTabButtonSecureVault)
                {
                    if (!oBgWorker2.IsBusy)
                    {
                        cPersonalInformationVault oPersonalVault = new cPersonalInformationVault();
                        oPersonalVault.Load();

                        // The local variable shadows the DialogResult type name. Starting at Abort
                        // means any path that sets nothing counts as declined.
                        DialogResult DialogResult = DialogResult.Abort;
                        if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                        {
                            frmLimitReminder oLimitReminder = new frmLimitReminder();
                            oLimitReminder.TracesLeft = cGlobal.GetTracesLeft();
                            // With 0 traces left, only the upgrade message is shown, its button
                            // result is not used, and the reminder form is never displayed.
                            if (oLimitReminder.TracesLeft == 0)
                            {
                                DialogResult Result = cMessageBox.Show(lang.cResourceManager.LoadString("idMsgPleaseUpgradeTheApp"), cGlobal.GetProductName(),
                                    cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                DialogResult = DialogResult.Abort;
                            }
                            else
                            {
                                oLimitReminder.StartPosition = FormStartPosition.CenterParent;
                                oLimitReminder.TracesFixed = 0;
                                oLimitReminder.Title = lang.cResourceManager.LoadString("idlimitreminderCaption");
                                // Exactly one trace left picks the last-one wording; any other
                                // positive count, such as 3, picks the today wording.
                                if (oLimitReminder.TracesLeft == 1)
                                {
                                    oLimitReminder.Description = lang.cResourceManager.LoadString("idlimitreminderBodylblLastOneDescription");
                                }
                                else
                                {
                                    oLimitReminder.Description = lang.cResourceManager.LoadString("idlimitreminderBodylblTodayDescription");
                                }
                                cRegister.UIThread(() => cRegister.Checked = false);
                                ShowExternalForm(oLimitReminder, true);
                                // The unregistered path always ends in Abort, even after the
                                // reminder closes, so the vault screen is never opened from this
                                // branch.
                                DialogResult = DialogResult.Abort;
                            }
                            cRegister.UIThread(() => cRegister.Checked = false);
                        }
                        else
                        {
                            if (oPersonalVault.VaultMasterTable == null || oPersonalVault.VaultMasterTable.Rows.Count == 0)
                            {
                                DialogResult Result;
                                Result = cMessageBox.Show(lang.cResourceManager.LoadString("idLoadPersonalVault_No_Info_Found"),
                                    cGlobal.GetProductName(),
                                    cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question);

                                if (DialogResult.Yes == Result)
                                {
                                    frmPersonalInformationWizard oPersonalInformationWizard = new frmPersonalInformationWizard(false, false);
                                    oPersonalInformationWizard.StartPosition = FormStartPosition.CenterParent;
                                    ShowExternalForm(oPersonalInformationWizard, true);
                                    // The wizard's own DialogResult drives what follows; for
                                    // example, OK opens the vault screen, while Cancel restores
                                    // the previous tab check.
                                    DialogResult = oPersonalInformationWizard.DialogResult;
                                }
                                else
                                {
                                    DialogResult = DialogResult.Abort;
                                }
                            }
                            else
                            {
                                // A vault that already has rows goes through the master-password
                                // form, and its DialogResult decides the same way as the wizard's.
                                frmResetMasterPwd oResetmasterPwd = new frmResetMasterPwd();
                                ShowExternalForm(oResetmasterPwd, true);
                                DialogResult = oResetmasterPwd.DialogResult;
                            }
                        }
                        // The vault object is disposed here; it was needed only for the row check
                        // above.
                        oPersonalVault.Dispose();
                        oPersonalVault = null;

                        // Every result other than Cancel or Abort opens the vault; for example, OK
                        // or Yes shows screen 2 and checks the vault button.
                        if (DialogResult != DialogResult.Cancel && DialogResult != DialogResult.Abort)
                        {
                            ShowScreen(2, 2, 0);
                            cSecureValut.Checked = true;
                        }
                        else
                        {
                            // On Abort or Cancel the tab check is moved back to the button for the
                            // current screen. Admin setup and result screens map to Welcome;
                            // buy-now and about map to cScanner.
                            switch (oCurrentScreen)
                            {
                                case eScreenName.idTabButtonHome:
                                    cNBWelcome.Checked = true;
                                    break;

                                case eScreenName.idTabButtonSecureVault:
                                    cSecureValut.Checked = true;
                                    break;

                                case eScreenName.idTabButtonSettings:
                                    cSetting.Checked = true;
                                    break;

                                case eScreenName.idTabButtonAdminSetup:
                                    cNBWelcome.Checked = true;
                                    break;

                                case eScreenName.idTabButtonResult:
                                    cNBWelcome.Checked = true;
                                    break;

                                case eScreenName.idTabButtonBuyNow:
                                    cScanner.Checked = true;
                                    break;

                                case eScreenName.idTabButtonAbout:
                                    cScanner.Checked = true;
                                    break;

                                default:
                                    cNBWelcome.Checked = true;
                                    break;
                            }
                            // cRegister is unchecked after the tab check is restored, whichever
                            // button the switch picked.
                            cRegister.UIThread(() => cRegister.Checked = false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("SecureValut_Click", ex.Message);
            }
        }

        /// <summary>
        /// Show the phone number
        /// </summary>
        /// <param name="PhoneDetails"></param>
        public void GetPhoneNo(cPhoneNoDetails PhoneDetails)
        {
            // Off the UI thread, Invoke calls this same method again on the UI thread through
            // delPhoneno and blocks the caller until the label is set. On the UI thread, the
            // stored number is read from one of two registry values, chosen by whether
            // UpdateTelephoneNo succeeded. Errors are logged under the tag lnkWebsite_statuscode.
            if (this.InvokeRequired)
            {
                delPhoneno del = new delPhoneno(GetPhoneNo);
                this.Invoke(del, PhoneDetails);
            }
            else
            {
                string PhoneNo = string.Empty;
                try
                {
                    cUpdator cUpdatorOnline = new cUpdator();
                    if (cUpdatorOnline.UpdateTelephoneNo(PhoneDetails))
                    {
                        // Convert.ToString turns a null object into an empty string, so a missing
                        // registry value falls through to the default number below.
                        PhoneNo = Convert.ToString(cGlobal.GetRegistryValue("lbMzG", string.Empty));
                    }
                    else
                    {
                        PhoneNo = Convert.ToString(cGlobal.GetRegistryValue("grnRjLba", string.Empty));
                    }
                    if (string.IsNullOrEmpty(PhoneNo))
                    {
                        // The default used when the chosen registry value is empty is the string
                        // returned by i1RTn12l1QK.
                        PhoneNo = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("L1V2VIgHNc");
                    }
                    lblPhone.Text = PhoneNo;
                }
                catch (Exception ex)
                {
                    logger.WriteLog("lnkWebsite_statuscode", ex.Message);
                }
            }
        }

        /// <summary>
        /// Worker that checks the key online at launch. A zero result from ActivateOnline turns
        /// activationTimer on. Any other result turns it off, and first expires the key and
        /// restarts the application when IsKeyNeedToExpire says so for the returned action. Errors
        /// are logged together with the form name.
        /// </summary>
        private void bgwRegValidator_DoWork(object sender, DoWorkEventArgs e)
        {
            cArmadilloHelper oArmideolHelper = null;

            try
            {
                oArmideolHelper = new cArmadilloHelper();

                // Expired keys are checked online too, not only registered ones. A nonzero result
                // disables activationTimer, and when the key action requires it, the key is marked
                // expired and the application restarts.
                if (cGlobal.cRegDetails.IsRegistered || cGlobal.cRegDetails.IsExpired)
                {
                    IntPtr REF = IntPtr.Zero;
                    cEnums.eKeyActionToTake KeyActionToTake = cEnums.eKeyActionToTake.KEY_RESERVED;
                    int VaultTotalFeature = 0;
                    int IsLocal = 0;
                    int hResult;
                    
                    // The log line is formatted with a fixed asterisk string, not
                    // cGlobal.cRegDetails.Key, so the key text is not written to the log.
                    logger.WriteLog(String.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK("LpiNCfkm23KHhJGJ"), "********"));
                    hResult = oArmideolHelper.ActivateOnline(cGlobal.cRegDetails.Key, REF, 33,
                                    cEnums.eVerificationTime.AppLaunch,
                                    out KeyActionToTake, out VaultTotalFeature, out IsLocal);
                    // Only an hResult of exactly 0 counts as success; any other value, negative or
                    // positive, goes to the expire check.
                    if (hResult == 0)
                    {
                        activationTimer.Enabled = true;
                    }
                    else
                    {
                        if (oArmideolHelper.IsKeyNeedToExpire(KeyActionToTake))
                        {
                            oArmideolHelper.SetExpireKey();
                            RestartApplication();
                        }
                        activationTimer.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(String.Format("Class:{0},Function:{1}",
                            this.Name, ex.Message));
            }
            oArmideolHelper = null;
        }

        /// <summary>
        /// Empty handler: all outcomes of the key check are handled inside DoWork.
        /// </summary>
        private void bgwRegValidator_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Worker that checks every update server. It updates the phone label whatever the result,
        /// because GetPhoneNo marshals itself onto the UI thread. A new app, definition or module
        /// update calls InvokeMethod, but only when the update list turns into a DataSet whose
        /// first table has rows. Any other status empties and removes two folders; errors during
        /// that cleanup are swallowed without logging.
        /// </summary>
        private void bgwUpdateCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                cUpdator cUpdatorOnline = new cUpdator();

                cEnumUpdator.eUpdateStatus Result = cUpdatorOnline.CheckForUpdate(true,
                                cEnumUpdator.eCheckForUpdateType.Check_All_Servers, string.Empty, false);
                GetPhoneNo(cUpdatorOnline.PhoneDetails);

                switch (Result)
                {
                    case cEnumUpdator.eUpdateStatus.NewAppUpdateAvailable:
                    case cEnumUpdator.eUpdateStatus.NewDefUpdateAvailable:
                    case cEnumUpdator.eUpdateStatus.NewModuleUpdateAvailable:
                        // The DataSet check below also needs Tables[0] to have rows; an update
                        // list that is not empty but yields no rows skips InvokeMethod.
                        if (cUpdatorOnline.LsUpdates.Count > 0)
                        {
                            DataSet ds = cUpdatorOnline.LsUpdates.ToDataSet();
                            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                            {
                                InvokeMethod();
                            }
                        }
                        break;

                    default:
                        try
                        {
                            // Builds CommonApplicationData plus company, product and version. On a
                            // typical machine that gives
                            // C:\ProgramData\<company>\<product>\<version>.
                            string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), cGlobal.GetCompanyName());
                            folderPath = Path.Combine(folderPath, cGlobal.GetProductName());
                            folderPath = Path.Combine(folderPath, cGlobal.GetApplicationVersion());

                            DirectoryInfo user = new DirectoryInfo(folderPath);

                            // If this folder does not exist, GetFiles throws, the empty catch
                            // below takes over, and the TempDownloaDAta folder is not cleaned.
                            FileInfo[] filesIn = user.GetFiles();
                            foreach (FileInfo fi in filesIn)
                            {
                                fi.Delete();
                            }

                            DirectoryInfo[] userIn = user.GetDirectories();
                            foreach (DirectoryInfo info in userIn)
                            {
                                // Delete(true) removes each subfolder together with everything in
                                // it.
                                info.Delete(true);
                            }

                            // Directory.Delete without the recursive flag throws on a folder that
                            // is not empty, so the folder is removed only when both the file and
                            // folder lists come back empty.
                            if (System.IO.Directory.GetFiles(folderPath).Length == 0 && System.IO.Directory.GetDirectories(folderPath).Length == 0)
                            {
                                System.IO.Directory.Delete(folderPath);
                            }

                            folderPath = null;

                            // TEmpDownloaDAta
                            string path = Path.Combine(cGlobal.getCommonAppDataApplicationPath(), cGlobal.TempDownloaDAta);

                            // The second cleanup repeats the same steps for the TempDownloaDAta
                            // folder under the common app-data application path.
                            DirectoryInfo user1 = new DirectoryInfo(path);

                            FileInfo[] filesIn1 = user1.GetFiles();
                            foreach (FileInfo fi in filesIn1)
                            {
                                fi.Delete();
                            }

                            DirectoryInfo[] userIn1 = user1.GetDirectories();
                            foreach (DirectoryInfo info in userIn1)
                            {
                                info.Delete(true);
                            }

                            // Same emptiness check as the first folder, so a file that failed to
                            // delete keeps this folder in place.
                            if (System.IO.Directory.GetFiles(path).Length == 0 && System.IO.Directory.GetDirectories(path).Length == 0)
                            {
                                System.IO.Directory.Delete(path);
                            }

                            path = null;
                        }
                        catch (Exception)
                        {
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("bgwUpdateCheck_DoWork", ex.Message);
            }
        }

        /// <summary>
        /// Empty handler: every update outcome is handled inside DoWork.
        /// </summary>
        private void bgwUpdateCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
