using System.Drawing;
using System.Windows.Forms;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    public partial class ucHome
    {
        int totalIDCount;
        bool cbgjsSWe7f;
        private cMultiResButton cbtnStartScan = new cMultiResButton(), cBtnPrivacyIdScan = new cMultiResButton(), cBtnCompleteScan = new cMultiResButton(),
            cBtnRestartScan = new cMultiResButton(), cBtnCancelScan = new cMultiResButton(), cBtnPauseScan = new cMultiResButton();
        private cTab clujrnoCO5 = new cTab();
        private CheckBox chkScanAttachments = new CheckBox(), chkAddToVault = new CheckBox(), chkSocialSecNo = new CheckBox(), chkCreditCard = new CheckBox(), chkTelephone = new CheckBox(),
            chkSearchVault = new CheckBox(), what2search_chkDiscord = new CheckBox(), what2search_chkWhatsApp = new CheckBox(), what2search_chkOtherLocations = new CheckBox(),
            what2Search_chkEmails = new CheckBox();
        private RadioButton rbFullScan = new RadioButton(), rbCustomScan = new RadioButton(), rdDesktopOnlyHome = new RadioButton(), rdFileSystemOnlyHome = new RadioButton();
        private Panel BGlzL6tQPa = new Panel(), EFFzvE3Ynj = new Panel(), hngzEBrSLj = new Panel(), sjsGAp5iilF = new Panel(), P4sGAayARkw = new Panel(), U6PjEbJkyu = new Panel(),
            jLvjlA6e8k = new Panel(), wSKjUkXa7q = new Panel(), iYIzsCl2uB = new Panel(), YkwzeTNvWq = new Panel(), qOSzhGQEQd = new Panel(), YKazavsZk4 = new Panel(),
            yYvzgiOuwP = new Panel(), ouqzMSQ4sV = new Panel(), MULjnHVFyv = new Panel(), TxjzY43j8h = new Panel(), QC5jg6JgSg = new Panel(), TVwj2dRBfG = new Panel(),
            WlxzP6g7wL = new Panel(), xy3z8pJ3FV = new Panel(), nNYztVyM1w = new Panel(), yYNzjrrPGW = new Panel(), pnlMain = new Panel(), pnlSummary = new Panel();
        private Label rwfz77wmYp = new Label(), rp9zfU0JcL = new Label(), o5nGAKEZmCQ = new Label(), kQCGAtITZQ7 = new Label(), lblAction = new Label(), lblSummary = new Label(),
            lblTotalID = new Label(), lblDetectedText = new Label(), lblMessageText = new Label(), VLRjWdij3K = new Label(), wDVj7ImvXf = new Label(), ltczUCcoHq = new Label(),
            nErjxUecke = new Label(), YhfjHBSBX3 = new Label(), wxUzCOaAPT = new Label(), lblPCLabel = new Label(), lblCurrentLocation = new Label(),
            lblCurrentLocationHeading = new Label(), lblScanCountHeading = new Label(), lblNoGadsIsSurfing = new Label(), label3 = new Label(), label4 = new Label(),
            lblIdentityTracesText = new Label(), lblComputerStatus = new Label(), lblScanningResults = new Label(), lblNoIdentitiesSpyingonYou = new Label(),
            lblWhatCanAPSDoForYou = new Label(), lblProtectionIsOn = new Label(), lblSafeSpyingOperator = new Label(), lblProtectionSummary = new Label(), lblTipText = new Label(),
            lblServerStatusText = new Label(), lblProtectionStatus = new Label(), lblWelcome = new Label(), lblTipKeepIdApUpdated = new Label(), lblDesktopScanner = new Label(),
            lblWebCamScanner = new Label(), lblScreenSharingScanner = new Label(), lblProtectPrivacy = new Label(), lblPCStatus = new Label();
        private LinkLabel lblWhat2SearchLocation = new LinkLabel(), linkBack = new LinkLabel(), linkDisableLink = new LinkLabel(), linkDisableLinkLong = new LinkLabel(),
            linkThings2Search = new LinkLabel(), linkTotIdReported = new LinkLabel(), linkTurnOffProtection = new LinkLabel(), linkLearnMore = new LinkLabel(),
            linkLiveUpdate = new LinkLabel(), linkAIPDesktopHelp = new LinkLabel(), linkAIPScreenSharingHelp = new LinkLabel(), linkOpenWebCamHelp = new LinkLabel(),
            linkWebCamHelp = new LinkLabel(), linkCheckActiveUsersHelp = new LinkLabel();
        private cButton lblServerStatus = new cButton();
        private cNavigateButton cNBIdentityProtectorBenefits = new cNavigateButton(), cNBIdentityProtectorSettings = new cNavigateButton(),
            cNBIdentityProtectorKeepUpdated = new cNavigateButton(), cNBFirewall = new cNavigateButton(), cNBLiveUpdate = new cNavigateButton(), cNBTools = new cNavigateButton(),
            cNBIdentityProtectorBenefitsEntry = new cNavigateButton(), cNBIdentityProtectorSettingsEntry = new cNavigateButton(),
            cNBIdentityProtectorKeepUpdatedEntry = new cNavigateButton(), cNBFirewallEntry = new cNavigateButton(), cNBLiveUpdateEntry = new cNavigateButton(),
            cNBToolsEntry = new cNavigateButton();

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cTabControl = new cTab();
            this.ScanChildTab = new cTab();
            this.tabHome = new TabPage();
            this.tabScanning = new TabPage();
            this.tabScanWelcome = new TabPage();
            this.tabResultsSummary = new TabPage();
            this.cNBWhatToSearch = new cNavigateButton();
            this.cNBResult = new cNavigateButton();
            this.cNBScanning = new cNavigateButton();
            this.cNBSummary = new cNavigateButton();
            this.cbtnBack = new cMultiResButton();
            this.btnWelcomeFixNow = new cMultiResButton();
            this.btnFixNow = new cMultiResButton();
            this.btnHomeScan = new cMultiResButton();
            this.btnUpgradeNow = new cMultiResButton();
            this.btnStartScan = new cMultiResButton();
            this.rbFixNow = new cMultiResButton();
            this.btnBackup = new cButton();
            this.rbOk = new cButton();
            this.rbClose = new cButton();
            this.lblScanIdentities = new cLabel();
            this.lblScanIdentitiesText = new cLabel();
            this.clblIdentityTracesHeading = new cLabel();
            this.Heading = new cLabel();
            this.lblWelcomeHeading = new cLabel();
            this.lblPublicityVideos = new cLabel();
            this.lblPersonalLockerHeading = new cLabel();
            this.lblUpgradeToProVersion = new cLabel();
            this.lblTrialVersionExpiresOn = new cLabel();
            this.lblTrialVersionExpired = new cLabel();
            this.lblChmUpgradeMessage = new cLabel();
            this.lblScheduledScanIn = new cLabel();
            this.headingWhatToSearch = new cLabel();
            this.headingScheduledScan = new cLabel();
            this.headingEnableSounds = new cLabel();
            this.headingWindowsStartup = new cLabel();
            this.headingTrackRemover = new cLabel();
            this.lblAppName1 = new cLabel();
            this.lblAppName2 = new cLabel();
            this.lblFooterMessage1 = new cLabel();
            this.lblFooterMessage2 = new cLabel();
            this.lblFooterMessage3 = new cLabel();
            this.lblBackupVaultHeading = new cLabel();
            this.lblBackupVaultInfo = new cLabel();
            this.lblBackupVaultMessage1 = new cLabel();
            this.lblBackupVaultMessage2 = new cLabel();
            this.lblTrackRemoved = new cLabel();
            this.lblTrackRemoverStatus = new cLabel();
            this.lblTraces = new cLabel();
            this.lblUpgradeInfo = new cLabel();
            this.lblWelcomeDescription = new Label();
            this.linkReadMore = new LinkLabel();
            this.linkUpgrade = new LinkLabel();
            this.linkClearVault = new cLinkLabel();
            this.cChkAutomaticUpgrade = new cCheckBox();
            this.what2search_chkInternetExplorer = new cCheckBox();
            this.what2search_chkFirefox = new CheckBox();
            this.what2search_chkChrome = new CheckBox();
            this.what2search_chkOpera = new CheckBox();
            this.what2search_chkMicrosoftOutlook = new cCheckBox();
            this.what2search_chkThunderbird = new cCheckBox();
            this.what2search_chkOutlookExpress = new cCheckBox();
            this.what2search_chkWindowsMail = new cCheckBox();
            this.what2search_chkFileSystem = new cCheckBox();
            this.what2Search_chkRegsitry = new cCheckBox();
            this.what2search_chkwatanMozilla = new cCheckBox();
            this.what2search_chkwatanGoogle = new cCheckBox();
            this.what2search_chkwatanMsOffice = new cCheckBox();
            this.pnlUpgrade = new Panel();
            this.pnlFooter = new Panel();
            this.pnlBackupVault = new Panel();
            this.cplFooterMain = new CustomPanel();
            this.pbOkalert = new PictureBox();
            this.dgvResults = new cDataGridView();
            this.ucPersonalVault1 = new ucPersonalVault();
            this.PvTimer = new Timer(this.components);
            this.timer1 = new Timer(this.components);
            TabPage tabScanType = new TabPage(), tabScanArea = new TabPage();
            this.SuspendLayout();
            // Every page lays its controls out in a flow, so code that moves them changes nothing.
            FlowLayoutPanel Flow(Control parent, params Control[] controls)
            {
                FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
                flow.Controls.AddRange(controls);
                parent.Controls.Add(flow);
                return flow;
            }
            foreach (Control c in new Control[] { pnlMain, pnlSummary, hngzEBrSLj, sjsGAp5iilF, EFFzvE3Ynj, U6PjEbJkyu, iYIzsCl2uB })
                c.Size = new Size(360, 60);
            foreach (Control c in new Control[] { lblSummary, lblTotalID, lblDetectedText, lblMessageText, YhfjHBSBX3, clblIdentityTracesHeading, lblScanIdentitiesText, lblAction })
                c.Size = new Size(360, 20);
            this.cTabControl.Dock = DockStyle.Fill;
            this.cTabControl.TabPages.AddRange(new TabPage[] { tabHome, tabScanning });
            this.ScanChildTab.Dock = DockStyle.Fill;
            this.ScanChildTab.TabPages.AddRange(new TabPage[] { tabScanWelcome, new TabPage(), new TabPage(), tabResultsSummary });
            this.tabHome.Controls.Add(this.ScanChildTab);
            Flow(this.pnlMain, lblTotalID, lblSummary);
            Flow(this.pnlSummary, lblDetectedText);
            Flow(this.sjsGAp5iilF, o5nGAKEZmCQ);
            Flow(this.EFFzvE3Ynj, rwfz77wmYp, rp9zfU0JcL);
            this.rwfz77wmYp.Text = cResourceManager.LoadString("licence_expired");
            this.rwfz77wmYp.AutoSize = true;
            this.sjsGAp5iilF.Visible = this.EFFzvE3Ynj.Visible = false;
            Flow(this.tabScanWelcome, Heading, lblWelcomeHeading, lblScanIdentities, lblScanIdentitiesText, linkReadMore, btnHomeScan, pnlMain, lblMessageText, pnlSummary, lblAction,
                btnWelcomeFixNow, kQCGAtITZQ7, hngzEBrSLj, sjsGAp5iilF, EFFzvE3Ynj, wxUzCOaAPT);
            Flow(this.U6PjEbJkyu, wSKjUkXa7q, jLvjlA6e8k);
            Flow(this.tabResultsSummary, pbOkalert, clblIdentityTracesHeading, YhfjHBSBX3, VLRjWdij3K, wDVj7ImvXf, ltczUCcoHq, nErjxUecke, U6PjEbJkyu);
            this.clujrnoCO5.Dock = DockStyle.Fill;
            this.clujrnoCO5.TabPages.AddRange(new TabPage[] { tabScanType, tabScanArea });
            this.tabScanning.Controls.Add(this.clujrnoCO5);
            Flow(this.tabScanning, cNBWhatToSearch, cNBResult, cNBScanning, cNBSummary).Dock = DockStyle.Top;
            this.dgvResults.Size = new Size(560, 150);
            this.dgvResults.AllowUserToAddRows = false;
            Flow(tabScanType, chkCreditCard, chkSocialSecNo, chkTelephone, chkSearchVault, chkAddToVault, dgvResults, ucPersonalVault1);
            Flow(this.iYIzsCl2uB, rdDesktopOnlyHome, rdFileSystemOnlyHome, lblWhat2SearchLocation);
            Flow(tabScanArea, rbCustomScan, rbFullScan, what2search_chkInternetExplorer, what2search_chkFirefox, what2search_chkChrome, what2search_chkOpera,
                what2search_chkMicrosoftOutlook, what2search_chkThunderbird, what2search_chkOutlookExpress, what2search_chkFileSystem, what2Search_chkRegsitry, chkScanAttachments, iYIzsCl2uB);
            this.rbCustomScan.Text = cResourceManager.LoadString("cue_CustomScan_Area");
            this.rbFullScan.Text = cResourceManager.LoadString("strFullScan");
            this.what2search_chkOpera.Text = cResourceManager.LoadString("strWhatToSearch_Opera");
            this.chkScanAttachments.Text = cResourceManager.LoadString("strWhatToSearch_Attachments");
            this.chkCreditCard.Text = cResourceManager.LoadString("strLookFor_CreditCards");
            this.chkSocialSecNo.Text = cResourceManager.LoadString("strLookFor_SSN");
            this.chkTelephone.Text = cResourceManager.LoadString("strLookFor_Telephone");
            this.chkSearchVault.Text = cResourceManager.LoadString("strLookFor_Vault");
            this.chkAddToVault.Text = cResourceManager.LoadString("strAddFoundToVault");
            this.rdDesktopOnlyHome.Text = cResourceManager.LoadString("strLocation_Desktop");
            this.rdFileSystemOnlyHome.Text = cResourceManager.LoadString("strLocation_FileSystem");
            // Scan options size to their captions, so each reads in full.
            foreach (ButtonBase c in new ButtonBase[] { rbCustomScan, rbFullScan, what2search_chkInternetExplorer, what2search_chkFirefox, what2search_chkChrome, what2search_chkOpera,
                what2search_chkMicrosoftOutlook, what2search_chkThunderbird, what2search_chkOutlookExpress, what2search_chkFileSystem, what2Search_chkRegsitry, chkScanAttachments,
                rdDesktopOnlyHome, rdFileSystemOnlyHome, chkCreditCard, chkSocialSecNo, chkTelephone, chkSearchVault, chkAddToVault })
                c.AutoSize = true;
            this.lblWhat2SearchLocation.Text = cResourceManager.LoadString("cue_CustomScan_Where_information");
            this.lblWhat2SearchLocation.AutoSize = true;
            this.cplFooterMain.Dock = DockStyle.Bottom;
            this.cplFooterMain.Height = 60;
            this.cplFooterMain.Controls.AddRange(new Control[] { cbtnBack, cBtnCompleteScan, cbtnStartScan, cBtnPrivacyIdScan, BGlzL6tQPa });
            this.cbtnBack.SetBounds(460, 22, 150, 35);
            this.cBtnCompleteScan.SetBounds(630, 22, 150, 35);
            this.cbtnStartScan.SetBounds(630, 22, 150, 35);
            this.cBtnPrivacyIdScan.SetBounds(630, 22, 150, 35);
            this.cbtnStartScan.Name = "cbtnStartScan";
            this.cBtnCompleteScan.Name = "cBtnCompleteScan";
            this.cBtnPrivacyIdScan.Name = "cBtnPrivacyIdScan";
            this.cbtnStartScan.Text = cResourceManager.LoadString("txtContinue");
            this.cBtnCompleteScan.Text = cResourceManager.LoadString("strBtnStartScan");
            this.cBtnPrivacyIdScan.Text = cResourceManager.LoadString("IDS_SYS_START_SCAN");
            this.cBtnCompleteScan.Visible = this.cBtnPrivacyIdScan.Visible = this.cbtnBack.Visible = false;
            this.cbtnStartScan.Click += this.cbtnContinue_Click;
            this.cBtnCompleteScan.Click += this.cBtnCompleteScan_Click;
            this.cBtnPrivacyIdScan.Click += this.cBtnCompleteScan_Click;
            this.cbtnBack.Click += this.cbtnBack_Click;
            this.btnHomeScan.Click += this.cbtnContinue_Click;
            this.btnWelcomeFixNow.Click += this.btnScanIdentities_Click;
            this.linkReadMore.LinkClicked += this.lnkHome_LinkClicked;
            this.linkClearVault.LinkClicked += this.readmore_LinkClicked;
            this.lblWhat2SearchLocation.LinkClicked += this.lblWhat2SearchLocation_LinkClicked;
            this.rdDesktopOnlyHome.CheckedChanged += this.rdDesktopOnlyHome_CheckedChanged;
            this.rdFileSystemOnlyHome.CheckedChanged += this.rdFileSystemOnlyHome_CheckedChanged;
            this.what2search_chkFileSystem.CheckedChanged += this.what2search_chkFileSystem_CheckedChanged;
            this.what2search_chkMicrosoftOutlook.CheckedChanged += (s, e) => setMailOptionState();
            this.rbFullScan.CheckedChanged += (s, e) => SelectionChange();
            this.rbCustomScan.CheckedChanged += (s, e) => isSelectStanderd_CheckedChanged();
            this.timer1.Tick += this.final_timer_Tick;
            this.Controls.Add(this.cTabControl);
            this.Controls.Add(this.cplFooterMain);
            this.Name = "ucHome";
            this.Size = new Size(803, 488);
            this.Load += this.ucHome_Load;
            this.VisibleChanged += this.ucHome_VisibleChanged;
            this.Paint += this.ucHome_Paint;
            this.EnabledChanged += this.ucHome_EnabledChanged;
            this.ResumeLayout(false);
        }
    }
}
