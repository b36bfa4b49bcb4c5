/*
 * Builds and localizes a WinForms home screen made of nested tab pages for welcome, scanning,
 * results, track removal, settings, alerts and upgrade, together with their panels, buttons,
 * checkboxes, labels and timers. The constructor runs the steps in a fixed order. It stores the
 * instance in a static field, builds the controls, calls setFonts and dataGridViewSetting, applies
 * panel backgrounds, resets both tab controls to their first page and disables the navigation
 * buttons. It then sets the browser checkbox label according to the OS version and loads every
 * other visible text from cResourceManager. A failure while loading text is written through the
 * shared logger, while a failure while setting images is silently ignored.
 */
using ElreTia;
using CalsaDex.lang;
using System;
using System.ComponentModel;
using System.Threading;
using System.Web;
using System.Windows.Forms;


namespace CalsaDex.UserControls
{
    public partial class ucHome : UserControl
    {
        /// <summary>
        /// Public flag that starts as false. The constructor and the methods shown here never
        /// change or read it.
        /// </summary>
        public bool bDoNotShowVaultMessagebox = false;
        /// <summary>
        /// One logger per control instance. SetWhatToSearchText writes exception messages to it.
        /// </summary>
        ElreTia.cLogger logger = new cLogger();
        frmMains _mainForm = null;
        int LoadStep = 0;
        /// <summary>
        /// The tooltip is created together with the control, before the constructor body runs.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();
        /// <summary>
        /// The constructor sets this to the instance it is building. Static callers therefore reach
        /// the most recently constructed ucHome, or get null if none has been built yet.
        /// </summary>
        public static ucHome ucHomeObj = null;
        /// <summary>
        /// Static, so its value is shared by every ucHome instance. It starts as false.
        /// </summary>
        public static bool IsLastScannedDefault = false;
        bool bCTabControl_Selected = false;
        /// <summary>
        /// This flag and the seven that follow are public, start as false, and are left unchanged
        /// by the constructor and the methods shown here.
        /// </summary>
        public bool isIE = false;
        public bool isFireFox = false;
        public bool isChrome = false;
        public bool isWMail = false;
        public bool isMSOutlook = false;
        public bool isFiles = false;
        public bool isReg = false;
        public bool isThunder = false;

        /// <summary>
        /// Static table shared by all instances. It stays null until something assigns it.
        /// </summary>
        private static System.Data.DataTable dtSpyFixEngineItems;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The control fields from here on have no initializers, so they are null until assigned.
        /// The constructor calls InitializeComponent before any line that reads them.
        /// </summary>
        private CustomPanel cplMain;
        public System.Windows.Forms.LinkLabel linkReadMore;
        public System.Windows.Forms.cNavigateButton cNBWhatToSearch;
        public System.Windows.Forms.cLabel lblScanIdentitiesText;
        public System.Windows.Forms.cTab cTabControl;
        private System.Windows.Forms.TabPage tabHome;
        public System.Windows.Forms.cTab ScanChildTab;
        private System.Windows.Forms.TabPage tabScanWelcome;
        private System.Windows.Forms.cLabel Heading;
        private System.Windows.Forms.cMultiResButton btnHomeScan;
        private System.Windows.Forms.cLabel lblHomeDescription;
        private CustomPanel cplHomeStatus;
        private System.Windows.Forms.cLabel lblHomeStatus;
        private System.Windows.Forms.PictureBox pbHomeStatus;
        private System.Windows.Forms.Panel pnlHomeContent;
        private CustomPanel cplHomeInfo;
        private System.Windows.Forms.cLabel lblHomeInfo1;
        private System.Windows.Forms.cLabel lblHomeInfo2;
        private System.Windows.Forms.cLabel lblHomeInfo3;
        private System.Windows.Forms.TabPage tabScanning;
        private System.Windows.Forms.TabPage tabTrackRemover;
        private CustomPanel cplTrackRemoverButtons;
        private System.Windows.Forms.cButton rbClose;
        private System.Windows.Forms.cButton rbOk;
        private CustomPanel cplTrackRemover;
        private System.Windows.Forms.cLabel lblTrackRemoved;
        private System.Windows.Forms.PictureBox pbTrackRemover1;
        private System.Windows.Forms.PictureBox pbTrackRemover2;
        private System.Windows.Forms.cLabel lblTrackRemoverInfo1;
        private System.Windows.Forms.cLabel headingTrackRemover;
        private System.Windows.Forms.cLabel lblTrackRemoverStatus;
        private System.Windows.Forms.cLabel lblTrackRemoverInfo2;
        private System.Windows.Forms.cLabel lblTrackRemoverInfo3;
        private System.Windows.Forms.cLabel lblTraces;
        private System.Windows.Forms.cLabel lblTrackRemoverInfo4;
        private System.Windows.Forms.TabPage tabResults;
        private System.Windows.Forms.cTab cTabResults;
        private System.Windows.Forms.TabPage tabResultsSummary;
        private System.Windows.Forms.PictureBox pbAppLogo1;
        private System.Windows.Forms.PictureBox pbAppIcon1;
        private System.Windows.Forms.cLabel lblAppName1;
        private CustomPanel cplPersonalVault;
        private System.Windows.Forms.PictureBox pbAppLogo2;
        private System.Windows.Forms.PictureBox pbAppIcon2;
        private System.Windows.Forms.cLabel lblAppName2;
        private System.Windows.Forms.cButton btnVaultAction;
        private ucPersonalVault ucPersonalVault1;
        private CustomPanel cplTrackOptions;
        private System.Windows.Forms.PictureBox pbTrackOptions;
        private System.Windows.Forms.cLabel lblTrackOptions;
        private System.Windows.Forms.cCheckBox what2search_chkwatanIE;
        private System.Windows.Forms.cCheckBox what2search_chkwatanGoogle;
        private System.Windows.Forms.cDataGridView dgvResults;
        private System.Windows.Forms.cCheckBox what2search_chkwatanMozilla;
        private System.Windows.Forms.cCheckBox what2search_chkwatanMsOffice;
        private System.Windows.Forms.TabPage tabSettings;
        private CustomPanel cplSettings;
        private System.Windows.Forms.PictureBox pbSettings1;
        private System.Windows.Forms.PictureBox pbSettings2;
        private System.Windows.Forms.cLabel lblScheduledScanIn;
        private System.Windows.Forms.cOptionButton optScheduledScan;
        private System.Windows.Forms.cLabel headingWindowsStartup;
        private System.Windows.Forms.cCheckBox cChkAutomaticUpgrade;
        private System.Windows.Forms.cLabel headingWhatToSearch;
        private System.Windows.Forms.cLinkLabel linkClearVault;
        private System.Windows.Forms.cLabel headingEnableSounds;
        private System.Windows.Forms.cCheckBox what2search_chkWindowsMail;
        private System.Windows.Forms.cLabel headingScheduledScan;
        private CustomPanel cplSettingsOptions;
        private System.Windows.Forms.cOptionButton optEnableSounds;
        private System.Windows.Forms.cLabel lblSettingsInfo;
        private System.Windows.Forms.PictureBox pbSettings3;
        private System.Windows.Forms.PictureBox pbSettings4;
        private System.Windows.Forms.PictureBox pbSettings5;
        public System.Windows.Forms.Timer PvTimer;
        public System.Windows.Forms.Timer timer1;
        public CustomPanel cplFooterMain;
        private System.Windows.Forms.cMultiResButton rbFixNow;
        private System.Windows.Forms.cMultiResButton btnFooterAction;
        private System.Windows.Forms.cButton btnFooterOption;
        private System.Windows.Forms.cMultiResButton btnStartScan;
        public System.Windows.Forms.cNavigateButton cNBResult;
        public System.Windows.Forms.cNavigateButton cNBScanning;
        public System.Windows.Forms.cNavigateButton cNBSummary;
        private System.Windows.Forms.TabPage tabAlert;
        private System.Windows.Forms.cTab cTabAlert;
        private System.Windows.Forms.TabPage tabAlertStatus;
        private System.Windows.Forms.Label lblAlertSpacer;
        private System.Windows.Forms.PictureBox pbAlert1;
        private System.Windows.Forms.PictureBox pbAlert2;
        private System.Windows.Forms.PictureBox pbAlert3;
        private System.Windows.Forms.cLabel lblAlertInfo;
        public System.Windows.Forms.cLabel clblIdentityTracesHeading;
        public System.Windows.Forms.PictureBox pbOkalert;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.PictureBox pbFooter;
        private System.Windows.Forms.cLabel lblFooterMessage3;
        private System.Windows.Forms.cLabel lblFooterMessage2;
        private System.Windows.Forms.cLabel lblFooterMessage1;
        private System.Windows.Forms.cLabel lblPublicityVideos;
        private System.Windows.Forms.Panel pnlBackupVault;
        private System.Windows.Forms.cLabel lblBackupVaultInfo;
        private System.Windows.Forms.PictureBox pbBackupVault1;
        private System.Windows.Forms.PictureBox pbBackupVault2;
        private System.Windows.Forms.cLabel lblBackupVaultMessage2;
        private System.Windows.Forms.cLabel lblBackupVaultMessage1;
        private System.Windows.Forms.cLabel lblBackupVaultHeading;
        private System.Windows.Forms.cButton btnBackup;
        private System.Windows.Forms.Label lblBackupVaultSpacer;
        /// <summary>
        /// Unlike most of its neighbours, this is a plain System.Windows.Forms.CheckBox rather than
        /// a cCheckBox. The same is true of the Firefox and Opera checkboxes.
        /// </summary>
        public System.Windows.Forms.CheckBox what2search_chkChrome;
        public System.Windows.Forms.cCheckBox what2search_chkThunderbird;
        public System.Windows.Forms.cCheckBox what2search_chkInternetExplorer;
        public System.Windows.Forms.cCheckBox what2Search_chkRegsitry;
        public System.Windows.Forms.cCheckBox what2search_chkMicrosoftOutlook;
        public System.Windows.Forms.cCheckBox what2search_chkFileSystem;
        public System.Windows.Forms.CheckBox what2search_chkFirefox;
        public System.Windows.Forms.cCheckBox what2search_chkOutlookExpress;
        private System.Windows.Forms.cMultiResButton btnUpgradeNow;
        private System.Windows.Forms.Panel pnlWelcomeTop;
        private System.Windows.Forms.Panel pnlWelcomeBottom;
        private System.Windows.Forms.cLabel lblWelcomeInfo;
        private System.Windows.Forms.Label lblWelcomeSpacer;
        private System.Windows.Forms.cLabel lblChmUpgradeMessage;
        private System.Windows.Forms.Label lblWelcomeDescription;
        private System.Windows.Forms.PictureBox pbWelcome;
        private System.Windows.Forms.cLabel lblWelcomeHeading;
        public System.Windows.Forms.cMultiResButton btnWelcomeFixNow;
        private System.Windows.Forms.cMultiResButton btnFixNow;
        private System.Windows.Forms.PictureBox pbWelcome1;
        private System.Windows.Forms.PictureBox pbWelcome2;
        private System.Windows.Forms.Panel pnlUpgrade;
        private System.Windows.Forms.PictureBox pbUpgrade1;
        private System.Windows.Forms.PictureBox pbUpgrade2;
        private System.Windows.Forms.PictureBox pbUpgrade3;
        private System.Windows.Forms.LinkLabel linkUpgrade;
        private System.Windows.Forms.cLabel lblTrialVersionExpired;
        private System.Windows.Forms.cLabel lblTrialVersionExpiresOn;
        private System.Windows.Forms.cLabel lblUpgradeToProVersion;
        private System.Windows.Forms.cLabel lblPersonalLockerHeading;
        private System.Windows.Forms.PictureBox pbUpgrade4;
        private System.Windows.Forms.PictureBox pbUpgrade5;
        private System.Windows.Forms.PictureBox pbUpgrade6;
        private System.Windows.Forms.cLabel lblUpgradeInfo;
        private System.Windows.Forms.PictureBox pbUpgrade7;
        public System.Windows.Forms.cLabel lblScanIdentities;
        private System.Windows.Forms.TabPage tabUpgrade;
        public System.Windows.Forms.cMultiResButton cbtnBack;
        public System.Windows.Forms.CheckBox what2search_chkOpera;

        public ucHome()
        {
            // This is assigned before any control is built, so ucHomeObj points at this instance
            // even if a later constructor step throws and leaves it half initialised.
            ucHomeObj = this;
            // Every later step touches child controls, so they must come after this call. Moving
            // any of them above it would raise NullReferenceException on the still-null fields.
            InitializeComponent();
            setFonts();
            dataGridViewSetting();
            // Any exception thrown here is swallowed, so construction continues even if the
            // background resource cannot be loaded.
            this.setUpgradePanelImages();
            // Both the outer tab control and the scan child tab start on index 0, so the first
            // page of each is shown on load.
            cTabControl.SelectedIndex = 0;
            ScanChildTab.SelectedIndex = 0;
            // The chained assignment evaluates right to left and gives false to all four
            // navigation buttons. None of them can be clicked until other code enables them.
            this.cNBSummary.Enabled = this.cNBResult.Enabled = this.cNBScanning.Enabled = this.cNBWhatToSearch.Enabled = false;
            // Environment.OSVersion reports major version 10 on Windows 10 and 11 only when the
            // process is manifested for them. Otherwise those systems can report 6.2, and the
            // plain Internet Explorer label is chosen instead.
            if (Environment.OSVersion.Version.Major == 10)
            {
                // The label is built from two resource strings joined by " - ". For example, keys
                // resolving to "Edge / Internet Explorer" and "Edge" give "Edge / Internet
                // Explorer - Edge".
                this.what2search_chkInternetExplorer.Text = cResourceManager.LoadString("strWhatToSearch_EdgeInternetExplorer") + " - " + cResourceManager.LoadString("strEdgeNameBrowser");
            }
            else
            {
                this.what2search_chkInternetExplorer.Text = cResourceManager.LoadString("strWhatToSearch_InternetExplorer");
            }
            // SetWhatToSearchText never assigns what2search_chkInternetExplorer, so the
            // OS-dependent label set just above survives this call.
            this.SetWhatToSearchText();
        }
        /// <summary>
        /// Sets the background image of the upgrade panels.
        /// </summary>
        public void setUpgradePanelImages()
        {
            // The empty catch swallows every exception. If the resource fails to load, the panels
            // keep their previous backgrounds and nothing is logged, unlike SetWhatToSearchText,
            // which logs its failures.
            try
            {
                // The same resource image is used for the upgrade, footer and backup-vault panels,
                // so changing that resource changes all three.
                this.pnlUpgrade.BackgroundImage = Properties.Resources.thankyou_upgrading_bg;
                this.pnlFooter.BackgroundImage = Properties.Resources.thankyou_upgrading_bg;
                this.pnlBackupVault.BackgroundImage = Properties.Resources.thankyou_upgrading_bg;

                // Center layout draws the image at its natural size in the middle of each panel
                // without stretching. A larger panel shows its back colour around the image, and a
                // smaller one crops the image's edges.
                this.pnlUpgrade.BackgroundImageLayout = ImageLayout.Center;
                this.pnlFooter.BackgroundImageLayout = ImageLayout.Center;
                this.pnlBackupVault.BackgroundImageLayout = ImageLayout.Center;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Fills the visible texts of the welcome, settings, results, track remover, backup vault
        /// and upgrade areas from resource keys. The constructor calls it once, after
        /// InitializeComponent and the browser label step.
        /// </summary>
        private void SetWhatToSearchText()
        {
            // A single try wraps all the assignments. The first exception aborts every line after
            // it, so those controls keep whatever text they had before, and only that one failure
            // is logged.
            try
            {
                this.lblScanIdentities.Text                            = cResourceManager.LoadString("SCAN_IDENTITIES");
                this.Heading.Text                                      = cResourceManager.LoadString("strHomeChild1Heading");
                this.lblWelcomeHeading.Text                            = cResourceManager.LoadString("strStatusMessageTop");
                // This button reuses a key from another page rather than a dedicated button key,
                // so editing that resource entry changes both places.
                this.btnWelcomeFixNow.Text                             = cResourceManager.LoadString("how_talk_page3_fixProtection") ;
                this.linkClearVault.Text                               = cResourceManager.LoadString("strClear_Personal_Profile");
                this.cChkAutomaticUpgrade.Text                         = cResourceManager.LoadString("strAutoSubscribeMsg");
                this.linkReadMore.Text                                 = cResourceManager.LoadString("strReadmore");
                this.lblPublicityVideos.Text                           = cResourceManager.LoadString("strPublicityVideos");
                this.lblPersonalLockerHeading.Text                     = cResourceManager.LoadString("PERSONAL_LOCKER_HEADING");
                this.lblUpgradeToProVersion.Text                       = cResourceManager.LoadString("strUpgradeToProVersion");
                this.lblTrialVersionExpiresOn.Text                     = cResourceManager.LoadString("strTrialVersionExpiresOn");
                this.lblTrialVersionExpired.Text                       = cResourceManager.LoadString("strTrialVersionExpired");
                this.lblChmUpgradeMessage.Text                         = cResourceManager.LoadString("strChmUpgradeMessage");
                // The scheduled scan label takes the first of a numbered key series,
                // strScheduledScanIn1.
                this.lblScheduledScanIn.Text                           = cResourceManager.LoadString("strScheduledScanIn1");
                this.what2search_chkFirefox.Text                       = cResourceManager.LoadString("strWhatToSearch_Firefox");
                this.what2search_chkChrome.Text                        = cResourceManager.LoadString("strWhatToSearch_Chrome");
                this.what2search_chkMicrosoftOutlook.Text              = cResourceManager.LoadString("strWhatToSearch_MicrosoftOutlook");
                this.what2search_chkThunderbird.Text                   = cResourceManager.LoadString("strWhatToSearch_Thunderbird");
                this.what2search_chkOutlookExpress.Text                = cResourceManager.LoadString("strWhatToSearch_OutlookExpress");
                this.what2search_chkWindowsMail.Text                   = cResourceManager.LoadString("strWhatToSearch_LiveMail");
                this.what2search_chkFileSystem.Text                    = cResourceManager.LoadString("strWhatToSearch_FileSystem");
                this.what2Search_chkRegsitry.Text                      = cResourceManager.LoadString("strWhatToSearch_Registry");
                this.headingWhatToSearch.Text                          = cResourceManager.LoadString("SCAN_CONFIGURATION");
                this.headingScheduledScan.Text                         = cResourceManager.LoadString("SCHEDULED_SCANNING");
                this.headingEnableSounds.Text                          = cResourceManager.LoadString("ENABLE_SOUNDS");
                this.headingWindowsStartup.Text                        = cResourceManager.LoadString("STARTUP_INIT");
                this.what2search_chkwatanMozilla.Text                  = cResourceManager.LoadString("strTrackRemover_Firefox");
                this.what2search_chkwatanGoogle.Text                   = cResourceManager.LoadString("strTrackRemover_Chrome");
                this.what2search_chkwatanMsOffice.Text                 = cResourceManager.LoadString("strTrackRemover_MSOffice");
                this.btnFixNow.Text                                    = cResourceManager.LoadString("strBtnFixNow");
                this.btnHomeScan.Text                                  = cResourceManager.LoadString("strBtnStartScan");
                // linkUpgrade and btnUpgradeNow are each assigned again two lines below. The later
                // keys, strLinkBuyNow and strBtnUpgradeNow, are the texts that remain displayed.
                this.linkUpgrade.Text                                  = cResourceManager.LoadString("strLinkUpgrade");
                this.btnUpgradeNow.Text                                = cResourceManager.LoadString("strBtnUpgrade");
                this.linkUpgrade.Text                                  = cResourceManager.LoadString("strLinkBuyNow");
                this.btnUpgradeNow.Text                                = cResourceManager.LoadString("strBtnUpgradeNow");
                // lblAppName1 and lblAppName2 both use strIAFullName, so the application name
                // appears the same on both panels.
                this.lblAppName1.Text                                  = cResourceManager.LoadString("strIAFullName");
                this.cbtnBack.Text                                     = cResourceManager.LoadString("strBtnBack");
                this.cNBResult.Text                                    = cResourceManager.LoadString("SCAN_RESULTS");
                this.cNBScanning.Text                                  = cResourceManager.LoadString("SCANNING");
                this.cNBSummary.Text                                   = cResourceManager.LoadString("SCAN_SUMMARY");
                this.lblAppName2.Text                                  = cResourceManager.LoadString("strIAFullName");
                this.btnStartScan.Text                                 = cResourceManager.LoadString("strBtnStartScan");
                this.lblFooterMessage1.Text                            = cResourceManager.LoadString("ACTIONS_STATUS");
                // The footer starts out showing the in-progress scanning message, whatever state
                // the scan is actually in.
                this.lblFooterMessage2.Text                            = cResourceManager.LoadString("scanning_status_scanningInProgress");
                this.lblFooterMessage3.Text                            = cResourceManager.LoadString("strConclusionMessage3");
                // ToUpper follows the current culture's casing rules, which can differ between
                // cultures, for example for the Turkish dotted and dotless i. If this line throws,
                // the rest of the texts are not set.
                this.lblBackupVaultHeading.Text                        = cResourceManager.LoadString("IAlert").ToUpper();
                this.lblBackupVaultInfo.Text                           = cResourceManager.LoadString("WHAT_TO_DO");
                this.clblIdentityTracesHeading.Text                    = cResourceManager.LoadString("IdentityTraceDetected");
                this.headingTrackRemover.Text                          = cResourceManager.LoadString("IDENTITY_TRACES");
                this.lblTrackRemoved.Text                              = cResourceManager.LoadString("TRACES_REMOVED");
                this.lblTrackRemoverStatus.Text                        = cResourceManager.LoadString("strConclusionMessage1");
                // The TRACES resource is used as a format string with the count fixed at 0. A
                // value such as "{0} traces" becomes "0 traces". A format string that refers to
                // {1} or later would throw FormatException, which is caught below and would skip
                // the remaining assignments.
                this.lblTraces.Text                                    = String.Format(cResourceManager.LoadString("TRACES"), 0);
                this.btnBackup.Text                                    = cResourceManager.LoadString("strBtnBackup");
                this.rbFixNow.Text                                     = cResourceManager.LoadString("strBtnFixNow");
                // rbOk and rbClose get generic OK and Close texts, while rbFixNow shares its key
                // with btnFixNow above.
                this.rbOk.Text                                         = cResourceManager.LoadString("strBtnOK");
                this.rbClose.Text                                      = cResourceManager.LoadString("strBtnClose");
                // lblWelcomeDescription is a plain Label rather than a cLabel, but its text is set
                // the same way.
                this.lblWelcomeDescription.Text                        = cResourceManager.LoadString("strWelcomeDescription");
                this.lblScanIdentitiesText.Text                        = cResourceManager.LoadString("SCAN_IDENTITIES_TEXT");
                this.lblUpgradeInfo.Text                               = cResourceManager.LoadString("strUpgradeInfo");
                this.lblBackupVaultMessage1.Text                       = cResourceManager.LoadString("strBackupVaultMessage1");
                this.lblBackupVaultMessage2.Text                       = cResourceManager.LoadString("strBackupVaultMessage2");
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace or the key that
                // failed. The failing assignment can be found only from the message and from which
                // controls still hold their earlier text.
                logger.WriteLog("Exception caught in ucHome controller :: SetWhatToSearchText() -> " + ex.Message);
            }
        }
    }
}
