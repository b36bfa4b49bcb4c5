namespace CalsaDex
{
    partial class frmMains
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMains));
            this.notifyIconForSystray = new System.Windows.Forms.NotifyIcon(this.components);
            this.picCompanyLogo = new System.Windows.Forms.PictureBox();
            this.contextMenuForSystray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.systrayOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systrayExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oBgWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblPhone = new System.Windows.Forms.Label();
            this.oBgWorker2 = new System.ComponentModel.BackgroundWorker();
            this.oBgCheckForUpdate = new System.ComponentModel.BackgroundWorker();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.oBgWorker3 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuLanguage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.picLanguageFlag = new System.Windows.Forms.PictureBox();
            this.picLanguageArrow = new System.Windows.Forms.PictureBox();
            this.oBgWorker4 = new System.ComponentModel.BackgroundWorker();
            this.lnkLabelMain = new CalsaDex.UserControls.LnkLabel();
            this.cUtilityKit = new System.Windows.Forms.cRadioButton();
            this.lblInfoLine1 = new System.Windows.Forms.cLabel();
            this.btnHeaderAction = new System.Windows.Forms.cButton();
            this.lblHeaderTitle = new System.Windows.Forms.cLabel();
            this.cScanner = new System.Windows.Forms.cRadioButton();
            this.cRegister = new System.Windows.Forms.cRadioButton();
            this.lblInfoLine2 = new System.Windows.Forms.cLabel();
            this.cSetting = new System.Windows.Forms.cRadioButton();
            this.btnMin = new System.Windows.Forms.cButton();
            this.btnClose = new System.Windows.Forms.cButton();
            this.cNBWelcome = new System.Windows.Forms.cRadioButton();
            this.cSecureValut = new System.Windows.Forms.cRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.picCompanyLogo)).BeginInit();
            this.contextMenuForSystray.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguageFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguageArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cUtilityKit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHeaderAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNBWelcome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSecureValut)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIconForSystray
            // 
            resources.ApplyResources(this.notifyIconForSystray, "notifyIconForSystray");
            this.notifyIconForSystray.BalloonTipClicked += new System.EventHandler(this.btnDonate_Click);
            this.notifyIconForSystray.DoubleClick += new System.EventHandler(this.LaunchIdSecureToolStripMenuItem_Click);
            // 
            // picCompanyLogo
            // 
            this.picCompanyLogo.BackColor = System.Drawing.Color.Transparent;
            this.picCompanyLogo.BackgroundImage = global::CalsaDex.Properties.Resources.company_logo;
            this.picCompanyLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.picCompanyLogo, "IE7GUnQYUrY");
            this.picCompanyLogo.InitialImage = global::CalsaDex.Properties.Resources.company_logo;
            this.picCompanyLogo.Name = "IE7GUnQYUrY";
            this.picCompanyLogo.TabStop = false;
            this.picCompanyLogo.Click += new System.EventHandler(this.showVideoGuidePageToolStripMenuItem_Click);
            // 
            // contextMenuForSystray
            // 
            this.contextMenuForSystray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systrayOpenMenuItem,
            this.systrayExitMenuItem});
            this.contextMenuForSystray.Name = "contextMenuForSystray";
            this.contextMenuForSystray.ShowImageMargin = false;
            resources.ApplyResources(this.contextMenuForSystray, "contextMenuForSystray");
            // 
            // systrayOpenMenuItem
            // 
            this.systrayOpenMenuItem.Name = "CRaGUdBF4hi";
            resources.ApplyResources(this.systrayOpenMenuItem, "CRaGUdBF4hi");
            this.systrayOpenMenuItem.Click += new System.EventHandler(this.notifyIcon_Open);
            // 
            // systrayExitMenuItem
            // 
            this.systrayExitMenuItem.Name = "z7TGUuli4vf";
            resources.ApplyResources(this.systrayExitMenuItem, "z7TGUuli4vf");
            this.systrayExitMenuItem.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // oBgWorker1
            // 
            this.oBgWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RunWorkerSearch);
            this.oBgWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RunWorkerCompleted);
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.ForeColor = System.Drawing.Color.White;
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSupportTitle_MouseDown);
            // 
            // oBgWorker2
            // 
            this.oBgWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadLastScanWorker_DoWork);
            this.oBgWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loadLastScanWorker_RunWorkerCompleted);
            // 
            // oBgCheckForUpdate
            // 
            this.oBgCheckForUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdateCheck_DoWork);
            this.oBgCheckForUpdate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUpdateCheck_RunWorkerCompleted);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pnlHeader, "REVGULdqcTH");
            this.pnlHeader.Controls.Add(this.lblPhone);
            this.pnlHeader.Controls.Add(this.lblHeaderTitle);
            this.pnlHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlHeader.Name = "REVGULdqcTH";
            this.pnlHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.pnlHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.showLiveSupportNagToolStripMenuItem_Click);
            // 
            // oBgWorker3
            // 
            this.oBgWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRegValidator_DoWork);
            this.oBgWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwRegValidator_RunWorkerCompleted);
            // 
            // contextMenuLanguage
            // 
            resources.ApplyResources(this.contextMenuLanguage, "bZ8GU1dHuE7");
            this.contextMenuLanguage.Name = "bZ8GU1dHuE7";
            this.contextMenuLanguage.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.popUpMenu_ItemClicked);
            // 
            // picLanguageFlag
            // 
            this.picLanguageFlag.BackColor = System.Drawing.Color.Transparent;
            this.picLanguageFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLanguageFlag.Image = global::CalsaDex.Properties.Resources.english_flag;
            resources.ApplyResources(this.picLanguageFlag, "jX8GUNmB4vW");
            this.picLanguageFlag.Name = "jX8GUNmB4vW";
            this.picLanguageFlag.TabStop = false;
            this.picLanguageFlag.Click += new System.EventHandler(this.settingsClick);
            // 
            // picLanguageArrow
            // 
            this.picLanguageArrow.BackColor = System.Drawing.Color.Transparent;
            this.picLanguageArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLanguageArrow.Image = global::CalsaDex.Properties.Resources.down_arrow;
            resources.ApplyResources(this.picLanguageArrow, "yr5GUIcthAl");
            this.picLanguageArrow.Name = "yr5GUIcthAl";
            this.picLanguageArrow.TabStop = false;
            this.picLanguageArrow.Click += new System.EventHandler(this.settings_btn2_Click);
            // 
            // oBgWorker4
            // 
            this.oBgWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            // 
            // lnkLabelMain
            // 
            this.lnkLabelMain.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.lnkLabelMain.BackColor = System.Drawing.Color.Transparent;
            this.lnkLabelMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkLabelMain.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.lnkLabelMain, "TsiGUEIUyex");
            this.lnkLabelMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.lnkLabelMain.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.lnkLabelMain.Name = "TsiGUEIUyex";
            this.lnkLabelMain.TabStop = true;
            this.lnkLabelMain.UseCompatibleTextRendering = true;
            this.lnkLabelMain.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.lnkLabelMain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.updatePDLink_LinkClicked);
            // 
            // cUtilityKit
            // 
            this.cUtilityKit.BackColor = System.Drawing.Color.White;
            this.cUtilityKit.Checked = false;
            this.cUtilityKit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cUtilityKit.DecreaseFontSizeAccordingToContent = true;
            this.cUtilityKit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cUtilityKit.DisabledFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cUtilityKit.DisabledForeColor = System.Drawing.Color.White;
            this.cUtilityKit.DisabledImage = null;
            this.cUtilityKit.DownFont = null;
            this.cUtilityKit.DownForeColor = System.Drawing.Color.White;
            this.cUtilityKit.DownHeight = 36;
            this.cUtilityKit.DownImage = global::CalsaDex.Properties.Resources.utility_kit_down;
            resources.ApplyResources(this.cUtilityKit, "j1xGUluSvOQ");
            this.cUtilityKit.ForeColor = System.Drawing.Color.White;
            this.cUtilityKit.GroupName = "MainMenu";
            this.cUtilityKit.HoverFont = null;
            this.cUtilityKit.HoverForeColor = System.Drawing.Color.White;
            this.cUtilityKit.HoverImage = global::CalsaDex.Properties.Resources.utility_kit_hover;
            this.cUtilityKit.MinimumFontSize = 7F;
            this.cUtilityKit.Name = "j1xGUluSvOQ";
            this.cUtilityKit.NormalFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cUtilityKit.NormalForeColor = System.Drawing.Color.White;
            this.cUtilityKit.NormalHeight = 36;
            this.cUtilityKit.NormalImage = global::CalsaDex.Properties.Resources.utility_kit_normal;
            this.cUtilityKit.TabStop = false;
            this.cUtilityKit.Click += new System.EventHandler(this.checkForUpdateToolStripMenuItem_Click);
            // 
            // lblInfoLine1
            // 
            this.lblInfoLine1.AlternateFont = null;
            this.lblInfoLine1.AutoEllipsis = true;
            this.lblInfoLine1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInfoLine1, "WuyGUSWYP7P");
            this.lblInfoLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.lblInfoLine1.MainFont = null;
            this.lblInfoLine1.Name = "WuyGUSWYP7P";
            // 
            // btnHeaderAction
            // 
            this.btnHeaderAction.BackColor = System.Drawing.Color.Transparent;
            this.btnHeaderAction.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHeaderAction.DecreaseFontSizeAccordingToContent = true;
            this.btnHeaderAction.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHeaderAction.DisabledFont = null;
            this.btnHeaderAction.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnHeaderAction.DisabledIcon = null;
            this.btnHeaderAction.DisabledImage = null;
            this.btnHeaderAction.DownFont = null;
            this.btnHeaderAction.DownForeColor = System.Drawing.Color.Empty;
            this.btnHeaderAction.DownIcon = null;
            this.btnHeaderAction.DownImage = ((System.Drawing.Image)(resources.GetObject("KYpGUVyNBm8.DownImage")));
            this.btnHeaderAction.HoverFont = null;
            this.btnHeaderAction.HoverForeColor = System.Drawing.Color.Empty;
            this.btnHeaderAction.HoverIcon = null;
            this.btnHeaderAction.HoverImage = ((System.Drawing.Image)(resources.GetObject("KYpGUVyNBm8.HoverImage")));
            this.btnHeaderAction.IconLeft = 0F;
            this.btnHeaderAction.IconTop = 0F;
            resources.ApplyResources(this.btnHeaderAction, "KYpGUVyNBm8");
            this.btnHeaderAction.MinimumFontSize = 7F;
            this.btnHeaderAction.Name = "KYpGUVyNBm8";
            this.btnHeaderAction.NormalFont = null;
            this.btnHeaderAction.NormalForeColor = System.Drawing.Color.Empty;
            this.btnHeaderAction.NormalIcon = null;
            this.btnHeaderAction.NormalImage = ((System.Drawing.Image)(resources.GetObject("KYpGUVyNBm8.NormalImage")));
            this.btnHeaderAction.TabStop = false;
            this.btnHeaderAction.TextLeft = 0F;
            this.btnHeaderAction.TextTop = 0F;
            this.btnHeaderAction.UseIconLeft = false;
            this.btnHeaderAction.UseIconTop = false;
            this.btnHeaderAction.UseTextLeft = false;
            this.btnHeaderAction.UseTextTop = false;
            this.btnHeaderAction.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblHeaderTitle
            // 
            this.lblHeaderTitle.AlternateFont = null;
            this.lblHeaderTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblHeaderTitle, "KuhGU9DesaJ");
            this.lblHeaderTitle.ForeColor = System.Drawing.Color.White;
            this.lblHeaderTitle.MainFont = null;
            this.lblHeaderTitle.Name = "KuhGU9DesaJ";
            this.lblHeaderTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSupportTitle_MouseDown);
            // 
            // cScanner
            // 
            this.cScanner.Checked = false;
            this.cScanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cScanner.DecreaseFontSizeAccordingToContent = true;
            this.cScanner.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cScanner.DisabledFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cScanner.DisabledForeColor = System.Drawing.Color.Black;
            this.cScanner.DisabledImage = null;
            this.cScanner.DownFont = null;
            this.cScanner.DownForeColor = System.Drawing.Color.Black;
            this.cScanner.DownHeight = 36;
            this.cScanner.DownImage = global::CalsaDex.Properties.Resources.tab_d;
            resources.ApplyResources(this.cScanner, "q8vGUDBrXVx");
            this.cScanner.ForeColor = System.Drawing.Color.White;
            this.cScanner.GroupName = "MainMenu";
            this.cScanner.HoverFont = null;
            this.cScanner.HoverForeColor = System.Drawing.Color.White;
            this.cScanner.HoverImage = global::CalsaDex.Properties.Resources.tab_h;
            this.cScanner.MinimumFontSize = 7F;
            this.cScanner.Name = "q8vGUDBrXVx";
            this.cScanner.NormalFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cScanner.NormalForeColor = System.Drawing.Color.White;
            this.cScanner.NormalHeight = 36;
            this.cScanner.NormalImage = global::CalsaDex.Properties.Resources.tab_n;
            this.cScanner.TabStop = false;
            this.cScanner.Click += new System.EventHandler(this.cScanner_Click);
            // 
            // cRegister
            // 
            this.cRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(180)))), ((int)(((byte)(0)))));
            this.cRegister.Checked = false;
            this.cRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cRegister.DecreaseFontSizeAccordingToContent = true;
            this.cRegister.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cRegister.DisabledFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cRegister.DisabledForeColor = System.Drawing.Color.Black;
            this.cRegister.DisabledImage = null;
            this.cRegister.DownFont = null;
            this.cRegister.DownForeColor = System.Drawing.Color.Black;
            this.cRegister.DownHeight = 36;
            this.cRegister.DownImage = global::CalsaDex.Properties.Resources.register_down;
            resources.ApplyResources(this.cRegister, "YfuGUeHDHlO");
            this.cRegister.ForeColor = System.Drawing.Color.Black;
            this.cRegister.GroupName = "MainMenu";
            this.cRegister.HoverFont = null;
            this.cRegister.HoverForeColor = System.Drawing.Color.Black;
            this.cRegister.HoverImage = global::CalsaDex.Properties.Resources.register_hover;
            this.cRegister.MinimumFontSize = 7F;
            this.cRegister.Name = "YfuGUeHDHlO";
            this.cRegister.NormalFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cRegister.NormalForeColor = System.Drawing.Color.Black;
            this.cRegister.NormalHeight = 36;
            this.cRegister.NormalImage = global::CalsaDex.Properties.Resources.register_normal;
            this.cRegister.TabStop = false;
            this.cRegister.Click += new System.EventHandler(this.NavigationItemChanged);
            // 
            // lblInfoLine2
            // 
            this.lblInfoLine2.AlternateFont = null;
            this.lblInfoLine2.AutoEllipsis = true;
            this.lblInfoLine2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInfoLine2, "SfsGUmNghgG");
            this.lblInfoLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.lblInfoLine2.MainFont = null;
            this.lblInfoLine2.Name = "SfsGUmNghgG";
            // 
            // cSetting
            // 
            this.cSetting.Checked = false;
            this.cSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cSetting.DecreaseFontSizeAccordingToContent = true;
            this.cSetting.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cSetting.DisabledFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cSetting.DisabledForeColor = System.Drawing.Color.White;
            this.cSetting.DisabledImage = null;
            this.cSetting.DownFont = null;
            this.cSetting.DownForeColor = System.Drawing.Color.Black;
            this.cSetting.DownHeight = 36;
            this.cSetting.DownImage = global::CalsaDex.Properties.Resources.tab_d;
            resources.ApplyResources(this.cSetting, "cSetting");
            this.cSetting.ForeColor = System.Drawing.Color.White;
            this.cSetting.GroupName = "MainMenu";
            this.cSetting.HoverFont = null;
            this.cSetting.HoverForeColor = System.Drawing.Color.White;
            this.cSetting.HoverImage = global::CalsaDex.Properties.Resources.tab_h;
            this.cSetting.MinimumFontSize = 7F;
            this.cSetting.Name = "cSetting";
            this.cSetting.NormalFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cSetting.NormalForeColor = System.Drawing.Color.White;
            this.cSetting.NormalHeight = 36;
            this.cSetting.NormalImage = global::CalsaDex.Properties.Resources.tab_n;
            this.cSetting.TabStop = false;
            this.cSetting.Click += new System.EventHandler(this.Settings_Click);
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMin.DecreaseFontSizeAccordingToContent = true;
            this.btnMin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMin.DisabledFont = null;
            this.btnMin.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnMin.DisabledIcon = null;
            this.btnMin.DisabledImage = null;
            this.btnMin.DownFont = null;
            this.btnMin.DownForeColor = System.Drawing.Color.Empty;
            this.btnMin.DownIcon = null;
            this.btnMin.DownImage = global::CalsaDex.Properties.Resources.btn_Min_d;
            this.btnMin.HoverFont = null;
            this.btnMin.HoverForeColor = System.Drawing.Color.Empty;
            this.btnMin.HoverIcon = null;
            this.btnMin.HoverImage = global::CalsaDex.Properties.Resources.btn_Min_h;
            this.btnMin.IconLeft = 0F;
            this.btnMin.IconTop = 0F;
            resources.ApplyResources(this.btnMin, "O79GUwF4r1d");
            this.btnMin.MinimumFontSize = 7F;
            this.btnMin.Name = "O79GUwF4r1d";
            this.btnMin.NormalFont = null;
            this.btnMin.NormalForeColor = System.Drawing.Color.Empty;
            this.btnMin.NormalIcon = null;
            this.btnMin.NormalImage = global::CalsaDex.Properties.Resources.btn_Min_n;
            this.btnMin.TabStop = false;
            this.btnMin.TextLeft = 0F;
            this.btnMin.TextTop = 0F;
            this.btnMin.UseIconLeft = false;
            this.btnMin.UseIconTop = false;
            this.btnMin.UseTextLeft = false;
            this.btnMin.UseTextTop = false;
            this.btnMin.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnClose.DisabledIcon = null;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownFont = null;
            this.btnClose.DownForeColor = System.Drawing.Color.Empty;
            this.btnClose.DownIcon = null;
            this.btnClose.DownImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            resources.ApplyResources(this.btnClose, "DTcGUgRrkja");
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "DTcGUgRrkja";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_n;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cNBWelcome
            // 
            this.cNBWelcome.Checked = false;
            this.cNBWelcome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cNBWelcome.DecreaseFontSizeAccordingToContent = true;
            this.cNBWelcome.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cNBWelcome.DisabledFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNBWelcome.DisabledForeColor = System.Drawing.Color.White;
            this.cNBWelcome.DisabledImage = global::CalsaDex.Properties.Resources.tab_n;
            this.cNBWelcome.DownFont = null;
            this.cNBWelcome.DownForeColor = System.Drawing.Color.Black;
            this.cNBWelcome.DownHeight = 36;
            this.cNBWelcome.DownImage = global::CalsaDex.Properties.Resources.tab_d;
            resources.ApplyResources(this.cNBWelcome, "cNBWelcome");
            this.cNBWelcome.ForeColor = System.Drawing.Color.White;
            this.cNBWelcome.GroupName = "MainMenu";
            this.cNBWelcome.HoverFont = null;
            this.cNBWelcome.HoverForeColor = System.Drawing.Color.White;
            this.cNBWelcome.HoverImage = global::CalsaDex.Properties.Resources.tab_h;
            this.cNBWelcome.MinimumFontSize = 7F;
            this.cNBWelcome.Name = "cNBWelcome";
            this.cNBWelcome.NormalFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNBWelcome.NormalForeColor = System.Drawing.Color.White;
            this.cNBWelcome.NormalHeight = 36;
            this.cNBWelcome.NormalImage = global::CalsaDex.Properties.Resources.tab_n;
            this.cNBWelcome.TabStop = false;
            this.cNBWelcome.Click += new System.EventHandler(this.HomeNavigationItemChanged);
            // 
            // cSecureValut
            // 
            this.cSecureValut.Checked = false;
            this.cSecureValut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cSecureValut.DecreaseFontSizeAccordingToContent = true;
            this.cSecureValut.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cSecureValut.DisabledFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cSecureValut.DisabledForeColor = System.Drawing.Color.White;
            this.cSecureValut.DisabledImage = null;
            this.cSecureValut.DownFont = null;
            this.cSecureValut.DownForeColor = System.Drawing.Color.Black;
            this.cSecureValut.DownHeight = 36;
            this.cSecureValut.DownImage = global::CalsaDex.Properties.Resources.tab_d;
            resources.ApplyResources(this.cSecureValut, "cSecureValut");
            this.cSecureValut.ForeColor = System.Drawing.Color.White;
            this.cSecureValut.GroupName = "MainMenu";
            this.cSecureValut.HoverFont = null;
            this.cSecureValut.HoverForeColor = System.Drawing.Color.White;
            this.cSecureValut.HoverImage = global::CalsaDex.Properties.Resources.tab_h;
            this.cSecureValut.MinimumFontSize = 7F;
            this.cSecureValut.Name = "cSecureValut";
            this.cSecureValut.NormalFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cSecureValut.NormalForeColor = System.Drawing.Color.White;
            this.cSecureValut.NormalHeight = 36;
            this.cSecureValut.NormalImage = global::CalsaDex.Properties.Resources.tab_n;
            this.cSecureValut.TabStop = false;
            this.cSecureValut.Click += new System.EventHandler(this.SecureValut_Click);
            // 
            // frmMains
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.Main_Frame;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lnkLabelMain);
            this.Controls.Add(this.cUtilityKit);
            this.Controls.Add(this.picLanguageArrow);
            this.Controls.Add(this.picLanguageFlag);
            this.Controls.Add(this.lblInfoLine1);
            this.Controls.Add(this.btnHeaderAction);
            this.Controls.Add(this.cScanner);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.cRegister);
            this.Controls.Add(this.lblInfoLine2);
            this.Controls.Add(this.picCompanyLogo);
            this.Controls.Add(this.cSetting);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cNBWelcome);
            this.Controls.Add(this.cSecureValut);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMains";
            this.TransparencyKey = System.Drawing.Color.LightGoldenrodYellow;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMains_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.VisibleChanged += new System.EventHandler(this.notifyIconForSystray_MouseHover);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMains_MouseDown);
            this.Move += new System.EventHandler(this.frmMain_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.picCompanyLogo)).EndInit();
            this.contextMenuForSystray.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLanguageFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLanguageArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cUtilityKit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHeaderAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNBWelcome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSecureValut)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
