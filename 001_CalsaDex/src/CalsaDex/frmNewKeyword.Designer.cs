using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ElreTia;
using Microsoft.VisualBasic;
using CalsaDex.lang;

namespace CalsaDex
{
    public partial class frmNewKeyword : Form
    {
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();

        public const int WM_NCLBUTTONDOWN = 0xa1;
        public const int HT_CAPTION = 0x2;

        private IContainer components;

        private cButton btnClose;
        private cMultiResButton btnBack;
        private PictureBox pbLine2;
        private PictureBox pbLine1;
        private PictureBox pbLine3;
        private cMultiResButton btnSave;
        private Panel pnlBackgroundMainTop;
        private ErrorProvider errProvider;
        private Panel pnlBackgroundMainBottom;
        private cComboBox cboCategories;
        private cTextBox txtComment;
        private cLabel lblComment;
        private cLabel lblKeyword;
        private cLabel lblCaption;
        private cTextBox txtKeyword;
        private Panel pnlBackgroundMain;
        private Label lblIdSecure;
        private PictureBox pbLogo;

        private cLogger logger;
        private ToolTip toolTip;

        private string dialogTitle;
        private string saveButtonTitle;

        private cDataGridView pvDetails;

        public bool bIsVault;

        private bool isInsertedInDB;
        private List<string> keywordList;

        private cUtility utility;

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (components != null)))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewKeyword));
            this.pbLine2 = new System.Windows.Forms.PictureBox();
            this.pbLine1 = new System.Windows.Forms.PictureBox();
            this.pbLine3 = new System.Windows.Forms.PictureBox();
            this.pnlBackgroundMainTop = new System.Windows.Forms.Panel();
            this.lblIdSecure = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.errProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlBackgroundMainBottom = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.cMultiResButton();
            this.btnBack = new System.Windows.Forms.cMultiResButton();
            this.pnlBackgroundMain = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.cLabel();
            this.txtKeyword = new System.Windows.Forms.cTextBox();
            this.txtComment = new System.Windows.Forms.cTextBox();
            this.lblComment = new System.Windows.Forms.cLabel();
            this.lblKeyword = new System.Windows.Forms.cLabel();
            this.cboCategories = new System.Windows.Forms.cComboBox();
            this.btnClose = new System.Windows.Forms.cButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine3)).BeginInit();
            this.pnlBackgroundMainTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).BeginInit();
            this.pnlBackgroundMainBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            this.pnlBackgroundMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            //
            //pbLine2
            //
            this.pbLine2.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pbLine2, "pbLine2");
            this.pbLine2.Name = "pbLine2";
            this.pbLine2.TabStop = false;
            //
            //pbLine1
            //
            this.pbLine1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pbLine1, "pbLine1");
            this.pbLine1.Name = "pbLine1";
            this.pbLine1.TabStop = false;
            //
            //pbLine3
            //
            this.pbLine3.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pbLine3, "pbLine3");
            this.pbLine3.Name = "pbLine3";
            this.pbLine3.TabStop = false;
            //
            //pnlBackgroundMainTop
            //
            this.pnlBackgroundMainTop.BackColor = System.Drawing.Color.FromArgb(20, 28, 38);
            this.pnlBackgroundMainTop.Controls.Add(this.lblIdSecure);
            this.pnlBackgroundMainTop.Controls.Add(this.pbLogo);
            resources.ApplyResources(this.pnlBackgroundMainTop, "pnlBackgroundMainTop");
            this.pnlBackgroundMainTop.Name = "pnlBackgroundMainTop";
            this.pnlBackgroundMainTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmNewKeyword_MouseDown);
            //
            //lblIdSecure
            //
            resources.ApplyResources(this.lblIdSecure, "lblIdSecure");
            this.lblIdSecure.BackColor = System.Drawing.Color.Transparent;
            this.lblIdSecure.ForeColor = System.Drawing.Color.White;
            this.lblIdSecure.Name = "lblIdSecure";
            //
            //pbLogo
            //
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Image = CalsaDex.Properties.Resources.aip_icon_small;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            //
            //errProvider
            //
            this.errProvider.ContainerControl = this;
            //
            //pnlBackgroundMainBottom
            //
            this.pnlBackgroundMainBottom.BackColor = System.Drawing.Color.White;
            this.pnlBackgroundMainBottom.BackgroundImage = CalsaDex.Properties.Resources.bottom_btn_bg;
            this.pnlBackgroundMainBottom.Controls.Add(this.btnSave);
            this.pnlBackgroundMainBottom.Controls.Add(this.btnBack);
            resources.ApplyResources(this.pnlBackgroundMainBottom, "pnlBackgroundMainBottom");
            this.pnlBackgroundMainBottom.Name = "pnlBackgroundMainBottom";
            //
            //btnSave
            //
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.DecreaseFontSizeAccordingToContent = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.DisabledFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnSave.DisabledIcon = null;
            this.btnSave.DownFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.DownForeColor = System.Drawing.Color.White;
            this.btnSave.DownIcon = null;
            this.btnSave.DownShiftToBottom = 0;
            this.btnSave.DownShiftToRight = 0;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.HoverFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.HoverForeColor = System.Drawing.Color.White;
            this.btnSave.HoverIcon = null;
            this.btnSave.IconLeft = 0F;
            this.btnSave.IconTop = 0F;
            this.btnSave.ImageContainsDisableImage = false;
            this.btnSave.LeftImage = CalsaDex.Properties.Resources.button_main_left;
            this.btnSave.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
            this.btnSave.MinimumFontSize = 7F;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.NormalForeColor = System.Drawing.Color.White;
            this.btnSave.NormalIcon = null;
            this.btnSave.RightImage = CalsaDex.Properties.Resources.button_main_right;
            this.btnSave.TabStop = false;
            this.btnSave.TextLeft = 0F;
            this.btnSave.TextTop = 4F;
            this.btnSave.ThreePartImage = true;
            this.btnSave.UseIconLeft = false;
            this.btnSave.UseIconTop = false;
            this.btnSave.UseTextLeft = false;
            this.btnSave.UseTextTop = true;
            this.btnSave.Click += new System.EventHandler(this.btnAdd_Click);
            //
            //btnBack
            //
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.DecreaseFontSizeAccordingToContent = true;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBack.DisabledFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.DisabledForeColor = System.Drawing.Color.White;
            this.btnBack.DisabledIcon = null;
            this.btnBack.DownFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.DownForeColor = System.Drawing.Color.White;
            this.btnBack.DownIcon = null;
            this.btnBack.DownShiftToBottom = 0;
            this.btnBack.DownShiftToRight = 0;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.HoverFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.HoverForeColor = System.Drawing.Color.White;
            this.btnBack.HoverIcon = null;
            this.btnBack.IconLeft = 0F;
            this.btnBack.IconTop = 0F;
            this.btnBack.ImageContainsDisableImage = false;
            this.btnBack.LeftImage = CalsaDex.Properties.Resources.back_main_left;
            this.btnBack.MiddleImage = CalsaDex.Properties.Resources.back_main_middle;
            this.btnBack.MinimumFontSize = 7F;
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.NormalForeColor = System.Drawing.Color.White;
            this.btnBack.NormalIcon = null;
            this.btnBack.RightImage = CalsaDex.Properties.Resources.back_main_right;
            this.btnBack.TabStop = false;
            this.btnBack.TextLeft = 0F;
            this.btnBack.TextTop = 2F;
            this.btnBack.ThreePartImage = true;
            this.btnBack.UseIconLeft = false;
            this.btnBack.UseIconTop = false;
            this.btnBack.UseTextLeft = false;
            this.btnBack.UseTextTop = false;
            this.btnBack.Click += new System.EventHandler(this.btnDone_Click);
            //
            //pnlBackgroundMain
            //
            this.pnlBackgroundMain.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            this.pnlBackgroundMain.Controls.Add(this.lblCaption);
            resources.ApplyResources(this.pnlBackgroundMain, "pnlBackgroundMain");
            this.pnlBackgroundMain.Name = "pnlBackgroundMain";
            //
            //lblCaption
            //
            this.lblCaption.AlternateFont = null;
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(25, 28, 32);
            this.lblCaption.MainFont = null;
            this.lblCaption.Name = "lblCaption";
            //
            //txtKeyword
            //
            this.txtKeyword.BackColor = System.Drawing.Color.FromArgb(254, 253, 225);
            resources.ApplyResources(this.txtKeyword, "txtKeyword");
            this.txtKeyword.ForeColor = System.Drawing.Color.Black;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.WatermarkBanner = "Enter a word or phrase";
            //
            //txtComment
            //
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.ForeColor = System.Drawing.Color.FromArgb(25, 25, 25);
            this.txtComment.Name = "txtComment";
            this.txtComment.WatermarkBanner = "Enter a word or phrase";
            //
            //lblComment
            //
            this.lblComment.AlternateFont = null;
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.ForeColor = System.Drawing.Color.FromArgb(25, 28, 32);
            this.lblComment.MainFont = null;
            this.lblComment.Name = "lblComment";
            //
            //lblKeyword
            //
            this.lblKeyword.AlternateFont = null;
            this.lblKeyword.AutoEllipsis = true;
            this.lblKeyword.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblKeyword, "lblKeyword");
            this.lblKeyword.ForeColor = System.Drawing.Color.FromArgb(25, 28, 32);
            this.lblKeyword.MainFont = null;
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.UseCompatibleTextRendering = true;
            //
            //cboCategories
            //
            this.cboCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCategories, "cboCategories");
            this.cboCategories.ForeColor = System.Drawing.Color.Black;
            this.cboCategories.FormattingEnabled = true;
            this.cboCategories.Name = "cboCategories";
            this.cboCategories.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            //
            //btnClose
            //
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(20, 28, 38);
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
            this.btnClose.DownImage = CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = CalsaDex.Properties.Resources.btn_CloseWithMin_n;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            //
            //frmNewKeyword
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pbLine1);
            this.Controls.Add(this.pnlBackgroundMainBottom);
            this.Controls.Add(this.pnlBackgroundMain);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.cboCategories);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbLine2);
            this.Controls.Add(this.pnlBackgroundMainTop);
            this.Controls.Add(this.pbLine3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmNewKeyword";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmNewKeyword_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbLine2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLine3)).EndInit();
            this.pnlBackgroundMainTop.ResumeLayout(false);
            this.pnlBackgroundMainTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider)).EndInit();
            this.pnlBackgroundMainBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            this.pnlBackgroundMain.ResumeLayout(false);
            this.pnlBackgroundMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public string DialogTitle
        {
            get { return dialogTitle; }
            set { dialogTitle = value; }
        }

        public string SaveButtonTitle
        {
            get { return saveButtonTitle; }
            set { saveButtonTitle = value; }
        }

        public cDataGridView PvDetails
        {
            get { return pvDetails; }
            set { pvDetails = value; }
        }

        public bool IsInsertedInDB
        {
            get { return isInsertedInDB; }
            set { isInsertedInDB = value; }
        }

        private void InitializeLogger()
        {
            logger.Logging = cGlobal.Logging;
            logger.Area = cGlobal.GetProductName();
            logger.ClassName = "frmNewKeyword";
            LoadLanguageStrings();
        }

        public frmNewKeyword()
        {
            components = null;

            logger = new cLogger();
            toolTip = new ToolTip();

            dialogTitle = cResourceManager.LoadString("strDictionaryDesignation");
            saveButtonTitle = cResourceManager.LoadString("strSaveButton");

            pvDetails = null;

            isInsertedInDB = true;
            keywordList = null;

            utility = null;

            bIsVault = true;

            InitializeComponent();

            setFonts();
            this.Text = string.Format(cResourceManager.LoadString("strCheckAreaLabelFormat"),
                cGlobal.GetProductName());
            StartPosition = FormStartPosition.CenterScreen;

            Form form = this;
            utility = new cUtility(form);
            InitializeLogger();
            InitToolTips();

            if (!(cGlobal.MainForm == null))
            {
                if (!cGlobal.MainForm.IsDisposed)
                {
                    ShowInTaskbar = false;
                }
            }

            keywordList = new List<string>();
        }
    }
}
