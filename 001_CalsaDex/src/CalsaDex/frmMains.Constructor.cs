/*
 * Builds the main window and decides what it does at startup. It first gives its fields starting
 * values and picks the interface language. It then creates and places the home, settings, vault,
 * scanner and utility-kit panels, and branches on global flags and the command-line parameter
 * list. A scheduled start launches a scan, a minimized start hides the window, a first-install
 * start records the date, and an update start cleans up, offers at most one companion product and
 * may arm the auto-scan timer. Registration state and language then decide the free-cleanup button
 * and startup nags, and setUtilityKitBtnImage switches the utility-kit button between its two
 * layouts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using CalsaDex.lang;
using CalsaDex.Nags;
using CalsaDex.UserControls;
using ElreTia;
using System.Configuration;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Win32;
using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.Security;
using Xceed.FileSystem;


using Newtonsoft.Json;
using Xceed.Compression;
using System.Web;


namespace CalsaDex
{
    public partial class frmMains : Form
    {

        #region "Variables, Events and Threads"

        /// <summary>
        /// Everything after the field setup runs inside one try block; an exception is logged and
        /// the constructor still returns, so later controls, buttons and timers keep their earlier
        /// state and InitTimer is not reached.
        /// </summary>
        public frmMains()
        {
            // Created first because setUtilityKitBtnImage, called further down, writes its errors
            // to this logger.
            logger = new cLogger();
            LATEST_SNAPSHOT_UPDATED = false;
            TaskError = string.Empty;
            oTaskScheduler = null;
            nTask = null;
            iTaskValue = null;
            // Panel, popup and offer-form fields start as null; in this constructor only the user
            // controls below and offerDownloadProgress are assigned.
            m_oProcessPanel = null;
            m_oCompleteScanPanel = null;
            m_oScanDetailsPanel = null;
            m_oExclusionPanel = null;
            oLanguagePopup = null;
            oAfterCleanAndRestartNag = null;
            ooneDayTimer = null;
            bLoadSignaturesComplete = false;
            isCleanInprogressAfterDownload = false;
            bCreateLog = true;
            m_nTaskValue = 0;
            m_DeletedItemCount = 0;

            m_RedactedItemCount = 0;
            m_EncryptedItemCount = 0;
            m_ExclusionItemCount = 0;
            bWecomeScreenFirstTime = true;
            helpForm = new frmHelp();
            // Both timers are created but not started here; their intervals and Elapsed handlers
            // are attached further down, and only the update path with the auto-scan parameter
            // enables autoScanTimer.
            activationTimer = new System.Timers.Timer();
            autoScanTimer = new System.Timers.Timer();
            toolTip = new ToolTip();
            oFrmPrivacyReportDetailsResult = null;
            oFrmDefenderResult = null;
            oFrmVirusTotal = null;
            oUtilityKit = null;
            oHomeUI = null;
            oScannerUI = null;
            oSettingsUI = null;
            oVaultUI = null;
            oOneDayAfterCleanUI = null;
            oResultPopup = null;
            oResultPopupExpired = null;
            phoneNumberLang = null;
            eLastUploadResult = null;
            sLeastSPCount = null;
            sStatusMessage = string.Empty;
            offerDownloadProgress = null;
            bSetminimizedToTray = true;
            sFilenameToBeOpened = null;
            eFirstInstallLanguage = false;
            oFrmUpdateOffer_ASP = null;
            List<cLanguageSettings> lstLangDs;
            string newLanCode;
            string sInstallFolder;
            cEnums.PBInstalledState eProductType;
            bool isEnglishLanguageFound;
            frmUpdateOffer_APC oFrmUpdateOfferAPC;
            string sDownloadUrl;
            frmUpdateOffer_ASP oFrmUpdateOfferASP;
            frmUpdateOffer_PR oFrmUpdateOfferPR;
            cPersonalInformationVault oPersonalInformationVault;
            Exception ex;

            try
            {
                InitializeComponent();

                //Determine Default Language and Load image
                lstLangDs = cGlobalSettings.oScanSettings.LanguageDetails;
                // Clears DefaultLangFlag on every language entry before the registry language is
                // read, so no flag from the loaded settings carries over into the selection below.
                lstLangDs.ForEach(delegate (cLanguageSettings lang) { lang.DefaultLangFlag = false; });
                cGlobalSettings.oScanSettings.GetLanguageFromRegistry();
                // Copied into a local so the lookup lambda below compares against a fixed value.
                newLanCode = cGlobalSettings.oScanSettings.LanguageCode;
                // An unknown code keeps the language Program.Main chose.
                if (string.IsNullOrEmpty(cGlobalSettings.oScanSettings.LanguageCode))
                    cGlobalSettings.oScanSettings.CurrentLangSettings = cGlobalSettings.oScanSettings.LanguageDetails.Where(lang => lang.NameAbbv.ToLower() == cGlobal.cGLOBAL_CODE_EN).First();
                else
                    cGlobalSettings.oScanSettings.CurrentLangSettings = cGlobalSettings.oScanSettings.LanguageDetails.Where(lang => lang.NameAbbv == newLanCode).FirstOrDefault() ?? cGlobalSettings.oScanSettings.CurrentLangSettings;
                // CurrentLangSettings is now the English entry when the registry code was empty
                // (First throws into the outer catch if no entry lowercases to the English code),
                // or else the entry whose NameAbbv equals the code exactly, with case counted.
                SetLanguageFlag(cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv);
                // Adds one menu item per language entry, in list order.
                lstLangDs.ForEach(AddLanguageMenuItem);

                // Fonts and localized text are applied only after the language selection above.
                setFonts();
                SetLanguageText();
                
                this.Text = lang.cResourceManager.LoadString("frmMains_ElvoVelSecure");


                lblcurrentProductName.Text = string.Format(lang.cResourceManager.LoadString("ucWelcome_frmWelcome_Your_current_Product_is__0_s"));

                //Setup User Controls

                this.oHomeUI = new UserControls.ucHome();
                this.oSettingsUI = new UserControls.ucSettings();
                this.oVaultUI = new UserControls.ucVault();
                this.oScannerUI = new UserControls.ucScanner();
                this.oOneDayAfterCleanUI = new UserControls.ucOneDayAfterClean();
                this.oUtilityKit = new ucUtilityKit();

                oScannerUI.showReScanButton(true);

                // Only the home panel is given an explicit position here, at (3, 82) with size 803
                // by 488; vault, settings and scanner are added with their own layout.
                oHomeUI.Location = new System.Drawing.Point(3, 82);
                oHomeUI.Size = new System.Drawing.Size(803, 488);
                this.Controls.Add(this.oHomeUI);
                this.Controls.Add(this.oVaultUI);
                this.Controls.Add(this.oSettingsUI);
                this.Controls.Add(this.oScannerUI);

                // The utility kit copies the home panel's location and size, so both occupy the
                // same area.
                this.oUtilityKit.Location = this.oHomeUI.Location;
                this.oUtilityKit.Size = this.oHomeUI.Size;
                this.Controls.Add(this.oUtilityKit);

                // The global reference points at this form before any nag or offer form is built,
                // since those reach back through it.
                cGlobal.MainForm = this;

                // getPhoneNo() is evaluated once here, so the support nag keeps the number current
                // at construction.
                supportNag = new frmLiveSupport(this, 0.04f, getPhoneNo());

                cNBWelcome.Checked = true;

                // Full features apply when registration exists and has not expired, or when the
                // utility-kit case is FullAccess regardless of registration. In that case the
                // upgrade button is hidden and isReg becomes "1"; otherwise isReg is "0" and the
                // upgrade button keeps its earlier visibility.
                if ((cGlobal.cRegDetails.IsRegistered && !cGlobal.cRegDetails.IsExpired) || cGlobal.utilityKitCase == eUtilityKitCase.FullAccess)
                {

                    btnUpgrade.Visible = false;

                    cGlobal.isReg = "1";
                    setUtilityKitBtnImage(true);
                }
                else
                {
                    cGlobal.isReg = "0";
                    setUtilityKitBtnImage(false);
                }

                activationTimer.Interval = cGlobal.ACTIVATION_TIMER_INTERVAL;
                // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
                // SynchronizingObject is set, so these handlers may run off the UI thread.
                activationTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.oTIDataWatcherForNag_Elapsed);

                autoScanTimer.Interval = cGlobal.AUTO_SCAN_INTERVAL;
                autoScanTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimedEvent);
                // nagTimer is not created in this constructor; it must already exist when this
                // line runs, or the NullReferenceException ends the whole setup in the outer
                // catch.
                nagTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.oTIDataWatcher_Elapsed);



                // Runs before the checks further down that read cGlobal.SetupType.
                cGlobal.oSQLiteDB.GetSetupType();
                ShowInTaskbar = true;

                // The startup branches are exclusive and are tested in order: schedule flag,
                // minimized flag, first-install parameter, update parameter. PARAM_LIST is
                // null-checked only for the last two.
                if (cGlobal.bStartFromSchedule)
                {
                    startScanFromschdeule();
                }
                else if (cGlobal.bStartMinimized)
                {
                    // Opacity 0 keeps the window created but invisible, and it is also removed
                    // from the taskbar.
                    Opacity = 0;
                    ShowInTaskbar = false;
                    if (!(cGlobal.cRegDetails.IsRegistered))
                    {
                        // Convert.ToString makes an integer 1 and a string "1" compare alike, and
                        // a null value becomes an empty string that fails the test.
                        if (Convert.ToString(cGlobal.GetRegistryValue("WELCOME_NAG_KEY", 1)) == "1")
                        {
                            ShowDefaultUserControl();
                        }
                    }
                }
                else if (cGlobal.PARAM_LIST != null && cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_FIRSTINSTALL))
                {
                    // Stored as month/day/four-digit year with the invariant culture, so the text
                    // does not depend on the user's regional settings.
                    cGlobal.FirstInstallDate = DateTime.Now.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    // The after-install URL fires only when the database flag reads exactly "1".
                    if (cGlobal.oSQLiteDB.Get_AFTINSTS == "1")
                    {
                        SilentUrlfire(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "AFTER_INSTALL_URL_PARAMS"), true);
                    }
                }
                else if (cGlobal.PARAM_LIST != null && cGlobal.PARAM_LIST.Contains("UPDATE_PARAM"))
                {
                    try
                    {
                        cGlobal.UpdateDate = DateTime.Now.ToString("DATE_FORMAT");
                        // If this or any later step throws, the inner catch logs it and skips the
                        // rest of the update work, including the folder cleanup and offers.
                        Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "AFTER_UPDATE_URL_PARAMS"));

                        sInstallFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "OLD_INSTALL_FOLDER");
                        // Directory.Delete without the recursive flag removes only empty folders,
                        // so the file and subfolder counts are checked first to keep it from
                        // throwing on a folder that still has content.
                        if (!string.IsNullOrEmpty(sInstallFolder) && Directory.Exists(sInstallFolder))
                        {
                            if (Directory.GetFiles(sInstallFolder).Length == 0 && Directory.GetDirectories(sInstallFolder).Length == 0)
                            {
                                Directory.Delete(sInstallFolder);
                            }
                        }

                        // Offers are shown only when the current language lowercases to the
                        // English code; a null CurrentLangSettings counts as not English.
                        isEnglishLanguageFound = false;
                        if (cGlobalSettings.oScanSettings.CurrentLangSettings != null && cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == cGlobal.cGLOBAL_CODE_EN)
                        {
                            isEnglishLanguageFound = true;
                        }

                        // Products are checked in the order APC, ASP, PR, and only the first one
                        // reported NotInstalled gets an offer. When the language is not English,
                        // each condition fails, so all three lookups run and no offer is shown.
                        cGlobalSettings.oScanSettings.GetProductDetails_APC(out eProductType);
                        if (eProductType == cEnums.PBInstalledState.NotInstalled && isEnglishLanguageFound)
                        {
                            oFrmUpdateOfferAPC = new frmUpdateOffer_APC();
                            // DownloadOffer is read right after ShowExternalForm returns and is
                            // taken as the user's answer.
                            ShowExternalForm(oFrmUpdateOfferAPC, true);
                            if (oFrmUpdateOfferAPC.DownloadOffer)
                            {
                                // On acceptance, a tracking event is fired with the offer's label,
                                // the accepted flag is set, and the download form is built from
                                // the APC_DOWNLOAD_URL app setting and kept in
                                // offerDownloadProgress.
                                cGlobal.MainForm.FireEventTrackingPixelInThread("UPDATE_OFFER_EVENT", new object[] { cEnums.eUTM_BTN_TYPE.AfterUpdateOfferShow_tryitnow_new_fifteen.ToString(), "APC_OFFER_LABEL" });
                                cGlobal.bAPCOfferAccepted = true;
                                sDownloadUrl = Convert.ToString(ConfigurationManager.AppSettings["APC_DOWNLOAD_URL"]);
                                offerDownloadProgress = new frmOfferDownloadProgress(sDownloadUrl, cGlobal.eUpdateOffer.APCOffer);
                                ShowExternalForm(offerDownloadProgress, true);
                            }
                            else
                            {
                                // Declining records the refusal, so the flag is false rather than
                                // left at its earlier value.
                                cGlobal.bAPCOfferAccepted = false;
                            }
                        }
                        else
                        {
                            cGlobalSettings.oScanSettings.GetProductDetails_ASP(out eProductType);
                            if (eProductType == cEnums.PBInstalledState.NotInstalled && isEnglishLanguageFound)
                            {
                                // The ASP offer is reached only when APC is installed or the
                                // language is not English, and it follows the same accept/decline
                                // handling.
                                oFrmUpdateOfferASP = new frmUpdateOffer_ASP();
                                ShowExternalForm(oFrmUpdateOfferASP, true);
                                if (oFrmUpdateOfferASP.DownloadOffer)
                                {
                                    cGlobal.MainForm.FireEventTrackingPixelInThread("UPDATE_OFFER_EVENT", new object[] { cEnums.eUTM_BTN_TYPE.AfterUpdateOfferShow_tryitnow_new_fifteen.ToString(), "ASP_OFFER_LABEL" });
                                    cGlobal.bASPOfferAccepted = true;
                                    sDownloadUrl = Convert.ToString(ConfigurationManager.AppSettings["ASP_DOWNLOAD_URL"]);
                                    offerDownloadProgress = new frmOfferDownloadProgress(sDownloadUrl, cGlobal.eUpdateOffer.ASPOffer);
                                    ShowExternalForm(offerDownloadProgress, true);
                                }
                                else
                                {
                                    cGlobal.bASPOfferAccepted = false;
                                }
                            }
                            else
                            {
                                cGlobalSettings.oScanSettings.GetProductDetails_PR(out eProductType);
                                if (eProductType == cEnums.PBInstalledState.NotInstalled && isEnglishLanguageFound)
                                {
                                    // The PR offer is the last one in the chain; if PR is also
                                    // installed, no offer is shown and no accepted flag changes.
                                    oFrmUpdateOfferPR = new frmUpdateOffer_PR();
                                    ShowExternalForm(oFrmUpdateOfferPR, true);
                                    if (oFrmUpdateOfferPR.DownloadOffer)
                                    {
                                        cGlobal.MainForm.FireEventTrackingPixelInThread("UPDATE_OFFER_EVENT", new object[] { cEnums.eUTM_BTN_TYPE.AfterUpdateOfferShow_tryitnow_new_fifteen.ToString(), "PR_OFFER_LABEL" });
                                        cGlobal.bPROfferAccepted = true;
                                        sDownloadUrl = Convert.ToString(ConfigurationManager.AppSettings["PR_DOWNLOAD_URL"]);
                                        offerDownloadProgress = new frmOfferDownloadProgress(sDownloadUrl, cGlobal.eUpdateOffer.PROffer);
                                        ShowExternalForm(offerDownloadProgress, true);
                                    }
                                    else
                                    {
                                        cGlobal.bPROfferAccepted = false;
                                    }
                                }
                            }
                        }

                        if (cGlobal.IsOldBuild)
                        {
                            // Old builds have their vault data moved into the new database before
                            // a scan starts through the same path as a scheduled start.
                            oPersonalInformationVault = new cPersonalInformationVault();
                            oPersonalInformationVault.loadfromOldDBAndInsertInNew();
                            startScanFromschdeule();
                        }

                        // PARAM_LIST cannot be null here because this branch was entered through
                        // its Contains check. An interval of 1000 ms replaces AUTO_SCAN_INTERVAL,
                        // so OnTimedEvent first fires about one second after enabling.
                        if (cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_AUTOSCAN))
                        {
                            autoScanTimer.Interval = 1000;
                            autoScanTimer.Enabled = true;
                        }
                    }
                    catch (Exception ex1)
                    {
                        ex = ex1;
                        // Update errors are logged with their own prefix, and startup goes on to
                        // the language and button logic.
                        cGlobal.Logger.WriteLog(string.Concat("UPDATE_ERROR_PREFIX", ex.Message));
                    }
                }

                // The English and non-English branches differ in that only English shows the
                // first-install default control and the browser nag, and only non-English clears
                // bOnlyScan25Per for unregistered users.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower() == cGlobal.cGLOBAL_CODE_EN)
                {
                    //Show welcome and free clean nag. First time only.1
                    
                    if (!(cGlobal.cRegDetails.IsRegistered))
                    {
                        // Unregistered English users on a first install see the default user
                        // control, in addition to the date and URL handling above.
                        if (cGlobal.PARAM_LIST != null && cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_FIRSTINSTALL))
                        {
                            ShowDefaultUserControl();
                        }
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            // In this setup type the button is hidden, but its label is still set
                            // so it is correct if the button is shown later.
                            btnFreeCleanup.Visible = false;
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "1")
                            {
                                btnFreeCleanup.Text = lang.cResourceManager.LoadString("frmMains_OneTimeFetch");
                                // The one-time nag needs the StartupNag parameter present and the
                                // Startup parameter absent.
                                if (cGlobal.PARAM_LIST != null && !cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_Startup) && cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_StartupNag))
                                {
                                    showAfterOneTimeFreeCleanNag();
                                }
                            }
                            else
                            {
                                btnFreeCleanup.Text = lang.cResourceManager.LoadString("frmMains_CleanPrivacy");
                            }
                        }
                        else
                        {
                            btnFreeCleanup.Visible = false;
                            // If ucScanner.ParseDateToTimeInHours returns 25, the label becomes
                            // clean-privacy and the browser nag may show; if it returns 24 or
                            // less, the free-cleanup label is used instead.
                            if (ucScanner.ParseDateToTimeInHours() > 24)
                            {
                                btnFreeCleanup.Text = lang.cResourceManager.LoadString("frmMains_CleanPrivacy");

                                // The browser nag needs BrowserNag present and both Startup and
                                // StartupNag absent, so it never shows together with the one-time
                                // nag conditions.
                                if (cGlobal.PARAM_LIST != null && !cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_Startup) && !cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_StartupNag) && cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_BrowserNag))
                                {
                                    showAfterFreeCleanNag();
                                }
                            }
                            else
                            {
                                btnFreeCleanup.Text = lang.cResourceManager.LoadString("frmMains_FreeCleanup");
                            }
                        }

                    }
                    else
                    {
                        // Registered users never see the free-cleanup button, and bOnlyScan25Per
                        // is cleared for them.
                        btnFreeCleanup.Visible = false;
                        cGlobal.bOnlyScan25Per = false;
                    }
                }
                else
                {
                            // In non-English languages, the button is hidden and bOnlyScan25Per is
                            // cleared before registration is checked, so this applies to every
                            // user.
                            btnFreeCleanup.Visible = false;
                            cGlobal.bOnlyScan25Per = false;

                    //Show welcome and free clean nag. First time only.1
                    if (!(cGlobal.cRegDetails.IsRegistered))
                    {
                        // Unregistered one-time-email setups still get their label and nag here,
                        // but the first-install default control is not shown in this branch.
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            btnFreeCleanup.Visible = false;
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "1")
                            {
                                btnFreeCleanup.Text = lang.cResourceManager.LoadString("frmMains_OneTimeFetch");
                                if (cGlobal.PARAM_LIST != null && !cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_Startup) && cGlobal.PARAM_LIST.Contains(cGlobal.PARAM_StartupNag))
                                {
                                    showAfterOneTimeFreeCleanNag();
                                }
                            }
                            else
                            {
                                btnFreeCleanup.Text = lang.cResourceManager.LoadString("frmMains_CleanPrivacy");
                            }
                        }
                    }
                }
                // Runs last, and only when every step above completed without throwing.
                InitTimer();
            }
            catch (Exception ex0)
            {
                ex = ex0;
                // The message is logged and the partly built form is still returned to the caller.
                cGlobal.Logger.WriteLog(string.Concat("Error:-", ex.Message));

            }

        }
        #endregion



        /// <summary>
        /// Switches the utility-kit button between two layouts. Registered uses a wide 102-pixel
        /// button at x 704 with the text on the button, which ends at 806. Unregistered uses a
        /// 50-pixel button at x 755, which ends at 805, with the text moved to lblUtilityKit. Each
        /// branch sets the label and panel visibility, so either call fully replaces the other
        /// layout.
        /// </summary>
        public void setUtilityKitBtnImage(bool bRegistered)
        {
            try
            {
                if (bRegistered == true)
                {
                    cUtilityKit.Size = new System.Drawing.Size(102, 36);
                    cUtilityKit.Location = new System.Drawing.Point(704, 47);
                    cUtilityKit.HoverImage = cUtilityKit.DownImage = cUtilityKit.NormalImage = null;
                    cUtilityKit.HoverImage = CalsaDex.Properties.Resources.utility_hover;
                    cUtilityKit.DownImage = CalsaDex.Properties.Resources.utility_down;
                    cUtilityKit.NormalImage = CalsaDex.Properties.Resources.utility_normal;
                    cUtilityKit.Text = lang.cResourceManager.LoadString("frmMains_Utility_Kit");
                    cUtilityKit.HoverForeColor = cUtilityKit.NormalForeColor = cUtilityKit.DownForeColor = Color.White;
                    // Refresh repaints the button immediately instead of waiting for the next
                    // paint message; the unregistered branch does not force this.
                    cUtilityKit.Invalidate();
                    cUtilityKit.Refresh();
                    lblUtilityKit.Visible = false;
                    pnlUtilityKitRegistered.Visible = true;
                }
                else
                {
                    cUtilityKit.Size = new System.Drawing.Size(50, 36);
                    cUtilityKit.Location = new System.Drawing.Point(755, 46);
                    cUtilityKit.HoverImage = CalsaDex.Properties.Resources.utility_kit_hover;
                    cUtilityKit.DownImage = CalsaDex.Properties.Resources.utility_kit_down;
                    cUtilityKit.NormalImage = CalsaDex.Properties.Resources.utility_kit_normal;
                    cUtilityKit.DownForeColor = cUtilityKit.HoverForeColor = cUtilityKit.NormalForeColor = Color.White;
                    lblUtilityKit.Text = lang.cResourceManager.LoadString("frmMains_Utility_Kit");
                    lblUtilityKit.Visible = true;
                    pnlUtilityKitRegistered.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and the method returns, so a failure midway can leave the
                // button with a mix of both layouts.
                logger.WriteLog("Error:ur", ex.Message);
            }
            return;
        }
    }
}
