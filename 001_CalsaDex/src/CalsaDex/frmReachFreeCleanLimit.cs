/*
 * Presents an upgrade offer dialog with the product name in the title, a count of remaining
 * traces, and actions that either start a free clean or open an upgrade page. The constructor
 * builds the controls, applies shared fonts, centers the dialog over the main window, configures
 * the logger and loads localized text, in that order. On Load the dialog sets a registry flag to
 * 1, moves two labels according to how many digits TracesLeft has, and formats the offer text with
 * that count. The action handlers set StartFreeClean or ShowRegistration, reset the flag to 0 and
 * close, so a caller reads those properties after the dialog closes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime;
using Microsoft.Win32;

namespace CalsaDex
{
    public class frmReachFreeCleanLimit : Form
    {
        /// <summary>
        /// Created in the constructor; InitLogger dereferences it, so it must run after that
        /// assignment.
        /// </summary>
        private ElreTia.cLogger logger;
        private int currentYear = 0;

        private int mcsTracesLeft = 0;
        private void InitLogger()
        {
            logger.Logging = ElreTia.cGlobal.Logging;
            logger.Area = ElreTia.cGlobal.GetProductName();
            logger.ClassName = "frmReachFreeCleanLimit";
        }
        /// <summary>
        /// Must be set before the form loads, because Load reads it to place labels and fill the
        /// offer text.
        /// </summary>
        public int TracesLeft
        {
            get { return mcsTracesLeft; }
            set { mcsTracesLeft = value; }
        }

        bool _StartFreeClean = false;
        /// <summary>
        /// Becomes true only in btnStartFreeClean_Click, just before the form closes.
        /// </summary>
        public bool StartFreeClean
        {
            get { return _StartFreeClean; }
            set { _StartFreeClean = value; }
        }

        bool isCloseWithRegistration = false;
        /// <summary>
        /// Becomes true in each handler that opens the upgrade address, before that address is
        /// launched.
        /// </summary>
        public bool ShowRegistration
        {
            get { return isCloseWithRegistration; }
            set { isCloseWithRegistration = value; }
        }

        public frmReachFreeCleanLimit()
        {
            logger = new ElreTia.cLogger();
            currentYear = 0;
            mcsTracesLeft = 0;
            components = null;
            InitializeComponent();
            setFonts();
            // Center form on parent
            Point location;
            // Example: a main form at (100,50) sized 800x600 and this form at 600x400 gives
            // (100+100, 50+100) = (200,150). A form larger than the main form gets negative
            // offsets and extends past the main form's left or top edge.
            if (ElreTia.cGlobal.MainForm != null && !ElreTia.cGlobal.MainForm.IsDisposed)
            {
                // Manual is required, otherwise Windows ignores the assigned Location.
                this.StartPosition = FormStartPosition.Manual;
                location = ElreTia.cGlobal.MainForm.Location;
                location.X += (ElreTia.cGlobal.MainForm.Size.Width - this.Width) / 2;
                location.Y += (ElreTia.cGlobal.MainForm.Size.Height - this.Height) / 2;
                this.Location = location;
            }

            this.Text = ElreTia.cGlobal.GetProductName();
            InitLogger();
            LoadLanguageStrings();

        }
        /// <summary>
        /// Method to load localized strings to labels.
        /// </summary>
        private void LoadLanguageStrings()
        {
            try
            {
                // If LoadString or Format throws, the catch also skips the title assignment, so
                // both labels keep their designer text.
                PermanentBlockingLabel.Text = String.Format(CalsaDex.lang.cResourceManager.LoadString("CloseNowBodyLabel"), ElreTia.cGlobal.GetProductName());

                CloseNowTitleLabel.Text = CalsaDex.lang.cResourceManager.LoadString("CloseNowTitleLabel_Mycomputer");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// An exception stops the remaining assignments; fonts already assigned stay in place.
        /// </summary>
        public void setFonts()
        {
            try
            {
                CloseNowTitleLabel.Font = ElreTia.cGlobal.AppFontBigBold;
                PermanentBlockingLabel.Font = ElreTia.cGlobal.AppFontBigRegular;
                SmallTitleLabel.Font = ElreTia.cGlobal.AppFontBold22px;
                MyComputerTraceslabel.Font = ElreTia.cGlobal.AppFontNormalRegular;
                UpgardeLabel.Font = ElreTia.cGlobal.AppFont13pxSemibold;
                saveMessagelabel.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                filesRemovedLabel.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                tracesLeftLabel.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                settingLabel.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                leftcolorlabel.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                PsComputerTraceslabel.Font = ElreTia.cGlobal.AppFontNormalRegular;
            }
            catch (Exception)
            {
            }
        }
        #region "Window Event"
        /// <summary>
        /// represents window method the create window with rorunded border.
        /// </summary>
        private void ConstructRoundWindow()
        {
            // The figure uses a 7px arc at top left, a 10px arc at top right and 5px arcs at both
            // bottom corners. The Region depends on the current Width and Height, so it has to be
            // rebuilt after a resize.
            GraphicsPath gPath = new GraphicsPath();
            gPath.StartFigure();
            gPath.AddArc(new Rectangle(0, 0, 7, 7), 180, 90);
            gPath.AddArc(new Rectangle(this.Width - 10, 0, 10, 10), -90, 90);
            gPath.AddLine(this.Width, 10, this.Width, this.Height - 3);
            gPath.AddArc(new Rectangle(this.Width - 6, this.Height - 6, 5, 5), 0, 90);
            gPath.AddLine(this.Width, this.Height, 0, this.Height);
            gPath.AddArc(new Rectangle(0, this.Height - 6, 5, 5), 90, 90);
            gPath.CloseFigure();

            this.Region = new Region(gPath);
        }
        #endregion
        #region "Button Event"
        /// <summary>
        /// Represent close btn  click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // If Process.Start throws, ShowRegistration is already true, but the flag stays 1
                // and the form stays open, and only the message is logged.
                ShowRegistration = true;
                Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, "getupdate"));
                ElreTia.cGlobal.SetRegistryValue("FreeCleanClearMessageShownBefore", 0, RegistryValueKind.DWord);
                Close();
            }
            catch (Exception ex)
            {
                logger.WriteLog("btnClose_Click", ex.Message);
            }
        }
        #endregion

        #region "Label Event"
        private void lblMyCompmouseDown(object sender, MouseEventArgs e)
        {

        }

        #endregion

        private void frmUpgradeToContinue_Load(object sender, EventArgs e)
        {
            // Every handler except btnNo_Click resets this value to 0, so it stays 1 only when the
            // dialog is dismissed with the close button.
            ElreTia.cGlobal.SetRegistryValue("FreeCleanClearMessageShownBefore", 1, RegistryValueKind.DWord);
            // Thresholds follow the digit count. For 1234, the first branch applies (293 and 499).
            // For 150, the second applies (285 and 492). For 42, the third applies (280 and 485).
            // Values 9 and below, including zero and negatives, keep the designer positions.
            if (TracesLeft > 999)
            {
                filesRemovedLabel.Location = new Point(293, 93);
                leftcolorlabel.Location = new Point(499, 93);
            }
            else if (TracesLeft > 99)
            {
                filesRemovedLabel.Location = new Point(285, 93);
                leftcolorlabel.Location = new Point(492, 93);
            }
            else if (TracesLeft > 9)
            {
                filesRemovedLabel.Location = new Point(280, 93);
                leftcolorlabel.Location = new Point(485, 93);
            }
            // This call has no try block, so a LoadString or Format exception propagates out of
            // the Load handler.
            settingLabel.Text = string.Format(CalsaDex.lang.cResourceManager.LoadString("UpgradeToContinueOfferLabel"), TracesLeft);

        }

        private void btnStartFreeClean_Click(object sender, EventArgs e)
        {
            StartFreeClean = true;
            ElreTia.cGlobal.SetRegistryValue("FreeCleanClearMessageShownBefore", 0, RegistryValueKind.DWord);
            this.Close();
        }

        /// <summary>
        /// Wired to btnCloseWindow. It leaves both result properties false and the registry value
        /// at 1.
        /// </summary>
        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same sequence as the upgrade links, but with no try block, so a failed Process.Start
        /// propagates and the flag reset and Close are skipped.
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            ShowRegistration = true;
            Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, "getupdate"));
            ElreTia.cGlobal.SetRegistryValue("FreeCleanClearMessageShownBefore", 0, RegistryValueKind.DWord);
            this.Close();
        }

        private void linkUpgradeToFull_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowRegistration = true;
            Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, "getupdate"));
            ElreTia.cGlobal.SetRegistryValue("FreeCleanClearMessageShownBefore", 0, RegistryValueKind.DWord);
            this.Close();
        }

        private void emptyEventHandler(object sender, EventArgs e)
        {

        }


        private void linkUpgradeNow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowRegistration = true;
            Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, "getupdate"));
            ElreTia.cGlobal.SetRegistryValue("FreeCleanClearMessageShownBefore", 0, RegistryValueKind.DWord);
            this.Close();
        }

        /// <summary>
        /// components is null after construction and InitializeComponent never assigns it, so only
        /// the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// ApplyResources loads each control's localized layout from the form's resources. The
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout pairs keep layout from running until
        /// every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReachFreeCleanLimit));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.moneyBackPictureBox = new System.Windows.Forms.PictureBox();
            this.PermanentBlockingLabel = new System.Windows.Forms.cLabel();
            this.CloseNowTitleLabel = new System.Windows.Forms.cLabel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.separatorPictureBox1 = new System.Windows.Forms.PictureBox();
            this.separatorPictureBox2 = new System.Windows.Forms.PictureBox();
            this.separatorPictureBox3 = new System.Windows.Forms.PictureBox();
            this.tracesLeftLabel = new System.Windows.Forms.cLabel();
            this.leftcolorlabel = new System.Windows.Forms.cLabel();
            this.settingLabel = new System.Windows.Forms.cLabel();
            this.saveMessagelabel = new System.Windows.Forms.cLabel();
            this.linkUpgradeToFull = new System.Windows.Forms.LinkLabel();
            this.btnUpgrade = new System.Windows.Forms.cMultiResButton();
            this.filesRemovedLabel = new System.Windows.Forms.cLabel();
            this.UpgardeLabel = new System.Windows.Forms.cLabel();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            this.SmallTitleLabel = new System.Windows.Forms.cLabel();
            this.btnCloseWindow = new System.Windows.Forms.cButton();
            this.MyComputerTraceslabel = new System.Windows.Forms.cLabel();
            this.PsComputerTraceslabel = new System.Windows.Forms.cLabel();
            this.OtherTraceslabel1 = new System.Windows.Forms.cLabel();
            this.OtherTraceslabel2 = new System.Windows.Forms.cLabel();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moneyBackPictureBox)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseWindow)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.FromArgb(25, 32, 45);
            this.headerPanel.Controls.Add(this.moneyBackPictureBox);
            this.headerPanel.Controls.Add(this.PermanentBlockingLabel);
            this.headerPanel.Controls.Add(this.CloseNowTitleLabel);
            resources.ApplyResources(this.headerPanel, "headerPanel");
            this.headerPanel.Name = "headerPanel";
            // 
            // moneyBackPictureBox
            // 
            this.moneyBackPictureBox.Image = CalsaDex.Properties.Resources.moneyback_logo;
            resources.ApplyResources(this.moneyBackPictureBox, "moneyBackPictureBox");
            this.moneyBackPictureBox.Name = "moneyBackPictureBox";
            this.moneyBackPictureBox.TabStop = false;
            // 
            // PermanentBlockingLabel
            // 
            this.PermanentBlockingLabel.AlternateFont = null;
            resources.ApplyResources(this.PermanentBlockingLabel, "PermanentBlockingLabel");
            this.PermanentBlockingLabel.ForeColor = System.Drawing.Color.White;
            this.PermanentBlockingLabel.MainFont = null;
            this.PermanentBlockingLabel.Name = "PermanentBlockingLabel";
            // 
            // CloseNowTitleLabel
            // 
            this.CloseNowTitleLabel.AlternateFont = null;
            resources.ApplyResources(this.CloseNowTitleLabel, "CloseNowTitleLabel");
            this.CloseNowTitleLabel.ForeColor = System.Drawing.Color.White;
            this.CloseNowTitleLabel.MainFont = null;
            this.CloseNowTitleLabel.Name = "CloseNowTitleLabel";
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.separatorPictureBox1);
            this.mainPanel.Controls.Add(this.separatorPictureBox2);
            this.mainPanel.Controls.Add(this.separatorPictureBox3);
            this.mainPanel.Controls.Add(this.tracesLeftLabel);
            this.mainPanel.Controls.Add(this.leftcolorlabel);
            this.mainPanel.Controls.Add(this.settingLabel);
            this.mainPanel.Controls.Add(this.saveMessagelabel);
            this.mainPanel.Controls.Add(this.linkUpgradeToFull);
            this.mainPanel.Controls.Add(this.btnUpgrade);
            this.mainPanel.Controls.Add(this.filesRemovedLabel);
            this.mainPanel.Controls.Add(this.UpgardeLabel);
            this.mainPanel.Controls.Add(this.headerPanel);
            this.mainPanel.Controls.Add(this.warningPictureBox);
            this.mainPanel.Controls.Add(this.SmallTitleLabel);
            this.mainPanel.Controls.Add(this.btnCloseWindow);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // separatorPictureBox1
            // 
            this.separatorPictureBox1.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.separatorPictureBox1, "separatorPictureBox1");
            this.separatorPictureBox1.Name = "separatorPictureBox1";
            this.separatorPictureBox1.TabStop = false;
            // 
            // separatorPictureBox2
            // 
            this.separatorPictureBox2.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.separatorPictureBox2, "separatorPictureBox2");
            this.separatorPictureBox2.Name = "separatorPictureBox2";
            this.separatorPictureBox2.TabStop = false;
            // 
            // separatorPictureBox3
            // 
            this.separatorPictureBox3.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.separatorPictureBox3, "separatorPictureBox3");
            this.separatorPictureBox3.Name = "separatorPictureBox3";
            this.separatorPictureBox3.TabStop = false;
            // 
            // tracesLeftLabel
            // 
            this.tracesLeftLabel.AlternateFont = null;
            resources.ApplyResources(this.tracesLeftLabel, "tracesLeftLabel");
            this.tracesLeftLabel.BackColor = System.Drawing.Color.White;
            this.tracesLeftLabel.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tracesLeftLabel.MainFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tracesLeftLabel.Name = "tracesLeftLabel";
            // 
            // leftcolorlabel
            // 
            this.leftcolorlabel.AlternateFont = null;
            resources.ApplyResources(this.leftcolorlabel, "leftcolorlabel");
            this.leftcolorlabel.BackColor = System.Drawing.Color.White;
            this.leftcolorlabel.ForeColor = System.Drawing.Color.FromArgb(255, 126, 0);
            this.leftcolorlabel.MainFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.leftcolorlabel.Name = "leftcolorlabel";
            // 
            // settingLabel
            // 
            this.settingLabel.AlternateFont = null;
            resources.ApplyResources(this.settingLabel, "settingLabel");
            this.settingLabel.BackColor = System.Drawing.Color.White;
            this.settingLabel.ForeColor = System.Drawing.Color.FromArgb(55, 147, 19);
            this.settingLabel.MainFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.settingLabel.Name = "settingLabel";
            // 
            // saveMessagelabel
            // 
            this.saveMessagelabel.AlternateFont = null;
            resources.ApplyResources(this.saveMessagelabel, "saveMessagelabel");
            this.saveMessagelabel.BackColor = System.Drawing.Color.White;
            this.saveMessagelabel.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.saveMessagelabel.MainFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.saveMessagelabel.Name = "saveMessagelabel";
            // 
            // linkUpgradeToFull
            // 
            this.linkUpgradeToFull.AutoEllipsis = true;
            resources.ApplyResources(this.linkUpgradeToFull, "linkUpgradeToFull");
            this.linkUpgradeToFull.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.linkUpgradeToFull.LinkColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.linkUpgradeToFull.Name = "linkUpgradeToFull";
            this.linkUpgradeToFull.TabStop = true;
            this.linkUpgradeToFull.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUpgradeToFull_LinkClicked);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.btnUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpgrade.DecreaseFontSizeAccordingToContent = true;
            this.btnUpgrade.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUpgrade.DisabledFont = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpgrade.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnUpgrade.DisabledIcon = null;
            this.btnUpgrade.DownFont = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpgrade.DownForeColor = System.Drawing.Color.White;
            this.btnUpgrade.DownIcon = null;
            this.btnUpgrade.DownShiftToBottom = 0;
            this.btnUpgrade.DownShiftToRight = 0;
            resources.ApplyResources(this.btnUpgrade, "btnUpgrade");
            this.btnUpgrade.ForeColor = System.Drawing.Color.White;
            this.btnUpgrade.HoverFont = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpgrade.HoverForeColor = System.Drawing.Color.White;
            this.btnUpgrade.HoverIcon = null;
            this.btnUpgrade.IconLeft = 15F;
            this.btnUpgrade.IconTop = 0F;
            this.btnUpgrade.ImageContainsDisableImage = false;
            this.btnUpgrade.LeftImage = CalsaDex.Properties.Resources.left_bg_btn;
            this.btnUpgrade.MiddleImage = CalsaDex.Properties.Resources.middel_bg_btn;
            this.btnUpgrade.MinimumFontSize = 7F;
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.NormalFont = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpgrade.NormalForeColor = System.Drawing.Color.White;
            this.btnUpgrade.NormalIcon = null;
            this.btnUpgrade.RightImage = CalsaDex.Properties.Resources.right_bg_btn;
            this.btnUpgrade.TabStop = false;
            this.btnUpgrade.TextLeft = 45F;
            this.btnUpgrade.TextTop = 0F;
            this.btnUpgrade.ThreePartImage = true;
            this.btnUpgrade.UseIconLeft = true;
            this.btnUpgrade.UseIconTop = false;
            this.btnUpgrade.UseTextLeft = true;
            this.btnUpgrade.UseTextTop = false;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // filesRemovedLabel
            // 
            this.filesRemovedLabel.AlternateFont = null;
            resources.ApplyResources(this.filesRemovedLabel, "filesRemovedLabel");
            this.filesRemovedLabel.BackColor = System.Drawing.Color.White;
            this.filesRemovedLabel.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.filesRemovedLabel.MainFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.filesRemovedLabel.Name = "filesRemovedLabel";
            // 
            // UpgardeLabel
            // 
            this.UpgardeLabel.AlternateFont = null;
            this.UpgardeLabel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.UpgardeLabel, "UpgardeLabel");
            this.UpgardeLabel.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.UpgardeLabel.MainFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UpgardeLabel.Name = "UpgardeLabel";
            // 
            // warningPictureBox
            // 
            this.warningPictureBox.Image = CalsaDex.Properties.Resources.warning_icon_FreeClean;
            resources.ApplyResources(this.warningPictureBox, "warningPictureBox");
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.TabStop = false;
            // 
            // SmallTitleLabel
            // 
            this.SmallTitleLabel.AlternateFont = null;
            resources.ApplyResources(this.SmallTitleLabel, "SmallTitleLabel");
            this.SmallTitleLabel.ForeColor = System.Drawing.Color.FromArgb(255, 126, 0);
            this.SmallTitleLabel.MainFont = null;
            this.SmallTitleLabel.Name = "SmallTitleLabel";
            // 
            // btnCloseWindow
            // 
            this.btnCloseWindow.BackColor = System.Drawing.Color.White;
            this.btnCloseWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseWindow.DecreaseFontSizeAccordingToContent = true;
            this.btnCloseWindow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCloseWindow.DisabledFont = null;
            this.btnCloseWindow.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnCloseWindow.DisabledIcon = null;
            this.btnCloseWindow.DisabledImage = null;
            this.btnCloseWindow.DownFont = null;
            this.btnCloseWindow.DownForeColor = System.Drawing.Color.Empty;
            this.btnCloseWindow.DownIcon = null;
            this.btnCloseWindow.DownImage = CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnCloseWindow.HoverFont = null;
            this.btnCloseWindow.HoverForeColor = System.Drawing.Color.Empty;
            this.btnCloseWindow.HoverIcon = null;
            this.btnCloseWindow.HoverImage = CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnCloseWindow.IconLeft = 0F;
            this.btnCloseWindow.IconTop = 0F;
            resources.ApplyResources(this.btnCloseWindow, "btnCloseWindow");
            this.btnCloseWindow.MinimumFontSize = 7F;
            this.btnCloseWindow.Name = "btnCloseWindow";
            this.btnCloseWindow.NormalFont = null;
            this.btnCloseWindow.NormalForeColor = System.Drawing.Color.Empty;
            this.btnCloseWindow.NormalIcon = null;
            this.btnCloseWindow.NormalImage = CalsaDex.Properties.Resources.close_btn;
            this.btnCloseWindow.TabStop = false;
            this.btnCloseWindow.TextLeft = 0F;
            this.btnCloseWindow.TextTop = 0F;
            this.btnCloseWindow.UseIconLeft = false;
            this.btnCloseWindow.UseIconTop = false;
            this.btnCloseWindow.UseTextLeft = false;
            this.btnCloseWindow.UseTextTop = false;
            this.btnCloseWindow.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // MyComputerTraceslabel
            // 
            this.MyComputerTraceslabel.AlternateFont = null;
            resources.ApplyResources(this.MyComputerTraceslabel, "MyComputerTraceslabel");
            this.MyComputerTraceslabel.ForeColor = System.Drawing.Color.Black;
            this.MyComputerTraceslabel.MainFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MyComputerTraceslabel.Name = "MyComputerTraceslabel";
            // 
            // PsComputerTraceslabel
            // 
            this.PsComputerTraceslabel.AlternateFont = null;
            resources.ApplyResources(this.PsComputerTraceslabel, "PsComputerTraceslabel");
            this.PsComputerTraceslabel.ForeColor = System.Drawing.Color.Black;
            this.PsComputerTraceslabel.MainFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PsComputerTraceslabel.Name = "PsComputerTraceslabel";
            // 
            // OtherTraceslabel1
            // 
            this.OtherTraceslabel1.AlternateFont = null;
            resources.ApplyResources(this.OtherTraceslabel1, "OtherTraceslabel1");
            this.OtherTraceslabel1.ForeColor = System.Drawing.Color.Black;
            this.OtherTraceslabel1.MainFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OtherTraceslabel1.Name = "OtherTraceslabel1";
            // 
            // OtherTraceslabel2
            // 
            this.OtherTraceslabel2.AlternateFont = null;
            resources.ApplyResources(this.OtherTraceslabel2, "OtherTraceslabel2");
            this.OtherTraceslabel2.ForeColor = System.Drawing.Color.Black;
            this.OtherTraceslabel2.MainFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OtherTraceslabel2.Name = "OtherTraceslabel2";
            // 
            // frmReachFreeCleanLimit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.MyComputerTraceslabel);
            this.Controls.Add(this.PsComputerTraceslabel);
            this.Controls.Add(this.OtherTraceslabel1);
            this.Controls.Add(this.OtherTraceslabel2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmReachFreeCleanLimit";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmUpgradeToContinue_Load);
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moneyBackPictureBox)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseWindow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.cLabel OtherTraceslabel2;
        private System.Windows.Forms.cLabel OtherTraceslabel1;
        private System.Windows.Forms.cLabel MyComputerTraceslabel;
        private System.Windows.Forms.cLabel PsComputerTraceslabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.cLabel CloseNowTitleLabel;
        private System.Windows.Forms.cLabel PermanentBlockingLabel;
        private System.Windows.Forms.PictureBox moneyBackPictureBox;
        private System.Windows.Forms.cButton btnCloseWindow;
        private System.Windows.Forms.cLabel SmallTitleLabel;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.PictureBox warningPictureBox;
        private System.Windows.Forms.cLabel UpgardeLabel;
        private System.Windows.Forms.cLabel tracesLeftLabel;
        private System.Windows.Forms.cLabel leftcolorlabel;
        private System.Windows.Forms.cLabel settingLabel;
        private System.Windows.Forms.cLabel saveMessagelabel;
        /// <summary>
        /// Public, so code outside the form can reach this link directly.
        /// </summary>
        public System.Windows.Forms.LinkLabel linkUpgradeToFull;
        private System.Windows.Forms.cMultiResButton btnUpgrade;
        private System.Windows.Forms.cLabel filesRemovedLabel;
        private System.Windows.Forms.PictureBox separatorPictureBox1;
        private System.Windows.Forms.PictureBox separatorPictureBox2;
        private System.Windows.Forms.PictureBox separatorPictureBox3;
    }
}
