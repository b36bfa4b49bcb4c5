/*
 * Shows the registration window, where a user types or pastes a product key, checks the key
 * locally, and then activates it online on a BackgroundWorker so the window keeps responding.
 * OnSubmitClicked can be reached by the Submit button or by Enter in the key box. It rejects empty
 * or locally invalid keys and passes the trimmed key to backgroundWorkerActivate_DoWork. That
 * method calls oArmadilloHelper.ActivateOnline. On success it installs the key, records it through
 * cGlobal.SetRegistryValue and restarts the program. On failure it turns the result into localized
 * text through GetActivationMessege and shows it through the Show* helpers, which are invoked via
 * UIThread. The constructor must run InitializeComponent before setFonts and the text loading, and
 * oArmadilloHelper is assigned only at its end.
 */
using System;
using ElreTia;
using System.Windows.Forms;
using System.ComponentModel;
using CalsaDex.lang;

namespace CalsaDex
{
    /// <summary>
    /// The form has no border, so its edge is painted in frmRegistration_Paint. The close button
    /// and the Done button both report DialogResult.Abort to whoever showed the form.
    /// </summary>
    public class frmRegistration : Form
    {
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;

        /// <summary>
        /// The logger's Logging flag, Area and ClassName are set in SetStruct. Every catch block in
        /// the form writes through it.
        /// </summary>
        private ElreTia.cLogger oLogger = new ElreTia.cLogger();

        /// <summary>
        /// The tooltip is configured in SetToolTips and attached to btnSubmit and btnDone only.
        /// </summary>
        private ToolTip ttip = new ToolTip();
        private cUtility oUtility = null;
        /// <summary>
        /// This stays null until the last line of the constructor. OnSubmitClicked uses it on the
        /// UI thread, and backgroundWorkerActivate_DoWork uses the same instance on the worker
        /// thread.
        /// </summary>
        private ElreTia.cArmadilloHelper oArmadilloHelper = null;
        
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This is the standard designer disposal. It disposes the components container, which
        /// holds the ErrorProvider, and then lets Form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the controls and wires their events. Enter in txtRegKey submits, and Enter in
        /// txtUserEmail moves focus to the key box. Both text boxes filter characters through
        /// cGlobal.CheckForEmailPress. The Validating event of txtRegKey shows the ErrorProvider
        /// icon, and backgroundWorkerActivate runs the activation. Text set here from resources is
        /// overwritten afterwards by the constructor with cResourceManager strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistration));
            this.picTopStrip = new System.Windows.Forms.PictureBox();
            this.picRightStrip = new System.Windows.Forms.PictureBox();
            this.errorPrvdrCommon = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlSubTop = new System.Windows.Forms.Panel();
            this.lnkPaste = new System.Windows.Forms.LinkLabel();
            this.txtRegKey = new System.Windows.Forms.cTextBox();
            this.btnSubmit = new System.Windows.Forms.cMultiResButton();
            this.lblTopPanelInfo = new System.Windows.Forms.cLabel();
            this.txtUserEmail = new System.Windows.Forms.cTextBox();
            this.lblUserEmail = new System.Windows.Forms.cLabel();
            this.pnlWhiteMain = new System.Windows.Forms.Panel();
            this.lnkHaveAKey = new System.Windows.Forms.LinkLabel();
            this.picBlueKeyIcon = new System.Windows.Forms.PictureBox();
            this.lblHaveAKey = new System.Windows.Forms.cLabel();
            this.lblOneTimePayment = new System.Windows.Forms.cLabel();
            this.pnlBlackHead = new CustomPanel();
            this.picGurrantee = new System.Windows.Forms.PictureBox();
            this.lblFullPaymentGurrantyText = new System.Windows.Forms.cLabel();
            this.lblHeadTilte = new System.Windows.Forms.cLabel();
            this.btnPurchase = new System.Windows.Forms.cMultiResButton();
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.lblProduceDescription = new System.Windows.Forms.cLabel();
            this.lblCopyrightMsg = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.backgroundWorkerActivate = new System.ComponentModel.BackgroundWorker();
            this.picBottomStrip = new System.Windows.Forms.PictureBox();
            this.btn_Minimize = new System.Windows.Forms.cButton();
            this.btnDone = new System.Windows.Forms.cButton();
            this.lblFormTitle = new System.Windows.Forms.cLabel();
            this.lblFooter = new System.Windows.Forms.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picTopStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRightStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPrvdrCommon)).BeginInit();
            this.pnlSubTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSubmit)).BeginInit();
            this.pnlWhiteMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBlueKeyIcon)).BeginInit();
            this.pnlBlackHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGurrantee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPurchase)).BeginInit();
            this.pnlHeading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBottomStrip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
            this.SuspendLayout();
            // 
            // picTopStrip
            // 
            this.picTopStrip.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picTopStrip, "picTopStrip");
            this.picTopStrip.Name = "picTopStrip";
            this.picTopStrip.TabStop = false;
            // 
            // picRightStrip
            // 
            this.picRightStrip.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picRightStrip, "picRightStrip");
            this.picRightStrip.Name = "picRightStrip";
            this.picRightStrip.TabStop = false;
            // 
            // errorPrvdrCommon
            // 
            this.errorPrvdrCommon.ContainerControl = this;
            // 
            // pnlSubTop
            // 
            this.pnlSubTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pnlSubTop.Controls.Add(this.lnkPaste);
            this.pnlSubTop.Controls.Add(this.txtRegKey);
            this.pnlSubTop.Controls.Add(this.btnSubmit);
            this.pnlSubTop.Controls.Add(this.lblTopPanelInfo);
            this.pnlSubTop.Controls.Add(this.txtUserEmail);
            this.pnlSubTop.Controls.Add(this.lblUserEmail);
            resources.ApplyResources(this.pnlSubTop, "pnlSubTop");
            this.pnlSubTop.Name = "pnlSubTop";
            // 
            // lnkPaste
            // 
            resources.ApplyResources(this.lnkPaste, "lnkPaste");
            this.lnkPaste.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkPaste.Name = "lnkPaste";
            this.lnkPaste.TabStop = true;
            this.lnkPaste.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPaste_LinkClicked);
            // 
            // txtRegKey
            // 
            resources.ApplyResources(this.txtRegKey, "txtRegKey");
            this.txtRegKey.ForeColor = System.Drawing.Color.Black;
            this.txtRegKey.Name = "txtRegKey";
            this.txtRegKey.WatermarkBanner = global::CalsaDex.Properties.Resources.str2;
            this.txtRegKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegKey_KeyDown);
            this.txtRegKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegKey_KeyPress);
            this.txtRegKey.Validating += new System.ComponentModel.CancelEventHandler(this.txtRegKey_Validating);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.DecreaseFontSizeAccordingToContent = true;
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSubmit.DisabledFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnSubmit.DisabledIcon = null;
            this.btnSubmit.DownFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.DownForeColor = System.Drawing.Color.Black;
            this.btnSubmit.DownIcon = null;
            this.btnSubmit.DownShiftToBottom = 0;
            this.btnSubmit.DownShiftToRight = 0;
            resources.ApplyResources(this.btnSubmit, "btnSubmit");
            this.btnSubmit.ForeColor = System.Drawing.Color.Black;
            this.btnSubmit.HoverFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.HoverForeColor = System.Drawing.Color.Black;
            this.btnSubmit.HoverIcon = null;
            this.btnSubmit.IconLeft = 0F;
            this.btnSubmit.IconTop = 0F;
            this.btnSubmit.ImageContainsDisableImage = false;
            this.btnSubmit.LeftImage = global::CalsaDex.Properties.Resources.gray_btn_left;
            this.btnSubmit.MiddleImage = global::CalsaDex.Properties.Resources.gray_btn_middle;
            this.btnSubmit.MinimumFontSize = 7F;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormalFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.NormalForeColor = System.Drawing.Color.Black;
            this.btnSubmit.NormalIcon = null;
            this.btnSubmit.RightImage = global::CalsaDex.Properties.Resources.gray_btn_right;
            this.btnSubmit.TabStop = false;
            this.btnSubmit.TextLeft = 0F;
            this.btnSubmit.TextTop = 2F;
            this.btnSubmit.ThreePartImage = true;
            this.btnSubmit.UseIconLeft = false;
            this.btnSubmit.UseIconTop = false;
            this.btnSubmit.UseTextLeft = false;
            this.btnSubmit.UseTextTop = false;
            this.btnSubmit.Click += new System.EventHandler(this.OnSubmitClicked);
            // 
            // lblTopPanelInfo
            // 
            this.lblTopPanelInfo.AlternateFont = null;
            resources.ApplyResources(this.lblTopPanelInfo, "lblTopPanelInfo");
            this.lblTopPanelInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblTopPanelInfo.ForeColor = System.Drawing.Color.Black;
            this.lblTopPanelInfo.MainFont = null;
            this.lblTopPanelInfo.Name = "lblTopPanelInfo";
            // 
            // txtUserEmail
            // 
            resources.ApplyResources(this.txtUserEmail, "txtUserEmail");
            this.txtUserEmail.Name = "txtUserEmail";
            this.txtUserEmail.WatermarkBanner = global::CalsaDex.Properties.Resources.str2;
            this.txtUserEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserEmail_KeyDown);
            this.txtUserEmail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnEmailKeyPress);
            this.txtUserEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtUserEmail_Validating);
            // 
            // lblUserEmail
            // 
            this.lblUserEmail.AlternateFont = null;
            resources.ApplyResources(this.lblUserEmail, "lblUserEmail");
            this.lblUserEmail.ForeColor = System.Drawing.Color.Black;
            this.lblUserEmail.MainFont = null;
            this.lblUserEmail.Name = "lblUserEmail";
            // 
            // pnlWhiteMain
            // 
            this.pnlWhiteMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            resources.ApplyResources(this.pnlWhiteMain, "pnlWhiteMain");
            this.pnlWhiteMain.Controls.Add(this.lnkHaveAKey);
            this.pnlWhiteMain.Controls.Add(this.picBlueKeyIcon);
            this.pnlWhiteMain.Controls.Add(this.lblHaveAKey);
            this.pnlWhiteMain.Controls.Add(this.lblOneTimePayment);
            this.pnlWhiteMain.Controls.Add(this.pnlBlackHead);
            this.pnlWhiteMain.Controls.Add(this.pnlSubTop);
            this.pnlWhiteMain.Controls.Add(this.btnPurchase);
            this.pnlWhiteMain.Name = "pnlWhiteMain";
            // 
            // lnkHaveAKey
            // 
            this.lnkHaveAKey.AutoEllipsis = true;
            resources.ApplyResources(this.lnkHaveAKey, "lnkHaveAKey");
            this.lnkHaveAKey.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkHaveAKey.Name = "lnkHaveAKey";
            this.lnkHaveAKey.TabStop = true;
            this.lnkHaveAKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHaveAKey_LinkClicked);
            // 
            // picBlueKeyIcon
            // 
            this.picBlueKeyIcon.BackgroundImage = global::CalsaDex.Properties.Resources.icon_lock_key;
            resources.ApplyResources(this.picBlueKeyIcon, "picBlueKeyIcon");
            this.picBlueKeyIcon.Name = "picBlueKeyIcon";
            this.picBlueKeyIcon.TabStop = false;
            // 
            // lblHaveAKey
            // 
            this.lblHaveAKey.AlternateFont = null;
            this.lblHaveAKey.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblHaveAKey, "lblHaveAKey");
            this.lblHaveAKey.ForeColor = System.Drawing.Color.Black;
            this.lblHaveAKey.MainFont = null;
            this.lblHaveAKey.Name = "lblHaveAKey";
            // 
            // lblOneTimePayment
            // 
            this.lblOneTimePayment.AlternateFont = null;
            this.lblOneTimePayment.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblOneTimePayment, "lblOneTimePayment");
            this.lblOneTimePayment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(81)))), ((int)(((byte)(0)))));
            this.lblOneTimePayment.MainFont = null;
            this.lblOneTimePayment.Name = "lblOneTimePayment";
            // 
            // pnlBlackHead
            // 
            this.pnlBlackHead.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pnlBlackHead.BackColor2 = System.Drawing.Color.Empty;
            this.pnlBlackHead.Controls.Add(this.picGurrantee);
            this.pnlBlackHead.Controls.Add(this.lblFullPaymentGurrantyText);
            this.pnlBlackHead.Controls.Add(this.lblHeadTilte);
            resources.ApplyResources(this.pnlBlackHead, "pnlBlackHead");
            this.pnlBlackHead.Name = "pnlBlackHead";
            // 
            // picGurrantee
            // 
            this.picGurrantee.BackgroundImage = global::CalsaDex.Properties.Resources._30daysguarenty;
            resources.ApplyResources(this.picGurrantee, "picGurrantee");
            this.picGurrantee.Name = "picGurrantee";
            this.picGurrantee.TabStop = false;
            // 
            // lblFullPaymentGurrantyText
            // 
            this.lblFullPaymentGurrantyText.AlternateFont = null;
            this.lblFullPaymentGurrantyText.AutoEllipsis = true;
            this.lblFullPaymentGurrantyText.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFullPaymentGurrantyText, "lblFullPaymentGurrantyText");
            this.lblFullPaymentGurrantyText.ForeColor = System.Drawing.Color.Black;
            this.lblFullPaymentGurrantyText.MainFont = null;
            this.lblFullPaymentGurrantyText.Name = "lblFullPaymentGurrantyText";
            this.lblFullPaymentGurrantyText.Click += new System.EventHandler(this.lblFullPaymentGurrantyText_Click);
            // 
            // lblHeadTilte
            // 
            this.lblHeadTilte.AlternateFont = null;
            resources.ApplyResources(this.lblHeadTilte, "lblHeadTilte");
            this.lblHeadTilte.BackColor = System.Drawing.Color.Transparent;
            this.lblHeadTilte.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(81)))), ((int)(((byte)(0)))));
            this.lblHeadTilte.MainFont = null;
            this.lblHeadTilte.Name = "lblHeadTilte";
            // 
            // btnPurchase
            // 
            this.btnPurchase.BackColor = System.Drawing.Color.Transparent;
            this.btnPurchase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPurchase.DecreaseFontSizeAccordingToContent = true;
            this.btnPurchase.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPurchase.DisabledFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPurchase.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnPurchase.DisabledIcon = null;
            this.btnPurchase.DownFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPurchase.DownForeColor = System.Drawing.Color.White;
            this.btnPurchase.DownIcon = null;
            this.btnPurchase.DownShiftToBottom = 0;
            this.btnPurchase.DownShiftToRight = 0;
            resources.ApplyResources(this.btnPurchase, "btnPurchase");
            this.btnPurchase.ForeColor = System.Drawing.Color.White;
            this.btnPurchase.HoverFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPurchase.HoverForeColor = System.Drawing.Color.White;
            this.btnPurchase.HoverIcon = null;
            this.btnPurchase.IconLeft = 12F;
            this.btnPurchase.IconTop = 0F;
            this.btnPurchase.ImageContainsDisableImage = false;
            this.btnPurchase.LeftImage = global::CalsaDex.Properties.Resources.purchse_btn_left;
            this.btnPurchase.MiddleImage = global::CalsaDex.Properties.Resources.purchse_btn_middle;
            this.btnPurchase.MinimumFontSize = 7F;
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.NormalFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPurchase.NormalForeColor = System.Drawing.Color.White;
            this.btnPurchase.NormalIcon = null;
            this.btnPurchase.RightImage = global::CalsaDex.Properties.Resources.purchse_btn_right;
            this.btnPurchase.TabStop = false;
            this.btnPurchase.TextLeft = 26F;
            this.btnPurchase.TextTop = 2F;
            this.btnPurchase.ThreePartImage = true;
            this.btnPurchase.UseIconLeft = false;
            this.btnPurchase.UseIconTop = false;
            this.btnPurchase.UseTextLeft = false;
            this.btnPurchase.UseTextTop = false;
            this.btnPurchase.Click += new System.EventHandler(this.OnPurchaseClicked);
            // 
            // pnlHeading
            // 
            this.pnlHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(31)))), ((int)(((byte)(44)))));
            this.pnlHeading.Controls.Add(this.lblProduceDescription);
            this.pnlHeading.Controls.Add(this.lblCopyrightMsg);
            this.pnlHeading.Controls.Add(this.picLogo);
            resources.ApplyResources(this.pnlHeading, "pnlHeading");
            this.pnlHeading.Name = "pnlHeading";
            // 
            // lblProduceDescription
            // 
            this.lblProduceDescription.AlternateFont = null;
            this.lblProduceDescription.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblProduceDescription, "lblProduceDescription");
            this.lblProduceDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(170)))), ((int)(((byte)(181)))));
            this.lblProduceDescription.MainFont = null;
            this.lblProduceDescription.Name = "lblProduceDescription";
            // 
            // lblCopyrightMsg
            // 
            resources.ApplyResources(this.lblCopyrightMsg, "lblCopyrightMsg");
            this.lblCopyrightMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(58)))), ((int)(((byte)(61)))));
            this.lblCopyrightMsg.Name = "lblCopyrightMsg";
            // 
            // picLogo
            // 
            this.picLogo.Image = global::CalsaDex.Properties.Resources.moneyback_logo_48;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            // 
            // backgroundWorkerActivate
            // 
            this.backgroundWorkerActivate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerActivate_DoWork);
            // 
            // picBottomStrip
            // 
            this.picBottomStrip.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picBottomStrip, "picBottomStrip");
            this.picBottomStrip.Name = "picBottomStrip";
            this.picBottomStrip.TabStop = false;
            // 
            // btn_Minimize
            // 
            this.btn_Minimize.BackColor = System.Drawing.Color.Transparent;
            this.btn_Minimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Minimize.DecreaseFontSizeAccordingToContent = true;
            this.btn_Minimize.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Minimize.DisabledFont = null;
            this.btn_Minimize.DisabledForeColor = System.Drawing.Color.Empty;
            this.btn_Minimize.DisabledIcon = null;
            this.btn_Minimize.DisabledImage = null;
            this.btn_Minimize.DownFont = null;
            this.btn_Minimize.DownForeColor = System.Drawing.Color.Empty;
            this.btn_Minimize.DownIcon = null;
            this.btn_Minimize.DownImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btn_Minimize.HoverFont = null;
            this.btn_Minimize.HoverForeColor = System.Drawing.Color.Empty;
            this.btn_Minimize.HoverIcon = null;
            this.btn_Minimize.HoverImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btn_Minimize.IconLeft = 0F;
            this.btn_Minimize.IconTop = 0F;
            resources.ApplyResources(this.btn_Minimize, "btn_Minimize");
            this.btn_Minimize.MinimumFontSize = 7F;
            this.btn_Minimize.Name = "btn_Minimize";
            this.btn_Minimize.NormalFont = null;
            this.btn_Minimize.NormalForeColor = System.Drawing.Color.Empty;
            this.btn_Minimize.NormalIcon = null;
            this.btn_Minimize.NormalImage = global::CalsaDex.Properties.Resources.close_btn;
            this.btn_Minimize.TabStop = false;
            this.btn_Minimize.TextLeft = 0F;
            this.btn_Minimize.TextTop = 0F;
            this.btn_Minimize.UseIconLeft = false;
            this.btn_Minimize.UseIconTop = false;
            this.btn_Minimize.UseTextLeft = false;
            this.btn_Minimize.UseTextTop = false;
            this.btn_Minimize.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDone
            // 
            this.btnDone.BackColor = System.Drawing.Color.Transparent;
            this.btnDone.DecreaseFontSizeAccordingToContent = true;
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDone.DisabledFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.btnDone.DisabledIcon = null;
            this.btnDone.DisabledImage = global::CalsaDex.Properties.Resources.btn_bigblue_dis;
            this.btnDone.DownFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.DownForeColor = System.Drawing.Color.Black;
            this.btnDone.DownIcon = null;
            this.btnDone.DownImage = global::CalsaDex.Properties.Resources.btn_gray_d;
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.ForeColor = System.Drawing.Color.Black;
            this.btnDone.HoverFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.HoverForeColor = System.Drawing.Color.Black;
            this.btnDone.HoverIcon = null;
            this.btnDone.HoverImage = global::CalsaDex.Properties.Resources.btn_gray_h;
            this.btnDone.IconLeft = 0F;
            this.btnDone.IconTop = 0F;
            this.btnDone.MinimumFontSize = 7F;
            this.btnDone.Name = "btnDone";
            this.btnDone.NormalFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.NormalForeColor = System.Drawing.Color.Black;
            this.btnDone.NormalIcon = null;
            this.btnDone.NormalImage = global::CalsaDex.Properties.Resources.btn_gray_n;
            this.btnDone.TabStop = false;
            this.btnDone.TextLeft = 0F;
            this.btnDone.TextTop = 0F;
            this.btnDone.UseIconLeft = false;
            this.btnDone.UseIconTop = false;
            this.btnDone.UseTextLeft = false;
            this.btnDone.UseTextTop = false;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AlternateFont = null;
            this.lblFormTitle.AutoEllipsis = true;
            this.lblFormTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFormTitle, "lblFormTitle");
            this.lblFormTitle.ForeColor = System.Drawing.Color.Black;
            this.lblFormTitle.MainFont = null;
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.UseCompatibleTextRendering = true;
            this.lblFormTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblFormTitle_MouseDown);
            // 
            // lblFooter
            // 
            this.lblFooter.AlternateFont = null;
            resources.ApplyResources(this.lblFooter, "lblFooter");
            this.lblFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(81)))), ((int)(((byte)(90)))));
            this.lblFooter.MainFont = null;
            this.lblFooter.Name = "lblFooter";
            // 
            // frmRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.picBottomStrip);
            this.Controls.Add(this.btn_Minimize);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.lblFormTitle);
            this.Controls.Add(this.pnlHeading);
            this.Controls.Add(this.pnlWhiteMain);
            this.Controls.Add(this.lblFooter);
            this.Controls.Add(this.picTopStrip);
            this.Controls.Add(this.picRightStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRegistration";
            this.Load += new System.EventHandler(this.frmRegistration_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmRegistration_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.picTopStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRightStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPrvdrCommon)).EndInit();
            this.pnlSubTop.ResumeLayout(false);
            this.pnlSubTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSubmit)).EndInit();
            this.pnlWhiteMain.ResumeLayout(false);
            this.pnlWhiteMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBlueKeyIcon)).EndInit();
            this.pnlBlackHead.ResumeLayout(false);
            this.pnlBlackHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGurrantee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPurchase)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBottomStrip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code
        
        
        
        private System.Windows.Forms.cLabel lblFormTitle;
        private System.Windows.Forms.cButton btnDone;
        private System.Windows.Forms.Label lblCopyrightMsg;
        private System.Windows.Forms.cButton btn_Minimize;
        private System.Windows.Forms.cMultiResButton btnPurchase;
        
        
        
        private System.Windows.Forms.PictureBox picTopStrip;
        
        private System.Windows.Forms.PictureBox picRightStrip;
        
        private System.Windows.Forms.PictureBox picLogo;
        
        private System.Windows.Forms.cLabel lblOneTimePayment;
        private System.Windows.Forms.cLabel lblHaveAKey;
        private System.Windows.Forms.ErrorProvider errorPrvdrCommon;
        
        private System.Windows.Forms.Panel pnlSubTop;
        /// <summary>
        /// This box holds the registration key. Its text is trimmed only in OnSubmitClicked and
        /// ValidateTextBox, not when the user types or pastes.
        /// </summary>
        private System.Windows.Forms.cTextBox txtRegKey;
        private System.Windows.Forms.cTextBox txtUserEmail;
        private System.Windows.Forms.cLabel lblUserEmail;
        private System.Windows.Forms.Panel pnlWhiteMain;
        private System.Windows.Forms.cMultiResButton btnSubmit;
        private CustomPanel pnlBlackHead;
        /// <summary>
        /// Only DoWork is wired for this worker. No completion handler exists, so every outcome is
        /// reported from inside DoWork itself.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerActivate;
        
        
        private System.Windows.Forms.PictureBox picBottomStrip;
        
        private System.Windows.Forms.PictureBox picGurrantee;
        
        private System.Windows.Forms.cLabel lblHeadTilte;
        private System.Windows.Forms.cLabel lblTopPanelInfo;
        
        private System.Windows.Forms.PictureBox picBlueKeyIcon;
        private System.Windows.Forms.LinkLabel lnkHaveAKey;
        private System.Windows.Forms.LinkLabel lnkPaste;
        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.cLabel lblProduceDescription;
        private System.Windows.Forms.cLabel lblFullPaymentGurrantyText;
        private System.Windows.Forms.cLabel lblFooter;
        
        #region Def
	        #region Dllimports
		        #region User32
	
	                [System.Runtime.InteropServices.DllImport("User32.dll")]
	                public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
	
			        [System.Runtime.InteropServices.DllImport("User32.dll")]
			        public static extern bool ReleaseCapture();
		        #endregion
	        #endregion
        /// <summary>
        /// The order of steps matters. Controls must exist before setFonts and the Text assignments
        /// touch them, and SetStruct must run before anything logs.
        /// </summary>
        public frmRegistration()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // setFonts may also swap picLogo for a language-specific image, so it has to run after
            // InitializeComponent has assigned the default logo.
            setFonts();
            this.lblFormTitle.Text = lang.cResourceManager.LoadString("lblFormTitle");
            // The localized FormTitle string is used as a format pattern, and the product name
            // fills its {0}.
            this.Text = string.Format(lang.cResourceManager.LoadString("FormTitle"), ElreTia.cGlobal.GetProductName());
            this.StartPosition = FormStartPosition.CenterScreen;

            this.lblFooter.Text = ElreTia.cGlobal.GetCopyrightInformation() + "  " + string.Format(lang.cResourceManager.LoadString("ProductName"), ElreTia.cGlobal.GetProductName());
            this.lblHeadTilte.Text = lang.cResourceManager.LoadString("FullPaymentMessageBold");
            this.lblFullPaymentGurrantyText.Text = lang.cResourceManager.LoadString("FullPaymentMessage");
            this.lblOneTimePayment.Text = lang.cResourceManager.LoadString("OneTimePayment");
            this.lblHaveAKey.Text = lang.cResourceManager.LoadString("lblHaveAKey");
            this.lblProduceDescription.Text = lang.cResourceManager.LoadString("ProductDescription");
            this.btnSubmit.Text = lang.cResourceManager.LoadString("Submit");
            this.btnPurchase.Text = lang.cResourceManager.LoadString("btnPurchase");
            this.lnkHaveAKey.Text = lang.cResourceManager.LoadString("HaveAKey");
            this.lnkPaste.Text = lang.cResourceManager.LoadString("PasteFromClipBoard");
            this.lblTopPanelInfo.Text = lang.cResourceManager.LoadString("lblTopPanelInfo");
            
            System.Windows.Forms.Form FormReference = this;
            oUtility = new cUtility(FormReference);

            SetStruct();

            // When a wizard form exists and has not been disposed, this form stays out of the
            // taskbar. If frmWizard is null or disposed, the default ShowInTaskbar setting is
            // kept.
            if (cGlobal.frmWizard != null)
            {
                if (!cGlobal.frmWizard.IsDisposed)
                {
                    this.ShowInTaskbar = false;
                }
            }
            // This is created last. A submit can only happen after the form is shown, so the field
            // is set by then.
            oArmadilloHelper = new ElreTia.cArmadilloHelper();
        }

        #endregion

        #region Functions
        /// <summary>
        /// Configures the logger from global settings and then sets up the tooltips. It is called
        /// once from the constructor.
        /// </summary>
        private void SetStruct()
        {
            oLogger.Logging = ElreTia.cGlobal.Logging;
            oLogger.Area = ElreTia.cGlobal.GetProductName();
            oLogger.ClassName = "frmRegistration";
            SetToolTips();
        }

        /// <summary>
        /// The balloon tooltips appear after 100 ms and stay for 5 s. The ShowAlways setting lets
        /// them appear even when the form is not the active window.
        /// </summary>
        private void SetToolTips()
        {
            ttip.AutoPopDelay = 5000;
            ttip.InitialDelay = 100;
            ttip.ReshowDelay = 500;
            ttip.IsBalloon = true;
            ttip.ShowAlways = true;
            // The ttSubmit text is a format pattern that receives the product name. The ttDone
            // text is used as it is.
            ttip.SetToolTip(btnSubmit, string.Format(lang.cResourceManager.LoadString("ttSubmit"), ElreTia.cGlobal.GetProductName()));
            ttip.SetToolTip(btnDone, lang.cResourceManager.LoadString("ttDone"));
        }

        public void setFonts()
        {
            // Any exception is swallowed. The fonts assigned before the failing line stay, and the
            // rest keep their designer values.
            try
            {
                this.lblHeadTilte.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                this.lblFullPaymentGurrantyText.Font = ElreTia.cGlobal.gfntSegoeUI11;
                this.lblTopPanelInfo.Font = ElreTia.cGlobal.AppFontNormalBold;
                this.txtRegKey.Font = ElreTia.cGlobal.AppFontMoreBiggerRegular;
                this.btnSubmit.SetButtonFont(ElreTia.cGlobal.AppFont13pxSemibold);
                this.lnkPaste.Font = ElreTia.cGlobal.AppFontSmallRegular;
                this.lblOneTimePayment.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                this.lblHaveAKey.Font = ElreTia.cGlobal.AppFontSmallRegular;
                this.btnPurchase.SetButtonFont(ElreTia.cGlobal.AppFontMoreBiggerBold);
                this.lnkHaveAKey.Font = ElreTia.cGlobal.AppFontSmallRegular;
                this.lblProduceDescription.Font = ElreTia.cGlobal.AppFontSmallRegular;
                this.lblFormTitle.Font = ElreTia.cGlobal.AppFontUKTitleSemiBold;

                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    // The abbreviation is lower-cased so that, for example, "DE" and "de" take the
                    // same branches.
                    string strLang = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    // Every non-English language first gets AppFontBigBold for the title and the
                    // one-time-payment label. A language with no branch below, such as one not
                    // listed, keeps those two fonts and the default logo.
                    if (strLang != "en")
                    {
                        this.lblFormTitle.Font = ElreTia.cGlobal.AppFontBigBold;
                        this.lblOneTimePayment.Font = ElreTia.cGlobal.AppFontBigBold;

                        if (strLang == "fr")
                            this.lblOneTimePayment.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                        if (strLang == "de")
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                        if (strLang == "da")
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;
                        if (strLang == "es" || strLang == "fr")
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontUKTitleSemiBold;
                        if (strLang == "fi")
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;
                        if (strLang == "nb")
                        {
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;
                            // The smaller guarantee-text font is used only when
                            // cGlobal.isOSEnglishLanguage() returns false. The same rule applies
                            // to sv, pt and ru below.
                            if (!cGlobal.isOSEnglishLanguage())
                                this.lblFullPaymentGurrantyText.Font = ElreTia.cGlobal.AppFont10pxRegular;
                        }
                        if (strLang == "sv")
                        {
                            if (!cGlobal.isOSEnglishLanguage())
                                this.lblFullPaymentGurrantyText.Font = ElreTia.cGlobal.AppFont10pxRegular;
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;
                        }
                        if (strLang == "it")
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;
                        if (strLang == "nl")
                        {
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                            this.lblOneTimePayment.Font = ElreTia.cGlobal.AppFontBigBold;
                        }
                        if (strLang == "ja")
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontBigBold;
                        if (strLang == "pt")
                        {
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontMoreBigBold;
                            if (!cGlobal.isOSEnglishLanguage())
                                this.lblFullPaymentGurrantyText.Font = ElreTia.cGlobal.AppFont10pxRegular;
                        }
                        if (strLang == "ru")
                        {
                            this.lblOneTimePayment.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                            this.lblFormTitle.Font = ElreTia.cGlobal.AppFontBigBold;
                            if (!cGlobal.isOSEnglishLanguage())
                                this.lblFullPaymentGurrantyText.Font = ElreTia.cGlobal.AppFont10pxRegular;
                        }

                        // This swaps the header logo for a localized image. Languages without a
                        // case here keep the default moneyback_logo_48 image from
                        // InitializeComponent.
                        switch (strLang)
                        {
                            case "da":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_danish;
                                    break;
                                }
                            case "nl":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_nl;
                                    break;
                                }
                            case "it":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_italian;
                                    break;
                                }
                            case "fr":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_fr;
                                    break;
                                }
                            case "de":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_german;
                                    break;
                                }
                            case "nb":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_Norweign;
                                    break;
                                }
                            case "pt":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_pt_br;
                                    break;
                                }
                            case "ja":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_japanese;
                                    break;
                                }
                            case "es":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_spanish;
                                    break;
                                }
                            case "sv":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_swedish;
                                    break;
                                }
                            case "fi":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_finnish;
                                    break;
                                }
                            case "ru":
                                {
                                    this.picLogo.Image = CalsaDex.Properties.Resources.moneyback_logo_48_russian;
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetSkinOnMap()
        {
            System.Drawing.Drawing2D.GraphicsPath aGP = new System.Drawing.Drawing2D.GraphicsPath();
            aGP.StartFigure();
            aGP.AddArc(new System.Drawing.Rectangle(0, 0, 8, 8), 180, 90);
            aGP.AddLine(35, 0, this.Width - 8, 0);
            aGP.AddArc(new System.Drawing.Rectangle(this.Width - 8, 0, 8, 8), -90, 90);
            aGP.AddLine(this.Width, 10, this.Width, this.Height - 8);
            aGP.AddArc(new System.Drawing.Rectangle(this.Width - 9, this.Height - 8, 8, 8), 1, 90);
            aGP.AddLine(this.Width - 10, this.Height, 8, this.Height);
            aGP.AddArc(new System.Drawing.Rectangle(1, this.Height - 8, 8, 8), 90, 90);
            aGP.CloseFigure();
            this.Region = new System.Drawing.Region(aGP);
            System.Drawing.SolidBrush aSB = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Pen aPen = new System.Drawing.Pen(aSB, 4);
            aPen.Dispose();
            aGP.Dispose();
        }

        #endregion

        #region Button Clicked Function

        // Cloase Button Clicked
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it. The caller receives
            // Abort, the same value btnDone_Click returns.
            this.DialogResult = DialogResult.Abort;
        }

        // Submit BUtton Clicked
        private void OnSubmitClicked(object sender, EventArgs e)
        {
            try
            {
                // The key is trimmed, so leading or trailing spaces from a paste are dropped
                // before the checks and before it is handed to the worker.
                string strTextBoxValue = this.txtRegKey.Text.Trim();
                // check whether Registration text box is empty or not
                if (string.IsNullOrEmpty(strTextBoxValue))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("RegCodeEmptyMsg"), ElreTia.cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return;
                }

                // This is a local check, with an empty first argument and false as the third. Only
                // keys that pass it reach the online activation.
                if (!oArmadilloHelper.IsValidKey(string.Empty, strTextBoxValue, false))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("RegCodeInValidMsg"), ElreTia.cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    return;
                }

                // The key travels as the first element of a string array, which DoWork unpacks. If
                // a second submit arrives while the worker is still busy, RunWorkerAsync throws,
                // and the catch below logs the error.
                backgroundWorkerActivate.RunWorkerAsync(new string[] { strTextBoxValue });
            }
            catch (Exception ex)
            {
                // The log entry is tagged "SaveData" rather than the method name, so search the
                // logs for that tag.
                oLogger.WriteLog(string.Format("{0}::SaveData - {1}", this.Name, ex.Message));
            }
        }

        // Done button
        private void btnDone_Click(object sender, EventArgs e)
        {
            // Clicking Done closes the form with the same Abort result as the close button, so a
            // caller cannot tell the two apart.
            this.DialogResult = DialogResult.Abort;
        }

        // Command button - purchase
        private void OnPurchaseClicked(object sender, EventArgs e)
        {
            try
            {
                // Process.Start with a URL hands it to the shell, which normally opens the default
                // browser. The URL is built from cGlobal.Pn2wMTs2jp plus the purchase page path.
                System.Diagnostics.Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, "/purchase.php"));
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("OnPurchaseClicked", ex.Message);
            }
        }

        #endregion

        private void lblFormTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        // onKeyPress To Chech valied only email
        private void OnEmailKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // When CheckForEmailPress returns true, the character is marked handled, so it never
            // reaches the box. The key box below uses the same filter.
            if (cGlobal.CheckForEmailPress(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtRegKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (cGlobal.CheckForEmailPress(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        // Enter in the key box submits the key
        private void txtRegKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Focus moves to the button before submitting, so txtRegKey's Validating event runs
            // and its error icon updates before OnSubmitClicked reads the text.
            if (e.KeyCode == Keys.Return)
            {
                btnSubmit.Focus();
                this.OnSubmitClicked(sender, e);
            }
        }

        private void txtUserEmail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the email box only moves to the key box and never submits.
                txtRegKey.Focus();
            }
        }

        private void txtUserEmail_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txtRegKey_Validating(object sender, CancelEventArgs e)
        {
            // The bool result is ignored and e.Cancel is never set, so focus always leaves the
            // box. An empty key only shows the ErrorProvider icon with the RegCodeRequiredMsg
            // text.
            ValidateTextBox((TextBox)sender, lang.cResourceManager.LoadString("RegCodeRequiredMsg"));
        }

        /// <summary>
        /// Returns false and sets the error icon when the trimmed text is empty, so "   " counts as
        /// empty. Otherwise it returns true and clears the icon by setting an empty error string.
        /// </summary>
        private bool ValidateTextBox(TextBox txtBox, string strErrMsg)
        {
            bool bIsValid = true;
            string strValue = txtBox.Text.Trim();
            if (string.IsNullOrEmpty(strValue))
            {
                bIsValid = false;
                errorPrvdrCommon.SetError(txtBox, strErrMsg);
            }
            else
            {
                errorPrvdrCommon.SetError(txtBox, string.Empty);
            }
            return bIsValid;
        }

        #region others Function

        private void WriteRegistrationInRegistry(ref ElreTia.cArmadilloHelper oArmadilloHelper)
        {
            try
            {
                string strRegistryPath = string.Format(@"SOFTWARE\{0}\{1}\Reg", ElreTia.cGlobal.GetCompanyName(), ElreTia.cGlobal.GetProductName());
                string registryKeyName = "Key_142b2dc802aa11e58b9c0800200c9a66";
                // this is the data we will encrypt and write to the registry
                string registryKeyValue = string.Empty;

                // create an instance of the EncryptString, the PassString
                // is the key to encrypting and decripting
                ElreTia.cEncrypt encryptionHelper = new ElreTia.cEncrypt();
                // this is the unecrypted data to write
                encryptionHelper.Data = string.Format("RegDate={0},Days={1}", DateTime.Now.ToShortDateString(), ElreTia.cGlobal.cRegDetails.DaysLeft.ToString());
                encryptionHelper.Password = registryKeyName;
                // encrypt the data
                registryKeyValue = encryptionHelper.Encrypt();

                var withBlock = Microsoft.Win32.Registry.CurrentUser;
                Microsoft.Win32.RegistryKey RK = withBlock.OpenSubKey(strRegistryPath);

                if (RK != null)
                {
                    if (RK.GetValue(registryKeyName) != null)
                    {
                        RK.SetValue(registryKeyName, registryKeyValue);
                    }
                    else
                    {
                        Microsoft.Win32.RegistryKey subkey = withBlock.CreateSubKey(strRegistryPath);
                        if (subkey != null)
                        {
                            subkey.SetValue(registryKeyName, registryKeyValue);
                            subkey.Close();
                        }
                        subkey = null;
                    }
                    RK.Close();
                }
                RK = null;

                // Indicate that Registartion is now done
                Microsoft.Win32.RegistryKey RegKeyForRegistarion = withBlock.OpenSubKey(strRegistryPath, true);
                if (RegKeyForRegistarion != null)
                {
                    if (RegKeyForRegistarion.GetValue("IsRegistered") != null)
                    {
                        RegKeyForRegistarion.SetValue("IsRegistered", 1);
                    }
                }
                RegKeyForRegistarion = null;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("WriteRegistrationInRegistry", ex.Message);
            }
        }
        //Created this seperate function to avoid Invoke and BeginInvoke Exception
        private void ShowRegisteredDialog()
        {
            // RegistrationDoneMsg is a format pattern that receives the product name. Like the
            // next three helpers, it is called from the worker thread through UIThread with this
            // form as the owner.
            cMessageBox.Show(string.Format(lang.cResourceManager.LoadString("RegistrationDoneMsg"), ElreTia.cGlobal.GetProductName()), ElreTia.cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
        }
        //Created this seperate function to avoid Invoke and BeginInvoke Exception
        private void ShowKeyInutilizedDialog()
        {
            cMessageBox.Show(lang.cResourceManager.LoadString("KeyIsAlreadyUsed"), ElreTia.cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
        }
        //Created this seperate function to avoid Invoke and BeginInvoke Exception
        private void ShowKeyNetworkIssueDialog()
        {
            cMessageBox.Show(lang.cResourceManager.LoadString("RegistrationFailAppln"), ElreTia.cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
        }
        //Created this seperate function to avoid Invoke and BeginInvoke Exception
        private void ShowActivationMessage(string strMessage)
        {
            cMessageBox.Show(strMessage, ElreTia.cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
        }



        /// <summary>
        /// to display message box based on the activation 
        /// keys output.
        /// </summary>
        /// <param name="oMsg">takes input activation output message</param>
        /// <returns></returns>
        public string GetActivationMessege(ElreTia.cEnums.ACTIVATION_MESSAGES oMsg)
        {
            // strAMessage and bShowMsgBox are assigned but never returned. Only strErrMsg is
            // returned.
            string strAMessage = string.Empty;
            string strErrMsg = string.Empty;
            bool bShowMsgBox = true;

            try
            {
                // Only some cases load a localized string; every other case, and any value that
                // matches no case, returns an empty string. For example,
                // KEY_CANT_RUN_WITH_THIS_PLATFORM returns the KeyCantRunOnHardware text, while
                // KEY_IS_BLACKLISTED_DONT_RUN_AGAIN returns "".
                switch (oMsg)
                {
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ACTIVATION_MESSAGE_ALREADY_ACTIVATED:
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ACTIVATION_MESSAGE_NOT_ACTIVATED:
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.IS_ACTIVATED:
                        {
                            bShowMsgBox = true;
                            strAMessage = string.Empty;
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_BAD_DONT_RUN_AGAIN:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("NotAValidKeyMsg");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_BAD_RUN_AGAIN_LATER:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("KeyBadCheckYourNetwork");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_BAD_RUN_AGAIN_NOW:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("RegistrationFail");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_CANT_RUN_WITH_THIS_OPTION:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("RegistrationFail");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_CANT_RUN_WITH_THIS_PLATFORM:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("KeyCantRunOnHardware");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_ENTERED_MATCHES_DIRECTORY:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_ENTERED_MATCHES_KEYVALUE:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("KeyBadCheckYourNetwork");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_ENTERED_MATCHES_KEYVALUE_DETAILS_CHANGED:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("KeyBadCheckYourNetwork");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_BLACKLISTED_DONT_RUN_AGAIN:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_EXPIRED_ITS_OVER:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_EXPIRED_RUN_AGAIN:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_IN_USE_ITS_OVER:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_IN_USE_RUN_AGAIN:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_IN_USE_WAIT_FOR_EXPIRED:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("RegistrationFailAppln");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_MODIFIED:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_NOT_INSTALLED_INET_BUSY:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_NOT_INSTALLED_RUN_AGAIN_EXCEEDED_LIMIT:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_NOT_INSTALLED_RUN_AGAIN_LATER:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ERR_CAN_UPGRADE:
                        {
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ERR_CANCEL:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("NotAValidKeyMsg");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ERR_HW_CHANGED:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("RegistrationFail");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ERR_NET_CANT_CONNECT:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("RegistrationFail");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ERR_NET_INIT:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("RegistrationFail");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.ERR_SUCCESS:
                        {
                            strErrMsg = lang.cResourceManager.LoadString("RegistrationFail");
                            break;
                        }

                }

            }

            catch (Exception)
            {
            }

            // The caller passes this text straight to ShowActivationMessage.
            return strErrMsg;
        }
        #endregion

        private void frmRegistration_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Focus starts on the Submit button rather than a text box, so neither box's
                // Validating event fires until the user enters the box and leaves it.
                this.ActiveControl = btnSubmit;
            }
            catch (Exception)
            {
            }
        }

        // paint event of the form
        private void frmRegistration_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The form has FormBorderStyle.None, so its border comes only from this call on every
            // repaint.
            cGlobal.DrawFormBorder(this, e);
        }

        private void lblFullPaymentGurrantyText_Click(object sender, EventArgs e)
        {
        }

        private void lnkHaveAKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // This is the same purchase page as OnPurchaseClicked, with the query e=1 added.
                System.Diagnostics.Process.Start(ElreTia.cGlobal.BuildUrl(ElreTia.cGlobal.Pn2wMTs2jp, "/purchase.php?e=1"));
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("lnkHaveAKey_Click", ex.Message);

            }
        }

        // End of lnkHaveAKey_Click


        private void lnkPaste_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This replaces the box's contents with the clipboard text. When the clipboard holds
            // no text, Clipboard.GetText returns an empty string and the box is cleared.
            txtRegKey.Text = System.Windows.Forms.Clipboard.GetText();
        }


        /// <summary>
        /// Spin a back ground thread to activate a key of stand alone product
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        ///     The logic is that the activation API takes long that will supend the main thread 
        ///     and hence HW is given op an Abnormal program termination. 
        /// </remarks>
        private void backgroundWorkerActivate_DoWork(object sender, DoWorkEventArgs e)
        {
            // OnSubmitClicked always passes a one-element array whose only item is the trimmed
            // key.
            string[] strvalueCollection = (string[])e.Argument;
            string strRegKey = strvalueCollection[0];
            IntPtr pHandle = IntPtr.Zero;
            // The window handle is read through UIThread rather than directly from the worker
            // thread. It is then passed to HourGlass and to ActivateOnline.
            this.UIThread(delegate { pHandle = this.Handle; });
            // The using block shows the wait cursor and turns it off again on every exit path,
            // including the early return and a caught exception.
            using (new HourGlass(ref pHandle))
            {
                // OnSubmitClicked already rejects empty keys, so this branch is reached only if
                // the worker is started with an empty key some other way.
                if (string.IsNullOrEmpty(strRegKey))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("KeyNotProvaidedMsg"), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    txtRegKey.Focus();
                    return;
                }

                try
                {
                    ElreTia.cEnums.eKeyActionToTake actiontotake = ElreTia.cEnums.eKeyActionToTake.KEY_RESERVED;
                    int nExpireTime_Ret = 0;
                    int dwWinErr = 0;
                    int dwCanActivate;
                    // The result drives the branches below: 1 means activation can proceed, 0 goes
                    // to the install-without-activation path, and any other value matches no
                    // branch, so the worker just ends. actiontotake, the expiry time and the
                    // Windows error code come back through out parameters.
                    dwCanActivate = oArmadilloHelper.ActivateOnline(strRegKey, pHandle, 33, ElreTia.cEnums.eVerificationTime.Register, out actiontotake, out nExpireTime_Ret, out dwWinErr);

                    oLogger.WriteLog("actiontotake = " + Convert.ToString(actiontotake));

                    if (dwCanActivate == 1)
                    {
                        // Even with dwCanActivate equal to 1, the key is installed only when
                        // IsKeyAllowedToRegister accepts actiontotake. Otherwise the user sees a
                        // message built from it.
                        if (oArmadilloHelper.IsKeyAllowedToRegister(actiontotake))
                        {
                            // On this path the last argument is true. The dwCanActivate == 0 path
                            // calls InstallKey with false.
                            bool install = oArmadilloHelper.InstallKey(string.Empty, strRegKey, true, true);
                            if (install == true)
                            {
                                // Save RegKey value to Registery
                                ElreTia.cGlobal.SetRegistryValue(ElreTia.cGlobal.REGSTR_KEY, strRegKey, Microsoft.Win32.RegistryValueKind.String);
                                // Only this successful path resets the installed-days value to 0.
                                ElreTia.cGlobal.SetRegistryValue(ElreTia.cGlobal.REGSTR_KEYINSTALLEDDAYS, 0, Microsoft.Win32.RegistryValueKind.DWord);

                                System.Action action = delegate
                                      {    ShowRegisteredDialog();                                            };
                                // The registered flag is written after this UIThread call returns,
                                // and the restart happens after that.
                                this.UIThread(action);
                                // Indicate that the software is Registered to avoid registration at every time 
                                ElreTia.cGlobal.SetRegistryValue(ElreTia.cGlobal.REGSTR_ISREGISTERED, 1, Microsoft.Win32.RegistryValueKind.DWord);

                                // Relaunch ourselves
                                System.Diagnostics.Process.Start(Application.ExecutablePath);
                                // Application.Exit asks the message loops to close. The sleep
                                // keeps the worker thread alive for 2 s while that happens. The
                                // new instance has already been started on the line above.
                                Application.Exit();
                                System.Threading.Thread.Sleep(2000);
                            }
                            else
                            {
                                // If InstallKey fails but the helper reports the license as not
                                // expired, the software is still marked registered and restarted,
                                // this time through Environment.Exit(1).
                                if (!oArmadilloHelper.Expired())
                                {
                                    ElreTia.cGlobal.SetRegistryValue(ElreTia.cGlobal.REGSTR_ISREGISTERED, 1, Microsoft.Win32.RegistryValueKind.DWord);
                                    System.Diagnostics.Process.Start(Application.ExecutablePath);
                                    Application.Exit();
                                    Environment.Exit(1);
                                }
                                else
                                {
                                    System.Action action = delegate
                                        { ShowKeyNetworkIssueDialog();                                            };
                                    this.UIThread(action);
                                }
                            }
                        }
                        else
                        {
                            //Show message box
                            ElreTia.cEnums.ACTIVATION_MESSAGES oMsg;


                            // This converts by number. The integer value of actiontotake is parsed
                            // as an ACTIVATION_MESSAGES value, so the two enums must keep matching
                            // numbers. A number with no named member still parses, and
                            // GetActivationMessege then returns "".
                            oMsg = (ElreTia.cEnums.ACTIVATION_MESSAGES)Enum.Parse(typeof(ElreTia.cEnums.ACTIVATION_MESSAGES), ((int)actiontotake).ToString());
                            string strMessege = GetActivationMessege(oMsg);

                            // For KEY_BAD_EXPIRE_IT, an installation that is already registered
                            // and not expired gets the "key already used" text instead of the
                            // mapped message.
                            if (actiontotake == ElreTia.cEnums.eKeyActionToTake.KEY_BAD_EXPIRE_IT)
                            {
                                if (oArmadilloHelper.IsRegistered() && !oArmadilloHelper.Expired())
                                {
                                    System.Action action = delegate
                                        { ShowKeyInutilizedDialog();                                            };
                                    this.UIThread(action);
                                }
                                else
                                {
                                    System.Action action = delegate
                                        { ShowActivationMessage(strMessege);                                            };
                                    this.UIThread(action);
                                }
                            }
                            else
                            {
                                System.Action action = delegate
                                   {  ShowActivationMessage(strMessege);                                        };
                                this.UIThread(action);
                            }

                        }
                    }
                    else if (dwCanActivate == 0)
                    {

                        // Here the key is installed with false as the last argument. On success
                        // only the key and the registered flag are written, and the program
                        // restarts with exit code -1.
                        bool install = oArmadilloHelper.InstallKey(string.Empty, strRegKey, true, false);
                        if (install == true)
                        {
                            // Save RegKey value to Registery
                            ElreTia.cGlobal.SetRegistryValue(ElreTia.cGlobal.REGSTR_KEY, strRegKey, Microsoft.Win32.RegistryValueKind.String);

                            // Indicate that the software is Registered to avoid registration at every time 
                            ElreTia.cGlobal.SetRegistryValue(ElreTia.cGlobal.REGSTR_ISREGISTERED, 1, Microsoft.Win32.RegistryValueKind.DWord);

                            // Relaunch ourselves
                            System.Diagnostics.Process.Start(Application.ExecutablePath);
                            Application.Exit();
                            Environment.Exit(-1);
                        }
                        else
                        {
                            // Expiry is checked on a newly created helper, not on
                            // oArmadilloHelper.
                            ElreTia.cArmadilloHelper oArm = new ElreTia.cArmadilloHelper();

                            if (!oArm.Expired())
                            {
                                // Indicate that the software is Registered to avoid registration at every time 
                                ElreTia.cGlobal.SetRegistryValue(ElreTia.cGlobal.REGSTR_ISREGISTERED, 1, Microsoft.Win32.RegistryValueKind.DWord);

                                // Relaunch ourselves
                                System.Diagnostics.Process.Start(Application.ExecutablePath);
                                Application.Exit();
                                Environment.Exit(-1);
                            }
                            else
                            {
                                System.Action action = delegate
                                {    ShowKeyNetworkIssueDialog();                                    };
                                this.UIThread(action);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This logs only. The user sees no message, and the HourGlass using block
                    // still turns the cursor back off.
                    oLogger.WriteLog("backgroundWorkerActivate_DoWork", ex.Message);
                }
            }
        }
        #region Hour Glass
        /// <summary>
        /// Toggles the application-wide wait cursor. Creating an instance turns it on, and Dispose
        /// turns it off, which is why it is used in a using block.
        /// </summary>
        public class HourGlass : IDisposable
        {
            [System.Runtime.InteropServices.DllImport("User32.dll")]
            private static extern System.IntPtr SendMessage(System.IntPtr p0, int p1, System.IntPtr p2, System.IntPtr p3);
            /// <summary>
            /// This handle is static, so every instance shares the last handle given to the ref
            /// constructor. The parameterless constructor keeps whatever handle an earlier instance
            /// stored.
            /// </summary>
            private static System.IntPtr FormHandle = System.IntPtr.Zero;
            public HourGlass()
            {
                Enabled = true;
            }

            /// <summary>
            /// The handle is passed by ref but only read. It is copied into the shared static field
            /// before the cursor is switched on.
            /// </summary>
            public HourGlass(ref IntPtr Handle)
            {
                FormHandle = Handle;
                Enabled = true;
            }

            public void Dispose()
            {
                Enabled = false;
            }

            /// <summary>
            /// The property reads and writes Application.UseWaitCursor directly, so it reflects any
            /// other code that changes that setting.
            /// </summary>
            public static bool Enabled
            {
                get { return System.Windows.Forms.Application.UseWaitCursor; }
                set
                {
                    // When the value is unchanged, the method returns early, so no message is sent
                    // and nested or repeated sets do nothing.
                    if (value == System.Windows.Forms.Application.UseWaitCursor)
                        return;
                    System.Windows.Forms.Application.UseWaitCursor = value;

                    // After changing UseWaitCursor, it sends message 0x20 to the stored form
                    // handle with a last argument of 1. When FormHandle is still IntPtr.Zero, the
                    // target is a zero handle.
                    SendMessage(FormHandle, 0x20, FormHandle, (IntPtr)1);
                }
            }
        }

        #endregion
    }
}
