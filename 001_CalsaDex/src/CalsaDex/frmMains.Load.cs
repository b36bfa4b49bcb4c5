/*
 * Runs the main form's startup and controls when it is shown. On load it starts background
 * workers, fills the tray icon and menu texts, and shows the first screen. Depending on cGlobal
 * flags and launch parameters, it then enables the nag timer, runs an update check or shows a
 * first-install alert. Timer ticks lead to ExecuteNag, which reads nag counters and dates from the
 * SQLite store, sets dtScanDateTime and calls CreateOneTimeSchedule with a task label.
 * LaunchAndRefresh and ShowWindow bring the window back from the tray, sharing bSetminimizedToTray
 * and the cGlobal launch flags. Helpers read the support phone number from the registry, open or
 * close the live support form and read a registration field from the database.
 */
using System;
using ElreTia;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Data;
using System.Data.SQLite;
using CalsaDex.UserControls;

namespace CalsaDex
{
    public partial class frmMains : System.Windows.Forms.Form
    {
        /// <summary>
        /// Launch Form and refresh children
        /// </summary>
        public void LaunchAndRefresh()
        {
            // Any open result or startup popup is closed first so it is not left over the restored
            // window; each one is skipped when null.
            if (oResultPopup != null)
                oResultPopup.closeDialog();
            if (oResultPopupExpired != null)
                oResultPopupExpired.closeDialog();

            if (startUpCountNag != null)
                startUpCountNag.closeDialog();
            if (startUpOfferNag != null)
                startUpOfferNag.closeDialog();

            // For a full-screen launch, bSetminimizedToTray is cleared before ShowWindow so
            // ShowWindow leaves the launch flags alone. The finally block then clears both launch
            // flags and sets the tray flag back to true, even if showing the window threw.
            if (cGlobal.LaunchFullScreenApp)
            {
                try
                {
                    bSetminimizedToTray = false;
                    ShowWindow();
                    // Every open form that is visible, not disposed and minimized is set back to
                    // Normal, so child dialogs return together with the main window.
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form != null && !form.IsDisposed && form.Visible && form.WindowState == FormWindowState.Minimized)
                            form.WindowState = FormWindowState.Normal;
                    }
                }
                catch (Exception ex)
                {
                    // The message text comes from the string helper, with the exception message as
                    // the second argument.
                    logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653516330), ex.Message);
                }
                finally
                {
                    cGlobal.LaunchFullScreenApp = false;
                    cGlobal.bIsLaunchedFromContextMenu = false;
                    bSetminimizedToTray = true;
                }
            }
            else
            {
                ShowWindow();
            }

            // Pending window messages are processed here so the shown window can repaint before
            // control returns to the caller.
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the window.
        /// </summary>
        public void ShowWindow()
        {

            try
            {
                // Timer and worker callbacks can call this from another thread. The call is
                // re-sent through Invoke to the form's thread and this run returns, so the code
                // below only runs on the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(ShowWindow));
                    return;
                }

                ShowInTaskbar = true;
                // There are two paths. A window that is not minimized, with no full-screen launch
                // pending, is shown and set to Normal. A minimized window, or any full-screen
                // launch, keeps its state and is raised with ShowToFront.
                if (!cGlobal.LaunchFullScreenApp && (WindowState != FormWindowState.Minimized))
                {
                    if (!notifyIconForSystray.Visible)
                        notifyIconForSystray.Visible = true;

                    // TopMost is set true around Show and then cleared, which lifts the window
                    // above others once without pinning it on top.
                    TopMost = true;
                    Show();
                    WindowState = FormWindowState.Normal;
                    // The launch flags are reset here only while bSetminimizedToTray is true;
                    // LaunchAndRefresh clears that flag so it can reset the launch flags in its
                    // own finally block.
                    if (bSetminimizedToTray)
                    {
                        cGlobal.LaunchFullScreenApp = false;
                        cGlobal.bIsLaunchedFromContextMenu = false;
                    }
                    TopMost = false;
                }
                else
                {
                    TopMost = true;
                    Show();
                    TopMost = false;
                    if (!notifyIconForSystray.Visible)
                        notifyIconForSystray.Visible = true;
                    // ShowToFront gets the window handle and whether the window is currently
                    // maximized.
                    ElreTia.cWin32APIs.ShowToFront(Handle, WindowState == FormWindowState.Maximized);
                }
            }
            catch (Exception ex)
            {
                // The format string gets two arguments: the form's Name and the exception message.
                logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035475914), Name, ex.Message));
            }

        }

        /// <summary>
        /// Starts the background worker when the timer elapses.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oTIDataWatcherForNag_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // RunWorkerAsync throws if oBgWorker3 is still busy. That exception is caught and
                // logged here, so a tick that overlaps a running job is dropped, not queued.
                oBgWorker3.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("On Nag timer elapsed " + ex.Message);
            }
        }

        private void oTIDataWatcher_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // The timer is turned off before dispatching, so each enable leads to at most one
                // ExecuteNag call. ExecuteNag is passed through UIThread instead of being called
                // directly on the timer's thread.
                nagTimer.Enabled = false;
                this.UIThread(new Action(ExecuteNag));
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163942442) + ex.Message);
            }
        }



        /// <summary>
        /// Ask For Full Scan
        /// </summary>
        /// <param name="sArg"></param>
        private void LaunchFullScreenFirst(string sArg)
        {
            try
            {
                // dtScanDateTime ends up as now plus two hours (for example, 14:00 gives 16:00).
                // CreateOneTimeSchedule is then called with the caller's argument and the
                // Go_Full_Scan label.
                dtScanDateTime = System.DateTime.Now;
                this.dtScanDateTime = System.DateTime.Now.AddHours(2);
                CreateOneTimeSchedule(sArg, "Go_Full_Scan");
            }
            catch (Exception ex)
            {
                logger.WriteLog("Go_Full_EXCEPTION", ex.Message);
            }
        }

        /// <summary>
        /// Ask For Quick  Scan
        /// </summary>
        /// <param name="sArg"></param>
        private void Launch100PerOfferResult(string sArg)
        {
            try
            {
                // Uses the same two-hour offset as LaunchFullScreenFirst(string), but with the
                // Quick_Scan_Hit_Count label; ExecuteNag calls it with NLOfferNag.
                dtScanDateTime = System.DateTime.Now;
                this.dtScanDateTime = System.DateTime.Now.AddHours(2);
                CreateOneTimeSchedule(sArg, "Quick_Scan_Hit_Count");
            }
            catch (Exception ex)
            {
                logger.WriteLog("Go_Quick_EXCEPTION", ex.Message);
            }
        }

        /// <summary>
        /// Auto Scan
        /// </summary>
        private void LaunchFullScreenFirst()
        {
            try
            {
                dtScanDateTime = System.DateTime.Now;
                // The offset is GetNotificationInterval minutes; an interval of 60 at 09:00 gives
                // 10:00. After scheduling, dtScanDateTime is reset to default(DateTime), which the
                // other schedulers do not do.
                this.dtScanDateTime = System.DateTime.Now.AddMinutes(ElreTia.cGlobal.GetNotificationInterval());
                CreateOneTimeSchedule("", "Auto_Scan");
                dtScanDateTime = new DateTime();
            }
            catch (Exception ex)
            {
                logger.WriteLog("Go_Auto_EXCEPTION", ex.Message);
            }
        }

        /// <summary>
        /// Auto Check Result
        /// </summary>
        private void LaunchFullScreenFirstExpired()
        {
            try
            {
                dtScanDateTime = System.DateTime.Now;
                // Uses a fixed 30-minute offset, so 10:00 gives 10:30, with the Auto_Check_Result
                // label.
                this.dtScanDateTime = System.DateTime.Now.AddMinutes(30);
                CreateOneTimeSchedule("", "Auto_Check_Result");
            }
            catch (Exception ex)
            {
                logger.WriteLog("Auto_Check_Result_EXCEPTION", ex.Message);
            }
        }

        /// <summary>
        /// Nag Screen Handler
        /// </summary>
        private void ExecuteNag()
        {
            try
            {

                // The first counter drives the first nag stage. The second counter, the offer
                // stage, is only considered once the first counter equals exactly 4.
                var TempCountValue = cGlobal.oSQLiteDB.Get_NL_ProtectNowNagCount();
                var tempValue = cGlobal.oSQLiteDB.Get_NL_50PerNagCount();
                // A stored count of 2 is raised to 3 only in this local variable, not in the
                // database. Traced: 0, 1 and 3 pass the next check, 2 becomes 3 and passes, and 4
                // or more do not.
                if (TempCountValue == 2) //if the nag popped once due to some exception, restart.
                {
                    TempCountValue = TempCountValue + 1;
                }
                if ((TempCountValue != 2) && TempCountValue < 4)
                {
                    // The stored date is compared with today's short date string in the current
                    // culture, so the nag is scheduled only when that stored string is not
                    // today's.
                    if (cGlobal.oSQLiteDB.Get_NL_Date() != DateTime.Now.ToShortDateString())
                    {
                        LaunchFullScreenFirst("NLNag");
                    }
                }
                if (TempCountValue == 4)
                {
                    // The offer stage applies the same rules to the second counter. For example,
                    // first counter 4 and second counter 2 becomes 3, which is scheduled if its
                    // date is not today; a second counter of 4 schedules nothing.
                    if (tempValue < 4)
                    {
                        if (tempValue == 2) //if the nag popped once due to some exception, restart.
                        {
                            tempValue = tempValue + 1;
                        }
                        if ((tempValue != 2) && tempValue < 4)
                        {
                            if (cGlobal.oSQLiteDB.Get_50PerNL_Date() != DateTime.Now.ToShortDateString())
                            {
                                Launch100PerOfferResult("NLOfferNag");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("On Timer elapsed ", ex.Message);
            }
        }

        /// <summary>
        /// It will load the frmMain component.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // oBgWorker3 is the same worker the nag timer tick starts, so a tick that arrives
                // while this run is still busy is caught and logged in that handler.
                SetPhoneNo();
                oBgWorker3.RunWorkerAsync();
                this.SetupHooks();

                // The tray icon reuses the form's icon and context menu. Its texts are resource
                // strings formatted with the product name.
                notifyIconForSystray.Icon = Icon;
                notifyIconForSystray.ContextMenuStrip = contextMenuForSystray;

                notifyIconForSystray.BalloonTipText = string.Format(lang.cResourceManager.LoadString("MINIMIZED_TO_TRAY"), cGlobal.GetProductName());
                notifyIconForSystray.BalloonTipTitle = cGlobal.GetProductName();
                notifyIconForSystray.Text = cGlobal.GetProductName();


                systrayOpenMenuItem.Text = string.Format(lang.cResourceManager.LoadString("SHOW_APP_NAME"), cGlobal.GetProductName());
                systrayExitMenuItem.Text = lang.cResourceManager.LoadString("FULLYSCAN_TITLE");


                //Force the FirstRun Instance
                this.ShowScreen(1, 1, 0);
                this.ShowInTaskbar = true;
                this.Show();
                this.Activate();
                // The update check runs only when none of the three nag flags is set, the autoscan
                // parameter is absent, CheckForClassicVersion returns true and the first-install
                // parameter is absent.
                if (!(cGlobal.bNoInitialNag || cGlobal.bExpiryNagFired || cGlobal.bFireExpiryNag))
                {

                    if (!ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_AUTOSCAN))
                    {
                        if (CheckForClassicVersion())
                        {
                            if (ElreTia.cGlobal.PARAM_LIST != null && !ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_FIRSTINSTALL))
                                oBgCheckForUpdate.RunWorkerAsync();
                        }
                    }
                }

                // This call comes before the branches below, which read SetupType and the
                // registration details.
                cGlobal.oSQLiteDB.GetSetupType(); //sets the registration info for other useage in runtime.
                // bNoInitialNag and bExpiryNagFired act once: they are cleared after the gate
                // above has read them.
                cGlobal.bNoInitialNag = false;
                if (cGlobal.bExpiryNagFired)
                {
                    cGlobal.bExpiryNagFired = false;
                }
                // A pending expiry nag takes priority. Otherwise, a launch with both the
                // first-install and autoscan parameters may enable the nag timer, but only when
                // the product is not registered or has expired.
                if (cGlobal.bFireExpiryNag)
                {
                    DoToggleIsVisibleExpire();
                }
                else if (ElreTia.cGlobal.PARAM_LIST != null &&
                        ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_FIRSTINSTALL) &&
                        ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_AUTOSCAN))
                {
                    if (!(ElreTia.cGlobal.cRegDetails.IsRegistered && !ElreTia.cGlobal.cRegDetails.IsExpired))
                    {

                        // For example, if ParseDateToTimeInHours returns 5.5 the timer is enabled;
                        // if it returns 30 the timer stays off.
                        if (UserControls.ucScanner.ParseDateToTimeInHours() < 24.00)
                        {
                            nagTimer.Enabled = true;
                        }
                    }
                }
                else
                {
                    if (ElreTia.cGlobal.PARAM_LIST != null &&
                        ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_FIRSTINSTALL) &&
                        ElreTia.cGlobal.PARAM_LIST.Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162633905))
                        && ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER && cGlobal.oSQLiteDB.IsFreeCleanDone == 0
                        && ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_AUTOSCAN))
                    {
                        if (!(ElreTia.cGlobal.cRegDetails.IsRegistered && !ElreTia.cGlobal.cRegDetails.IsExpired))
                        {
                            nagTimer.Enabled = true;
                        }
                    }
                }

                // oBgWorker4 is started after the timer decision, whichever branch was taken.
                oBgWorker4.RunWorkerAsync();

                if (ElreTia.cGlobal.PARAM_LIST != null &&
                            ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_FIRSTINSTALL))
                {
                    // On first install the timer is paused while the alert is shown. Afterwards it
                    // is re-enabled only when autoscan is present, so without autoscan it stays
                    // off even if a branch above enabled it.
                    CalsaDex.Nags.AlertOnShowPass.bShowBewareAlert = true;
                    nagTimer.Enabled = false;
                    CalsaDex.Nags.AlertOnShowPass alert = new CalsaDex.Nags.AlertOnShowPass();
                    ShowExternalForm(alert, true);
                    // The load handler blocks the UI thread for 456 ms after showing the alert,
                    // before it turns the timer back on.
                    System.Threading.Thread.Sleep(456);
                    if (ElreTia.cGlobal.PARAM_LIST.Contains(ElreTia.cGlobal.PARAM_AUTOSCAN))
                    {
                        nagTimer.Enabled = true;
                    }

                }


            }
            catch (Exception ex)
            {
                logger.WriteLog("On form load ", ex.Message);
            }
        }

        /// <summary>
        /// Check for Classic Version
        /// </summary>
        /// <returns></returns>
        private bool CheckForClassicVersion()
        {
            // The result starts as true. A missing database, table or field, an empty result or
            // any exception leaves it true; only a first-row value other than 1 returns false.
            bool flag = true;
            // This uses its own cData instance with its own connection, not cGlobal.oSQLiteDB; the
            // finally block closes it.
            ElreTia.cData oSQLiteDB = new ElreTia.cData();
            String sSQLCommand = String.Empty;
            SQLiteDataAdapter adapter;
            try
            {
                if (oSQLiteDB.IsDatabaseExists())
                {
                    if (oSQLiteDB.OpenDatabase())
                    {
                        if (oSQLiteDB.IsTableExists("tbl_USER_REGISTRATION_DETAILS"))
                        {
                            if (oSQLiteDB.IsFieldExists("tbl_USER_REGISTRATION_DETAILS", "isRegisteredNew"))
                            {
                                sSQLCommand = "SELECT isRegisteredNew from shrtuRegInfo";
                                oSQLiteDB.oSQLitecommand.CommandText = sSQLCommand;
                                adapter = new SQLiteDataAdapter(oSQLiteDB.oSQLitecommand);
                                DataTable dtData = new DataTable();
                                adapter.Fill(dtData);
                                adapter.Dispose();
                                adapter = null;
                                if (dtData != null)
                                {
                                    if (dtData.Rows.Count > 0)
                                    {
                                        // Convert.ToInt32 throws on DBNull; the catch below logs
                                        // that and the flag stays true.
                                        flag = Convert.ToInt32(dtData.Rows[0].ItemArray[0]) == 1 ? true : false;
                                    }
                                    dtData.Dispose();
                                    dtData = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("On Checking for classic version ", ex.Message);
            }
            finally
            {
                // The connection is closed and the instance disposed only when the connection
                // exists and is open.
                if (oSQLiteDB.oSQLiteConnection != null)
                {
                    if (oSQLiteDB.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oSQLiteDB.oSQLiteConnection.Close();
                        oSQLiteDB.Dispose();
                        oSQLiteDB = null;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the PHONE_NUMBER registry value with an empty default and falls back to a fixed
        /// number when the result is null or empty. If the read throws, the exception is swallowed
        /// and an empty string is returned.
        /// </summary>
        public static string getPhoneNo()
        {
            string phone = string.Empty;
            try
            {
                phone = Convert.ToString(cGlobal.GetRegistryValue("PHONE_NUMBER", String.Empty));
                if (string.IsNullOrEmpty(phone))
                {
                    phone = "1-800-555-0100";
                }
            }
            catch (Exception)
            {
            }
            return phone;
        }

        public void ShowLiveSupportNag()
        {
            try
            {
                // The static IsOpen flag stops a second support form from being opened while one
                // is marked open.
                if (!frmLiveSupport.IsOpen)
                {
                    System.Windows.Forms.FormCollection openedForms = System.Windows.Forms.Application.OpenForms;

                    // Open forms are searched for one named frmLiveSupport. If one is found it
                    // gets focus and the flag is set, so no new form is created.
                    foreach (Form form in openedForms)
                    {
                        supportNag.Close();
                        supportNag.Dispose();
                        if (form.Name == "frmLiveSupport")
                        {
                            frmLiveSupport.IsOpen = true;
                            form.Focus();
                            break;
                        }
                    }
                    // Otherwise a new frmLiveSupport is built with this form, 0.04f and the phone
                    // number, and the flag is set before it is shown.
                    if (!(frmLiveSupport.IsOpen))
                    {
                        supportNag.Close();
                        supportNag.Dispose();//close and reopen again to protect this dialog 
                        frmLiveSupport.IsOpen = true;
                        string phone = getPhoneNo();
                        supportNag = new frmLiveSupport(this, 0.04f, phone);
                        supportNag.phoneNumber = phone;
                        phone = null;
                        supportNag.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("showing support nag " + ex.Message);
            }
        }

        public void HideLiveSupportNag()
        {
            try
            {
                // The flag is cleared first, so ShowLiveSupportNag can open a new form even if
                // Close or Dispose below throws.
                frmLiveSupport.IsOpen = false;
                if (supportNag != null)
                {
                    supportNag.Close();
                    supportNag.Dispose();
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("hiding support nag" + ex.Message);
            }
        }


        public void SetPhoneNo()
        {
            string phone = string.Empty;
            try
            {
                // This is the same lookup and fallback as getPhoneNo, but the result goes into
                // lblPhone and exceptions are logged instead of swallowed.
                phone = Convert.ToString(cGlobal.GetRegistryValue("PHONE_NUMBER", String.Empty));
                if (string.IsNullOrEmpty(phone))
                {

                    phone = "1-800-555-0100";
                }
                lblPhone.Text = phone;
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78133100), ex.Message);
            }
        }

        private void lblSupportTitle_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left-button press within 80 pixels of the label's top edge counts.
                // ReleaseCapture followed by WM_NCLBUTTONDOWN with HT_CAPTION makes Windows start
                // dragging the main form as if its caption were pressed; the support nag is then
                // hidden.
                if (e.Button == MouseButtons.Left && e.Y <= 80)
                {
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                    HideLiveSupportNag();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("support nag mouse down ", ex.Message);
            }
        }


        public void LaunchIdSecureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any value other than "1", including the default passed here, lets the window be
                // restored; while a scan is flagged as in progress, the menu click does nothing.
                string respond = ElreTia.cGlobal.GetRegistryValue("REG_MACHINE_STRING", "SCAN_ENVI_IN_PROGRESS").ToString();
                if (respond != "1")
                {
                    LaunchAndRefresh();
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("On scanenvionprogress from context " + ex.Message);
            }
        }


        /// <summary>
        /// Update the system tray
        /// </summary>
        public void RemoveNotifyIcon()
        {
            try
            {
                // The icon is disposed only while it is visible, which removes it from the
                // notification area; a hidden icon is left as it is.
                if (notifyIconForSystray.Visible)
                    notifyIconForSystray.Dispose();
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("closing notifyIconForSystray " + ex.Message);
            }
        }

        /// <summary>
        /// Shows the system tray balloon tip while the window is hidden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void notifyIconForSystray_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The balloon appears only while the form is hidden and the app was not launched
                // from the context menu, and its texts are set again on each hover. Windows
                // applies its own display time, so the 1 ms timeout argument does not set how long
                // the balloon stays up.
                if (!this.Visible && !cGlobal.bIsLaunchedFromContextMenu)
                {
                    notifyIconForSystray.BalloonTipText = string.Format(lang.cResourceManager.LoadString("MINIMIZED_TO_TRAY"), cGlobal.GetProductName());
                    notifyIconForSystray.BalloonTipTitle = cGlobal.GetProductName();
                    notifyIconForSystray.ShowBalloonTip(1);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 89879547), ex.Message);
            }
        }
    }
}
