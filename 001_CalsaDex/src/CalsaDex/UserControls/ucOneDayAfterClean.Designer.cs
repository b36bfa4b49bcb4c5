namespace CalsaDex.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CalsaDex.Other;

    public class ucOneDayAfterClean : UserControl
    {
        private IContainer components = null;
        private Panel pnlTrialInfo;
        private PictureBox pictureBox1;
        private Label label13;
        private Label label12;
        private Label pictureBox4;
        private RadioButton rdoPayNow;
        private RadioButton rdoPayLater;
        public cMultiResButton btnNext;
        private Panel pnlTrialOverHeader;
        private Label lblTrialOverHeaderText;
        private PictureBox pictureBox2;

        public LnkLabel lblRegisterNowHeader;
        private frmShowTransDialog oLoadingExternalForms = new frmShowTransDialog();

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTrialInfo = new System.Windows.Forms.Panel();
            this.lblRegisterNowHeader = new LnkLabel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rdoPayLater = new System.Windows.Forms.RadioButton();
            this.rdoPayNow = new System.Windows.Forms.RadioButton();
            this.pictureBox4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlTrialOverHeader = new System.Windows.Forms.Panel();
            this.lblTrialOverHeaderText = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.cMultiResButton();
            this.pnlTrialInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlTrialOverHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTrialInfo
            // 
            this.pnlTrialInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.pnlTrialInfo.BackgroundImage = global::CalsaDex.Properties.Resources.popup_bg;
            this.pnlTrialInfo.Controls.Add(this.lblRegisterNowHeader);
            this.pnlTrialInfo.Controls.Add(this.pictureBox2);
            this.pnlTrialInfo.Controls.Add(this.rdoPayLater);
            this.pnlTrialInfo.Controls.Add(this.rdoPayNow);
            this.pnlTrialInfo.Controls.Add(this.pictureBox4);
            this.pnlTrialInfo.Controls.Add(this.label13);
            this.pnlTrialInfo.Controls.Add(this.label12);
            this.pnlTrialInfo.Controls.Add(this.pictureBox1);
            this.pnlTrialInfo.Location = new System.Drawing.Point(43, 113);
            this.pnlTrialInfo.Name = "pnlTrialInfo";
            this.pnlTrialInfo.Size = new System.Drawing.Size(729, 280);
            this.pnlTrialInfo.TabIndex = 0;
            // 
            // lblRegisterNowHeader
            // 
            this.lblRegisterNowHeader.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblRegisterNowHeader.AutoEllipsis = true;
            this.lblRegisterNowHeader.AutoSize = true;
            this.lblRegisterNowHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisterNowHeader.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblRegisterNowHeader.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegisterNowHeader.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRegisterNowHeader.LinkColor = System.Drawing.Color.Black;
            this.lblRegisterNowHeader.Location = new System.Drawing.Point(65, 32);
            this.lblRegisterNowHeader.Name = "lblRegisterNowHeader";
            this.lblRegisterNowHeader.Size = new System.Drawing.Size(413, 19);
            this.lblRegisterNowHeader.TabIndex = 135;
            this.lblRegisterNowHeader.TabStop = true;
            this.lblRegisterNowHeader.Text = "Thank you for registering Advanced Identity Protector";
            this.lblRegisterNowHeader.VisitedLinkColor = System.Drawing.Color.Black;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::CalsaDex.Properties.Resources.sand_clock;
            this.pictureBox2.Location = new System.Drawing.Point(632, 164);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(83, 101);
            this.pictureBox2.TabIndex = 66;
            this.pictureBox2.TabStop = false;
            // 
            // rdoPayLater
            // 
            this.rdoPayLater.AutoSize = true;
            this.rdoPayLater.BackColor = System.Drawing.Color.Transparent;
            this.rdoPayLater.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPayLater.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rdoPayLater.Location = new System.Drawing.Point(73, 206);
            this.rdoPayLater.Name = "rdoPayLater";
            this.rdoPayLater.Size = new System.Drawing.Size(179, 21);
            this.rdoPayLater.TabIndex = 65;
            this.rdoPayLater.Text = "No, I\'ll send them later";
            this.rdoPayLater.UseVisualStyleBackColor = false;
            // 
            // rdoPayNow
            // 
            this.rdoPayNow.AutoSize = true;
            this.rdoPayNow.BackColor = System.Drawing.Color.Transparent;
            this.rdoPayNow.Checked = true;
            this.rdoPayNow.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoPayNow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rdoPayNow.Location = new System.Drawing.Point(74, 176);
            this.rdoPayNow.Name = "rdoPayNow";
            this.rdoPayNow.Size = new System.Drawing.Size(349, 21);
            this.rdoPayNow.TabIndex = 64;
            this.rdoPayNow.TabStop = true;
            this.rdoPayNow.Text = "Yes, I would like to send in my data removal requests now";
            this.rdoPayNow.UseVisualStyleBackColor = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.pictureBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.pictureBox4.Location = new System.Drawing.Point(68, 164);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(465, 1);
            this.pictureBox4.TabIndex = 63;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label13.Location = new System.Drawing.Point(68, 140);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(118, 19);
            this.label13.TabIndex = 62;
            this.label13.Text = "Ready to begin?";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label12.Location = new System.Drawing.Point(66, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(518, 78);
            this.label12.TabIndex = 61;
            this.label12.Text = "You have a list of sites where your personal information will be removed for you. We recommend that you send the preset data removal requests to the high priority sites assoc" +
    "iated with your information now so that the removal process can begin.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::CalsaDex.Properties.Resources.alert_trial;
            this.pictureBox1.Location = new System.Drawing.Point(27, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 59;
            this.pictureBox1.TabStop = false;
            // 
            // pnlTrialOverHeader
            // 
            this.pnlTrialOverHeader.BackgroundImage = global::CalsaDex.Properties.Resources.congrat_bg;
            this.pnlTrialOverHeader.Controls.Add(this.lblTrialOverHeaderText);
            this.pnlTrialOverHeader.Location = new System.Drawing.Point(41, 27);
            this.pnlTrialOverHeader.Name = "pnlTrialOverHeader";
            this.pnlTrialOverHeader.Size = new System.Drawing.Size(732, 53);
            this.pnlTrialOverHeader.TabIndex = 1;
            // 
            // lblTrialOverHeaderText
            // 
            this.lblTrialOverHeaderText.AutoSize = true;
            this.lblTrialOverHeaderText.BackColor = System.Drawing.Color.Transparent;
            this.lblTrialOverHeaderText.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrialOverHeaderText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(81)))), ((int)(((byte)(90)))));
            this.lblTrialOverHeaderText.Location = new System.Drawing.Point(22, 10);
            this.lblTrialOverHeaderText.Name = "lblTrialOverHeaderText";
            this.lblTrialOverHeaderText.Size = new System.Drawing.Size(543, 30);
            this.lblTrialOverHeaderText.TabIndex = 0;
            this.lblTrialOverHeaderText.Text = "1 day has past since free scan was completed";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.DecreaseFontSizeAccordingToContent = true;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DisabledFont = null;
            this.btnNext.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnNext.DisabledIcon = null;
            this.btnNext.DownFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.DownForeColor = System.Drawing.Color.Empty;
            this.btnNext.DownIcon = null;
            this.btnNext.DownShiftToBottom = 0;
            this.btnNext.DownShiftToRight = 0;
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.White;
            this.btnNext.HoverFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.HoverForeColor = System.Drawing.Color.White;
            this.btnNext.HoverIcon = null;
            this.btnNext.IconLeft = 0F;
            this.btnNext.IconTop = 0F;
            this.btnNext.ImageContainsDisableImage = false;
            this.btnNext.LeftImage = global::CalsaDex.Properties.Resources.bluenbtn_med_left;
            this.btnNext.Location = new System.Drawing.Point(653, 423);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btnNext.MiddleImage = global::CalsaDex.Properties.Resources.bluenbtn_med_middle;
            this.btnNext.MinimumFontSize = 7F;
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.NormalForeColor = System.Drawing.Color.White;
            this.btnNext.NormalIcon = null;
            this.btnNext.RightImage = global::CalsaDex.Properties.Resources.bluenbtn_med_right;
            this.btnNext.Size = new System.Drawing.Size(120, 34);
            this.btnNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNext.TabIndex = 67;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "Finish Now";
            this.btnNext.TextLeft = 0F;
            this.btnNext.TextTop = 0F;
            this.btnNext.ThreePartImage = true;
            this.btnNext.UseIconLeft = true;
            this.btnNext.UseIconTop = false;
            this.btnNext.UseTextLeft = false;
            this.btnNext.UseTextTop = false;
            this.btnNext.Click += new System.EventHandler(btnNext_Click);
            // 
            // ucOneDayAfterClean
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.pnlTrialOverHeader);
            this.Controls.Add(this.pnlTrialInfo);
            this.Name = "ucOneDayAfterClean";
            this.Size = new System.Drawing.Size(817, 484);
            this.Load += new System.EventHandler(ucTrialWebOptOut_Load);
            this.pnlTrialInfo.ResumeLayout(false);
            this.pnlTrialInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlTrialOverHeader.ResumeLayout(false);
            this.pnlTrialOverHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ucOneDayAfterClean()
        {
            InitializeComponent();
        }

        void btnNext_Click(object sender, EventArgs e)
        {                     
            try
            {   
                if ((rdoPayNow.Checked) == true)
                {
                    System.Diagnostics.Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, "MyAccount")) ;
                    ElreTia.cGlobal.MainForm.oCurrentScreen = frmMains.eScreenName.idTabButtonHome;
                    ElreTia.cGlobal.MainForm.HomeNavigationItemChanged(null, null);
                    ElreTia.cGlobal.MainForm.HomeNavigationItemChanged(null, null);

                }
                else
                {

                    ElreTia.cGlobal.MainForm.oCurrentScreen = frmMains.eScreenName.idTabButtonHome;
                    ElreTia.cGlobal.MainForm.HomeNavigationItemChanged(null, null);
                }

            }
            catch (Exception)
            {
            }

        }

        public void ShowExternalForm(Form oFormToShow, bool ShowAsDialog)
        {

            Form oForm = oFormToShow;

            if ((oLoadingExternalForms == null) || (oLoadingExternalForms.IsDisposed))
            {
                oLoadingExternalForms = new frmShowTransDialog();
            }

            oLoadingExternalForms.Owner = ElreTia.cGlobal.MainForm;
            oLoadingExternalForms.Show(ElreTia.cGlobal.MainForm, ref oForm, true);
            if (!ElreTia.cGlobal.MainForm.IsDisposed)
            {
                ElreTia.cGlobal.MainForm.Activate();
            }

            if (!oLoadingExternalForms.IsDisposed)
            {
                oLoadingExternalForms.Hide();
            }

            oForm.Close();
        }


        private void ucTrialWebOptOut_Load(object sender, System.EventArgs e)
        {
            rdoPayNow.Checked = true;
            
            if (ElreTia.cGlobal.SetupType == ElreTia.cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
            {   
                lblTrialOverHeaderText.Text = CalsaDex.lang.cResourceManager.LoadString("attemptregistrationsuccess");
                lblRegisterNowHeader.Text = CalsaDex.lang.cResourceManager.LoadString("thanksforregistering");
                label12.Text = CalsaDex.lang.cResourceManager.LoadString("1daypastfreescancompleteinfo");
                label13.Text = CalsaDex.lang.cResourceManager.LoadString("readytobegin");                
                rdoPayNow.Text=CalsaDex.lang.cResourceManager.LoadString("yessendmydataremovalrequestsnow");
                rdoPayLater.Text=CalsaDex.lang.cResourceManager.LoadString("nollsendthemlater");
                btnNext.Text = CalsaDex.lang.cResourceManager.LoadString("finishnow");
            }

            if (CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
            {
                string lang = CalsaDex.lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                if(lang!="en")
                switch (lang) { 
                    case "es":
                        lblTrialOverHeaderText.Font = ElreTia.cGlobal.AppFontBoldBig;
                        lblRegisterNowHeader.Font = ElreTia.cGlobal.AppFontNormalRegular;
                        break;
                    case "jp":
                        lblTrialOverHeaderText.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold ;
                        break;
                    case "cn":
                        break;
                    case "fr-ca":
                        lblRegisterNowHeader.Font = ElreTia.cGlobal.AppFontNormalRegular;
                        break;
                    case "de":
                        break;
                    case "it":
                        break;
                    case "pt-BR":
                        break;
                    case "ru":
                        break;
                    case "sv":
                        break;
                    case "pl":
                        break;
                }
         
                    
            }
        }
    }
}
