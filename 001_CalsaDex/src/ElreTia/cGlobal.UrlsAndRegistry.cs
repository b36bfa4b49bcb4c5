using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ElreTia
{
    public static partial class cGlobal
    {
        #region Fonts (set by InitFonts)
        public static Font AppFont8pxRegular, AppFont9pxRegular, AppFont10pxRegular, AppFont10pxBold, AppFont12pxSemibold, AppFont13pxSemibold,
            AppFont14pxSemibold, AppFont15pxSemibold, AppFont16pxSemibold, AppFont18pxSemibold, AppFont20pxBold, AppFont22pxSemiBold,
            AppFontNormalRegular, AppFontNormalBold, AppFontBigRegular, AppFontBigRegularUnderline, AppFontBigBold, AppFontMoreBigRegular,
            AppFontMoreBigBold, AppFontMoreBiggerBold, AppFontMoreBiggerUnderline, AppFontMoreBiggerRegular, AppFontSmallRegular,
            AppFontSmallBold, AppFontDAPTitleBold, gfntSegoeUI11, AppFontMainBorderTitleBold, AppFontMainBorderTitleReg,
            AppFontMainBorderUnderline, AppFontUKTitleBold, AppFontUKTitleSmallBold, AppFontUKTitleSmallReg, AppFontUKTitleSemiBold,
            AppFontUKTitleSemiBoldReg, AppFontRegular, AppFontNumberBold, AppFontBoldBig, AppUnderline, AppBoldUnderline, AppFontBold22px,
            AppFontRegular22px, AppBold40px, AppFontBiggestBold;
        #endregion

        #region Product, paths and logging
        public static readonly string DATABASE_DIR_APP_NAME = GetProductName();
        public static string sVaultPassword = GetCompanyName() + GetProductName();
        public static bool Logging = true;
        public static string LogPath => GetAppdataApplicationPath() + Path.DirectorySeparatorChar;
        public static string LogFileName = GetAssemblyName() + ".log";
        public static string Area = GetAssemblyName();
        private static cLogger m_oLogger;
        public static cLogger Logger => m_oLogger ?? (m_oLogger = new cLogger());
        public const string LOG_ERROR = "Error", LOG_EXCEPTION = "Exception", sLOG_STARTEND_PREFIX = "Start/End: ";
        public static string TempDownloaDAta = "TempDownloadData", strsIdentityProtectorUpdate = "Update", OvxTA04R0dM = "Updates";
        public static string Pn2wMTs2jp = Convert.ToString(ConfigurationManager.AppSettings["WebsiteURL"]);
        public static string tqdwsNWFZ4 = Pn2wMTs2jp, TeXwgk1H6D, QnWwnlkwpu, AYMwm3oev0, RDIwwvZrBH;

        public static string BuildUrl(string sBase, string sPage)
        {
            return Convert.ToString(sBase).TrimEnd('/') + "/" + Convert.ToString(sPage).TrimStart('/');
        }

        public static string GetInputWithoutProtocolOrWWW(string sInput)
        {
            string s = Convert.ToString(sInput).Trim();
            int i = s.IndexOf("://", StringComparison.Ordinal);
            if (i >= 0) s = s.Substring(i + 3);
            return s.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? s.Substring(4) : s;
        }
        #endregion

        #region Registry (the settings store under GetVersionIndependentKeyPath)
        public static void SetRegistryValue(string Key, object Value, RegistryValueKind kind)
        {
            try { Registry.SetValue(GetVersionIndependentKeyPath(), Key, Value, kind); }
            catch (Exception) { }
        }

        internal static object GetMachineRegistryValue(string Key, object Value)
        {
            try { return Registry.GetValue(MachineKeyPath, Key, Value); }
            catch (Exception) { return string.Empty; }
        }

        internal static void SetMachineRegistryValue(string Key, object Value, RegistryValueKind kind)
        {
            try { Registry.SetValue(MachineKeyPath, Key, Value, kind); }
            catch (Exception) { }
        }

        private static string MachineKeyPath => GetVersionIndependentKeyPath().Replace("HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE");

        private static string n4UGzfNEtJB()
        {
            return string.Format(@"HKEY_CURRENT_USER\SOFTWARE\{0}", GetCompanyName());
        }

        internal static class cRENTEVO_CR
        {
            internal static readonly string cREG_USER_INFO_KEY = GetVersionIndependentKeyPath();
        }

        public const string REGSTR_KEY = "RegKey", REGSTR_ISREGISTERED = "IsRegistered", REGSTR_KEYINSTALLEDDAYS = "KeyInstalledDays",
            RegKeyNagCount = "NagCount", RegKeyNagLastShownDate = "NagLastShownDate", RegKeyLastTotalCount = "LastTotalCount",
            RegKeyAutoSwitchToPage = "AutoSwitchToPage", RegKeyLastBrowserType = "LastBrowserType", BrowserSkipCount_Key = "BrowserSkipCount",
            BrowserDuprCount_Key = "BrowserDuprCount", FirstBrowserType_Key = "FirstBrowserType", StartupNagFlag_Key = "StartupNagFlag",
            StartupNagFlag_Default = "0", WelcomeAppearCount_key = "WelcomeAppearCount", WelcomeScreenStart_key = "WelcomeScreenStart",
            IsUtilitiesOK = "IsUtilitiesOK", zsITAOLdnUP_Key = "BrowserStartupNag", CalledWithOneTimeFreeClean = "1";

        public static int GetStartupNagCount()
        {
            return Convert.ToInt32(GetRegistryValue("StartupNagCount", 0));
        }
        #endregion

        #region Setup, licence and launch state
        public static cEnums.eSetupType SetupType = cEnums.eSetupType.Normal;
        public static bool IsTrialVersion => !(cRegDetails.IsRegistered && !cRegDetails.IsExpired);
        public const int REMAINING_DAYS = 5, RESULT_TOASTER_INTERVAL = 240;
        public const double ACTIVATION_TIMER_INTERVAL = 3600000, AUTO_SCAN_INTERVAL = 1000;
        public static List<string> PARAM_LIST = new List<string>(), PARAM_LIST_FOR_NL;
        public const string PARAM_FIRSTINSTALL = "/FirstInstall", PARAM_AUTOSCAN = "/AutoScan", PARAM_Startup = "/Startup",
            PARAM_StartupNag = "/StartupNag", PARAM_BrowserNag = "/BrowserNag";
        public const string StartupOfferNag_sTaskName = "_StartupOfferNag", StartupCountNag_sTaskName = "_StartupCountNag",
            StartupCountNagNoResult_sTaskName = "_StartupCountNagNoResult", strSchedulerServiceName = "Schedule";

        public static string GetSchedulerServiceExe() { return strSchedulerServiceName; }
        public static string GetSchedulerCL_IdleTest() { return "/U"; }
        public static string GetSchedulerCL_SecureFields() { return "/U:2"; }

        public static bool bStartFromSchedule, bStartMinimized, LaunchFullScreenApp, bIsLaunchedFromContextMenu, bScheduleStarted,
            IsstartupStatus, isStartExpiredNag, isStartupUpgradeNow, bFireExpiryNag, bExpiryNagFired, bNoInitialNag, CloseApp,
            bCloseConfirmed, bExitRequested, bProcessRunning, bHiddenToTray, bScanScreenOpened, bKeepScannerInstance, bSkipAutoScan,
            bLoading, bLaunchRefresh, bFirstDashboardScreenDisplay = true, bCleanInProgress, bScanRunning, RefreshOnComplete,
            IsPopupActive, IsStartupScan, UserActed, bOnlyScan25Per, bAPCOfferAccepted, bASPOfferAccepted, bPROfferAccepted,
            bCanShowFreeEditionPrompt, bFreeEditionApplied, bRegistrationChanged, bIsPBUtilitiesPresent, bIsRedemptionDllUnRegistered,
            giBTAI3SEMw, vgDTAu55OTC, bSuppressJavaScriptError = true, IsAllowFromCustome_Vault = true, IsDeleteFromVaut, IsSME, bSNG,
            FirstTimeCustomClick = true, ShowInformation, IsIndividual1Block, bPreview, bSilent, bShowResultPopup, bCleanerOptionsOnly,
            m_ExitCleaner, m_LoadGlaseCleanerOptions, m_ShowIconInSystemTray, m_MinimizeToTray, m_blnCleanerWinPopup, bShowPrvOrOpt,
            I2tGQlpLBbJ, zDPGQRZSNGn, ujfGQDPdxQ0, eVTGQo035M5, H8SGQNSsTJt, fiuGQb6FGLs, wW7GQprYCAZ, aKPGQgxsnT0, kQDGQwiaZQO,
            ag4GQKiTSFd, hWKGQIMJIJM, isTrialVersion;
        public static int totalFreeItemFixed, emyGQ1NHONf, pLXGQSO9T7O;
        public static string sLastScanTime, sMasterPassword, sProcessRunningMessage, LastTabLabel, StatusText, strScanStatus,
            strCurrentScanItem, Ep4GQmw5jQL, CfFGQnQpSfh, FXGTASLMhey, hX6TA1nHMv2, eNXTANg2AHZ;
        private static char zxZTAYJkVup = 'X';
        private static cEnums.ACTIVATION_STATUS FWLTADWuHPe;

        public static class CurUser
        {
            public static bool IsAdmin => new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }
        #endregion

        #region Updater, languages, formats and tables
        public const int strSkipLogicCount = 3, iHaFintevalmilliSeconds = 1000;
        public const double dSaveOldStateMinutes = 30;
        // English as the language list holds it: the free-clean checks compare it as "EN", the
        // others lower-case the code and compare it with cGLOBAL_CODE_EN.
        public const string cGLOBAL_NAME_EN = "EN";
        public const string cGLOBAL_CODE_EN = "en", cGLOBAL_CODE_FRENCH = "fr", cGLOBAL_CODE_GERMAN = "ge", cGLOBAL_CODE_DUTCH = "nl",
            cGLOBAL_CODE_SPANISCH = "es", cGLOBAL_CODE_ITALIAN = "it", cGLOBAL_CODE_PORTUGESE = "pt", cGLOBAL_CODE_RUSSIAN = "ru",
            cGLOBAL_CODE_BULGARIAN = "bg", cGLOBAL_CODE_CANADIANFRENCH = "fr-ca", cGLOBAL_CODE_AUSTRALIAENGLISH = "en-au",
            cGLOBAL_CODE_SWEDISH = "sv";
        public static string LocalLangTag => CultureInfo.CurrentUICulture.Name;
        public const string dateDBFormat = "yyyy-MM-dd HH:mm:ss", sNumberFormat = "0.0", sXIdHeader = "X-Mozilla-Status: ",
            EmailFolderSeperator = "\\", EmailFolderSeperator2 = "/", ArchiveExtension_Xceed = ".zip";
        public static string SUBJECT_2_SEARCH => "{" + GetProductName();
        public const string APP_SETTINGS_TABLENAME = "APP_SETTINGS", APP_SETTINGS_COLUMNNAME_SHOW_SCAN_COMPLETION_NOTIFICATION = "intScanCompletionNotification",
            RE_SYS_SETTINGS_TABLENAME = "SETTINGS", SYSTEM_TABLENAME = "SYSTEM", TABLE_CREDITCARD = "CreditCard", TABLE_DRIVELOCATION = "DriveLocation",
            TABLE_EMAILINFOLOCATION = "EmailInfoLocation", TABLE_FILESYSTEMLOCATION = "FileSystemLocation", TABLE_OUTLOOK = "Outlook",
            TABLE_REGISTRY_LOCATIONS = "RegistryLocations", sScanHistoryTable = "ScanHistory", SqliteParentTableName = "ScanParent",
            SqliteParentRemoved = "Removed", SqliteParentPriority = "Priority", SqliteParentScore = "Score";

        public static string iTPALanzador = string.Empty, iTDP = string.Empty;

        public static void FixCulture()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        public static string GetCurrentDateString() { return DateTime.Now.ToShortDateString(); }
        public static string GetCurrentDateTimeString() { return DateTime.Now.ToString(); }

        public static double GetSizeInMBFromBytes(long nBytes)
        {
            return nBytes / 1024.0 / 1024.0;
        }

        public static void AddToExclusionList(List<string> oList)
        {
            foreach (string sExt in new[] { "jpg", "jpeg", "gif", "png", "bmp", "mp3", "wav", "avi", "mp4", "mpg", "wmv", "zip", "rar", "7z" })
                if (!oList.Contains(sExt)) oList.Add(sExt);
        }

        public static class Messages
        {
            public const string ERROR_SSENICON_FORMAT = "ERROR_SSENICON_FORMAT", VALIDCREDITCARD_FORMAT = "VALIDCREDITCARD_FORMAT",
                VALIDCREDITCARD_TOOLONG = "VALIDCREDITCARD_TOOLONG", VALIDCREDITCARD_UNRECOGNISED = "VALIDCREDITCARD_UNRECOGNISED",
                VALIDDATE = "VALIDDATE", VALIDFOURDIGIT_CCN = "VALIDFOURDIGIT_CCN", VALIDFOURDIGIT_CCNLENGTH = "VALIDFOURDIGIT_CCNLENGTH",
                VALIDFOURDIGIT_SSN = "VALIDFOURDIGIT_SSN", VALIDFOURDIGIT_SSNLENGTH = "VALIDFOURDIGIT_SSNLENGTH", VALIDPASSPORTNO = "VALIDPASSPORTNO",
                VALIDPASSPORTNO_LENGTHFORMAT = "VALIDPASSPORTNO_LENGTHFORMAT", VALIDSSN_BLACKLIST = "VALIDSSN_BLACKLIST",
                VALIDSSN_FORMAT = "VALIDSSN_FORMAT", VALIDTELEPHONE_FORMAT = "VALIDTELEPHONE_FORMAT", VALIDTELEPHONE_TOOLONG = "VALIDTELEPHONE_TOOLONG";
        }
        #endregion

        #region UI helpers
        public static void SetButtonFont(this Control oControl, Font oFont)
        {
            oControl.Font = oFont;
        }

        public static bool IsStandardDpi()
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) return g.DpiX <= 96f;
            }
            catch (Exception) { return true; }
        }

        public static void DrawFormBorder(Form oForm, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, oForm.ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern bool FreeLibrary(int hModule);
        #endregion
    }
}
