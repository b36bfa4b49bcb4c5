/*
 * A borderless popup menu with four option buttons (online help, registration, update check and
 * about) that closes itself as soon as it loses focus. The constructor builds the controls and
 * then applies the application font and localized captions to the buttons. Each click handler
 * either starts a process or hides the popup and opens a follow-up form through ShowExternalForm.
 * ShowExternalForm routes that form through a reusable frmShowTransDialog owned by
 * cGlobal.MainForm. Handler exceptions are written to m_Logger, while the font and text setup
 * swallow theirs silently.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Web;

using CalsaDex.lang;
using ElreTia;

namespace CalsaDex
{
    public class frmHelp : Form
    {
        private IContainer components = null;
        private CustomPanel pnl_DemoContent;
        private System.Windows.Forms.cNavigateButton btnHelpOnline;
        private System.Windows.Forms.cNavigateButton btnAbout;
        private System.Windows.Forms.cNavigateButton btnRegisterNow;
        private System.Windows.Forms.cNavigateButton btnCheckUpdates;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private cLogger m_Logger;
        /// <summary>
        /// Created in the constructor and reused by every ShowExternalForm call; it is rebuilt
        /// there only if it is null or already disposed.
        /// </summary>
        private frmShowTransDialog frmExternalUI;

        #region Dispose method

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent method

        /// <summary>
        /// Each SuspendLayout and BeginInit call is paired with a ResumeLayout or EndInit at the
        /// end, so property changes are applied as one batch. The four buttons share GroupName
        /// "StateButtons" and identical styling. Deactivate is wired to frmAboutSetup_Deactivate,
        /// so clicking outside the popup closes it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
            this.pnl_DemoContent = new CustomPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnHelpOnline = new System.Windows.Forms.cNavigateButton();
            this.btnAbout = new System.Windows.Forms.cNavigateButton();
            this.btnRegisterNow = new System.Windows.Forms.cNavigateButton();
            this.btnCheckUpdates = new System.Windows.Forms.cNavigateButton();
            this.pnl_DemoContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelpOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegisterNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckUpdates)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_DemoContent
            // 
            this.pnl_DemoContent.BackColor = Color.White;
            this.pnl_DemoContent.BackColor2 = Color.White;
            resources.ApplyResources(this.pnl_DemoContent, "pnl_DemoContent");
            this.pnl_DemoContent.BorderColor = Color.Transparent;
            this.pnl_DemoContent.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_DemoContent.Controls.Add(this.pictureBox1);
            this.pnl_DemoContent.Controls.Add(this.pictureBox2);
            this.pnl_DemoContent.Controls.Add(this.pictureBox3);
            this.pnl_DemoContent.Controls.Add(this.pictureBox4);
            this.pnl_DemoContent.Controls.Add(this.pictureBox7);
            this.pnl_DemoContent.Controls.Add(this.pictureBox6);
            this.pnl_DemoContent.Controls.Add(this.pictureBox5);
            this.pnl_DemoContent.Controls.Add(this.btnHelpOnline);
            this.pnl_DemoContent.Controls.Add(this.btnAbout);
            this.pnl_DemoContent.Controls.Add(this.btnRegisterNow);
            this.pnl_DemoContent.Controls.Add(this.btnCheckUpdates);
            this.pnl_DemoContent.CurveMode = CornerCurveMode.None;
            this.pnl_DemoContent.Name = "pnl_DemoContent";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.LightGray;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.LightGray;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.LightGray;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.LightGray;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = Color.LightGray;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = Color.LightGray;
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = Color.LightGray;
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // btnHelpOnline
            // 
            this.btnHelpOnline.BackColor = Color.Transparent;
            this.btnHelpOnline.CaptionLeft = 30;
            this.btnHelpOnline.Cursor = Cursors.Hand;
            this.btnHelpOnline.DecreaseFontSizeAccordingToContent = true;
            this.btnHelpOnline.DialogResult = DialogResult.None;
            this.btnHelpOnline.DisabledForeColor = Color.Empty;
            this.btnHelpOnline.DisabledImage = null;
            this.btnHelpOnline.DownForeColor = Color.Empty;
            this.btnHelpOnline.DownImage = null;
            resources.ApplyResources(this.btnHelpOnline, "btnHelpOnline");
            this.btnHelpOnline.ForeColor = Color.FromArgb(80, 80, 80);
            this.btnHelpOnline.GroupName = "StateButtons";
            this.btnHelpOnline.HoverForeColor = Color.Empty;
            this.btnHelpOnline.HoverImage = (Image)resources.GetObject("btnHelpOnline.HoverImage");
            this.btnHelpOnline.IconImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.btnHelpOnline.IconLeft = 7;
            this.btnHelpOnline.IconNormalImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.btnHelpOnline.IconSelectedImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.btnHelpOnline.IconTop = 5;
            this.btnHelpOnline.MinimumFontSize = 7F;
            this.btnHelpOnline.Name = "btnHelpOnline";
            this.btnHelpOnline.NormalFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnHelpOnline.NormalForeColor = Color.FromArgb(80, 80, 80);
            this.btnHelpOnline.NormalImage = null;
            this.btnHelpOnline.Selected = false;
            this.btnHelpOnline.SelectedFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnHelpOnline.SelectedForeColor = Color.FromArgb(170, 170, 170);
            this.btnHelpOnline.SelectedImage = (Image)resources.GetObject("btnHelpOnline.SelectedImage");
            this.btnHelpOnline.TabStop = false;
            this.btnHelpOnline.UseCaptionLeft = true;
            this.btnHelpOnline.UseIcon = true;
            this.btnHelpOnline.Click += new EventHandler(this.btnHelpOnline_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.BackColor = Color.Transparent;
            this.btnAbout.CaptionLeft = 30;
            this.btnAbout.Cursor = Cursors.Hand;
            this.btnAbout.DecreaseFontSizeAccordingToContent = true;
            this.btnAbout.DialogResult = DialogResult.None;
            this.btnAbout.DisabledForeColor = Color.Empty;
            this.btnAbout.DisabledImage = null;
            this.btnAbout.DownForeColor = Color.Empty;
            this.btnAbout.DownImage = null;
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.ForeColor = Color.FromArgb(80, 80, 80);
            this.btnAbout.GroupName = "StateButtons";
            this.btnAbout.HoverForeColor = Color.Empty;
            this.btnAbout.HoverImage = (Image)resources.GetObject("btnAbout.HoverImage");
            this.btnAbout.IconImage = global::CalsaDex.Properties.Resources.hlp_about_icon;
            this.btnAbout.IconLeft = 7;
            this.btnAbout.IconNormalImage = global::CalsaDex.Properties.Resources.hlp_about_icon;
            this.btnAbout.IconSelectedImage = global::CalsaDex.Properties.Resources.hlp_about_icon;
            this.btnAbout.IconTop = 5;
            this.btnAbout.MinimumFontSize = 7F;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.NormalFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAbout.NormalForeColor = Color.FromArgb(80, 80, 80);
            this.btnAbout.NormalImage = null;
            this.btnAbout.Selected = false;
            this.btnAbout.SelectedFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnAbout.SelectedForeColor = Color.FromArgb(170, 170, 170);
            this.btnAbout.SelectedImage = (Image)resources.GetObject("btnAbout.SelectedImage");
            this.btnAbout.TabStop = false;
            this.btnAbout.UseCaptionLeft = true;
            this.btnAbout.UseIcon = true;
            this.btnAbout.Click += new EventHandler(this.btnAbout_Click);
            // 
            // btnRegisterNow
            // 
            this.btnRegisterNow.BackColor = Color.Transparent;
            this.btnRegisterNow.CaptionLeft = 30;
            this.btnRegisterNow.Cursor = Cursors.Hand;
            this.btnRegisterNow.DecreaseFontSizeAccordingToContent = true;
            this.btnRegisterNow.DialogResult = DialogResult.None;
            this.btnRegisterNow.DisabledForeColor = Color.Empty;
            this.btnRegisterNow.DisabledImage = null;
            this.btnRegisterNow.DownForeColor = Color.Empty;
            this.btnRegisterNow.DownImage = null;
            resources.ApplyResources(this.btnRegisterNow, "btnRegisterNow");
            this.btnRegisterNow.ForeColor = Color.FromArgb(80, 80, 80);
            this.btnRegisterNow.GroupName = "StateButtons";
            this.btnRegisterNow.HoverForeColor = Color.Empty;
            this.btnRegisterNow.HoverImage = (Image)resources.GetObject("btnRegisterNow.HoverImage");
            this.btnRegisterNow.IconImage = global::CalsaDex.Properties.Resources.hlp_registerNow_icon;
            this.btnRegisterNow.IconLeft = 7;
            this.btnRegisterNow.IconNormalImage = global::CalsaDex.Properties.Resources.hlp_registerNow_icon;
            this.btnRegisterNow.IconSelectedImage = global::CalsaDex.Properties.Resources.hlp_registerNow_icon;
            this.btnRegisterNow.IconTop = 5;
            this.btnRegisterNow.MinimumFontSize = 7F;
            this.btnRegisterNow.Name = "btnRegisterNow";
            this.btnRegisterNow.NormalFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnRegisterNow.NormalForeColor = Color.FromArgb(80, 80, 80);
            this.btnRegisterNow.NormalImage = null;
            this.btnRegisterNow.Selected = false;
            this.btnRegisterNow.SelectedFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnRegisterNow.SelectedForeColor = Color.FromArgb(170, 170, 170);
            this.btnRegisterNow.SelectedImage = (Image)resources.GetObject("btnRegisterNow.SelectedImage");
            this.btnRegisterNow.TabStop = false;
            this.btnRegisterNow.UseCaptionLeft = true;
            this.btnRegisterNow.UseIcon = true;
            this.btnRegisterNow.Click += new EventHandler(this.btnRegisterNow_Click);
            // 
            // btnCheckUpdates
            // 
            this.btnCheckUpdates.BackColor = Color.Transparent;
            this.btnCheckUpdates.CaptionLeft = 30;
            this.btnCheckUpdates.Cursor = Cursors.Hand;
            this.btnCheckUpdates.DecreaseFontSizeAccordingToContent = true;
            this.btnCheckUpdates.DialogResult = DialogResult.None;
            this.btnCheckUpdates.DisabledForeColor = Color.Empty;
            this.btnCheckUpdates.DisabledImage = null;
            this.btnCheckUpdates.DownForeColor = Color.Empty;
            this.btnCheckUpdates.DownImage = null;
            resources.ApplyResources(this.btnCheckUpdates, "btnCheckUpdates");
            this.btnCheckUpdates.ForeColor = Color.FromArgb(80, 80, 80);
            this.btnCheckUpdates.GroupName = "StateButtons";
            this.btnCheckUpdates.HoverForeColor = Color.Empty;
            this.btnCheckUpdates.HoverImage = (Image)resources.GetObject("btnCheckUpdates.HoverImage");
            this.btnCheckUpdates.IconImage = global::CalsaDex.Properties.Resources.hlp_update_icon;
            this.btnCheckUpdates.IconLeft = 7;
            this.btnCheckUpdates.IconNormalImage = global::CalsaDex.Properties.Resources.hlp_update_icon;
            this.btnCheckUpdates.IconSelectedImage = global::CalsaDex.Properties.Resources.hlp_update_icon;
            this.btnCheckUpdates.IconTop = 5;
            this.btnCheckUpdates.MinimumFontSize = 7F;
            this.btnCheckUpdates.Name = "btnCheckUpdates";
            this.btnCheckUpdates.NormalFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCheckUpdates.NormalForeColor = Color.FromArgb(80, 80, 80);
            this.btnCheckUpdates.NormalImage = null;
            this.btnCheckUpdates.Selected = false;
            this.btnCheckUpdates.SelectedFont = new Font("SourceSans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCheckUpdates.SelectedForeColor = Color.FromArgb(170, 170, 170);
            this.btnCheckUpdates.SelectedImage = (Image)resources.GetObject("btnCheckUpdates.SelectedImage");
            this.btnCheckUpdates.TabStop = false;
            this.btnCheckUpdates.UseCaptionLeft = true;
            this.btnCheckUpdates.UseIcon = true;
            this.btnCheckUpdates.Click += new EventHandler(this.btnCheckUpdates_Click);
            // 
            // frmHelp
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.pnl_DemoContent);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Deactivate += new EventHandler(this.frmAboutSetup_Deactivate);
            this.pnl_DemoContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelpOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegisterNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckUpdates)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Constructors
        
        /// <summary>
        ///     Constructor
        /// </summary>
        public frmHelp()
        {
            components = null;
            m_Logger = new cLogger();
            frmExternalUI = new frmShowTransDialog();
            // InitializeComponent must run before setFonts and _SetText because both dereference
            // the buttons. Without it their NullReferenceException would be swallowed and the
            // buttons would keep their default font and text.
            this.InitializeComponent();
            setFonts();
            this._SetText();
        }

        #endregion

        #region Configuration Handling methods

        /// <summary>
        ///     Sets text for all resource controls
        /// </summary>
        private void _SetText()
        {
            // A failing LoadString aborts the remaining assignments. Captions already set keep the
            // new text, and later ones keep the text applied from resources.
            try
            {
                this.btnHelpOnline.Text = cResourceManager.LoadString("HELP SECTION");
                this.btnRegisterNow.Text = cResourceManager.LoadString("REGISTRATION 1");
                this.btnCheckUpdates.Text = cResourceManager.LoadString("STR_Check_for_Update");
                this.btnAbout.Text = cResourceManager.LoadString("STR_About_ID_Secure");
            }
            catch (Exception ex) { }
        }

        /// <summary>
        ///     Sets different fonts for the whole GUI.
        /// </summary>
        public void setFonts()
        {
            try
            {
                this.btnHelpOnline.Font = cGlobal.AppFontNormalRegular;
                this.btnRegisterNow.Font = cGlobal.AppFontNormalRegular;
                this.btnCheckUpdates.Font = cGlobal.AppFontNormalRegular;
                this.btnAbout.Font = cGlobal.AppFontNormalRegular;
            }
            catch (Exception ex) { }
        }

        #endregion

        #region Events called by controls

        #region Form events

        private void frmAboutSetup_Deactivate(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("frmSystemTray", ex.Message);
            }
        }
        #endregion

        #region Option buttons events

        private void btnHelpOnline_Click(object sender, EventArgs e)
        {
            try
            {
                // If Process.Start throws, Close is skipped, so the popup stays open and the error
                // is logged.
                System.Diagnostics.Process.Start(cGlobal.Pn2wMTs2jp);
                this.Close();
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("OnHelpOnlineClicked::btnHelpOnline_Click()", ex.Message);
            }
        }

        private void btnRegisterNow_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnRegisterNow.Selected = false;
                // This handler only hides the popup and never closes it, so the form object stays
                // alive while the registration form is shown.
                this.Hide();
                DialogResult oDial = global::System.Windows.Forms.DialogResult.None;
                // Both conditions must hold for the NL form. For example, with SetupType
                // NL_ONE_TIME_EMAIL_REGISTER but IsFreeCleanDone equal to 1, the standard
                // frmRegistration is shown instead.
                if (
                    (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER
                    && cGlobal.oSQLiteDB.IsFreeCleanDone == 0)
                )
                {
                    frmRegistration_NL dlgRegNL = new frmRegistration_NL(false);
                    ShowExternalForm(dlgRegNL, true);
                    oDial = global::System.Windows.Forms.DialogResult.Abort;
                }
                else
                {
                    frmRegistration dlgReg = new frmRegistration();
                    ShowExternalForm(dlgReg, true);
                }
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("OnRegisterNowClicked::btnRegisterNow_Click()", ex.Message);
            }
        }

        private void btnCheckUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnCheckUpdates.Selected = false;
                this.Hide();
                // The method keeps running after Close, so the update check and any follow-up UI
                // happen after the popup is gone.
                this.Close();
                frmUpdates dlgUpd = new frmUpdates();
                // The check runs synchronously before bIsUpdateAvailable is read. If no update is
                // found, the localized message is formatted with the product name and shown with
                // MainForm as owner.
                dlgUpd.fCheckForUpdate();
                if (dlgUpd.bIsUpdateAvailable == true)
                {
                    ShowExternalForm(dlgUpd, true);
                }
                else
                {
                    cMessageBox.Show(string.Format(
                                          cResourceManager.LoadString("SET_CHECK_FOR_UPDATE_MSG"),
                                          cGlobal.GetProductName()),
                                          cGlobal.DATABASE_DIR_APP_NAME,
                                          cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, cGlobal.MainForm);
                }
                dlgUpd = null;
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("OnCheckForUpdatesClicked::btnCheckUpdates_Click()", ex.Message);
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnAbout.Selected = false;
                this.Hide();
                // As in the update handler, the popup is closed before the About form is created
                // and shown.
                this.Close();
                frmAbout dlgAbout = new frmAbout();
                ShowExternalForm(dlgAbout, true);
            }
            catch (Exception ex)
            {
                m_Logger.WriteLog("OnCheckForUpdatesClicked::btnAbout_Click()", ex.Message);
            }
        }

        #endregion

        #region frmExternalUI - ShowExternalForm

        /// <summary>
        ///     Shows an external form over the main window and closes it afterwards.
        /// </summary>
        /// <param name="oFormToShow">the form to show</param>
        /// <param name="ShowAsDialog">not used; the form is always shown through the transparent dialog.</param>
        public void ShowExternalForm(Form oFormToShow, bool ShowAsDialog)
        {
            // Show takes the form by ref, so the local copy is the variable that gets closed after
            // Show returns.
            Form oToShow = oFormToShow;
            if (this.frmExternalUI == null
              || this.frmExternalUI.IsDisposed)
            {
                this.frmExternalUI = new frmShowTransDialog();
            }
   
            // The owner is set on every call, including when the dialog is reused rather than
            // newly created.
            this.frmExternalUI.Owner = cGlobal.MainForm;
            this.frmExternalUI.Show(cGlobal.MainForm, ref oToShow, true);
           
            // Once Show returns, the main window is reactivated unless it has been disposed. The
            // transparent dialog is then only hidden, not disposed, so the next call can reuse it.
            if (!cGlobal.MainForm.IsDisposed)
            {
                cGlobal.MainForm.Activate();
            }
            if (!this.frmExternalUI.IsDisposed)
            {
                this.frmExternalUI.Hide();
            }

            oToShow.Close();
        }

        #endregion

        #endregion
    }
}
