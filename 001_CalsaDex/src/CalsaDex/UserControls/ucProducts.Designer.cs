using CalsaDex.CustomClasses;
using CalsaDex.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucProducts
    {
        private System.ComponentModel.IContainer components = null;
        public Panel pnlPrivacyPolicy;
        public LinkLabel lnkPrivacy;
        public Label lbland;
        public Label lblPrivacyPolicy;
        public Panel pnlKeybenifit;
        private Label lblKey3;
        private PictureBox picKey3;
        private Label lblKey2;
        private PictureBox picKey2;
        private Label lblKey1;
        private PictureBox picKey1;
        public PictureBox imgProduct;
        public Label lblTitle;
        public Label lblKeybenefits;
        public Label lblname;
        private System.ComponentModel.BackgroundWorker bgwDownload;
        public Button cBtnInstall;
        public CustomPbar.ucPbar pProgressbar;
        public LinkLabel linkEULA;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlPrivacyPolicy = new Panel();
            this.lnkPrivacy = new LinkLabel();
            this.lbland = new Label();
            this.linkEULA = new LinkLabel();
            this.lblPrivacyPolicy = new Label();
            this.pnlKeybenifit = new Panel();
            this.lblKey3 = new Label();
            this.picKey3 = new PictureBox();
            this.lblKey2 = new Label();
            this.picKey2 = new PictureBox();
            this.lblKey1 = new Label();
            this.picKey1 = new PictureBox();
            this.imgProduct = new PictureBox();
            this.lblTitle = new Label();
            this.lblKeybenefits = new Label();
            this.lblname = new Label();
            this.cBtnInstall = new Button();
            this.bgwDownload = new System.ComponentModel.BackgroundWorker();
            this.pProgressbar = new CustomPbar.ucPbar();
            this.pnlPrivacyPolicy.SuspendLayout();
            this.pnlKeybenifit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKey3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKey2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKey1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPrivacyPolicy
            // 
            this.pnlPrivacyPolicy.AutoSize = true;
            this.pnlPrivacyPolicy.Controls.Add(this.lnkPrivacy);
            this.pnlPrivacyPolicy.Controls.Add(this.lbland);
            this.pnlPrivacyPolicy.Controls.Add(this.linkEULA);
            this.pnlPrivacyPolicy.Controls.Add(this.lblPrivacyPolicy);
            this.pnlPrivacyPolicy.Location = new Point(128, 137);
            this.pnlPrivacyPolicy.Name = "pnlPrivacyPolicy";
            this.pnlPrivacyPolicy.Size = new Size(619, 24);
            this.pnlPrivacyPolicy.TabIndex = 47;
            // 
            // lnkPrivacy
            // 
            this.lnkPrivacy.AutoSize = true;
            this.lnkPrivacy.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lnkPrivacy.Location = new Point(186, 3);
            this.lnkPrivacy.Name = "lnkPrivacy";
            this.lnkPrivacy.Size = new Size(76, 13);
            this.lnkPrivacy.TabIndex = 42;
            this.lnkPrivacy.TabStop = true;
            this.lnkPrivacy.Text = "lnkPrivacy";
            this.lnkPrivacy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPrivacy_LinkClicked);
            // 
            // lbland
            // 
            this.lbland.AutoSize = true;
            this.lbland.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lbland.ForeColor = Color.DimGray;
            this.lbland.Location = new Point(164, 3);
            this.lbland.Name = "lbland";
            this.lbland.Size = new Size(26, 13);
            this.lbland.TabIndex = 41;
            this.lbland.Text = "lbland";
            // 
            // linkEULA
            // 
            this.linkEULA.AutoSize = true;
            this.linkEULA.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.linkEULA.Location = new Point(135, 3);
            this.linkEULA.Name = "linkEULA";
            this.linkEULA.Size = new Size(33, 13);
            this.linkEULA.TabIndex = 40;
            this.linkEULA.TabStop = true;
            this.linkEULA.Text = "linkEULA";
            this.linkEULA.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkEULA_LinkClicked);
            // 
            // lblPrivacyPolicy
            // 
            this.lblPrivacyPolicy.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblPrivacyPolicy.AutoSize = true;
            this.lblPrivacyPolicy.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 11F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblPrivacyPolicy.ForeColor = Color.DimGray;
            this.lblPrivacyPolicy.Location = new Point(2, 1);
            this.lblPrivacyPolicy.Name = "lblPrivacyPolicy";
            this.lblPrivacyPolicy.Size = new Size(137, 13);
            this.lblPrivacyPolicy.TabIndex = 39;
            this.lblPrivacyPolicy.Text = "lblPrivacyPolicy";
            // 
            // pnlKeybenifit
            // 
            this.pnlKeybenifit.Controls.Add(this.lblKey3);
            this.pnlKeybenifit.Controls.Add(this.picKey3);
            this.pnlKeybenifit.Controls.Add(this.lblKey2);
            this.pnlKeybenifit.Controls.Add(this.picKey2);
            this.pnlKeybenifit.Controls.Add(this.lblKey1);
            this.pnlKeybenifit.Controls.Add(this.picKey1);
            this.pnlKeybenifit.Location = new Point(128, 62);
            this.pnlKeybenifit.Name = "pnlKeybenifit";
            this.pnlKeybenifit.Size = new Size(438, 71);
            this.pnlKeybenifit.TabIndex = 46;
            // 
            // lblKey3
            // 
            this.lblKey3.AutoSize = true;
            this.lblKey3.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 13.75F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblKey3.ForeColor = Color.DimGray;
            this.lblKey3.Location = new Point(15, 50);
            this.lblKey3.Name = "lblKey3";
            this.lblKey3.Size = new Size(254, 19);
            this.lblKey3.TabIndex = 5;
            this.lblKey3.Text = "lblKey3";
            // 
            // picKey3
            // 
            this.picKey3.Image = Resources.check_mark;
            this.picKey3.Location = new Point(4, 54);
            this.picKey3.Name = "picKey3";
            this.picKey3.Size = new Size(10, 10);
            this.picKey3.TabIndex = 4;
            this.picKey3.TabStop = false;
            // 
            // lblKey2
            // 
            this.lblKey2.AutoSize = true;
            this.lblKey2.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 13.75F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblKey2.ForeColor = Color.DimGray;
            this.lblKey2.Location = new Point(15, 27);
            this.lblKey2.Name = "lblKey2";
            this.lblKey2.Size = new Size(254, 19);
            this.lblKey2.TabIndex = 3;
            this.lblKey2.Text = "lblKey2";
            // 
            // picKey2
            // 
            this.picKey2.Image = Resources.check_mark;
            this.picKey2.Location = new Point(4, 31);
            this.picKey2.Name = "picKey2";
            this.picKey2.Size = new Size(10, 10);
            this.picKey2.TabIndex = 2;
            this.picKey2.TabStop = false;
            // 
            // lblKey1
            // 
            this.lblKey1.AutoSize = true;
            this.lblKey1.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 13.75F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblKey1.ForeColor = Color.DimGray;
            this.lblKey1.Location = new Point(15, 3);
            this.lblKey1.Name = "lblKey1";
            this.lblKey1.Size = new Size(254, 19);
            this.lblKey1.TabIndex = 1;
            this.lblKey1.Text = "lblKey1";
            // 
            // picKey1
            // 
            this.picKey1.Image = Resources.check_mark;
            this.picKey1.Location = new Point(4, 8);
            this.picKey1.Name = "picKey1";
            this.picKey1.Size = new Size(10, 10);
            this.picKey1.TabIndex = 0;
            this.picKey1.TabStop = false;
            // 
            // imgProduct
            // 
            this.imgProduct.BackColor = Color.White;
            this.imgProduct.BackgroundImageLayout = ImageLayout.Center;
            this.imgProduct.ImageLocation = Resources.str2;
            this.imgProduct.Location = new Point(18, 35);
            this.imgProduct.Name = "imgProduct";
            this.imgProduct.Size = new Size(90, 90);
            this.imgProduct.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgProduct.TabIndex = 45;
            this.imgProduct.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 14.75F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTitle.ForeColor = Color.DimGray;
            this.lblTitle.Location = new Point(179, 63);
            this.lblTitle.MaximumSize = new Size(440, 50);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(48, 20);
            this.lblTitle.TabIndex = 44;
            this.lblTitle.Text = "lblTitle";
            // 
            // lblKeybenefits
            // 
            this.lblKeybenefits.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblKeybenefits.AutoSize = true;
            this.lblKeybenefits.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblKeybenefits.ForeColor = Color.FromArgb(71, 142, 25);
            this.lblKeybenefits.Location = new Point(128, 33);
            this.lblKeybenefits.MaximumSize = new Size(440, 50);
            this.lblKeybenefits.Name = "lblKeybenefits";
            this.lblKeybenefits.Size = new Size(101, 20);
            this.lblKeybenefits.TabIndex = 43;
            this.lblKeybenefits.Text = "lblKeybenefits";
            // 
            // lblname
            // 
            this.lblname.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblname.AutoSize = true;
            this.lblname.Font = new Font(ElreTia.cGlobal.AppFontNormalRegular.FontFamily.Name, 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblname.Location = new Point(127, 5);
            this.lblname.MaximumSize = new Size(440, 50);
            this.lblname.Name = "lblname";
            this.lblname.Size = new Size(134, 28);
            this.lblname.TabIndex = 42;
            this.lblname.Text = "lblname";
            // 
            // cBtnInstall
            // 
            this.cBtnInstall.BackColor = Color.FromArgb(71, 142, 25);
            this.cBtnInstall.FlatStyle = FlatStyle.Flat;
            this.cBtnInstall.ForeColor = Color.White;
            this.cBtnInstall.Location = new Point(572, 71);
            this.cBtnInstall.Name = "cBtnInstall";
            this.cBtnInstall.Size = new Size(132, 41);
            this.cBtnInstall.TabIndex = 48;
            this.cBtnInstall.Text = "cBtnInstall";
            this.cBtnInstall.UseVisualStyleBackColor = false;
            this.cBtnInstall.Click += new System.EventHandler(this.cBtnInstall_Click);
            // 
            // bgwDownload
            // 
            this.bgwDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDownload_DoWork);
            this.bgwDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDownload_RunWorkerCompleted);
            // 
            // pProgressbar
            // 
            this.pProgressbar.BackColor = Color.FromArgb(141, 141, 141);
            this.pProgressbar.BorderStyle = BorderStyle.FixedSingle;
            this.pProgressbar.ForeColor = SystemColors.Highlight;
            this.pProgressbar.Location = new Point(573, 73);
            this.pProgressbar.Name = "pProgressbar";
            this.pProgressbar.Size = new Size(131, 38);
            this.pProgressbar.TabIndex = 49;
            this.pProgressbar.Value = 0F;
            this.pProgressbar.Visible = false;
            // 
            // ucProducts
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.cBtnInstall);
            this.Controls.Add(this.pnlPrivacyPolicy);
            this.Controls.Add(this.pnlKeybenifit);
            this.Controls.Add(this.imgProduct);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblKeybenefits);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.pProgressbar);
            this.Name = "ucProducts";
            this.Size = new Size(750, 163);
            this.pnlPrivacyPolicy.ResumeLayout(false);
            this.pnlPrivacyPolicy.PerformLayout();
            this.pnlKeybenifit.ResumeLayout(false);
            this.pnlKeybenifit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKey3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKey2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKey1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProduct)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
