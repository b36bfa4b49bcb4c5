using CodeVendor.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public partial class ucSettings : UserControl
    {
        private IContainer components;
        private CustomPanel pnlMain;
        private CustomPanel pnlMenu;
        private cRadioButton rbGeneral;
        private cRadioButton rbLocations;
        private cRadioButton rbSearch;
        private cRadioButton rbSchedule;
        private cRadioButton rbAdvanced;
        private PictureBox picMenu;
        private cTab EbaTcEHCh3;
        private TabPage tabPageGeneral;
        private PictureBox picGeneral;
        private cLinkLabel lnkGeneral;
        private cCheckBox qNPTbdswMy;
        private cDataGridView gvExclusionlist;
        private CustomPanel pnlGeneral;
        private cTab K4VTYSA99m;
        private TabPage tabPageGeneralOptions;
        private CustomPanel pnlGeneralOptions;
        private CustomPanel pnlGeneralOptionsInner;
        private cLabel lblGeneralOptions;
        private TabPage tabPageLocations;
        private PictureBox picLocations;
        private cLabel lblLocations;
        private CustomPanel pnlLocationButtons;
        private cMultiResButton btnAddLocation;
        private cMultiResButton btnRestoreDefaults;
        private cLinkLabel lnkLocations;
        private cDataGridView gvExcludedFolders;
        private TabPage tabPageSearch;
        private PictureBox picSearch;
        private CustomPanel pnlSearchButtons;
        private cMultiResButton btnAddSearch;
        private cMultiResButton btnRemoveSearch;
        private cLabel lblSearch;
        private CustomPanel pnlSearch;
        private Label lblSearchInfo;
        private Grouper grpSearchTypes;
        private cCheckBox chkSearchOption1;
        private cCheckBox chkSearchOption2;
        private cCheckBox chkSearchOption3;
        private CheckBox chkSearchOption4;
        private CheckBox chkSearchOption5;
        private cCheckBox chkSearchOption6;
        private cCheckBox chkSearchOption7;
        private cCheckBox chkSearchOption8;
        private GroupBox grpCustomSearch;
        private cDataGridView dgvCustomSearch;
        private cLabel lblCustomSearch;
        private cLabel lblExclusions;
        private cDataGridView dgvExclusions;
        private TabPage tabPageSchedule;
        private PictureBox picSchedule;
        private cLabel lblSchedule;
        private Label lblScheduleInfo;
        private Grouper grpDays;
        private CheckBox chkSunday;
        private CheckBox chkMonday;
        private CheckBox chkTuesday;
        private CheckBox chkWednesday;
        private CheckBox chkThursday;
        private CheckBox chkFriday;
        private CheckBox chkSaturday;
        private Grouper grpScheduleFrequency;
        private RadioButton rbNoSchedule;
        private RadioButton rbOnce;
        private RadioButton rbDaily;
        private RadioButton rbWeekly;
        private RadioButton rbDefaultSchedule;
        private Label lblFrequency;
        private CustomPanel pnlScheduleButtons;
        private cMultiResButton btnSaveSchedule;
        private RadioButton rbRandom;
        private RadioButton rbNoOption;
        private cLabel lblStartDate;
        private cLabel lblStartTime;
        private DateTimePicker dtpScheduleDate;
        private DateTimePicker dtpScheduleTime;
        private Label lblScheduleNote;
        private cLabel lblScheduleDescription;
        private TabPage tabPageAdvanced;
        private PictureBox picAdvanced;
        private Grouper grpAdvanced;
        private cLabel lblAdvancedOption1;
        private cCheckBox chkSms;
        private cCheckBox chkWriteLog;
        private cLabel lblAdvancedOption2;
        private cCheckBox chkXml;
        private cLabel lblAdvancedOption3;
        private cCheckBox chkPdf;
        private cLabel lblAdvancedOption4;
        private cLabel lblAdvanced;
        private GroupBox grpReportFolder;
        private CustomPanel pnlAdvancedButtons;
        private cMultiResButton btnBrowseFolder;
        private cLabel lblReportFolder;
        private FolderBrowserDialog folderBrowserDialog;
        private Timer tmrApplyOutlook;
        private cLabel lblReportFolderPath;
        private cLabel lblStatus;
        private cMultiResButton btnSaveSettings;
        private cLinkLabel lnkHelp;
        private cMultiResButton btnReset;
        private cCheckBox chkStartup;
        private cLabel lblOption1;
        private cCheckBox chkOutlookIntegration;
        private ElreTia.cLogger oLogger;
        private int xpikl0Vbs9;
        private int jgIkUJJhEf;
        private bool A80kEB3Te2;
        private bool R1FkW4LfTf;
        private bool bScheduleExists;
        private ContextMenu h58kOZrGuE;
        private bool acakxnT3OA;
        private frmMains oMainForm;
        private cUtility oUtility;
        private cDataGridViewCheckBoxHeaderCell gvHistoryHeader;
        private bool WxVki4WILX;
        private bool W87kHffyc2;
        private DialogResult validationResult;
        private int Ljuk2foY5n;
        private DataGridViewCellCancelEventArgs zgmkrpTMMl;
        private Label wTVTXksYrt, G6qkLSfa7F, fSpTpuYKNG, qWiT0vKYRd, EF8k92fcNX, jAjTwUrZyV, qfSTWeHpFY, irjTF62iA6, iIwT9kW045, wkwTvP0ZJ1, jfUkKIqYef, oWdkkK0hEG, PdFkYrYamW, lahT7nVat0, mJSkujgcl5, MrBknOfZBs, i13kaeICBQ, O2lkgf2ler, KokGzCEQrS, lilTknTRUl, pM3TT9U83l, CkATGPjEvR, XvYTARiUcs, LZ9kb7il7R, iG9kRpIuHm, mCwk1b32TL, lbResultUpdate, lblBrowserPhishDesc, lbResultScan, lblSchedulerStatus, lblScanner, lblWebGuard, lblUpdaterSchedulerTime, lblUpdate, lblScanSchedulerTime, lblMode, lblLanguageNote, lblGeneral, lbLogSettings, lbLogResult, ucSettingsUpdater;
        private cMultiResButton lblDays, lblLogs, lblLanguages;
        private CheckBox QNyTRqLCth, yv4TDEQcht, GXSTIbfLRN, fuyT1ddUiZ, Lx0Tl7bmFW, Lf1TNb2B4U, gKWTVvjOjY, ffMTSA7UsJ, chkScanInfoIconCheckUpdate, chkWebGuardStatus, chkUpdateProgramm, chkUpdateFileInfoIcon, chkThunderbirdAntiPhishScan, chkOutlookMailRules, chkMozFirefoxAntiPhishScan, chkGoogleChromeAntiPhishScan, chkUpdateFilesOfProducts, chkDeleteLogs, chkAutoUpdater, chkAutoStart, chkWindowsMailAntiPhishScan, chkUseProxy, chkTLS1_1, chkSilentMode, chkShowScanSummary, chkSendScanResult, chkScanInfoIcon, chkScanAtStartup, chkProductNotifications, chkOutlookExpressAntiPhishScan, chkNotifyUser, chkMinimizeToTray, chkExcludeSystemFolders, chkCreateLogs, chkCheckUpdateOnStart, chkBackupBeforeClean, chkAllUsersUserControllerAccount, chkAllUsersUntrustedSite;
        private Button btnViewLogs, btnFirewallLanguage, btnUpdaterNow, btnUpdateOtherSettingsManage, btnUpdateAndScanSettingsChange, btnSchedulerTimeUpdater, btnSchedulerTimeScan, btnSchedulerTimeSCDefenceInfo, btnScanSchedulerChange, lA2kDCTWuU, qqAkVCQFIP, iuNTaavi6O, btnDelete, btnDataExport;
        private LinkLabel lnkSCDefenceStatus, lnkProxyLanguage, lnkUpdateOtherSettings, lnkUpdateLanguage, lnkTestCode, lnkScanLanguageInform, lnkScanLanguage, lnkSCRLanguage, lnkFirefoxLanguage;
        private ComboBox cmbLanguages, cmbProductLanguages;
        private TextBox txtLogDays, txtLogFileSize;
        private DateTimePicker dateTimePickerChanges;
        private DataGridView gvHistory, dtgDataFormat;
        private CheckBox chkRegularExpression;
        private System.ComponentModel.CancelEventArgs _frmGridTooltip;
        private bool _bCancelExclusionListForCellBegin;
        private int objvalue;
        private object vkvG3FFheJ;

        [DllImport("User32.dll", EntryPoint="FindWindow")]
        private static extern int FindWindow(string className, string windowName);

        protected override void Dispose(bool disposing)
        {
            bool c;
            if (disposing)
            {
                c = this.components == null;
            }
            else
            {
                c = true;
            }
            bool flag = c;
            if (!flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static T Put<T>(T oControl, Control oParent, int x, int y, int w, int h) where T : Control
        {
            oControl.SetBounds(x, y, w, h);
            oParent.Controls.Add(oControl);
            return oControl;
        }

        private void InitializeComponent()
        {
            components = new Container();
            SuspendLayout();
            pnlMenu = Put(new CustomPanel(), this, 0, 0, 803, 30);
            rbGeneral = Put(new cRadioButton(), pnlMenu, 0, 0, 160, 30); rbLocations = Put(new cRadioButton(), pnlMenu, 160, 0, 160, 30);
            rbSearch = Put(new cRadioButton(), pnlMenu, 320, 0, 160, 30); rbSchedule = Put(new cRadioButton(), pnlMenu, 480, 0, 160, 30);
            rbAdvanced = Put(new cRadioButton(), pnlMenu, 640, 0, 160, 30);
            EbaTcEHCh3 = Put(new cTab(), this, 0, 30, 803, 458);
            tabPageGeneral = new TabPage(); tabPageLocations = new TabPage(); tabPageSearch = new TabPage(); tabPageSchedule = new TabPage(); tabPageAdvanced = new TabPage();
            EbaTcEHCh3.TabPages.AddRange(new[] { tabPageGeneral, tabPageLocations, tabPageSearch, tabPageSchedule, tabPageAdvanced });
            // Exclusion values
            lnkGeneral = Put(new cLinkLabel(), tabPageGeneral, 10, 8, 250, 20); qNPTbdswMy = Put(new cCheckBox(), tabPageGeneral, 270, 6, 250, 22);
            gvExclusionlist = Put(new cDataGridView(), tabPageGeneral, 10, 32, 770, 320);
            lA2kDCTWuU = Put(new Button(), tabPageGeneral, 10, 360, 120, 28); qqAkVCQFIP = Put(new Button(), tabPageGeneral, 140, 360, 120, 28);
            chkRegularExpression = Put(new CheckBox(), tabPageGeneral, 270, 362, 250, 22);
            // Excluded folders
            lnkLocations = Put(new cLinkLabel(), tabPageLocations, 10, 8, 250, 20); gvExcludedFolders = Put(new cDataGridView(), tabPageLocations, 10, 32, 770, 320);
            btnRestoreDefaults = Put(new cMultiResButton(), tabPageLocations, 10, 360, 120, 28); iuNTaavi6O = Put(new Button(), tabPageLocations, 140, 360, 120, 28);
            // History and data export
            gvHistory = Put(new DataGridView(), tabPageSearch, 10, 8, 770, 220); dtgDataFormat = Put(new DataGridView(), tabPageSearch, 10, 235, 770, 115);
            btnDelete = Put(new Button(), tabPageSearch, 10, 360, 120, 28); btnDataExport = Put(new Button(), tabPageSearch, 140, 360, 120, 28);
            foreach (DataGridView oGrid in new DataGridView[] { gvExclusionlist, gvExcludedFolders, gvHistory, dtgDataFormat })
            {
                oGrid.AllowUserToAddRows = false;
            }
            // Scheduled scan
            rbNoSchedule = Put(new RadioButton(), tabPageSchedule, 10, 10, 180, 22); rbOnce = Put(new RadioButton(), tabPageSchedule, 10, 35, 180, 22);
            rbDaily = Put(new RadioButton(), tabPageSchedule, 10, 60, 180, 22); rbWeekly = Put(new RadioButton(), tabPageSchedule, 10, 85, 180, 22);
            rbDefaultSchedule = Put(new RadioButton(), tabPageSchedule, 10, 110, 180, 22);
            grpDays = Put(new Grouper(), tabPageSchedule, 200, 5, 330, 130);
            chkMonday = Put(new CheckBox(), grpDays, 10, 20, 150, 22); chkTuesday = Put(new CheckBox(), grpDays, 10, 45, 150, 22);
            chkWednesday = Put(new CheckBox(), grpDays, 10, 70, 150, 22); chkThursday = Put(new CheckBox(), grpDays, 10, 95, 150, 22);
            chkFriday = Put(new CheckBox(), grpDays, 170, 20, 150, 22); chkSaturday = Put(new CheckBox(), grpDays, 170, 45, 150, 22);
            chkSunday = Put(new CheckBox(), grpDays, 170, 70, 150, 22);
            dtpScheduleDate = Put(new DateTimePicker(), tabPageSchedule, 10, 145, 200, 22); dtpScheduleTime = Put(new DateTimePicker(), tabPageSchedule, 220, 145, 120, 22);
            dtpScheduleTime.Format = DateTimePickerFormat.Time;
            dtpScheduleTime.ShowUpDown = true;
            pnlScheduleButtons = Put(new CustomPanel(), tabPageSchedule, 10, 175, 520, 30);
            rbRandom = Put(new RadioButton(), pnlScheduleButtons, 0, 4, 250, 22); rbNoOption = Put(new RadioButton(), pnlScheduleButtons, 260, 4, 250, 22);
            lblScheduleDescription = Put(new cLabel(), tabPageSchedule, 10, 215, 770, 40);
            btnSaveSchedule = Put(new cMultiResButton(), tabPageSchedule, 10, 360, 120, 28);
            // General options
            grpAdvanced = Put(new Grouper(), tabPageAdvanced, 10, 5, 770, 110);
            chkSms = Put(new cCheckBox(), grpAdvanced, 10, 20, 250, 22); chkWriteLog = Put(new cCheckBox(), grpAdvanced, 10, 45, 250, 22);
            chkXml = Put(new cCheckBox(), grpAdvanced, 10, 70, 250, 22); chkPdf = Put(new cCheckBox(), grpAdvanced, 270, 20, 250, 22);
            chkStartup = Put(new cCheckBox(), grpAdvanced, 270, 45, 250, 22); chkOutlookIntegration = Put(new cCheckBox(), grpAdvanced, 270, 70, 250, 22);
            btnSaveSettings = Put(new cMultiResButton(), grpAdvanced, 640, 70, 120, 28);
            K4VTYSA99m = Put(new cTab(), tabPageAdvanced, 10, 120, 770, 300);
            tabPageGeneralOptions = new TabPage();
            K4VTYSA99m.TabPages.Add(tabPageGeneralOptions);
            folderBrowserDialog = new FolderBrowserDialog();
            tmrApplyOutlook = new Timer(components);
            wTVTXksYrt = new Label(); G6qkLSfa7F = new Label(); fSpTpuYKNG = new Label(); qWiT0vKYRd = new Label();
            EF8k92fcNX = new Label(); jAjTwUrZyV = new Label(); qfSTWeHpFY = new Label(); irjTF62iA6 = new Label();
            iIwT9kW045 = new Label(); wkwTvP0ZJ1 = new Label(); jfUkKIqYef = new Label(); oWdkkK0hEG = new Label();
            PdFkYrYamW = new Label(); lahT7nVat0 = new Label(); mJSkujgcl5 = new Label(); MrBknOfZBs = new Label();
            i13kaeICBQ = new Label(); O2lkgf2ler = new Label(); KokGzCEQrS = new Label(); lilTknTRUl = new Label();
            pM3TT9U83l = new Label(); CkATGPjEvR = new Label(); XvYTARiUcs = new Label(); LZ9kb7il7R = new Label();
            iG9kRpIuHm = new Label(); mCwk1b32TL = new Label(); lbResultUpdate = new Label(); lblBrowserPhishDesc = new Label();
            lbResultScan = new Label(); lblSchedulerStatus = new Label(); lblScanner = new Label(); lblWebGuard = new Label();
            lblUpdaterSchedulerTime = new Label(); lblUpdate = new Label(); lblScanSchedulerTime = new Label(); lblMode = new Label();
            lblLanguageNote = new Label(); lblGeneral = new Label(); lbLogSettings = new Label(); lbLogResult = new Label();
            ucSettingsUpdater = new Label();
            lblDays = new cMultiResButton(); lblLogs = new cMultiResButton(); lblLanguages = new cMultiResButton();
            QNyTRqLCth = new CheckBox(); yv4TDEQcht = new CheckBox(); GXSTIbfLRN = new CheckBox(); fuyT1ddUiZ = new CheckBox();
            Lx0Tl7bmFW = new CheckBox(); Lf1TNb2B4U = new CheckBox(); gKWTVvjOjY = new CheckBox(); ffMTSA7UsJ = new CheckBox();
            chkScanInfoIconCheckUpdate = new CheckBox(); chkWebGuardStatus = new CheckBox(); chkUpdateProgramm = new CheckBox(); chkUpdateFileInfoIcon = new CheckBox();
            chkThunderbirdAntiPhishScan = new CheckBox(); chkOutlookMailRules = new CheckBox(); chkMozFirefoxAntiPhishScan = new CheckBox(); chkGoogleChromeAntiPhishScan = new CheckBox();
            chkUpdateFilesOfProducts = new CheckBox(); chkDeleteLogs = new CheckBox(); chkAutoUpdater = new CheckBox(); chkAutoStart = new CheckBox();
            chkWindowsMailAntiPhishScan = new CheckBox(); chkUseProxy = new CheckBox(); chkTLS1_1 = new CheckBox(); chkSilentMode = new CheckBox();
            chkShowScanSummary = new CheckBox(); chkSendScanResult = new CheckBox(); chkScanInfoIcon = new CheckBox(); chkScanAtStartup = new CheckBox();
            chkProductNotifications = new CheckBox(); chkOutlookExpressAntiPhishScan = new CheckBox(); chkNotifyUser = new CheckBox(); chkMinimizeToTray = new CheckBox();
            chkExcludeSystemFolders = new CheckBox(); chkCreateLogs = new CheckBox(); chkCheckUpdateOnStart = new CheckBox(); chkBackupBeforeClean = new CheckBox();
            chkAllUsersUserControllerAccount = new CheckBox(); chkAllUsersUntrustedSite = new CheckBox();
            btnViewLogs = new Button(); btnFirewallLanguage = new Button(); btnUpdaterNow = new Button(); btnUpdateOtherSettingsManage = new Button();
            btnUpdateAndScanSettingsChange = new Button(); btnSchedulerTimeUpdater = new Button(); btnSchedulerTimeScan = new Button(); btnSchedulerTimeSCDefenceInfo = new Button();
            btnScanSchedulerChange = new Button();
            lnkSCDefenceStatus = new LinkLabel(); lnkProxyLanguage = new LinkLabel(); lnkUpdateOtherSettings = new LinkLabel(); lnkUpdateLanguage = new LinkLabel();
            lnkTestCode = new LinkLabel(); lnkScanLanguageInform = new LinkLabel(); lnkScanLanguage = new LinkLabel(); lnkSCRLanguage = new LinkLabel();
            lnkFirefoxLanguage = new LinkLabel();
            cmbLanguages = new ComboBox(); cmbProductLanguages = new ComboBox();
            txtLogDays = new TextBox(); txtLogFileSize = new TextBox();
            dateTimePickerChanges = new DateTimePicker();
            Control[] oOthers = { wTVTXksYrt, G6qkLSfa7F, fSpTpuYKNG, qWiT0vKYRd, EF8k92fcNX, jAjTwUrZyV, qfSTWeHpFY, irjTF62iA6, iIwT9kW045, wkwTvP0ZJ1, jfUkKIqYef, oWdkkK0hEG, PdFkYrYamW, lahT7nVat0, mJSkujgcl5, MrBknOfZBs, i13kaeICBQ, O2lkgf2ler, KokGzCEQrS, lilTknTRUl, pM3TT9U83l, CkATGPjEvR, XvYTARiUcs, LZ9kb7il7R, iG9kRpIuHm, mCwk1b32TL, lbResultUpdate, lblBrowserPhishDesc, lbResultScan, lblSchedulerStatus, lblScanner, lblWebGuard, lblUpdaterSchedulerTime, lblUpdate, lblScanSchedulerTime, lblMode, lblLanguageNote, lblGeneral, lbLogSettings, lbLogResult, ucSettingsUpdater, lblDays, lblLogs, lblLanguages, QNyTRqLCth, yv4TDEQcht, GXSTIbfLRN, fuyT1ddUiZ, Lx0Tl7bmFW, Lf1TNb2B4U, gKWTVvjOjY, ffMTSA7UsJ, chkScanInfoIconCheckUpdate, chkWebGuardStatus, chkUpdateProgramm, chkUpdateFileInfoIcon, chkThunderbirdAntiPhishScan, chkOutlookMailRules, chkMozFirefoxAntiPhishScan, chkGoogleChromeAntiPhishScan, chkUpdateFilesOfProducts, chkDeleteLogs, chkAutoUpdater, chkAutoStart, chkWindowsMailAntiPhishScan, chkUseProxy, chkTLS1_1, chkSilentMode, chkShowScanSummary, chkSendScanResult, chkScanInfoIcon, chkScanAtStartup, chkProductNotifications, chkOutlookExpressAntiPhishScan, chkNotifyUser, chkMinimizeToTray, chkExcludeSystemFolders, chkCreateLogs, chkCheckUpdateOnStart, chkBackupBeforeClean, chkAllUsersUserControllerAccount, chkAllUsersUntrustedSite, btnViewLogs, btnFirewallLanguage, btnUpdaterNow, btnUpdateOtherSettingsManage, btnUpdateAndScanSettingsChange, btnSchedulerTimeUpdater, btnSchedulerTimeScan, btnSchedulerTimeSCDefenceInfo, btnScanSchedulerChange, lnkSCDefenceStatus, lnkProxyLanguage, lnkUpdateOtherSettings, lnkUpdateLanguage, lnkTestCode, lnkScanLanguageInform, lnkScanLanguage, lnkSCRLanguage, lnkFirefoxLanguage, cmbLanguages, cmbProductLanguages, txtLogDays, txtLogFileSize, dateTimePickerChanges };
            for (int i = 0; i < oOthers.Length; i++)
            {
                Put(oOthers[i], tabPageGeneralOptions, 5 + i % 4 * 190, 5 + i / 4 * 24, 185, 22);
            }
            // Captions: each menu button and its tab page name the page it shows.
            rbGeneral.Text = tabPageGeneral.Text = lang.cResourceManager.LoadString("Settings_ExcludedInformation");
            rbLocations.Text = tabPageLocations.Text = lang.cResourceManager.LoadString("Settings_ExcludedFolders");
            rbSearch.Text = tabPageSearch.Text = lang.cResourceManager.LoadString("Settings_History");
            rbSchedule.Text = tabPageSchedule.Text = lang.cResourceManager.LoadString("Settings_Schedule");
            rbAdvanced.Text = tabPageAdvanced.Text = grpAdvanced.Text = lang.cResourceManager.LoadString("Settings_GeneralOptions");
            tabPageGeneralOptions.Text = lang.cResourceManager.LoadString("Settings_OtherOptions");
            lnkGeneral.Text = lang.cResourceManager.LoadString("Settings_AddKeyword");
            lnkLocations.Text = lang.cResourceManager.LoadString("Settings_AddFolder");
            chkRegularExpression.Text = lang.cResourceManager.LoadString("Settings_RegularExpressions");
            chkOutlookIntegration.Text = lang.cResourceManager.LoadString("Settings_OutlookIntegration");
            grpDays.Text = lang.cResourceManager.LoadString("Settings_Days");
            rbGeneral.Click += LoadInitialSettings;
            rbLocations.Click += ExcludedFoldersTab_Click;
            rbSearch.Click += HistoryTab_Click;
            rbSchedule.Click += (s, e) => EbaTcEHCh3.SelectedIndex = 3;
            rbAdvanced.Click += (s, e) => EbaTcEHCh3.SelectedIndex = 4;
            lnkGeneral.LinkClicked += lnkAddKeyword_LinkClicked;
            qNPTbdswMy.Click += (s, e) => LoadExclusionTable();
            gvExclusionlist.CellClick += UserGrid_CellClick;
            gvExclusionlist.CellClick += excludeFolders_gvExclusion_ItemClick;
            gvExclusionlist.CellMouseDown += myGridView_CellMouseDown;
            gvExclusionlist.CellMouseEnter += myGridView_CellMouseEnter;
            gvExclusionlist.CellMouseLeave += myGridView_CellMouseLeave;
            gvExclusionlist.CellMouseUp += myGridView_CellMouseUp;
            gvExclusionlist.CellPainting += myGridView_CellPainting;
            gvExclusionlist.CellValueChanged += myGridView_CellValueChanged;
            gvExclusionlist.CurrentCellDirtyStateChanged += myGridView_CurrentCellDirtyStateChanged;
            gvExclusionlist.DataError += myGridView_DataError;
            gvExclusionlist.UserDeletingRow += myGridView_UserDeletingRow;
            gvExclusionlist.RowsAdded += gridView_RowsAdded;
            gvExclusionlist.CellBeginEdit += gvExclusionlist_CellBeginEdit;
            lA2kDCTWuU.Click += SaveKeywords_Click;
            qqAkVCQFIP.Click += BtnClearValues_Click;
            lnkLocations.LinkClicked += AddExcludeFolder_LinkClicked;
            gvExcludedFolders.CellClick += ExcludedFoldersGrid_CellClick;
            gvExcludedFolders.CellMouseDown += ExcludedFoldersGrid_CellMouseDown;
            gvExcludedFolders.CellMouseEnter += ExcludedFoldersGrid_CellMouseEnter;
            gvExcludedFolders.CellMouseLeave += ExcludedFoldersGrid_CellMouseLeave;
            gvExcludedFolders.CellMouseUp += ExcludedFoldersGrid_CellMouseUp;
            gvExcludedFolders.CellPainting += ExcludedFoldersGrid_CellPainting;
            gvExcludedFolders.RowsAdded += ExcludedFoldersGrid_RowsAdded;
            btnRestoreDefaults.Click += RestoreDefaults_Click;
            iuNTaavi6O.Click += btnMatchCase_Click;
            gvHistory.CellClick += CheckGrid_CellClick;
            gvHistory.CellPainting += CheckGrid_CellPainting;
            gvHistory.ColumnHeaderMouseClick += CheckGrid_ColumnHeaderMouseClick;
            gvHistory.MouseUp += CheckGrid_MouseUp;
            gvHistory.DataSourceChanged += CheckGrid_Changed;
            dtgDataFormat.CellClick += CheckGrid_CellClick;
            btnDelete.Click += DeleteSelectedInformation_Click;
            btnDataExport.Click += btnDataExport_Click;
            rbNoSchedule.CheckedChanged += scheduleOptionWeekly;
            rbOnce.Click += rbOtherScheduling_Click;
            rbDaily.CheckedChanged += radioSelectionForSchedule;
            rbWeekly.CheckedChanged += scheduleOptionDaily;
            rbDefaultSchedule.Click += rbDefaultScheduling_Click;
            foreach (CheckBox oDay in new[] { chkMonday, chkTuesday, chkWednesday, chkThursday, chkFriday, chkSaturday, chkSunday })
            {
                oDay.CheckedChanged += autoScanDayCB;
            }
            dtpScheduleDate.ValueChanged += autoskedTime;
            dtpScheduleTime.ValueChanged += autoskedTime;
            rbRandom.CheckedChanged += autoskedTime;
            btnSaveSchedule.Click += ucSettings_Save;
            foreach (CheckBox oOption in new[] { chkSms, chkWriteLog, chkXml, chkPdf, chkStartup, chkOutlookIntegration })
            {
                oOption.Click += chkAutoStart_CheckChanged;
            }
            btnSaveSettings.Click += btnSaveSettings_Click;
            tmrApplyOutlook.Tick += tmrApplyOutlook_Tick;
            Load += ucSettings_Load;
            Name = "ucSettings";
            Size = new Size(803, 488);
            ResumeLayout(false);
        }
    }
}
