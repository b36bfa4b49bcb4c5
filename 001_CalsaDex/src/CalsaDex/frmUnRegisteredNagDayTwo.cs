/*
 * A borderless, topmost nag window placed in the bottom-right corner of the primary screen's
 * working area. It offers a purchase button, a close button and a "don't ask again" check box.
 * After designer setup, the texts and fonts are replaced by localized strings and shared
 * application fonts. A one-minute timer sets DialogResult to Abort, which ends a ShowDialog call.
 * The purchase button opens a URL and returns OK, and the check box stores its inverted state in
 * the registry.
 */
using System.Diagnostics;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ElreTia;
using CalsaDex;

namespace CalsaDex
{
    public class frmUnRegisteredNagDayTwo : Form
    {
        IContainer components = null;
        private cButton btnProtectNow;
        private cButton btnClose;
        private cLabel lblMessage;
        private cLabel lblWhat;
        public cCheckBox chkDontAskAgain;

        private cLogger oLogger = new cLogger();
        private Timer tmrAutoClose = new Timer();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            btnProtectNow = new cButton();
            btnClose = new cButton();
            lblMessage = new cLabel();
            lblWhat = new cLabel();
            chkDontAskAgain = new cCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnProtectNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            this.btnProtectNow.BackColor = System.Drawing.Color.Transparent;
            this.btnProtectNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProtectNow.DecreaseFontSizeAccordingToContent = true;
            this.btnProtectNow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProtectNow.DisabledFont = null;
            this.btnProtectNow.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnProtectNow.DisabledIcon = null;
            this.btnProtectNow.DisabledImage = null;
            this.btnProtectNow.DownFont = null;
            this.btnProtectNow.DownForeColor = System.Drawing.Color.Empty;
            this.btnProtectNow.DownIcon = null;
            this.btnProtectNow.DownImage = global::CalsaDex.Properties.Resources.protect_now_btn_down;
            this.btnProtectNow.Font = new System.Drawing.Font(System.Configuration.ConfigurationSettings.AppSettings["sFont8"], 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnProtectNow.ForeColor = System.Drawing.Color.Black;
            this.btnProtectNow.HoverFont = null;
            this.btnProtectNow.HoverForeColor = System.Drawing.Color.Empty;
            this.btnProtectNow.HoverIcon = null;
            this.btnProtectNow.HoverImage = global::CalsaDex.Properties.Resources.protect_now_btn_hover;
            this.btnProtectNow.IconLeft = 0F;
            this.btnProtectNow.IconTop = 0F;
            this.btnProtectNow.Location = new System.Drawing.Point(231, 260);
            this.btnProtectNow.MinimumFontSize = 7F;
            this.btnProtectNow.Name = "btnProtectNow";
            this.btnProtectNow.NormalFont = new System.Drawing.Font(System.Configuration.ConfigurationSettings.AppSettings["sFont8"], 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnProtectNow.NormalForeColor = System.Drawing.Color.Black;
            this.btnProtectNow.NormalIcon = null;
            this.btnProtectNow.NormalImage = global::CalsaDex.Properties.Resources.protect_now_btn;
            this.btnProtectNow.Size = new System.Drawing.Size(173, 34);
            this.btnProtectNow.TabIndex = 11;
            this.btnProtectNow.TabStop = false;
            this.btnProtectNow.Text = "PROTECT NOW!";
            this.btnProtectNow.TextLeft = 0F;
            this.btnProtectNow.TextTop = 0F;
            this.btnProtectNow.UseIconLeft = false;
            this.btnProtectNow.UseIconTop = false;
            this.btnProtectNow.UseTextLeft = false;
            this.btnProtectNow.UseTextTop = false;
            this.btnProtectNow.Click += btnProtectNow_Click;
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnClose.DisabledIcon = null;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownFont = null;
            this.btnClose.DownForeColor = System.Drawing.Color.Empty;
            this.btnClose.DownIcon = null;
            this.btnClose.DownImage = null;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = global::CalsaDex.Properties.Resources.close_icon;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            this.btnClose.Location = new System.Drawing.Point(386, 4);
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = global::CalsaDex.Properties.Resources.close_icon;
            this.btnClose.Size = new System.Drawing.Size(25, 17);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnClose.TabIndex = 12;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += btnClose_Click;
            this.lblMessage.AlternateFont = null;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font(System.Configuration.ConfigurationSettings.AppSettings["sFont10"], 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.Location = new System.Drawing.Point(22, 84);
            this.lblMessage.MainFont = null;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(241, 136);
            this.lblMessage.TabIndex = 17;
            this.lblMessage.Text = "Your identities are still vulnerable, time is running out. Don\'t risk letting cybercriminals get your data. Click on the button below to protect your PC right now.";
            this.lblWhat.AlternateFont = null;
            this.lblWhat.AutoSize = true;
            this.lblWhat.BackColor = System.Drawing.Color.Transparent;
            this.lblWhat.Font = new System.Drawing.Font(System.Configuration.ConfigurationSettings.AppSettings["sFont9"], 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lblWhat.ForeColor = System.Drawing.Color.White;
            this.lblWhat.Location = new System.Drawing.Point(22, 268);
            this.lblWhat.MainFont = null;
            this.lblWhat.Name = "lblwhat";
            this.lblWhat.Size = new System.Drawing.Size(155, 15);
            this.lblWhat.TabIndex = 18;
            this.lblWhat.Text = "What is identity theft?";
            this.chkDontAskAgain.BackColor = System.Drawing.Color.Transparent;
            this.chkDontAskAgain.Font = new System.Drawing.Font(System.Configuration.ConfigurationSettings.AppSettings["sFont10"], 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkDontAskAgain.Location = new System.Drawing.Point(22, 217);
            this.chkDontAskAgain.Name = "chkDontAskAgain";
            this.chkDontAskAgain.Size = new System.Drawing.Size(147, 30);
            this.chkDontAskAgain.TabIndex = 19;
            this.chkDontAskAgain.Text = "Don\'t ask again";
            this.chkDontAskAgain.UseCompatibleTextRendering = true;
            this.chkDontAskAgain.UseVisualStyleBackColor = false;
            this.chkDontAskAgain.Click += chkDontAskAgain_Click;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.nag_bg01;
            this.ClientSize = new System.Drawing.Size(415, 304);
            this.Controls.Add(this.chkDontAskAgain);
            this.Controls.Add(this.lblWhat);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnProtectNow);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmNagScreenResponse";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "IdSecure";
            ((System.ComponentModel.ISupportInitialize)(this.btnProtectNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Localize runs before setFonts, so the shared fonts override the designer's config-based
        /// fonts.
        /// </summary>
        public frmUnRegisteredNagDayTwo()
        {
            InitializeComponent();

            Localize();
            setFonts();
            FillLoggingDetails();

            // Example: with a working area at 0,0 of 1920x1040 and a 415x304 form, Top =
            // 1040-304+0-1 = 735 and Left = 1920-415+0-1 = 1504.
            System.Drawing.Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            this.Top =workingArea.Height - this.Height + workingArea.Top - 1;
            this.Left = workingArea.Width - this.Width + workingArea.Left - 1;

            TopMost = true;
            cUtility oFormUtilities = new cUtility(this);
            // One minute.
            tmrAutoClose.Interval = 60000;
            tmrAutoClose.Tick += tmrAutoClose_Tick;
            tmrAutoClose.Start();
        }

        private void Localize()
        {
            // If any lookup throws, the remaining controls keep their designer text and the error
            // is logged.
            try
            {
                lblMessage.Text = lang.cResourceManager.LoadString("FORM_UNREGISTERED_NAG_TEXT");
                chkDontAskAgain.Text = lang.cResourceManager.LoadString("FORM_UNREGISTERED_NAG_DAY_ONE_DONTAASKAGAIN_TEXT");
                lblWhat.Text = lang.cResourceManager.LoadString("FORM_UNREGISTERED_NAG_TEXT") + lang.cResourceManager.LoadString("FORM_UNREGISTERED_NAG_DAY_ONE_BUTTON_TEXT");
                btnProtectNow.Text = lang.cResourceManager.LoadString("FORM_UNREGISTERED_NAG_DAY_TWO_BUTTON_TEXT");
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("FormNagScreenResponseLocalize1", ex.Message);
            }
        }

        public void setFonts()
        {
            try
            {
                btnProtectNow.Font = cGlobal.AppFontMoreBigBold;
                chkDontAskAgain.Font = cGlobal.AppFontSmallRegular;
                lblWhat.Font = cGlobal.AppFontNormalRegular;
                lblMessage.Font = cGlobal.AppFontUKTitleSmallBold;
            }
            catch (System.Exception)
            { }
        }

        private void tmrAutoClose_Tick(object sender, EventArgs e)
        {
            // Stopped first so the tick acts only once; Abort lets the caller tell a timeout from
            // OK.
            tmrAutoClose.Stop();
            DialogResult = DialogResult.Abort;
        }

        public void FillLoggingDetails()
        {
            oLogger.Logging = ElreTia.cGlobal.Logging;
            oLogger.Area = lang.cResourceManager.LoadString("TEXT_GENERAL_NAG_APPNAME");
            oLogger.ClassName = "frmNagScreenResponse";
        }

        private bool bNeverShowDialog;
        /// <summary>
        /// Mirrors the check box after each click, for the caller to read once the dialog closes.
        /// </summary>
        public bool NeverShowDialog
        {
            get { return bNeverShowDialog; }
            set { this.bNeverShowDialog = value; }
        }

        private void btnClose_Click(object sender, EventArgs e) 
            => this.UIThread(CloseForm);

        private void chkDontAskAgain_Click(object sender, EventArgs e)
        {
            this.bNeverShowDialog = chkDontAskAgain.Checked;
            // Written on every click: checked stores 0 and unchecked stores 1.
            cGlobal.SetRegistryValue("nagday2.dontask", this.NeverShowDialog ? 0 : 1, Microsoft.Win32.RegistryValueKind.DWord);
        }

        private void btnProtectNow_Click(object sender, EventArgs e)
        {
            try
            {
                // A BUY_NOW_URL registry value overrides the built default of base address plus
                // "/purchase.php". If starting the process throws, the form stays open and
                // DialogResult is unchanged.
                Process.Start(Convert.ToString(cGlobal.GetRegistryValue("BUY_NOW_URL", cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "/purchase.php"))));
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("BUY_NOW_MESSAGE_BOX", ex.Message);
            }
        }

        private void CloseForm()
        {
            this.Close();
        }
    }
}
