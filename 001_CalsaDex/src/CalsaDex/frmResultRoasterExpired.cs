/*
 * Shows a borderless, topmost notice in the bottom-right corner of the primary screen, reporting
 * found identities and offering an upgrade link. The parameterless constructor builds the
 * controls, applies the shared fonts with per-language layout changes, loads the localized text,
 * and then positions the form. Loading the form sets the ResultPopupShown registry flag and
 * records a timestamp. Each way out (upgrade button, footer link, close button, CloseApp,
 * closeDialog) writes registry flags back to 0 before closing, so other code reading those values
 * can tell the popup is no longer pending.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32;
using CalsaDex.lang;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;

namespace CalsaDex
{
    public class frmResultRoasterExpired : Form
    {
        /// <summary>
        /// Disposes the designer container only when called from Dispose() rather than from a
        /// finalizer, then lets the base form release its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended and resumes it at the end. Most fonts and
        /// texts set here are replaced by setFonts and LoadStrings when those run without throwing,
        /// so the designer values show only as a fallback.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalsaDex.frmResultRoasterExpired));
            this.pnlMain = new CustomPanel();
            this.btnOk = new cButton();
            this.lblInfected = new cLabel();
            this.lblText = new cLabel();
            this.pnlInfectedVirusDetailed = new CustomPanel();
            this.picIGuard = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.picAI = new PictureBox();
            this.lblIdentityCreation = new cLabel();
            this.lblAutoIdentity = new cLabel();
            this.label7 = new cLabel();
            this.lblIdentityRemoval = new cLabel();
            this.plnFoot = new Panel();
            this.lblRPT = new LinkLabel();
            this.pictureBox1 = new PictureBox();
            this.plnTop = new Panel();
            this.btnClose = new cButton();
            this.lblTitle = new cLabel();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)this.btnOk).BeginInit();
            this.pnlInfectedVirusDetailed.SuspendLayout();
            ((ISupportInitialize)this.picIGuard).BeginInit();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            ((ISupportInitialize)this.picAI).BeginInit();
            this.plnFoot.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.plnTop.SuspendLayout();
            ((ISupportInitialize)this.btnClose).BeginInit();
            base.SuspendLayout();
            this.pnlMain.BorderColor = Color.Black;
            this.pnlMain.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.lblInfected);
            this.pnlMain.Controls.Add(this.lblText);
            this.pnlMain.Controls.Add(this.pnlInfectedVirusDetailed);
            this.pnlMain.Controls.Add(this.plnFoot);
            this.pnlMain.Controls.Add(this.plnTop);
            this.pnlMain.Curvature = 1;
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(310, 389);
            this.pnlMain.TabIndex = 0;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.DecreaseFontSizeAccordingToContent = true;
            this.btnOk.DialogResult = DialogResult.None;
            this.btnOk.DisabledFont = null;
            this.btnOk.DisabledForeColor = Color.Empty;
            this.btnOk.DisabledIcon = null;
            this.btnOk.DisabledImage = null;
            this.btnOk.DownFont = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);
            this.btnOk.DownForeColor = Color.White;
            this.btnOk.DownIcon = null;
            this.btnOk.DownImage = Resources.btn_Upgrade_full_version_down;
            this.btnOk.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.HoverFont = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Pixel);
            this.btnOk.HoverForeColor = Color.White;
            this.btnOk.HoverIcon = null;
            this.btnOk.HoverImage = Resources.btn_Upgrade_full_version_hover;
            this.btnOk.IconLeft = 0f;
            this.btnOk.IconTop = 0f;
            this.btnOk.Location = new Point(34, 269);
            this.btnOk.MinimumFontSize = 7f;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalFont = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.btnOk.NormalForeColor = Color.White;
            this.btnOk.NormalIcon = null;
            this.btnOk.NormalImage = Resources.btn_Upgrade_full_version_normal;
            this.btnOk.Size = new Size(247, 41);
            this.btnOk.TabIndex = 19;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "UPGRADE (IDENTITY)";
            this.btnOk.TextLeft = 0f;
            this.btnOk.TextTop = 0f;
            this.btnOk.UseIconLeft = false;
            this.btnOk.UseIconTop = false;
            this.btnOk.UseTextLeft = false;
            this.btnOk.UseTextTop = false;
            this.btnOk.Click += this.btnOk_Click;
            this.lblInfected.AlternateFont = null;
            this.lblInfected.BackColor = Color.Transparent;
            this.lblInfected.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblInfected.ForeColor = Color.FromArgb(185, 24, 24);
            this.lblInfected.Location = new Point(3, 48);
            this.lblInfected.MainFont = null;
            this.lblInfected.Name = "lblInfcted";
            this.lblInfected.Size = new Size(290, 20);
            this.lblInfected.TabIndex = 15;
            this.lblInfected.Text = "Identities found in  \"abc.txt\"";
            this.lblInfected.TextAlign = ContentAlignment.MiddleCenter;
            this.lblInfected.UseCompatibleTextRendering = true;
            this.lblText.AlternateFont = null;
            this.lblText.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblText.Location = new Point(10, 72);
            this.lblText.MainFont = null;
            this.lblText.Margin = new Padding(1, 0, 1, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(290, 30);
            this.lblText.TabIndex = 5;
            this.lblText.Text = "WARNING! You are infected with PII-based identity Theft malware.";
            this.lblText.TextAlign = ContentAlignment.TopCenter;
            this.lblText.UseCompatibleTextRendering = true;
            this.pnlInfectedVirusDetailed.BackColor = Color.FromArgb(254, 255, 231);
            this.pnlInfectedVirusDetailed.BorderColor = Color.FromArgb(227, 227, 227);
            this.pnlInfectedVirusDetailed.BorderStyle = BorderStyle.FixedSingle;
            this.pnlInfectedVirusDetailed.Controls.Add(this.picIGuard);
            this.pnlInfectedVirusDetailed.Controls.Add(this.pictureBox4);
            this.pnlInfectedVirusDetailed.Controls.Add(this.picAI);
            this.pnlInfectedVirusDetailed.Controls.Add(this.lblIdentityCreation);
            this.pnlInfectedVirusDetailed.Controls.Add(this.lblAutoIdentity);
            this.pnlInfectedVirusDetailed.Controls.Add(this.label7);
            this.pnlInfectedVirusDetailed.Controls.Add(this.lblIdentityRemoval);
            this.pnlInfectedVirusDetailed.Curvature = 5;
            this.pnlInfectedVirusDetailed.Location = new Point(8, 110);
            this.pnlInfectedVirusDetailed.Name = "pnlInfectedVirusDetailed";
            this.pnlInfectedVirusDetailed.Size = new Size(292, 149);
            this.pnlInfectedVirusDetailed.TabIndex = 18;
            this.picIGuard.Image = Resources.popup_green_tick;
            this.picIGuard.Location = new Point(13, 103);
            this.picIGuard.Name = "picIGuard";
            this.picIGuard.Size = new Size(13, 12);
            this.picIGuard.TabIndex = 22;
            this.picIGuard.TabStop = false;
            this.pictureBox4.Image = Resources.popup_green_tick;
            this.pictureBox4.Location = new Point(13, 76);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(13, 12);
            this.pictureBox4.TabIndex = 21;
            this.pictureBox4.TabStop = false;
            this.picAI.Image = Resources.popup_green_tick;
            this.picAI.Location = new Point(13, 51);
            this.picAI.Name = "picAI";
            this.picAI.Size = new Size(13, 12);
            this.picAI.TabIndex = 20;
            this.picAI.TabStop = false;
            this.lblIdentityCreation.AlternateFont = null;
            this.lblIdentityCreation.AutoEllipsis = true;
            this.lblIdentityCreation.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblIdentityCreation.ForeColor = Color.Green;
            this.lblIdentityCreation.Location = new Point(32, 101);
            this.lblIdentityCreation.MainFont = null;
            this.lblIdentityCreation.Margin = new Padding(1, 0, 1, 0);
            this.lblIdentityCreation.Name = "lblI";
            this.lblIdentityCreation.Size = new Size(253, 43);
            this.lblIdentityCreation.TabIndex = 6;
            this.lblIdentityCreation.Text = "Identity Creation";
            this.lblIdentityCreation.UseCompatibleTextRendering = true;
            this.lblAutoIdentity.AlternateFont = null;
            this.lblAutoIdentity.AutoEllipsis = true;
            this.lblAutoIdentity.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblAutoIdentity.ForeColor = Color.Green;
            this.lblAutoIdentity.Location = new Point(32, 75);
            this.lblAutoIdentity.MainFont = null;
            this.lblAutoIdentity.Margin = new Padding(1, 0, 1, 0);
            this.lblAutoIdentity.Name = "lblAI";
            this.lblAutoIdentity.Size = new Size(254, 24);
            this.lblAutoIdentity.TabIndex = 5;
            this.lblAutoIdentity.Text = "Auto Identity";
            this.lblAutoIdentity.UseCompatibleTextRendering = true;
            this.label7.AlternateFont = null;
            this.label7.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label7.Location = new Point(8, 7);
            this.label7.MainFont = null;
            this.label7.Margin = new Padding(1, 0, 1, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(265, 43);
            this.label7.TabIndex = 3;
            this.label7.Text = "Identity Creation requires these.";
            this.label7.UseCompatibleTextRendering = true;
            this.lblIdentityRemoval.AlternateFont = null;
            this.lblIdentityRemoval.AutoEllipsis = true;
            this.lblIdentityRemoval.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblIdentityRemoval.ForeColor = Color.Green;
            this.lblIdentityRemoval.Location = new Point(32, 50);
            this.lblIdentityRemoval.MainFont = null;
            this.lblIdentityRemoval.Margin = new Padding(1, 0, 1, 0);
            this.lblIdentityRemoval.Name = "lblI";
            this.lblIdentityRemoval.Size = new Size(253, 24);
            this.lblIdentityRemoval.TabIndex = 4;
            this.lblIdentityRemoval.Text = "Identity Removal";
            this.lblIdentityRemoval.UseCompatibleTextRendering = true;
            this.plnFoot.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.plnFoot.BackgroundImage = Resources.popup_footor;
            this.plnFoot.Controls.Add(this.lblRPT);
            this.plnFoot.Controls.Add(this.pictureBox1);
            this.plnFoot.Location = new Point(1, 339);
            this.plnFoot.Name = "plnfoot";
            this.plnFoot.Size = new Size(308, 48);
            this.plnFoot.TabIndex = 17;
            this.lblRPT.AutoSize = true;
            this.lblRPT.Cursor = Cursors.Hand;
            this.lblRPT.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblRPT.LinkColor = Color.Black;
            this.lblRPT.Location = new Point(41, 15);
            this.lblRPT.Name = "lblRPT";
            this.lblRPT.Size = new Size(150, 15);
            this.lblRPT.TabIndex = 23;
            this.lblRPT.TabStop = true;
            this.lblRPT.Text = "Identity Secure Plus (ISP)";
            this.lblRPT.LinkClicked += this.lblRPT_LinkClicked;
            this.pictureBox1.Image = Resources.id_IconWithShadow;
            this.pictureBox1.Location = new Point(7, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            this.plnTop.AutoSize = true;
            this.plnTop.BackgroundImage = (Image)resources.GetObject("pnlDrog.BackgroundImage");
            this.plnTop.BackgroundImageLayout = ImageLayout.Stretch;
            this.plnTop.Controls.Add(this.btnClose);
            this.plnTop.Controls.Add(this.lblTitle);
            this.plnTop.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.plnTop.ForeColor = SystemColors.ControlDarkDark;
            this.plnTop.Location = new Point(1, 1);
            this.plnTop.Margin = new Padding(0);
            this.plnTop.Name = "plnTop";
            this.plnTop.Size = new Size(308, 38);
            this.plnTop.TabIndex = 16;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = DialogResult.None;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForeColor = Color.Empty;
            this.btnClose.DisabledIcon = null;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownFont = null;
            this.btnClose.DownForeColor = Color.Empty;
            this.btnClose.DownIcon = null;
            this.btnClose.DownImage = Resources.Close_btn_down;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = Resources.Close_btn_hover;
            this.btnClose.IconLeft = 0f;
            this.btnClose.IconTop = 0f;
            this.btnClose.Location = new Point(270, 8);
            this.btnClose.MinimumFontSize = 7f;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = Resources.Close_btn_normal;
            this.btnClose.Size = new Size(31, 17);
            this.btnClose.TabIndex = 14;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0f;
            this.btnClose.TextTop = 0f;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += this.btnClose_Click;
            this.lblTitle.AlternateFont = null;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 15f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(33, 9);
            this.lblTitle.MainFont = null;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(208, 22);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "WARNING! INFECTED";
            this.lblTitle.UseCompatibleTextRendering = true;
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(310, 389);
            base.Controls.Add(this.pnlMain);
            this.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "frmResultRoasterExpired";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "WARNING! INFECTED";
            base.TopMost = true;
            base.Load += this.frmResultRoasterExpired_Load;
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((ISupportInitialize)this.btnOk).EndInit();
            this.pnlInfectedVirusDetailed.ResumeLayout(false);
            ((ISupportInitialize)this.picIGuard).EndInit();
            ((ISupportInitialize)this.pictureBox4).EndInit();
            ((ISupportInitialize)this.picAI).EndInit();
            this.plnFoot.ResumeLayout(false);
            this.plnFoot.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.plnTop.ResumeLayout(false);
            ((ISupportInitialize)this.btnClose).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Count passed to the int constructor; it is held in _VirusCount.
        /// </summary>
        public int IdentityCount
        {
            get { return this._VirusCount; }
            set { this._VirusCount = value; }
        }

        public bool ShowResults
        {
            get { return this._ShowResults; }
            set { this._ShowResults = value; }
        }

        public bool NeverShowDialog
        {
            get { return this._NeverShowDialog; }
            set { this._NeverShowDialog = value; }
        }

        /// <summary>
        /// Chains to the parameterless constructor, which already builds the form and loads the
        /// strings, then stores the count and reloads the strings.
        /// </summary>
        public frmResultRoasterExpired(int nInfectionsFound) : this()
        {
            this._VirusCount = nInfectionsFound;
            this.LoadStrings();
        }

        public frmResultRoasterExpired()
        {
            this.components = null;
            this._logger = new cLogger();
            this._Virus = new string[0];
            this._ShowResults = false;
            this._VirusCount = 0;
            this._NeverShowDialog = false;
            // Any failure in building or positioning is swallowed, so the constructor still
            // returns a form, possibly left at its designer defaults.
            try
            {
                this.InitializeComponent();
                this.setFonts();
                this.LoadStrings();
                this._NeverShowDialog = (this._ShowResults = false);
                // Places the form flush with the bottom-right of the working area, less one pixel.
                // For example, a 1920x1040 working area at (0,0) with a 310x389 form gives Top =
                // 1040-389+0-1 = 650 and Left = 1920-310+0-1 = 1609.
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                this.Top = workingArea.Height - this.Height + workingArea.Top - 1;
                this.Left = workingArea.Width - this.Width + workingArea.Left - 1;
                base.TopMost = true;
                this.Refresh();
            }
            catch (Exception)
            {
            }
        }

        public void setFonts()
        {
            try
            {
                this.btnOk.Font = cGlobal.AppFontUKTitleSmallBold;
                this.btnOk.NormalFont = cGlobal.AppFontUKTitleSmallBold;
                this.btnOk.DownFont = cGlobal.AppFontUKTitleSmallBold;
                this.btnOk.HoverFont = cGlobal.AppFontUKTitleSmallBold;
                this.btnOk.Cursor = Cursors.Hand;
                this.lblText.Font = cGlobal.AppFontBigBold;
                this.label7.Font = cGlobal.AppFontNormalRegular;
                this.lblIdentityRemoval.Font = cGlobal.AppFontNormalRegular;
                this.lblAutoIdentity.Font = cGlobal.AppFontNormalRegular;
                this.lblIdentityCreation.Font = cGlobal.AppFontNormalRegular;
                this.lblTitle.Font = cGlobal.AppFontMainBorderTitleBold;
                this.lblInfected.Font = cGlobal.AppFontUKTitleSmallBold;
                this.lblRPT.Font = cGlobal.AppFontNormalRegular;
                // Language-specific tweaks are applied after the base fonts, so they override the
                // assignments above.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string langAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    if (langAbbv != "lang_default")
                    {
                        // Moves the three ticked rows and their icons further down to make room
                        // for a taller first row (height 50 instead of 24).
                        if (langAbbv == "lang_wide_layout")
                        {
                            this.lblIdentityRemoval.Location = new Point(32, 48);
                            this.lblIdentityRemoval.Size = new Size(253, 50);
                            this.pictureBox4.Location = new Point(13, 87);
                            this.picIGuard.Location = new Point(13, 118);
                            this.lblAutoIdentity.Location = new Point(32, 88);
                            this.lblIdentityCreation.Location = new Point(32, 118);
                        }
                        // Replaces the bold big font set on lblText earlier in this method, so
                        // this check must stay after that assignment.
                        if (langAbbv == "lang_small_text_1" || langAbbv == "lang_small_text_2")
                        {
                            this.lblText.Font = cGlobal.AppFontNormalRegular;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void LoadStrings()
        {
            try
            {
                this.lblTitle.Text = cResourceManager.LoadString("IDS_EXPIRED_POPUP_TITLE");
                this.lblInfected.Text = cResourceManager.LoadString("IDS_EXPIRED_POPUP_FOUND");
                // The localized text is a format string whose placeholder receives the application
                // name. Malformed braces in the resource throw a FormatException, which the catch
                // below shows in a message box.
                this.lblText.Text = string.Format(cResourceManager.LoadString("IDS_EXPIRED_POPUP_TEXT"), cGlobal.DATABASE_DIR_APP_NAME);
                this.label7.Text = cResourceManager.LoadString("IDS_EXPIRED_POPUP_REQUIRES");
                this.lblIdentityRemoval.Text = cResourceManager.LoadString("IDS_EXPIRED_POPUP_REMOVAL");
                this.lblAutoIdentity.Text = cResourceManager.LoadString("IDS_EXPIRED_POPUP_AUTO");
                this.lblIdentityCreation.Text = cResourceManager.LoadString("IDS_EXPIRED_POPUP_CREATION");
                this.lblRPT.Text = cGlobal.GetProductName();
                this.btnOk.Text = cResourceManager.LoadString("IDS_EXPIRED_POPUP_UPGRADE");
                this.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void CloseApp()
        {
            try
            {
                // When called from another thread, re-enters itself on the UI thread through
                // Invoke and returns, so the registry writes and Close run only once, on the
                // thread that owns the form.
                if (base.InvokeRequired)
                {
                    base.Invoke(new MethodInvoker(this.CloseApp));
                    return;
                }
                cGlobal.SetRegistryValue("ExpiredPopupShown", 0, RegistryValueKind.DWord);
                cGlobal.SetRegistryValue("ResultPopupPending", 0, RegistryValueKind.DWord);
                base.Close();
            }
            catch (Exception ex)
            {
                this._logger.WriteLog(string.Format("{0}: CloseApp: {1}", this.Name, ex.Message));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the built URL with the system's default handler. If this throws, the
                // registry writes and Close are skipped, and the form stays open with the error
                // logged.
                Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "expired_result_popup"));
                base.DialogResult = DialogResult.OK;
                // This is the only handler here that clears ResultPopupShown, which the Load
                // handler set to 1. The other exits clear ExpiredPopupShown instead.
                cGlobal.SetRegistryValue("ResultPopupShown", 0, RegistryValueKind.DWord);
                cGlobal.SetRegistryValue("ResultPopupPending", 0, RegistryValueKind.DWord);
                base.Close();
            }
            catch (Exception ex)
            {
                this._logger.WriteLog("frmResultRoasterExpired.btnOk_Click", ex.Message);
            }
        }

        public void closeDialog()
        {
            try
            {
                cGlobal.SetRegistryValue("ExpiredPopupShown", 0, RegistryValueKind.DWord);
                cGlobal.SetRegistryValue("ResultPopupPending", 0, RegistryValueKind.DWord);
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                this._logger.WriteLog("frmResultRoasterExpired.closeDialog", ex.Message);
            }
        }

        private void lblRPT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                cGlobal.SetRegistryValue("ExpiredPopupShown", 0, RegistryValueKind.DWord);
                cGlobal.SetRegistryValue("ResultPopupPending", 0, RegistryValueKind.DWord);
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            catch (Exception ex)
            {
                this._logger.WriteLog("frmResultRoasterExpired.lblRPT_LinkClicked", ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other exits, this has no try/catch and leaves DialogResult unset. It closes
        /// through the UIThread helper instead of calling Close directly.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            cGlobal.SetRegistryValue("ExpiredPopupShown", 0, RegistryValueKind.DWord);
            cGlobal.SetRegistryValue("ResultPopupPending", 0, RegistryValueKind.DWord);
            ControlExtensions.UIThread(this, new Action(this.CloseForm));
        }

        /// <summary>
        /// Marks the popup as shown and stamps the time as a string value when the form first
        /// loads.
        /// </summary>
        private void frmResultRoasterExpired_Load(object sender, EventArgs e)
        {
            cGlobal.SetRegistryValue("ResultPopupShown", 1, RegistryValueKind.DWord);
            cGlobal.SetRegistryValue("ResultPopupShownTime", cGlobal.GetCurrentDateTimeString(), RegistryValueKind.String);
        }

        private void CloseForm()
        {
            base.Close();
        }

        /// <summary>
        /// Designer component container disposed in Dispose; the constructor sets it to null and
        /// nothing here assigns it.
        /// </summary>
        private IContainer components;

        private CustomPanel pnlMain;

        private CustomPanel pnlInfectedVirusDetailed;

        private Panel plnTop;

        private Panel plnFoot;

        private cButton btnClose;

        private cLabel lblTitle;

        private cLabel lblInfected;

        private cLabel lblText;

        private cLabel label7;

        private cLabel lblIdentityCreation;

        private cLabel lblIdentityRemoval;

        private cLabel lblAutoIdentity;

        private PictureBox picAI;

        private PictureBox pictureBox4;

        private PictureBox picIGuard;

        private cButton btnOk;

        private PictureBox pictureBox1;

        private LinkLabel lblRPT;

        /// <summary>
        /// Logger used by the catch blocks of the close and click handlers.
        /// </summary>
        private cLogger _logger;

        private string[] _Virus;

        /// <summary>
        /// Backing field for IdentityCount, set by the int constructor.
        /// </summary>
        private int _VirusCount;

        private bool _NeverShowDialog;

        private bool _ShowResults;
    }
}
