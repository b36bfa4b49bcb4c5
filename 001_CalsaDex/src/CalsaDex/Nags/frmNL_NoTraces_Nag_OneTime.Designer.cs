using NLHelper = CalsaDex.cNLCommon.Helper;

using EncDecHelper = CalsaDex.cNLCommon.Helper;


using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalsaDex.Nags
{
    public class frmNL_NoTraces_Nag_OneTime : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        private void InitializeComponent()
        {
            this.lblResults = new System.Windows.Forms.cLabel();
            this.lblColonHead = new System.Windows.Forms.cLabel();
            this.btnProtectNow = new System.Windows.Forms.cButton();
            this.lblBrowserContent = new System.Windows.Forms.cLabel();
            this.lblYouAreAtRisk = new System.Windows.Forms.cLabel();
            this.companyLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.aidPictureBox = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitlebar = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnProtectNow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aidPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResults
            // 
            this.lblResults.AlternateFont = null;
            this.lblResults.AutoSize = true;
            this.lblResults.BackColor = System.Drawing.Color.Red;
            this.lblResults.Font = new System.Drawing.Font(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblResults.ForeColor = System.Drawing.Color.White;
            this.lblResults.Location = new System.Drawing.Point(178, 59);
            this.lblResults.MainFont = null;
            this.lblResults.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.lblResults.Size = new System.Drawing.Size(92, 20);
            this.lblResults.TabIndex = 18;
            this.lblResults.Text = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            // 
            // lblColonHead
            // 
            this.lblColonHead.AlternateFont = null;
            this.lblColonHead.AutoSize = true;
            this.lblColonHead.BackColor = System.Drawing.Color.White;
            this.lblColonHead.Font = new System.Drawing.Font(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblColonHead.Location = new System.Drawing.Point(20, 59);
            this.lblColonHead.MainFont = null;
            this.lblColonHead.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.lblColonHead.Size = new System.Drawing.Size(151, 20);
            this.lblColonHead.TabIndex = 17;
            this.lblColonHead.Text = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            // 
            // btnProtectNow
            // 
            this.btnProtectNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProtectNow.DecreaseFontSizeAccordingToContent = true;
            this.btnProtectNow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProtectNow.DisabledFont = null;
            this.btnProtectNow.DisabledForeColor = System.Drawing.Color.White;
            this.btnProtectNow.DisabledIcon = null;
            this.btnProtectNow.DisabledImage = null;
            this.btnProtectNow.DownFont = null;
            this.btnProtectNow.DownForeColor = System.Drawing.Color.Empty;
            this.btnProtectNow.DownIcon = null;
            this.btnProtectNow.DownImage = global::CalsaDex.Properties.Resources.btn_green_down;
            this.btnProtectNow.Font = new System.Drawing.Font(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnProtectNow.ForeColor = System.Drawing.Color.White;
            this.btnProtectNow.HoverFont = null;
            this.btnProtectNow.HoverForeColor = System.Drawing.Color.White;
            this.btnProtectNow.HoverIcon = null;
            this.btnProtectNow.HoverImage = global::CalsaDex.Properties.Resources.btn_green_hover;
            this.btnProtectNow.IconLeft = 0F;
            this.btnProtectNow.IconTop = 0F;
            this.btnProtectNow.Location = new System.Drawing.Point(78, 243);
            this.btnProtectNow.MinimumFontSize = 7F;
            this.btnProtectNow.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.btnProtectNow.NormalFont = new System.Drawing.Font(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnProtectNow.NormalForeColor = System.Drawing.Color.White;
            this.btnProtectNow.NormalIcon = null;
            this.btnProtectNow.NormalImage = global::CalsaDex.Properties.Resources.btn_green;
            this.btnProtectNow.Size = new System.Drawing.Size(194, 44);
            this.btnProtectNow.TabIndex = 19;
            this.btnProtectNow.TabStop = false;
            this.btnProtectNow.Text = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.btnProtectNow.TextLeft = 0F;
            this.btnProtectNow.TextTop = 0F;
            this.btnProtectNow.UseIconLeft = false;
            this.btnProtectNow.UseIconTop = false;
            this.btnProtectNow.UseTextLeft = false;
            this.btnProtectNow.UseTextTop = false;
            this.btnProtectNow.Click += new System.EventHandler(this.btnProtectNow_Click);
            // 
            // lblBrowserContent
            // 
            this.lblBrowserContent.AlternateFont = null;
            this.lblBrowserContent.BackColor = System.Drawing.Color.Transparent;
            this.lblBrowserContent.Font = new System.Drawing.Font(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBrowserContent.ForeColor = System.Drawing.Color.Black;
            this.lblBrowserContent.Location = new System.Drawing.Point(82, 152);
            this.lblBrowserContent.MainFont = null;
            this.lblBrowserContent.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.lblBrowserContent.Size = new System.Drawing.Size(247, 47);
            this.lblBrowserContent.TabIndex = 20;
            this.lblBrowserContent.Text = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            // 
            // lblYouAreAtRisk
            // 
            this.lblYouAreAtRisk.AlternateFont = null;
            this.lblYouAreAtRisk.AutoSize = true;
            this.lblYouAreAtRisk.BackColor = System.Drawing.Color.Transparent;
            this.lblYouAreAtRisk.Font = new System.Drawing.Font(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblYouAreAtRisk.ForeColor = System.Drawing.Color.Red;
            this.lblYouAreAtRisk.Location = new System.Drawing.Point(81, 123);
            this.lblYouAreAtRisk.MainFont = null;
            this.lblYouAreAtRisk.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.lblYouAreAtRisk.Size = new System.Drawing.Size(181, 20);
            this.lblYouAreAtRisk.TabIndex = 21;
            this.lblYouAreAtRisk.Text = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            // 
            // companyLogoPictureBox
            // 
            this.companyLogoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.companyLogoPictureBox.BackgroundImage = global::CalsaDex.Properties.Resources.NL_company_logo;
            this.companyLogoPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.companyLogoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.companyLogoPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.companyLogoPictureBox.InitialImage = global::CalsaDex.Properties.Resources.company_logo;
            this.companyLogoPictureBox.Location = new System.Drawing.Point(261, 326);
            this.companyLogoPictureBox.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.companyLogoPictureBox.Size = new System.Drawing.Size(84, 17);
            this.companyLogoPictureBox.TabIndex = 127;
            this.companyLogoPictureBox.TabStop = false;
            // 
            // aidPictureBox
            // 
            this.aidPictureBox.BackgroundImage = global::CalsaDex.Properties.Resources.NL_alert_icon;
            this.aidPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.aidPictureBox.Location = new System.Drawing.Point(36, 126);
            this.aidPictureBox.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.aidPictureBox.Size = new System.Drawing.Size(37, 32);
            this.aidPictureBox.TabIndex = 128;
            this.aidPictureBox.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::CalsaDex.Properties.Resources.NL_close_1;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(322, 11);
            this.pictureBox1.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 129;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // lblTitlebar
            // 
            this.lblTitlebar.AutoSize = true;
            this.lblTitlebar.BackColor = System.Drawing.Color.Transparent;
            this.lblTitlebar.Font = new System.Drawing.Font(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitlebar.ForeColor = System.Drawing.Color.White;
            this.lblTitlebar.Location = new System.Drawing.Point(10, 8);
            this.lblTitlebar.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.lblTitlebar.Size = new System.Drawing.Size(201, 17);
            this.lblTitlebar.TabIndex = 130;
            this.lblTitlebar.Text = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            // 
            // frmNL_NoTraces_Nag_OneTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.NL_aip_nag1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;

            this.ClientSize = new System.Drawing.Size(351, 347);
            this.Controls.Add(this.lblTitlebar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.aidPictureBox);
            this.Controls.Add(this.companyLogoPictureBox);
            this.Controls.Add(this.lblYouAreAtRisk);
            this.Controls.Add(this.lblBrowserContent);
            this.Controls.Add(this.btnProtectNow);
            this.Controls.Add(this.lblResults);
            this.Controls.Add(this.lblColonHead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = NLHelper.helper2vcLwT3SCj().fdkLwTiWr93();
            ((System.ComponentModel.ISupportInitialize)(this.btnProtectNow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aidPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region windows objects
        private Label lblTitlebar;
        private PictureBox pictureBox1;
        private PictureBox aidPictureBox;
        private PictureBox companyLogoPictureBox;
        private cLabel lblResults;
        private cLabel lblColonHead;
        private cButton btnProtectNow;
        private cLabel lblBrowserContent;
        private cLabel lblYouAreAtRisk;
        private ElreTia.cLogger logger;
        #endregion windows objects

        public frmNL_NoTraces_Nag_OneTime()
        {
            components = null;
            logger = new ElreTia.cLogger();
            InitializeComponent();            
            setFonts();
            translate();
            //set some optionals            
            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;
            this.Top = workingRectangle.Height - this.Height + workingRectangle.Top - 1;
            this.Left = workingRectangle.Width - this.Width + workingRectangle.Left - 1;
            this.TopMost = true;

            cUtility tclUtility = new cUtility(this);

            ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread(EncDecHelper.helper2vcLwT3SCj().fdkLwTiWr93(), new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_NO_INFECTIONS_NAG_TRAY_SHOW.ToString(), NLHelper.helper2vcLwT3SCj().fdkLwTiWr93() });
        }

        private void translate()
        {
            try
            {
                lblTitlebar.Text = CalsaDex.lang.cResourceManager.LoadString(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93());
                lblColonHead.Text = CalsaDex.lang.cResourceManager.LoadString(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93());
                lblResults.Text = CalsaDex.lang.cResourceManager.LoadString(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93());
                lblYouAreAtRisk.Text = CalsaDex.lang.cResourceManager.LoadString(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93());
                lblBrowserContent.Text = CalsaDex.lang.cResourceManager.LoadString(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93());
                btnProtectNow.Text = CalsaDex.lang.cResourceManager.LoadString(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93());
            }
            catch (Exception ex)
            {
                logger.WriteLog(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), ex.Message);
            }
        }

        /// <summary>
        /// load the fonts from the global pointer
        /// </summary>
        public void setFonts()
        {
            try
            {
                lblTitlebar.Font = ElreTia.cGlobal.AppFont13pxSemibold;
                lblColonHead.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                lblResults.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                lblYouAreAtRisk.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                lblBrowserContent.Font = ElreTia.cGlobal.AppFont13pxSemibold;
                btnProtectNow.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;
            }
            catch (Exception ex)
            {
                logger.WriteLog(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), ex.Message);
            }
        }

        private void btnTryLater_Click(object fSender, EventArgs e)
        {
            ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread(EncDecHelper.helper2vcLwT3SCj().fdkLwTiWr93(), new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_NO_INFECTIONS_NAG_TRAY_CLOSE.ToString(), NLHelper.helper2vcLwT3SCj().fdkLwTiWr93() });
            this.DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnProtectNow_Click(object fSender, EventArgs fE)
        {

            try
            {
                ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread(EncDecHelper.helper2vcLwT3SCj().fdkLwTiWr93(), new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_NO_INFECTIONS_NAG_TRAY_PROTECT_NOW.ToString(), NLHelper.helper2vcLwT3SCj().fdkLwTiWr93() });

                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                logger.WriteLog(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), ex.Message);
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread(EncDecHelper.helper2vcLwT3SCj().fdkLwTiWr93(), new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_NO_INFECTIONS_NAG_TRAY_CLOSE.ToString(), NLHelper.helper2vcLwT3SCj().fdkLwTiWr93() });
                this.DialogResult = DialogResult.Abort;
                Close();
            }
            catch (Exception ex)
            {
                logger.WriteLog(NLHelper.helper2vcLwT3SCj().fdkLwTiWr93(), ex.Message);
            }
        }
    }
}
