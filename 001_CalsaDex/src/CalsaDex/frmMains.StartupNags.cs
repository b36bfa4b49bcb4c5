/*
 * Decides which startup or scan-time nag an unregistered user sees, from registry flags and
 * counters, setup type, UI language, hours since a scan date and the rows cGlobal.GetScanCleanLog
 * returns for browser indexes 0, 1, 7 and 9. Show_BrowserStartupNag and Show_NewStartupNag are the
 * startup entry points; they call BrowserNag, ShowStartupNag, BrowserStartupCountNag and
 * DeleteScheduleSTARTUPTask. Several paths set cGlobal.CloseApp, then call Application.Exit and
 * Environment.Exit(0), so nothing after them runs. TotalItems stores scan database counts in
 * m_TotalItemCount and m_ExclusionItemCount, which cScanner_Click and ShowDefaultUserControl read.
 * WelcomeAppearCount_key carries the welcome step from one launch to the next.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;
using CalsaDex.lang;
using ElreTia;
using CalsaDex.UserControls;
using CalsaDex.Nags;
using System.Windows.Forms.VisualStyles;
using System.Security.Principal;
using System.ServiceProcess;
using static CalsaDex.frmMains;

namespace CalsaDex
{
    public partial class frmMains : Form
    {
        #region "New StartUp Code"

        /// <summary>
        /// Reads the first browser type from the registry and maps it to a GetScanCleanLog index:
        /// IE and EDGE use 0, CHROME 7, OPERA 9, FIREFOX 1. The matching table goes into
        /// startUpBrowserNag.dtBrowserList, and showBNag is called only when that table has rows. A
        /// stored value that matches no case shows nothing. Any exception, such as a non-numeric
        /// registry value failing Convert.ToInt32, is logged and no nag appears.
        /// </summary>
        private void BrowserNag()
        {
            try
            {
                // The field is replaced on every call, and ShowRegistration starts false, so no
                // flag from an earlier nag carries over.
                startUpBrowserNag = new StartUpBrowserNag();
                startUpBrowserNag.ShowRegistration = false;
                int iFirstBrowserType = Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.FirstBrowserType_Key, 100));
                logger.WriteLog("yvsGled6AYG_Key", iFirstBrowserType.ToString());
                // The enum cast does not check the value, so an undefined integer reaches the
                // switch and simply matches no case.
                BrowserType eFirstBrowserType = (BrowserType)iFirstBrowserType;
                switch (eFirstBrowserType)
                {
                    // IE has no body of its own and falls through to the EDGE case, so both log
                    // "BrowserType.EDGE" and read index 0.
                    case BrowserType.IE:
                    case BrowserType.EDGE:
                        logger.WriteLog("BrowserType.EDGE");
                        startUpBrowserNag.dtBrowserList = ElreTia.cGlobal.GetScanCleanLog(0);
                        logger.WriteLog("BrowserType.IE Row count" + startUpBrowserNag.dtBrowserList.Rows.Count);
                        if (startUpBrowserNag.dtBrowserList.Rows.Count > 0)
                        {
                            showBNag(startUpBrowserNag);
                        }
                        break;
                    case BrowserType.CHROME:
                        logger.WriteLog("BrowserType.CHROME");
                        startUpBrowserNag.dtBrowserList = ElreTia.cGlobal.GetScanCleanLog(7);
                        logger.WriteLog("dtChromeList Row count" + startUpBrowserNag.dtBrowserList.Rows.Count);
                        if (startUpBrowserNag.dtBrowserList.Rows.Count > 0)
                        {
                            showBNag(startUpBrowserNag);
                        }
                        break;
                    case BrowserType.OPERA:
                        logger.WriteLog("BrowserType.OPERA");
                        startUpBrowserNag.dtBrowserList = ElreTia.cGlobal.GetScanCleanLog(9);
                        logger.WriteLog("dtOperaList Row count" + startUpBrowserNag.dtBrowserList.Rows.Count);
                        if (startUpBrowserNag.dtBrowserList.Rows.Count > 0)
                        {
                            showBNag(startUpBrowserNag);
                        }
                        break;
                    case BrowserType.FIREFOX:
                        logger.WriteLog("BrowserType.FIREFOX");
                        startUpBrowserNag.dtBrowserList = ElreTia.cGlobal.GetScanCleanLog(1);
                        logger.WriteLog("dtFireFoxList Row count" + startUpBrowserNag.dtBrowserList.Rows.Count);
                        if (startUpBrowserNag.dtBrowserList.Rows.Count > 0)
                        {
                            showBNag(startUpBrowserNag);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Show_NewStartupNag Exception", ex.Message);
            }
        }
        /// <summary>
        /// Acts only for unregistered installs. If the startup nag flag equals
        /// StartupNagFlag_Default, it only writes a log line. Otherwise it minimizes every open
        /// form. If any of the four browser logs has rows, it runs AllBrowserRunningList, then
        /// BrowserNag, then AllBrowserRunningList again and the count nag. If all four are empty,
        /// it runs only the running list and the count nag, then ends the process. Both branches
        /// reset the skip and duplicate counters to 0.
        /// </summary>
        public void Show_BrowserStartupNag()
        {
            try
            {
                
                bool isStartupRun = false;
                logger.WriteLog("Application_StartupNextInstance");
                string sWelcomeFlagValue = "";
             
                
                if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                {
                    #region Logic to show Start Nag Or Not
                    // A missing value comes back as string.Empty, and ToString turns it into text
                    // for the comparison with the default flag.
                    sWelcomeFlagValue = ElreTia.cGlobal.GetRegistryValue(cGlobal.StartupNagFlag_Key, string.Empty).ToString();
                    if (sWelcomeFlagValue == cGlobal.StartupNagFlag_Default)
                    {
                        logger.WriteLog("cGlobal.zsITAOLdnUP_Key empty in Show_BrowserStartupNag");
                    }
                    else
                    {
                        #region Close Other Form
                        try
                        {
                            // Minimizing a form does not remove it from Application.OpenForms, so
                            // the enumeration can continue. An exception here is logged, and the
                            // nag flow below still runs.
                            foreach (Form emailform in Application.OpenForms)
                            {
                                if (!emailform.IsDisposed && emailform != null)
                                {
                                    emailform.WindowState = FormWindowState.Minimized;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            logger.WriteLog("Application_StartupNextInstance Form Close exception", ex.Message);
                        }
                       
                        #endregion
                        // The || short-circuits, so the logs are queried in the order 7, 1, 9, 0,
                        // and querying stops at the first table with rows.
                        if (ElreTia.cGlobal.GetScanCleanLog(7).Rows.Count > 0 || ElreTia.cGlobal.GetScanCleanLog(1).Rows.Count > 0 || ElreTia.cGlobal.GetScanCleanLog(9).Rows.Count > 0 || ElreTia.cGlobal.GetScanCleanLog(0).Rows.Count > 0)
                        {
                            AllBrowserRunningList();
                            BrowserNag();
                            AllBrowserRunningList();
                            BrowserStartupCountNag();
                            // Both counters are written as DWord 0 after BrowserStartupCountNag
                            // returns, on this branch and on the else branch.
                            ElreTia.cGlobal.SetRegistryValue(cGlobal.BrowserSkipCount_Key, 0, RegistryValueKind.DWord);
                            ElreTia.cGlobal.SetRegistryValue(cGlobal.BrowserDuprCount_Key, 0, RegistryValueKind.DWord);
                        }
                        else
                        {
                            AllBrowserRunningList();
                            BrowserStartupCountNag();
                            ElreTia.cGlobal.SetRegistryValue(cGlobal.BrowserSkipCount_Key, 0, RegistryValueKind.DWord);
                            ElreTia.cGlobal.SetRegistryValue(cGlobal.BrowserDuprCount_Key, 0, RegistryValueKind.DWord);
                            // CloseApp is set before exiting. Environment.Exit(0) ends the process
                            // at once, even if a message loop would otherwise go on running.
                            cGlobal.CloseApp = true;
                            Application.Exit();
                            System.Environment.Exit(0);
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Show_BrowserStartupNag", ex.Message);
            }
        }
        /// <summary>
        /// Returns at once when the startup nag flag equals its default. It loads the four browser
        /// logs into a new StartUpOfferNag. If all are empty, it shows ShowStartupNag and the count
        /// nag and stops. For the one-time-email setup, bShow is set when the free clean has been
        /// used. For other setups, a non-English UI gets ShowStartupNag and returns, and English
        /// sets bShow after more than 24 hours. When GetStartupNagCount is above 2 and bShow is
        /// set, the offer nag is shown; otherwise the count nag is shown. Exceptions are swallowed
        /// without logging.
        /// </summary>
        public void Show_NewStartupNag()
        {
            try
            {
                string sWelcomeFlagValue = ElreTia.cGlobal.GetRegistryValue(cGlobal.StartupNagFlag_Key, string.Empty).ToString();
                if (sWelcomeFlagValue == cGlobal.StartupNagFlag_Default)
                {
                    return;
                }
                startUpOfferNag = new StartUpOfferNag();
                startUpOfferNag.dtChrome = ElreTia.cGlobal.GetScanCleanLog(7);
                startUpOfferNag.dtFireFox = ElreTia.cGlobal.GetScanCleanLog(1);
                startUpOfferNag.dtOpera = ElreTia.cGlobal.GetScanCleanLog(9);
                startUpOfferNag.dtIE = ElreTia.cGlobal.GetScanCleanLog(0);

                // Example: all four tables have 0 rows, so the user gets ShowStartupNag and the
                // count nag, and no offer or count dialog is built.
                if (!(startUpOfferNag.dtChrome.Rows.Count > 0 || startUpOfferNag.dtFireFox.Rows.Count > 0 || startUpOfferNag.dtOpera.Rows.Count > 0 || startUpOfferNag.dtIE.Rows.Count > 0))
                {
                    ShowStartupNag();
                    BrowserStartupCountNag();
                    return;
                }
                bool bShow = false;
                if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                {
                    if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == cGlobal.CalledWithOneTimeFreeClean)
                    {
                        bShow = true;
                    }
                }
                else
                {
                    // The language check applies only outside the one-time-email setup, and for a
                    // non-English UI it returns before the count check, so neither dialog is
                    // shown.
                    if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() != cGlobal.cGLOBAL_CODE_EN)
                    {
                        ShowStartupNag();
                        return;
                    }
                    else
                    {
                        if (UserControls.ucScanner.ParseDateToTimeInHours() > 24)
                        {
                            bShow = true;
                        }
                    }
                }
                // Worked cases: a count of 3 with bShow true shows the offer nag. A count of 2, or
                // bShow false, goes to the count nag even when browser rows exist.
                if (Convert.ToInt32(ElreTia.cGlobal.GetStartupNagCount()) > 2 && bShow)
                {
                    if ((startUpOfferNag.dtChrome.Rows.Count > 0 || startUpOfferNag.dtFireFox.Rows.Count > 0 || startUpOfferNag.dtOpera.Rows.Count > 0 || startUpOfferNag.dtIE.Rows.Count > 0))
                    {
                        DialogResult dr = startUpOfferNag.ShowDialog();
                        // The scheduled startup task is deleted after the dialog closes, whatever
                        // the result.
                        DeleteScheduleSTARTUPTask("_StartNAG");
                        // Abort ends the process. OK opens the main screen through the menu
                        // handler. Any other result goes straight to the count nag.
                        if (dr == DialogResult.Abort)
                        {
                            cGlobal.CloseApp = true;
                            Application.Exit();
                            System.Environment.Exit(0);
                        }
                        else if (dr == DialogResult.OK)
                        {
                            // OK brings up the main screen.
                            cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                        }
                        BrowserStartupCountNag();
                    }
                    else
                    {
                        DeleteScheduleSTARTUPTask(cGlobal.StartupOfferNag_sTaskName);
                        BrowserStartupCountNag();

                        cGlobal.CloseApp = true;
                        Application.Exit();
                        System.Environment.Exit(0);
                    }
                }
                else
                {
                    // The count nag gets its own fresh tables from GetScanCleanLog rather than
                    // sharing the offer nag's instances.
                    startUpCountNag = new StartUpCountNag();
                    startUpCountNag.ShowRegistration = false;
                    startUpCountNag.dtChrome = ElreTia.cGlobal.GetScanCleanLog(7);
                    startUpCountNag.dtFireFox = ElreTia.cGlobal.GetScanCleanLog(1);
                    startUpCountNag.dtOpera = ElreTia.cGlobal.GetScanCleanLog(9);
                    startUpCountNag.dtIE = ElreTia.cGlobal.GetScanCleanLog(0);
                    if ((startUpCountNag.dtChrome.Rows.Count > 0 || startUpCountNag.dtFireFox.Rows.Count > 0 || startUpCountNag.dtOpera.Rows.Count > 0 || startUpCountNag.dtIE.Rows.Count > 0))
                    {
                        DialogResult dr = startUpCountNag.ShowDialog();
                        DeleteScheduleSTARTUPTask(cGlobal.StartupCountNag_sTaskName);
                        // Order matters. Abort is tested first, then the ShowRegistration flag the
                        // dialog may have set, and only then OK. A dialog that returns OK with
                        // ShowRegistration true therefore opens registration instead of running
                        // the form.
                        if (dr == DialogResult.Abort)
                        {
                            cGlobal.CloseApp = true;
                            Application.Exit();
                            System.Environment.Exit(0);
                        }
                        else if (startUpCountNag.ShowRegistration == true)
                        {

                            cGlobal.MainForm.LaunchIdSecureToolStripMenuItem_Click(null, null);
                        }
                        else if (dr == DialogResult.OK)
                        {

                            // Application.Run(this) starts a message loop with this form and
                            // blocks until it closes, so BrowserStartupCountNag below runs only
                            // after that.
                            Application.Run(this);
                        }
                        BrowserStartupCountNag();
                    }
                    else
                    {
                        DeleteScheduleSTARTUPTask(cGlobal.StartupCountNagNoResult_sTaskName);
                        BrowserStartupCountNag();
                        cGlobal.CloseApp = true;
                        Application.Exit();
                        System.Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        
            return;
        }

        /// <summary>
        /// Builds the full task name from GetSchedulerName plus the given suffix and asks
        /// cTaskScheduler to delete it. Failures are logged, not thrown.
        /// </summary>
        private void DeleteScheduleNLTask(string NLScheduleName)
        {
            try
            {
                cTaskScheduler oTaskSceduler = new cTaskScheduler();
                //create a name for the schedule
                string sName = ElreTia.cGlobal.GetSchedulerName() + NLScheduleName;
                //delete the task
                oTaskSceduler.DeleteSchedule(sName);
                oTaskSceduler = null;
            }
            catch (Exception ex)
            {
                logger.WriteLog("DeleteScheduleNLTask", ex.Message);
            }
        }
        /// <summary>
        /// Like DeleteScheduleNLTask, but with the GetSchedulerName_Startup prefix, so suffixes
        /// such as StartupCountNag_sTaskName form the startup task names. Errors are logged and
        /// swallowed, so callers go on to launch or exit either way.
        /// </summary>
        public void DeleteScheduleSTARTUPTask(string NLScheduleName)
        {
            try
            {
                cTaskScheduler oTaskSceduler = new cTaskScheduler();
                //create a name for the schedule
                string sName = ElreTia.cGlobal.GetSchedulerName_Startup() + NLScheduleName;
                //delete the task
                oTaskSceduler.DeleteSchedule(sName);
                oTaskSceduler = null;
            }
            catch (Exception ex)
            {
                logger.WriteLog("DeleteScheduleSTARTUPTask", ex.Message);
            }
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Does nothing on the summary and load-last-scan screens. For unregistered users it may
        /// show a nag and switch to ShowScreen(1, 1, 0) instead of scanning. The after-free-clean
        /// nag, triggered by more than 24 hours, is checked only for an English UI. Any other
        /// language checks only the one-time free clean.
        /// </summary>
        internal void cScanner_Click(object sender, EventArgs e)
        {
            try
            {
                if (oCurrentScreen == eScreenName.idTabButtonSummary || oCurrentScreen == eScreenName.idTabButtonLoadLastScan)
                {
                    return;
                }

                if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == cGlobal.cGLOBAL_CODE_EN)
                {
                    if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                    {
                        if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == cGlobal.CalledWithOneTimeFreeClean)
                            {
                                showAfterOneTimeFreeCleanNag();
                                ShowScreen(1, 1, 0);
                                return;

                            }
                        }
                        else if (ucScanner.ParseDateToTimeInHours() > 24)
                        {
                            showAfterFreeCleanNag();
                            ShowScreen(1, 1, 0);
                            return;

                        }
                    }
                }
                else
                {
                    if (!ElreTia.cGlobal.cRegDetails.IsRegistered)
                    {
                        if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == cGlobal.CalledWithOneTimeFreeClean)
                            {
                                showAfterOneTimeFreeCleanNag();
                                ShowScreen(1, 1, 0);
                                return;

                            }
                        }
                    }
                }

                // TotalItems also refreshes m_TotalItemCount and m_ExclusionItemCount. A positive
                // count starts a full scan; otherwise the scan-button handler is driven directly.
                if (TotalItems() > 0)
                {
                  cScanner.Checked = true;
                  cRegister.UIThread(delegate
                  {
                  });

                    oHomeUI.StartFullScan(null, null);
                }
                else
                {
                    // oCurrentStep is set before the handler call, so the handler sees the chosen
                    // step. The throwaway button carries only a Name, which is the sender the
                    // handler receives.
                    if (UserControls.ucHome.IsLastScannedDefault == true)
                    {

                        cMultiResButton cBtnCompleteScan = new cMultiResButton();
                        cBtnCompleteScan.Name = "cBtnCompleteScan";
                        oCurrentStep = enumSetps.enumSScanArea;
                        oHomeUI.cBtnCompleteScan_Click(cBtnCompleteScan, null);
                        cBtnCompleteScan = null;
                    }
                    else
                    {

                        cMultiResButton cBtnPrivacyIdScan = new cMultiResButton();
                        cBtnPrivacyIdScan.Name = "cBtnPrivacyIdScan";
                        oCurrentStep = enumSetps.enumSScanType;
                        oHomeUI.cBtnCompleteScan_Click(cBtnPrivacyIdScan, null);
                        cBtnPrivacyIdScan = null;
                    }
                }

            }
            catch (Exception ex)
            {
                logger.WriteLog("cBtnPrivacyIdScan_Click", ex.Message);
            }
        }
        #endregion

        #region "New Startup Code"
        /// <summary>
        /// Opens the scan database through cData. If the parent table exists, it reads every row
        /// sorted by removed, priority and score, all descending. Each row overwrites the counts,
        /// so the last row in that order decides. Example: with three rows, column 1 of the third
        /// row becomes the result. It returns 0 when the database is missing or cannot be opened,
        /// the table is absent, or an exception occurs before any row is read.
        /// </summary>
        public int TotalItems()
        {
            int itemCount = 0;
            bool isError = true;
            cData odata = new cData();
            string displayMessage = cResourceManager.LoadString("Identity");
            try
            {
                if (odata.IsDatabaseExists())
                {
                    if (odata.OpenDatabase())
                    {
                        if (odata.IsTableExists(cGlobal.SqliteParentTableName))
                        {
                            //count the number of rows
                            string strSql = "SELECT * FROM " + cGlobal.SqliteParentTableName + " ORDER BY " + cGlobal.SqliteParentRemoved + " DESC,"
                                + cGlobal.SqliteParentPriority + " DESC," + cGlobal.SqliteParentScore + " DESC";
                            odata.oSQLitecommand.CommandText = strSql;
                            SQLiteDataReader sqlReader = odata.oSQLitecommand.ExecuteReader();
                            while (sqlReader.Read())
                            {
                                // SELECT * means ordinals 6 and 1 depend on the table's column
                                // order. Convert.ToInt32 throws on DBNull, and the catch below
                                // then keeps whatever values were read so far.
                                m_ExclusionItemCount = Convert.ToInt32(sqlReader[6]);
                                m_TotalItemCount = Convert.ToInt32(sqlReader[1]);
                                itemCount = m_TotalItemCount;
                            }
                        }
                        else
                        {
                            isError = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.WriteLog("TotalItems", ex.Message);
            }
            finally
            {
                // The connection is closed only if it is still open, and cData is disposed on
                // every path, including after an exception.
                if (odata != null)
                {
                    if (odata.oSQLiteConnection != null)
                    {
                        if (odata.oSQLiteConnection.State == System.Data.ConnectionState.Open)
                        {
                            odata.oSQLiteConnection.Close();
                        }
                    }
                    odata.Dispose();
                    odata = null;
                }
            }
            return itemCount;
        }

        /// <summary>
        /// With an unregistered install and no scanned items, it shows the day-one, day-two or
        /// day-three welcome form for WelcomeAppearCount values 0, 1 and 2. A count of 3 or more,
        /// or welcome disabled, shows the discount nag. Otherwise, with welcome enabled, a count
        /// below 3 and items found, it shows the result popup. A count of 3 or more, or welcome
        /// disabled, shows the discount nag there too.
        /// </summary>
        private void ShowDefaultUserControl()
        {
            try
            {
                // The last scan's count decides between the welcome nags and the result nag.
                oHomeUI.LoadLastScanSummary();
                // The registry default of 1 converts to true, so a missing key counts as welcome
                // enabled. A stored 0 disables it.
                bool WelcomeLaunch = Convert.ToBoolean(cGlobal.GetRegistryValue(cGlobal.WelcomeScreenStart_key, 1));
                if (!ElreTia.cGlobal.cRegDetails.IsRegistered && m_TotalItemCount == 0)
                {
                    if (WelcomeLaunch)
                    {
                        // The counter is re-read for each comparison. Each form writes the next
                        // step, so the next launch moves on. Example: a value of 1 shows day two
                        // and then stores 2.
                        if (Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.WelcomeAppearCount_key, 0)) == 0)
                        {
                            frmUnRegisteredNagDayOne frmone = new frmUnRegisteredNagDayOne();
                            DialogResult dr = frmone.ShowDialog();
                            // The counter is written before the result is checked, so closing the
                            // form without OK still uses up that day's step.
                            cGlobal.SetRegistryValue(cGlobal.WelcomeAppearCount_key, 1, RegistryValueKind.DWord);
                            if (dr != DialogResult.OK)
                            {
                                Application.Exit();
                                System.Environment.Exit(0);
                                //abort
                            }
                            else
                            {
                                // The main screen is opened first, then Application.Run blocks on
                                // this form until it closes.
                                LaunchIdSecureToolStripMenuItem_Click(null, null);
                                Application.Run(this);
                            }
                        }
                        else if (Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.WelcomeAppearCount_key, 0)) == 1)
                        {
                            frmUnRegisteredNagDayTwo frmtwo = new frmUnRegisteredNagDayTwo();
                            DialogResult dr = frmtwo.ShowDialog();
                            cGlobal.SetRegistryValue(cGlobal.WelcomeAppearCount_key, 2, RegistryValueKind.DWord);
                            if (dr != DialogResult.OK)
                            {
                                Application.Exit();
                                System.Environment.Exit(0);
                                //abort
                            }
                            else
                            {
                                LaunchIdSecureToolStripMenuItem_Click(null, null);
                                Application.Run(this);
                            }
                        }
                        else if (Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.WelcomeAppearCount_key, 0)) == 2)
                        {
                            frmUnRegisteredNagDayThree frmthree = new frmUnRegisteredNagDayThree();
                            DialogResult dr = frmthree.ShowDialog();
                            cGlobal.SetRegistryValue(cGlobal.WelcomeAppearCount_key, 3, RegistryValueKind.DWord);
                            if (dr != DialogResult.OK)
                            {
                                Application.Exit();
                                System.Environment.Exit(0);
                                //abort
                            }
                            else
                            {
                                LaunchIdSecureToolStripMenuItem_Click(null, null);
                                Application.Run(this);
                            }
                        }
                        else
                        {

                            showDiscountNag();
                        }
                    }
                    else
                    {
                        showDiscountNag();
                    }
                }
                else
                {

                    if (Convert.ToBoolean(cGlobal.GetRegistryValue(cGlobal.WelcomeScreenStart_key, 1)))
                    {

                        // Example: Count 2 with 5 items shows the popup with IdentityCount 5 and
                        // stores 3, so the next launch shows the discount nag.
                        int Count = Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.WelcomeAppearCount_key, 0));
                        if (Count < 3)
                        {
                            // A registered install with zero items and a count below 3 shows no
                            // dialog at all.
                            if (m_TotalItemCount > 0)
                            {
                                // An existing popup instance is reused, and only IdentityCount is
                                // refreshed before each showing.
                                if (oResultPopup == null)
                                {
                                    oResultPopup = new frmResultRoaster();
                                }

                                oResultPopup.IdentityCount = m_TotalItemCount;
                                DialogResult dr = oResultPopup.ShowDialog();
                                cGlobal.SetRegistryValue(cGlobal.WelcomeAppearCount_key, Count + 1, RegistryValueKind.DWord);

                                if (dr != DialogResult.OK)
                                {
                                    Application.Exit();
                                    System.Environment.Exit(0);
                                    //abort
                                }
                                else
                                {

                                    // timer1 on the home control is enabled only when the scanner
                                    // control has not been disposed, and then the message loop
                                    // starts.
                                    if (!oScannerUI.IsDisposed)
                                    {
                                        oHomeUI.timer1.Enabled = true;
                                    }
                                    Application.Run(this);
                                }
                            }
                        }
                        else
                        {
                            showDiscountNag();
                        }
                    }
                    else
                    {
                        showDiscountNag();
                    }
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("ShowDefaultUserControl Exception" + ex.Message);
            }
        }

        #endregion
    }
}
