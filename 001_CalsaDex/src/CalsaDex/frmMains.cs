/*
 * Defines part of a partial main window class that declares state for a cleaning scan. That state
 * covers per-source helper objects, scan flags and item counters, two System.Timers timers, nag
 * and result forms, the user controls for each screen, and the header, footer and tray controls.
 * It also imports a few Win32 functions from winmm, user32 and wininet, and overrides CreateParams
 * to add window and class style bits. Two properties give field-backed access to the total item
 * count and the create-log flag.
 */
using ElreTia;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Newtonsoft.Json;
using Org.BouncyCastle.Pkix;
using CalsaDex.Nags;
using CalsaDex.UserControls;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Xceed.FileSystem;
using Timer = System.Timers.Timer;

namespace CalsaDex
{
    public partial class frmMains : Form
    {
        /// <summary>
        /// 161 is the Win32 WM_NCLBUTTONDOWN message and 2 is the HTCAPTION hit-test code; sent
        /// through SendMessage after ReleaseCapture, Windows treats a mouse press as a press on the
        /// title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;
        private cLogger logger;
        private bool isProcessing = false;
        private string statusMessage;
        private cInternetExplorer internetExplorer;
        private cOutlook outlook;
        private cThunderbird thunderbird;
        private cFireFox fireFox;
        private cOutlookExpress outlookExpress;
        private cWindowsMail windowsMail;
        private cFileSystem fileSystem;
        private cRegistry registry;
        private cGoogleChrome googleChrome;
        private ElreTia.cOpera opera;
        /// <summary>
        /// Scan state flags; isScanCancelled is internal, so other classes in the assembly can set
        /// it directly.
        /// </summary>
        private bool isScanRunning = false;
        internal bool isScanCancelled = false;
        public bool bCreateLog = false;
        private int totalItemCount = 0;
        /// <summary>
        /// Public per-outcome counters for items, kept apart from the private total behind
        /// m_TotalItemCount.
        /// </summary>
        public int m_DeletedItemCount = 0;
        public int m_RedactedItemCount = 0;
        public int m_EncryptedItemCount = 0;
        public int m_ExclusionItemCount = 0;
        internal bool isClosing = false;
        private frmHelp helpForm;
        /// <summary>
        /// Starts one day before the moment the form object is built, e.g. a form created at 10:00
        /// on one day holds 10:00 of the day before.
        /// </summary>
        public DateTime dtScanDateTime = DateTime.Now.AddDays(-1.0);
        /// <summary>
        /// Static, so every instance of the form reads and writes the same current step; it starts
        /// at enumSWelcome.
        /// </summary>
        public static enumSetps oCurrentStep = enumSetps.enumSWelcome;
        /// <summary>
        /// Built with the default System.Timers.Timer interval of 100 ms and not enabled; its
        /// Elapsed events run on thread-pool threads, not the UI thread.
        /// </summary>
        internal Timer scanTimer = new Timer();
        /// <summary>
        /// Interval is 100000 ms, i.e. 100 seconds, and like scanTimer it stays idle until enabled.
        /// </summary>
        internal Timer nagTimer = new Timer(100000.0);
        private System.Windows.Forms.ToolTip toolTip;
        private frmNL_FullPriceNag_Day1_2 fullPriceNag;
        private frmNL_NoTraces_Nag_OneTime noTracesNag;
        private frmNL_50Per_Nag_Day3_4 halfPriceNag;
        public ucUtilityKit oUtilityKit;
        public ucHome oHomeUI;
        public ucScanner oScannerUI;
        public ucSettings oSettingsUI;
        public ucVault oVaultUI;
        public UserControls.ucOneDayAfterClean oOneDayAfterCleanUI;
        public eScreenName oCurrentScreen;
        public frmResultRoaster oResultPopup;
        public frmResultRoasterExpired oResultPopupExpired;
        private StartUpOfferNag startUpOfferNag;
        private StartUpCountNag startUpCountNag;
        private StartUpBrowserNag startUpBrowserNag;
        public bool m_IsLog_CreateLogChecked;
        private string offerDownloadPath;
        public frmLiveSupport supportNag;
        private frmOfferDownloadProgress offerDownloadProgress;
        private System.Windows.Forms.Timer uiTimer;
        public bool bSetminimizedToTray;
        private ucLoader loader;
        private bool isLoaded = false;
        public System.Windows.Forms.cRadioButton cSecureValut;
        private System.Windows.Forms.cButton btnClose;
        private System.Windows.Forms.cButton btnMin;
        public System.Windows.Forms.cRadioButton cSetting;
        private System.Windows.Forms.PictureBox picCompanyLogo;
        private System.Windows.Forms.cLabel lblHeaderTitle;
        internal System.Windows.Forms.cRadioButton cScanner;
        private System.Windows.Forms.ToolStripMenuItem systrayOpenMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systrayExitMenuItem;
        private System.ComponentModel.BackgroundWorker oBgWorker1;
        public System.Windows.Forms.Label lblPhone;
        private System.ComponentModel.BackgroundWorker oBgWorker4;
        private System.Windows.Forms.cLabel lblInfoLine2;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.cRadioButton cUtilityKit;
        public System.Windows.Forms.NotifyIcon notifyIconForSystray;
        public System.Windows.Forms.cRadioButton cNBWelcome;
        private System.Windows.Forms.cButton btnHeaderAction;
        private System.ComponentModel.BackgroundWorker oBgWorker2;
        public System.Windows.Forms.ContextMenuStrip contextMenuForSystray;
        private System.Windows.Forms.cLabel lblInfoLine1;
        private System.Windows.Forms.ContextMenuStrip contextMenuHelp;
        private System.Windows.Forms.PictureBox picHeader;
        private System.Windows.Forms.PictureBox picFooter;
        public BackgroundWorker oBgCheckForUpdate;
        internal System.Windows.Forms.cRadioButton cResults;
        private System.ComponentModel.BackgroundWorker oBgWorker3;
        private CalsaDex.UserControls.LnkLabel lnkLabelMain;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.ContextMenuStrip contextMenuLanguage;
        private System.Windows.Forms.PictureBox picLanguageFlag, picLanguageArrow;
        internal System.Windows.Forms.cRadioButton cRegister;
        /// <summary>
        /// These controls are created during field initialization, so they exist before the
        /// constructor body runs, unlike the other control fields declared above.
        /// </summary>
        private System.Windows.Forms.Label lblUtilityKit = new System.Windows.Forms.Label(), lblcurrentProductName = new System.Windows.Forms.Label();
        private System.Windows.Forms.Panel pnlUtilityKitRegistered = new System.Windows.Forms.Panel();
        private System.Windows.Forms.cButton btnFreeCleanup = new System.Windows.Forms.cButton(), btnUpgrade = new System.Windows.Forms.cButton();
        /// <summary>
        /// Declared without an instance, so both stay null until assigned.
        /// </summary>
        private System.Timers.Timer activationTimer, autoScanTimer;
        private bool LbMGUsooveK, LATEST_SNAPSHOT_UPDATED, bLoadSignaturesComplete, isCleanInprogressAfterDownload, bWecomeScreenFirstTime, eFirstInstallLanguage;
        private string TaskError, sStatusMessage;
        private int m_nTaskValue;
        private object oTaskScheduler, nTask, iTaskValue, m_oProcessPanel, m_oCompleteScanPanel, m_oScanDetailsPanel, m_oExclusionPanel, oLanguagePopup,
            oAfterCleanAndRestartNag, ooneDayTimer, oFrmPrivacyReportDetailsResult, oFrmDefenderResult, oFrmVirusTotal, phoneNumberLang, eLastUploadResult,
            sLeastSPCount, sFilenameToBeOpened, oFrmUpdateOffer_ASP;
        /// <summary>
        /// Static delegate fields shared by all instances; each stays null until something assigns
        /// it.
        /// </summary>
        private static Func<CalsaDex.lang.cLanguageSettings, bool> languageFilter0;
        private static Func<CalsaDex.lang.cLanguageSettings, bool> languageFilter1;
        private static Func<Process, bool> processFilter0;
        private static Func<Process, bool> processFilter1;
        private static Func<Process, bool> processFilter2;
        private static Func<Process, bool> processFilter3;
        private static Func<Process, bool> processFilter4;
        private static Func<Process, bool> processFilter5;
        private static Func<Process, bool> processFilter6;
        private static Func<Process, bool> processFilter7;
        private static Func<Process, bool> processFilter8;
        private static Func<Process, bool> processFilter9;

        /// <summary>
        /// mciSendString runs an MCI command string and returns 0 on success; any reply text goes
        /// into returnValue, limited to returnLength characters.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, System.Text.StringBuilder returnValue, int returnLength, IntPtr callback);

        /// <summary>
        /// Turns a nonzero code returned by mciSendString into readable text written into
        /// errorText.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciGetErrorString", CharSet = CharSet.Auto)]
        private static extern int mciGetErrorString(int errorCode, StringBuilder errorText, int errorTextSize);

        /// <summary>
        /// SendMessage blocks until the target window has processed the message and returns that
        /// window's result.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Releases mouse capture from the current thread's window, which must happen before a
        /// caption-drag message can take effect.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Returns true when the system reports an internet connection and writes connection-type
        /// bits into flags; reserved must be 0.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref int flags, int reserved);

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x20000 is WS_MINIMIZEBOX, which lets the window be minimized and restored from
                // the taskbar even when it has no standard frame.
                createParams.Style = createParams.Style | 0x20000;
                // 8 is CS_DBLCLKS, so the window class receives double-click messages rather than
                // only separate clicks.
                createParams.ClassStyle = createParams.ClassStyle | 8;
                return createParams;
            }
        }

        /// <summary>
        /// Plain pass-through to totalItemCount with no validation, so negative or reset values are
        /// stored as given.
        /// </summary>
        public int m_TotalItemCount
        {
            get
            {
                return this.totalItemCount;
            }
            set
            {
                this.totalItemCount = value;
            }
        }

        /// <summary>
        /// Wraps the public field m_IsLog_CreateLogChecked, so a write through either the field or
        /// the property is seen by both.
        /// </summary>
        public bool IsLog_CreateLogChecked
        {
            get
            {
                return this.m_IsLog_CreateLogChecked;
            }
            set
            {
                this.m_IsLog_CreateLogChecked = value;
            }
        }
    }
}
