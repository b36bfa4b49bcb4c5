using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.VisualBasic;

namespace CalsaDex
{
	
	public partial class frmPersonalInformationWizard : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPersonalInformationWizard));
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pbUpperBackground = new System.Windows.Forms.PictureBox();
            this.Error_DataManger = new System.Windows.Forms.ErrorProvider(this.components);
            this.pbBackground = new System.Windows.Forms.PictureBox();
            this.pbRedBar = new System.Windows.Forms.PictureBox();
            this.pbTopLeftImage = new System.Windows.Forms.PictureBox();
            this.pbTopRightImage = new System.Windows.Forms.PictureBox();
            this.pnlTopPanel = new System.Windows.Forms.Panel();
            this.lblAlert = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this._tbrControlBar = new System.Windows.Forms.PictureBox();
            this._lblTabTitle = new System.Windows.Forms.cLabel();
            this.pbNavigationPanel = new System.Windows.Forms.PictureBox();
            this.btnNext = new System.Windows.Forms.cNavigateButton();
            this.btnBack = new System.Windows.Forms.cNavigateButton();
            this.btnClose = new System.Windows.Forms.cNavigateButton();
            this.TabControl = new System.Windows.Forms.cTab();
            this.tbPersonalData = new System.Windows.Forms.TabPage();
            this.cpPersonalData = new CustomPanel();
            this.txtComDepartment = new System.Windows.Forms.cTextBox();
            this.lbLastName = new System.Windows.Forms.cLabel();
            this.lbTitle = new System.Windows.Forms.cLabel();
            this.lbCompany = new System.Windows.Forms.cLabel();
            this.tbFirstName = new System.Windows.Forms.cTextBox();
            this.pnlPDataNavigatePanel = new System.Windows.Forms.Panel();
            this.lnkDeleteAllData = new System.Windows.Forms.LinkLabel();
            this.pbDataNavigatePanel = new System.Windows.Forms.PictureBox();
            this.btnPDataNext = new System.Windows.Forms.cMultiResButton();
            this.lblContactInfoFillButton = new System.Windows.Forms.cLabel();
            this.tbpEmailAccount = new System.Windows.Forms.TabPage();
            this.cpEmail = new CustomPanel();
            this.lblCreateContactTip = new System.Windows.Forms.cLabel();
            this.lblEmailSubFolderTip = new System.Windows.Forms.cLabel();
            this.txtCreateContactFrom = new System.Windows.Forms.cTextBox();
            this.lbEmailAccount = new System.Windows.Forms.cLabel();
            this.txtEmailAccount = new System.Windows.Forms.cTextBox();
            this.pnlEmailNavigatePanel = new System.Windows.Forms.Panel();
            this.btnEmailAccountBack = new System.Windows.Forms.cMultiResButton();
            this.PictureBox11 = new System.Windows.Forms.PictureBox();
            this.PictureBox10 = new System.Windows.Forms.PictureBox();
            this.btnEmailAccountAction = new System.Windows.Forms.cButton();
            this.btnEmailAccountNext = new System.Windows.Forms.cMultiResButton();
            this.btnkCreateDefaultSubFolder = new System.Windows.Forms.LinkLabel();
            this.lblCreateFolderTip = new System.Windows.Forms.cLabel();
            this.tbWorkFlow = new System.Windows.Forms.TabPage();
            this.cpWorkFlow = new CustomPanel();
            this.btnAddWorkFlow = new System.Windows.Forms.cMultiResButton();
            this.lblWorkFlowLearnMore = new System.Windows.Forms.cLabel();
            this.lblWorkFlowDetailLink = new System.Windows.Forms.cLinkLabel();
            this.cbWorkFlowMailTemplate = new System.Windows.Forms.cComboBox();
            this.pnlEmailSubFolder = new System.Windows.Forms.Panel();
            this.txtSubFolderPreview = new System.Windows.Forms.cTextBox();
            this.lbSubFolder = new System.Windows.Forms.cLabel();
            this.dgCategoryTable = new System.Windows.Forms.cDataGridView();
            this.txtSubFolderName = new System.Windows.Forms.cTextBox();
            this.chkAutoIgnore = new System.Windows.Forms.cCheckBox();
            this.pnlWorkFlowNavigatePanel = new System.Windows.Forms.Panel();
            this.PictureBox12 = new System.Windows.Forms.PictureBox();
            this.PictureBox13 = new System.Windows.Forms.PictureBox();
            this.lnkRemoveTemplateSetting = new System.Windows.Forms.LinkLabel();
            this.btnWorkFlowBack = new System.Windows.Forms.cMultiResButton();
            this.Label1 = new System.Windows.Forms.cLabel();
            this.btnDeleteAllData = new System.Windows.Forms.cButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbUpperBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Error_DataManger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTopLeftImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTopRightImage)).BeginInit();
            this.pnlTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tbrControlBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNavigationPanel)).BeginInit();
            this.pbNavigationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.TabControl.SuspendLayout();
            this.tbPersonalData.SuspendLayout();
            this.cpPersonalData.SuspendLayout();
            this.pnlPDataNavigatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDataNavigatePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPDataNext)).BeginInit();
            this.tbpEmailAccount.SuspendLayout();
            this.cpEmail.SuspendLayout();
            this.pnlEmailNavigatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailAccountBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailAccountAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailAccountNext)).BeginInit();
            this.tbWorkFlow.SuspendLayout();
            this.cpWorkFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddWorkFlow)).BeginInit();
            this.pnlEmailSubFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCategoryTable)).BeginInit();
            this.pnlWorkFlowNavigatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkFlowBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAllData)).BeginInit();
            this.SuspendLayout();
            //
            //pbUpperBackground
            //
            this.pbUpperBackground.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.pbUpperBackground, "pbUpperBackground");
            this.pbUpperBackground.Name = "pbUpperBackground";
            this.pbUpperBackground.TabStop = false;
            //
            //Error_DataManger
            //
            this.Error_DataManger.ContainerControl = this;
            //
            //pbBackground
            //
            this.pbBackground.BackgroundImage = global::CalsaDex.Properties.Resources.PVWizard_Top_left;
            resources.ApplyResources(this.pbBackground, "pbBackground");
            this.pbBackground.Name = "pbBackground";
            this.pbBackground.TabStop = false;
            //
            //pbRedBar
            //
            this.pbRedBar.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.pbRedBar, "pbRedBar");
            this.pbRedBar.Name = "pbRedBar";
            this.pbRedBar.TabStop = false;
            //
            //pbTopLeftImage
            //
            this.pbTopLeftImage.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.pbTopLeftImage, "pbTopLeftImage");
            this.pbTopLeftImage.Name = "pbTopLeftImage";
            this.pbTopLeftImage.TabStop = false;
            //
            //pbTopRightImage
            //
            this.pbTopRightImage.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.pbTopRightImage, "pbTopRightImage");
            this.pbTopRightImage.Name = "pbTopRightImage";
            this.pbTopRightImage.TabStop = false;
            //
            //pnlTopPanel
            //
            this.pnlTopPanel.BackColor = System.Drawing.Color.FromArgb(20, 28, 38);
            this.pnlTopPanel.Controls.Add(this.lblAlert);
            this.pnlTopPanel.Controls.Add(this.pbLogo);
            this.pnlTopPanel.Controls.Add(this._tbrControlBar);
            this.pnlTopPanel.Controls.Add(this._lblTabTitle);
            resources.ApplyResources(this.pnlTopPanel, "pnlTopPanel");
            this.pnlTopPanel.Name = "pnlTopPanel";
            //
            //lblAlert
            //
            resources.ApplyResources(this.lblAlert, "lblAlert");
            this.lblAlert.BackColor = System.Drawing.Color.Transparent;
            this.lblAlert.ForeColor = System.Drawing.Color.White;
            this.lblAlert.Name = "lblAlert";
            //
            //pbLogo
            //
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbLogo, "pbLogo");
            this.pbLogo.Image = global::CalsaDex.Properties.Resources.aip_icon_small;
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.TabStop = false;
            //
            //_tbrControlBar
            //
            this._tbrControlBar.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this._tbrControlBar, "_tbrControlBar");
            this._tbrControlBar.Name = "_tbrControlBar";
            this._tbrControlBar.TabStop = false;
            //
            //_lblTabTitle
            //
            this._lblTabTitle.AlternateFont = null;
            resources.ApplyResources(this._lblTabTitle, "_lblTabTitle");
            this._lblTabTitle.BackColor = System.Drawing.Color.Transparent;
            this._lblTabTitle.ForeColor = System.Drawing.Color.White;
            this._lblTabTitle.MainFont = null;
            this._lblTabTitle.Name = "_lblTabTitle";
            //
            //pbNavigationPanel
            //
            this.pbNavigationPanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pbNavigationPanel, "pbNavigationPanel");
            this.pbNavigationPanel.Controls.Add(this.btnNext);
            this.pbNavigationPanel.Controls.Add(this.btnBack);
            this.pbNavigationPanel.Controls.Add(this.btnClose);
            this.pbNavigationPanel.Image = global::CalsaDex.Properties.Resources.nag_step_bg;
            this.pbNavigationPanel.Name = "pbNavigationPanel";
            this.pbNavigationPanel.TabStop = false;
            //
            //btnNext
            //
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.CaptionLeft = 42;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.DecreaseFontSizeAccordingToContent = true;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DisabledForeColor = System.Drawing.Color.FromArgb(125, 125, 125);
            this.btnNext.DisabledImage = global::CalsaDex.Properties.Resources.nag_step1_disable;
            this.btnNext.DownForeColor = System.Drawing.Color.Empty;
            this.btnNext.DownImage = null;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btnNext.GroupName = null;
            this.btnNext.HoverForeColor = System.Drawing.Color.Empty;
            this.btnNext.HoverImage = null;
            this.btnNext.IconImage = null;
            this.btnNext.IconLeft = 0;
            this.btnNext.IconNormalImage = null;
            this.btnNext.IconSelectedImage = null;
            this.btnNext.IconTop = 0;
            this.btnNext.MinimumFontSize = 7f;
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalFont = new System.Drawing.Font("Tahoma", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.NormalForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btnNext.NormalImage = global::CalsaDex.Properties.Resources.nag_step1_disable;
            this.btnNext.Selected = false;
            this.btnNext.SelectedFont = new System.Drawing.Font("Tahoma", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.SelectedForeColor = System.Drawing.Color.Black;
            this.btnNext.SelectedImage = global::CalsaDex.Properties.Resources.nag_step1_enable;
            this.btnNext.TabStop = false;
            this.btnNext.UseCaptionLeft = true;
            this.btnNext.UseIcon = false;
            //
            //btnBack
            //
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.CaptionLeft = 42;
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.DecreaseFontSizeAccordingToContent = true;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBack.DisabledForeColor = System.Drawing.Color.Red;
            this.btnBack.DisabledImage = global::CalsaDex.Properties.Resources.nag_step2_disable;
            this.btnBack.DownForeColor = System.Drawing.Color.Yellow;
            this.btnBack.DownImage = null;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btnBack.GroupName = null;
            this.btnBack.HoverForeColor = System.Drawing.Color.Blue;
            this.btnBack.HoverImage = null;
            this.btnBack.IconImage = null;
            this.btnBack.IconLeft = 0;
            this.btnBack.IconNormalImage = null;
            this.btnBack.IconSelectedImage = null;
            this.btnBack.IconTop = 0;
            this.btnBack.MinimumFontSize = 7f;
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalFont = new System.Drawing.Font("Tahoma", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.NormalForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btnBack.NormalImage = global::CalsaDex.Properties.Resources.nag_step2_disable;
            this.btnBack.Selected = false;
            this.btnBack.SelectedFont = new System.Drawing.Font("Tahoma", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.SelectedForeColor = System.Drawing.Color.Black;
            this.btnBack.SelectedImage = global::CalsaDex.Properties.Resources.nag_step2_enable;
            this.btnBack.TabStop = false;
            this.btnBack.UseCaptionLeft = true;
            this.btnBack.UseIcon = false;
            //
            //btnClose
            //
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.CaptionLeft = 42;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledForeColor = System.Drawing.Color.FromArgb(125, 125, 125);
            this.btnClose.DisabledImage = global::CalsaDex.Properties.Resources.nag_step3_disable;
            this.btnClose.DownForeColor = System.Drawing.Color.Empty;
            this.btnClose.DownImage = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btnClose.GroupName = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverImage = null;
            this.btnClose.IconImage = null;
            this.btnClose.IconLeft = 0;
            this.btnClose.IconNormalImage = null;
            this.btnClose.IconSelectedImage = null;
            this.btnClose.IconTop = 0;
            this.btnClose.MinimumFontSize = 7f;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = new System.Drawing.Font("Tahoma", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.NormalForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.btnClose.NormalImage = global::CalsaDex.Properties.Resources.nag_step3_disable;
            this.btnClose.Selected = false;
            this.btnClose.SelectedFont = new System.Drawing.Font("Tahoma", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.SelectedForeColor = System.Drawing.Color.Black;
            this.btnClose.SelectedImage = global::CalsaDex.Properties.Resources.nag_step3_enable;
            this.btnClose.TabStop = false;
            this.btnClose.UseCaptionLeft = true;
            this.btnClose.UseIcon = false;
            //
            //TabControl
            //
            this.TabControl.Controls.Add(this.tbPersonalData);
            this.TabControl.Controls.Add(this.tbpEmailAccount);
            this.TabControl.Controls.Add(this.tbWorkFlow);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            //
            //tbPersonalData
            //
            this.tbPersonalData.BackColor = System.Drawing.Color.White;
            this.tbPersonalData.Controls.Add(this.cpPersonalData);
            this.tbPersonalData.Controls.Add(this.pnlPDataNavigatePanel);
            this.tbPersonalData.Controls.Add(this.lblContactInfoFillButton);
            resources.ApplyResources(this.tbPersonalData, "tbPersonalData");
            this.tbPersonalData.Name = "tbPersonalData";
            //
            //cpPersonalData
            //
            this.cpPersonalData.BorderColor = System.Drawing.Color.Transparent;
            this.cpPersonalData.BorderWidth = 0;
            this.cpPersonalData.Controls.Add(this.txtComDepartment);
            this.cpPersonalData.Controls.Add(this.lbLastName);
            this.cpPersonalData.Controls.Add(this.lbTitle);
            this.cpPersonalData.Controls.Add(this.lbCompany);
            this.cpPersonalData.Controls.Add(this.tbFirstName);
            this.cpPersonalData.Curvature = 3;
            resources.ApplyResources(this.cpPersonalData, "cpPersonalData");
            this.cpPersonalData.Name = "cpPersonalData";
            this.cpPersonalData.Paint += new System.Windows.Forms.PaintEventHandler(this.cpPersonalData_Paint);
            //
            //txtComDepartment
            //
            resources.ApplyResources(this.txtComDepartment, "txtComDepartment");
            this.txtComDepartment.ForeColor = System.Drawing.Color.Black;
            this.txtComDepartment.Name = "txtComDepartment";
            this.txtComDepartment.WatermarkBanner = resources.GetString("txtComDepartment.WatermarkBanner");
            //
            //lbLastName
            //
            this.lbLastName.AlternateFont = null;
            this.lbLastName.AutoEllipsis = true;
            resources.ApplyResources(this.lbLastName, "lbLastName");
            this.lbLastName.ForeColor = System.Drawing.Color.Black;
            this.lbLastName.MainFont = null;
            this.lbLastName.Name = "lbLastName";
            //
            //lbTitle
            //
            this.lbTitle.AlternateFont = null;
            this.lbTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lbTitle, "lbTitle");
            this.lbTitle.ForeColor = System.Drawing.Color.Black;
            this.lbTitle.MainFont = null;
            this.lbTitle.Name = "lbTitle";
            //
            //lbCompany
            //
            this.lbCompany.AlternateFont = null;
            this.lbCompany.AutoEllipsis = true;
            resources.ApplyResources(this.lbCompany, "lbCompany");
            this.lbCompany.ForeColor = System.Drawing.Color.Black;
            this.lbCompany.MainFont = null;
            this.lbCompany.Name = "lbCompany";
            this.lbCompany.Validating += new System.ComponentModel.CancelEventHandler(this.FirstName_Validating);
            //
            //tbFirstName
            //
            resources.ApplyResources(this.tbFirstName, "tbFirstName");
            this.tbFirstName.ForeColor = System.Drawing.Color.Black;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.WatermarkBanner = resources.GetString("tbFirstName.WatermarkBanner");
            this.tbFirstName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFirstName_KeyPress);
            this.tbFirstName.Validating += new System.ComponentModel.CancelEventHandler(this.tbFirstName_Validating);
            //
            //pnlPDataNavigatePanel
            //
            this.pnlPDataNavigatePanel.BackColor = System.Drawing.Color.Transparent;
            this.pnlPDataNavigatePanel.BackgroundImage = global::CalsaDex.Properties.Resources.bottom_btn_bg;
            resources.ApplyResources(this.pnlPDataNavigatePanel, "pnlPDataNavigatePanel");
            this.pnlPDataNavigatePanel.Controls.Add(this.lnkDeleteAllData);
            this.pnlPDataNavigatePanel.Controls.Add(this.pbDataNavigatePanel);
            this.pnlPDataNavigatePanel.Controls.Add(this.btnPDataNext);
            this.pnlPDataNavigatePanel.Name = "pnlPDataNavigatePanel";
            this.pnlPDataNavigatePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPDataNavigatePanel_Paint);
            //
            //lnkDeleteAllData
            //
            this.lnkDeleteAllData.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkDeleteAllData.AutoEllipsis = true;
            resources.ApplyResources(this.lnkDeleteAllData, "lnkDeleteAllData");
            this.lnkDeleteAllData.ForeColor = System.Drawing.Color.Black;
            this.lnkDeleteAllData.LinkColor = System.Drawing.Color.Black;
            this.lnkDeleteAllData.Name = "lnkDeleteAllData";
            this.lnkDeleteAllData.TabStop = true;
            this.lnkDeleteAllData.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkDeleteAllData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnDeleteAllData_LinkClicked);
            //
            //pbDataNavigatePanel
            //
            this.pbDataNavigatePanel.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.pbDataNavigatePanel, "pbDataNavigatePanel");
            this.pbDataNavigatePanel.Name = "pbDataNavigatePanel";
            this.pbDataNavigatePanel.TabStop = false;
            //
            //btnPDataNext
            //
            this.btnPDataNext.BackColor = System.Drawing.Color.Transparent;
            this.btnPDataNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPDataNext.DecreaseFontSizeAccordingToContent = true;
            this.btnPDataNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPDataNext.DisabledFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPDataNext.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnPDataNext.DisabledIcon = null;
            this.btnPDataNext.DownFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPDataNext.DownForeColor = System.Drawing.Color.White;
            this.btnPDataNext.DownIcon = null;
            this.btnPDataNext.DownShiftToBottom = 0;
            this.btnPDataNext.DownShiftToRight = 0;
            resources.ApplyResources(this.btnPDataNext, "btnPDataNext");
            this.btnPDataNext.ForeColor = System.Drawing.Color.White;
            this.btnPDataNext.HoverFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPDataNext.HoverForeColor = System.Drawing.Color.White;
            this.btnPDataNext.HoverIcon = null;
            this.btnPDataNext.IconLeft = 70F;
            this.btnPDataNext.IconTop = 0F;
            this.btnPDataNext.ImageContainsDisableImage = false;
            this.btnPDataNext.LeftImage = global::CalsaDex.Properties.Resources.button_main_left;
            this.btnPDataNext.MiddleImage = global::CalsaDex.Properties.Resources.button_main_middle;
            this.btnPDataNext.MinimumFontSize = 7f;
            this.btnPDataNext.Name = "btnPDataNext";
            this.btnPDataNext.NormalFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPDataNext.NormalForeColor = System.Drawing.Color.White;
            this.btnPDataNext.NormalIcon = null;
            this.btnPDataNext.RightImage = global::CalsaDex.Properties.Resources.button_main_right;
            this.btnPDataNext.TabStop = false;
            this.btnPDataNext.TextLeft = 16F;
            this.btnPDataNext.TextTop = 4F;
            this.btnPDataNext.ThreePartImage = true;
            this.btnPDataNext.UseIconLeft = true;
            this.btnPDataNext.UseIconTop = false;
            this.btnPDataNext.UseTextLeft = false;
            this.btnPDataNext.UseTextTop = true;
            this.btnPDataNext.Click += new System.EventHandler(this.btnPDataNext_Click);
            //
            //lblContactInfoFillButton
            //
            this.lblContactInfoFillButton.AlternateFont = null;
            resources.ApplyResources(this.lblContactInfoFillButton, "lblContactInfoFillButton");
            this.lblContactInfoFillButton.ForeColor = System.Drawing.Color.Black;
            this.lblContactInfoFillButton.MainFont = null;
            this.lblContactInfoFillButton.Name = "lblContactInfoFillButton";
            //
            //tbpEmailAccount
            //
            this.tbpEmailAccount.BackColor = System.Drawing.Color.White;
            this.tbpEmailAccount.Controls.Add(this.cpEmail);
            this.tbpEmailAccount.Controls.Add(this.pnlEmailNavigatePanel);
            this.tbpEmailAccount.Controls.Add(this.lblCreateFolderTip);
            this.tbpEmailAccount.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            resources.ApplyResources(this.tbpEmailAccount, "tbpEmailAccount");
            this.tbpEmailAccount.Name = "tbpEmailAccount";
            //
            //cpEmail
            //
            this.cpEmail.BorderColor = System.Drawing.Color.Transparent;
            this.cpEmail.BorderWidth = 0;
            this.cpEmail.Controls.Add(this.lblCreateContactTip);
            this.cpEmail.Controls.Add(this.lblEmailSubFolderTip);
            this.cpEmail.Controls.Add(this.txtCreateContactFrom);
            this.cpEmail.Controls.Add(this.lbEmailAccount);
            this.cpEmail.Controls.Add(this.txtEmailAccount);
            this.cpEmail.Curvature = 3;
            resources.ApplyResources(this.cpEmail, "cpEmail");
            this.cpEmail.Name = "cpEmail";
            //
            //lblCreateContactTip
            //
            this.lblCreateContactTip.AlternateFont = null;
            this.lblCreateContactTip.AutoEllipsis = true;
            resources.ApplyResources(this.lblCreateContactTip, "lblCreateContactTip");
            this.lblCreateContactTip.ForeColor = System.Drawing.Color.Black;
            this.lblCreateContactTip.MainFont = null;
            this.lblCreateContactTip.Name = "lblCreateContactTip";
            //
            //lblEmailSubFolderTip
            //
            this.lblEmailSubFolderTip.AlternateFont = null;
            this.lblEmailSubFolderTip.AutoEllipsis = true;
            resources.ApplyResources(this.lblEmailSubFolderTip, "lblEmailSubFolderTip");
            this.lblEmailSubFolderTip.ForeColor = System.Drawing.Color.Black;
            this.lblEmailSubFolderTip.MainFont = null;
            this.lblEmailSubFolderTip.Name = "lblEmailSubFolderTip";
            this.lblEmailSubFolderTip.Click += new System.EventHandler(this.lblEmailSubFolderTip_Click);
            //
            //txtCreateContactFrom
            //
            resources.ApplyResources(this.txtCreateContactFrom, "txtCreateContactFrom");
            this.txtCreateContactFrom.ForeColor = System.Drawing.Color.Black;
            this.txtCreateContactFrom.Name = "txtCreateContactFrom";
            this.txtCreateContactFrom.WatermarkBanner = null;
            this.txtCreateContactFrom.Validating += new System.ComponentModel.CancelEventHandler(this.CreateContactFrom_Validating);
            //
            //lbEmailAccount
            //
            this.lbEmailAccount.AlternateFont = null;
            this.lbEmailAccount.AutoEllipsis = true;
            resources.ApplyResources(this.lbEmailAccount, "lbEmailAccount");
            this.lbEmailAccount.ForeColor = System.Drawing.Color.Black;
            this.lbEmailAccount.MainFont = null;
            this.lbEmailAccount.Name = "lbEmailAccount";
            this.lbEmailAccount.Click += new System.EventHandler(this.lbEmailAccount_Click);
            //
            //txtEmailAccount
            //
            resources.ApplyResources(this.txtEmailAccount, "txtEmailAccount");
            this.txtEmailAccount.ForeColor = System.Drawing.Color.Black;
            this.txtEmailAccount.Name = "txtEmailAccount";
            this.txtEmailAccount.WatermarkBanner = null;
            this.txtEmailAccount.TextChanged += new System.EventHandler(this.txtEmailAccount_TextChanged);
            this.txtEmailAccount.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmailAccount_Validating);
            //
            //pnlEmailNavigatePanel
            //
            this.pnlEmailNavigatePanel.BackColor = System.Drawing.Color.White;
            this.pnlEmailNavigatePanel.BackgroundImage = global::CalsaDex.Properties.Resources.bottom_btn_bg;
            this.pnlEmailNavigatePanel.Controls.Add(this.btnEmailAccountBack);
            this.pnlEmailNavigatePanel.Controls.Add(this.PictureBox11);
            this.pnlEmailNavigatePanel.Controls.Add(this.PictureBox10);
            this.pnlEmailNavigatePanel.Controls.Add(this.btnEmailAccountAction);
            this.pnlEmailNavigatePanel.Controls.Add(this.btnEmailAccountNext);
            this.pnlEmailNavigatePanel.Controls.Add(this.btnkCreateDefaultSubFolder);
            resources.ApplyResources(this.pnlEmailNavigatePanel, "pnlEmailNavigatePanel");
            this.pnlEmailNavigatePanel.Name = "pnlEmailNavigatePanel";
            //
            //btnEmailAccountBack
            //
            this.btnEmailAccountBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmailAccountBack.DecreaseFontSizeAccordingToContent = true;
            this.btnEmailAccountBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEmailAccountBack.DisabledFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountBack.DisabledForeColor = System.Drawing.Color.White;
            this.btnEmailAccountBack.DisabledIcon = null;
            this.btnEmailAccountBack.DownFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountBack.DownForeColor = System.Drawing.Color.White;
            this.btnEmailAccountBack.DownIcon = null;
            this.btnEmailAccountBack.DownShiftToBottom = 0;
            this.btnEmailAccountBack.DownShiftToRight = 0;
            resources.ApplyResources(this.btnEmailAccountBack, "btnEmailAccountBack");
            this.btnEmailAccountBack.ForeColor = System.Drawing.Color.White;
            this.btnEmailAccountBack.HoverFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountBack.HoverForeColor = System.Drawing.Color.White;
            this.btnEmailAccountBack.HoverIcon = null;
            this.btnEmailAccountBack.IconLeft = 0F;
            this.btnEmailAccountBack.IconTop = 0F;
            this.btnEmailAccountBack.ImageContainsDisableImage = false;
            this.btnEmailAccountBack.LeftImage = global::CalsaDex.Properties.Resources.back_main_left;
            this.btnEmailAccountBack.MiddleImage = global::CalsaDex.Properties.Resources.back_main_middle;
            this.btnEmailAccountBack.MinimumFontSize = 7f;
            this.btnEmailAccountBack.Name = "btnEmailAccountBack";
            this.btnEmailAccountBack.NormalFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountBack.NormalForeColor = System.Drawing.Color.White;
            this.btnEmailAccountBack.NormalIcon = null;
            this.btnEmailAccountBack.RightImage = global::CalsaDex.Properties.Resources.back_main_right;
            this.btnEmailAccountBack.TabStop = false;
            this.btnEmailAccountBack.TextLeft = 0F;
            this.btnEmailAccountBack.TextTop = 4F;
            this.btnEmailAccountBack.ThreePartImage = true;
            this.btnEmailAccountBack.UseIconLeft = false;
            this.btnEmailAccountBack.UseIconTop = false;
            this.btnEmailAccountBack.UseTextLeft = false;
            this.btnEmailAccountBack.UseTextTop = true;
            this.btnEmailAccountBack.Click += new System.EventHandler(this.btnEmailAccountBack_Click);
            //
            //PictureBox11
            //
            this.PictureBox11.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.PictureBox11, "PictureBox11");
            this.PictureBox11.Name = "PictureBox11";
            this.PictureBox11.TabStop = false;
            //
            //PictureBox10
            //
            this.PictureBox10.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.PictureBox10, "PictureBox10");
            this.PictureBox10.Name = "PictureBox10";
            this.PictureBox10.TabStop = false;
            //
            //btnEmailAccountAction
            //
            this.btnEmailAccountAction.BackColor = System.Drawing.Color.Transparent;
            this.btnEmailAccountAction.DecreaseFontSizeAccordingToContent = true;
            this.btnEmailAccountAction.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEmailAccountAction.DisabledFont = new System.Drawing.Font("Tahoma", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountAction.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnEmailAccountAction.DisabledIcon = null;
            this.btnEmailAccountAction.DisabledImage = null;
            this.btnEmailAccountAction.DownFont = new System.Drawing.Font("Tahoma", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountAction.DownForeColor = System.Drawing.Color.FromArgb(11, 62, 97);
            this.btnEmailAccountAction.DownIcon = null;
            this.btnEmailAccountAction.DownImage = global::CalsaDex.Properties.Resources.btn_bigblue_d;
            resources.ApplyResources(this.btnEmailAccountAction, "btnEmailAccountAction");
            this.btnEmailAccountAction.ForeColor = System.Drawing.Color.FromArgb(11, 62, 97);
            this.btnEmailAccountAction.HoverFont = new System.Drawing.Font("Tahoma", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountAction.HoverForeColor = System.Drawing.Color.FromArgb(11, 62, 97);
            this.btnEmailAccountAction.HoverIcon = null;
            this.btnEmailAccountAction.HoverImage = global::CalsaDex.Properties.Resources.btn_bigblue_h;
            this.btnEmailAccountAction.IconLeft = 0F;
            this.btnEmailAccountAction.IconTop = 0F;
            this.btnEmailAccountAction.MinimumFontSize = 7f;
            this.btnEmailAccountAction.Name = "btnEmailAccountAction";
            this.btnEmailAccountAction.NormalFont = new System.Drawing.Font("Tahoma", 13f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountAction.NormalForeColor = System.Drawing.Color.FromArgb(11, 62, 97);
            this.btnEmailAccountAction.NormalIcon = null;
            this.btnEmailAccountAction.NormalImage = global::CalsaDex.Properties.Resources.btn_bigblue_n;
            this.btnEmailAccountAction.TabStop = false;
            this.btnEmailAccountAction.TextLeft = 25F;
            this.btnEmailAccountAction.TextTop = 0F;
            this.btnEmailAccountAction.UseIconLeft = false;
            this.btnEmailAccountAction.UseIconTop = false;
            this.btnEmailAccountAction.UseTextLeft = false;
            this.btnEmailAccountAction.UseTextTop = false;
            this.btnEmailAccountAction.Click += new System.EventHandler(this.btnEmailAccountAction_Click);
            //
            //btnEmailAccountNext
            //
            this.btnEmailAccountNext.BackColor = System.Drawing.Color.Transparent;
            this.btnEmailAccountNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmailAccountNext.DecreaseFontSizeAccordingToContent = true;
            this.btnEmailAccountNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEmailAccountNext.DisabledFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountNext.DisabledForeColor = System.Drawing.Color.White;
            this.btnEmailAccountNext.DisabledIcon = null;
            this.btnEmailAccountNext.DownFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountNext.DownForeColor = System.Drawing.Color.White;
            this.btnEmailAccountNext.DownIcon = null;
            this.btnEmailAccountNext.DownShiftToBottom = 0;
            this.btnEmailAccountNext.DownShiftToRight = 0;
            resources.ApplyResources(this.btnEmailAccountNext, "btnEmailAccountNext");
            this.btnEmailAccountNext.ForeColor = System.Drawing.Color.White;
            this.btnEmailAccountNext.HoverFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountNext.HoverForeColor = System.Drawing.Color.White;
            this.btnEmailAccountNext.HoverIcon = null;
            this.btnEmailAccountNext.IconLeft = 70F;
            this.btnEmailAccountNext.IconTop = 0F;
            this.btnEmailAccountNext.ImageContainsDisableImage = false;
            this.btnEmailAccountNext.LeftImage = global::CalsaDex.Properties.Resources.button_main_left;
            this.btnEmailAccountNext.MiddleImage = global::CalsaDex.Properties.Resources.button_main_middle;
            this.btnEmailAccountNext.MinimumFontSize = 7f;
            this.btnEmailAccountNext.Name = "btnEmailAccountNext";
            this.btnEmailAccountNext.NormalFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEmailAccountNext.NormalForeColor = System.Drawing.Color.White;
            this.btnEmailAccountNext.NormalIcon = null;
            this.btnEmailAccountNext.RightImage = global::CalsaDex.Properties.Resources.button_main_right;
            this.btnEmailAccountNext.TabStop = false;
            this.btnEmailAccountNext.TextLeft = 16F;
            this.btnEmailAccountNext.TextTop = 4F;
            this.btnEmailAccountNext.ThreePartImage = true;
            this.btnEmailAccountNext.UseIconLeft = true;
            this.btnEmailAccountNext.UseIconTop = false;
            this.btnEmailAccountNext.UseTextLeft = false;
            this.btnEmailAccountNext.UseTextTop = true;
            this.btnEmailAccountNext.Click += new System.EventHandler(this.btnEmailAccountNext_Click);
            //
            //btnkCreateDefaultSubFolder
            //
            this.btnkCreateDefaultSubFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnkCreateDefaultSubFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnkCreateDefaultSubFolder, "btnkCreateDefaultSubFolder");
            this.btnkCreateDefaultSubFolder.ForeColor = System.Drawing.Color.Black;
            this.btnkCreateDefaultSubFolder.Name = "btnkCreateDefaultSubFolder";
            this.btnkCreateDefaultSubFolder.TabStop = true;
            this.btnkCreateDefaultSubFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel5_LinkClicked);
            //
            //lblCreateFolderTip
            //
            this.lblCreateFolderTip.AlternateFont = null;
            resources.ApplyResources(this.lblCreateFolderTip, "lblCreateFolderTip");
            this.lblCreateFolderTip.ForeColor = System.Drawing.Color.Black;
            this.lblCreateFolderTip.MainFont = null;
            this.lblCreateFolderTip.Name = "lblCreateFolderTip";
            //
            //tbWorkFlow
            //
            this.tbWorkFlow.BackColor = System.Drawing.Color.White;
            this.tbWorkFlow.Controls.Add(this.cpWorkFlow);
            this.tbWorkFlow.Controls.Add(this.pnlWorkFlowNavigatePanel);
            this.tbWorkFlow.Controls.Add(this.Label1);
            this.tbWorkFlow.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            resources.ApplyResources(this.tbWorkFlow, "tbWorkFlow");
            this.tbWorkFlow.Name = "tbWorkFlow";
            //
            //cpWorkFlow
            //
            this.cpWorkFlow.BorderColor = System.Drawing.Color.Transparent;
            this.cpWorkFlow.BorderWidth = 0;
            this.cpWorkFlow.Controls.Add(this.btnAddWorkFlow);
            this.cpWorkFlow.Controls.Add(this.lblWorkFlowLearnMore);
            this.cpWorkFlow.Controls.Add(this.lblWorkFlowDetailLink);
            this.cpWorkFlow.Controls.Add(this.cbWorkFlowMailTemplate);
            this.cpWorkFlow.Controls.Add(this.pnlEmailSubFolder);
            this.cpWorkFlow.Controls.Add(this.lbSubFolder);
            this.cpWorkFlow.Controls.Add(this.dgCategoryTable);
            this.cpWorkFlow.Controls.Add(this.txtSubFolderName);
            this.cpWorkFlow.Controls.Add(this.chkAutoIgnore);
            this.cpWorkFlow.Curvature = 3;
            resources.ApplyResources(this.cpWorkFlow, "cpWorkFlow");
            this.cpWorkFlow.Name = "cpWorkFlow";
            //
            //btnAddWorkFlow
            //
            this.btnAddWorkFlow.BackColor = System.Drawing.Color.Transparent;
            this.btnAddWorkFlow.DecreaseFontSizeAccordingToContent = true;
            this.btnAddWorkFlow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAddWorkFlow.DisabledFont = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddWorkFlow.DisabledForeColor = System.Drawing.Color.FromArgb(62, 62, 62);
            this.btnAddWorkFlow.DisabledIcon = null;
            this.btnAddWorkFlow.DownFont = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddWorkFlow.DownForeColor = System.Drawing.Color.White;
            this.btnAddWorkFlow.DownIcon = null;
            this.btnAddWorkFlow.DownShiftToBottom = 0;
            this.btnAddWorkFlow.DownShiftToRight = 0;
            resources.ApplyResources(this.btnAddWorkFlow, "btnAddWorkFlow");
            this.btnAddWorkFlow.ForeColor = System.Drawing.Color.White;
            this.btnAddWorkFlow.HoverFont = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddWorkFlow.HoverForeColor = System.Drawing.Color.White;
            this.btnAddWorkFlow.HoverIcon = null;
            this.btnAddWorkFlow.IconLeft = 0F;
            this.btnAddWorkFlow.IconTop = 0F;
            this.btnAddWorkFlow.ImageContainsDisableImage = false;
            this.btnAddWorkFlow.LeftImage = global::CalsaDex.Properties.Resources.add_btn_left;
            this.btnAddWorkFlow.MiddleImage = global::CalsaDex.Properties.Resources.add_btn_middle;
            this.btnAddWorkFlow.MinimumFontSize = 7f;
            this.btnAddWorkFlow.Name = "btnAddWorkFlow";
            this.btnAddWorkFlow.NormalFont = new System.Drawing.Font("Tahoma", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddWorkFlow.NormalForeColor = System.Drawing.Color.White;
            this.btnAddWorkFlow.NormalIcon = null;
            this.btnAddWorkFlow.RightImage = global::CalsaDex.Properties.Resources.add_btn_right;
            this.btnAddWorkFlow.TabStop = false;
            this.btnAddWorkFlow.TextLeft = 23F;
            this.btnAddWorkFlow.TextTop = 0F;
            this.btnAddWorkFlow.ThreePartImage = true;
            this.btnAddWorkFlow.UseIconLeft = false;
            this.btnAddWorkFlow.UseIconTop = false;
            this.btnAddWorkFlow.UseTextLeft = true;
            this.btnAddWorkFlow.UseTextTop = false;
            this.btnAddWorkFlow.Click += new System.EventHandler(this.btnAddWorkFlow_Click);
            //
            //lblWorkFlowLearnMore
            //
            this.lblWorkFlowLearnMore.AlternateFont = null;
            this.lblWorkFlowLearnMore.AutoEllipsis = true;
            this.lblWorkFlowLearnMore.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblWorkFlowLearnMore, "lblWorkFlowLearnMore");
            this.lblWorkFlowLearnMore.ForeColor = System.Drawing.Color.Black;
            this.lblWorkFlowLearnMore.MainFont = null;
            this.lblWorkFlowLearnMore.Name = "lblWorkFlowLearnMore";
            this.lblWorkFlowLearnMore.Click += new System.EventHandler(this.lblWorkFlowLearn_Click);
            //
            //lblWorkFlowDetailLink
            //
            this.lblWorkFlowDetailLink.ActiveLinkColor = System.Drawing.Color.Black;
            this.lblWorkFlowDetailLink.AutoEllipsis = true;
            this.lblWorkFlowDetailLink.DecreaseFontSizeAccordingToContent = true;
            resources.ApplyResources(this.lblWorkFlowDetailLink, "lblWorkFlowDetailLink");
            this.lblWorkFlowDetailLink.ForeColor = System.Drawing.Color.Black;
            this.lblWorkFlowDetailLink.LinkColor = System.Drawing.Color.Blue;
            this.lblWorkFlowDetailLink.MinimumFontSize = 7f;
            this.lblWorkFlowDetailLink.Name = "lblWorkFlowDetailLink";
            this.lblWorkFlowDetailLink.TabStop = true;
            this.lblWorkFlowDetailLink.UseCompatibleTextRendering = true;
            this.lblWorkFlowDetailLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWorkFlowDetailLink_LinkClicked);
            //
            //cbWorkFlowMailTemplate
            //
            this.cbWorkFlowMailTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbWorkFlowMailTemplate, "cbWorkFlowMailTemplate");
            this.cbWorkFlowMailTemplate.ForeColor = System.Drawing.Color.Black;
            this.cbWorkFlowMailTemplate.FormattingEnabled = true;
            this.cbWorkFlowMailTemplate.Name = "cbWorkFlowMailTemplate";
            this.cbWorkFlowMailTemplate.SelectedIndexChanged += new System.EventHandler(this.cbWorkFlowMailTemplate_SelectedIndexChanged);
            //
            //pnlEmailSubFolder
            //
            this.pnlEmailSubFolder.Controls.Add(this.txtSubFolderPreview);
            this.pnlEmailSubFolder.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pnlEmailSubFolder, "pnlEmailSubFolder");
            this.pnlEmailSubFolder.Name = "pnlEmailSubFolder";
            this.pnlEmailSubFolder.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlSubFolder_Paint);
            //
            //txtSubFolderPreview
            //
            this.txtSubFolderPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtSubFolderPreview, "txtSubFolderPreview");
            this.txtSubFolderPreview.ForeColor = System.Drawing.Color.Black;
            this.txtSubFolderPreview.Name = "txtSubFolderPreview";
            this.txtSubFolderPreview.WatermarkBanner = resources.GetString("txtSubFolderPreview.WatermarkBanner");
            this.txtSubFolderPreview.TextChanged += new System.EventHandler(this.txtSubFolder_TextChanged);
            this.txtSubFolderPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSubFolderPreview_KeyPress);
            //
            //lbSubFolder
            //
            this.lbSubFolder.AlternateFont = null;
            this.lbSubFolder.AutoEllipsis = true;
            this.lbSubFolder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbSubFolder, "lbSubFolder");
            this.lbSubFolder.ForeColor = System.Drawing.Color.Black;
            this.lbSubFolder.MainFont = null;
            this.lbSubFolder.Name = "lbSubFolder";
            //
            //dgCategoryTable
            //
            this.dgCategoryTable.AllowUserToAddRows = false;
            this.dgCategoryTable.AllowUserToResizeRows = false;
            DataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(246, 247, 247);
            this.dgCategoryTable.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
            this.dgCategoryTable.BackgroundColor = System.Drawing.Color.White;
            this.dgCategoryTable.BorderColor = System.Drawing.Color.FromArgb(213, 213, 213);
            this.dgCategoryTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCategoryTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgCategoryTable.EnableHeadersVisualStyles = false;
            this.dgCategoryTable.GridColor = System.Drawing.Color.FromArgb(213, 213, 213);
            resources.ApplyResources(this.dgCategoryTable, "dgCategoryTable");
            this.dgCategoryTable.Name = "dgCategoryTable";
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            DataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCategoryTable.RowHeadersDefaultCellStyle = DataGridViewCellStyle2;
            this.dgCategoryTable.RowHeadersVisible = false;
            this.dgCategoryTable.RowTemplate.Height = 21;
            this.dgCategoryTable.StandardTab = true;
            this.dgCategoryTable.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgCategoryTable_CellBeginEdit);
            this.dgCategoryTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCategoryTable_CellClick);
            this.dgCategoryTable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCategoryTable_CellEndEdit);
            this.dgCategoryTable.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCategoryTable_CellMouseDown);
            this.dgCategoryTable.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCategoryTable_CellMouseEnter);
            this.dgCategoryTable.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCategoryTable_CellMouseLeave);
            this.dgCategoryTable.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgCategoryTable_CellMouseMove);
            this.dgCategoryTable.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgCategoryTable_CellPainting);
            this.dgCategoryTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCategoryTable_CellValueChanged);
            this.dgCategoryTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgCategoryTable_CurrentCellDirtyStateChanged);
            this.dgCategoryTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgCategoryTable_RowsAdded);
            this.dgCategoryTable.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgCategoryTable_RowValidating);
            this.dgCategoryTable.Leave += new System.EventHandler(this.dgCategoryTable_Leave);
            //
            //txtSubFolderName
            //
            this.txtSubFolderName.BackColor = System.Drawing.Color.FromArgb(254, 253, 225);
            this.txtSubFolderName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSubFolderName, "txtSubFolderName");
            this.txtSubFolderName.Name = "txtSubFolderName";
            this.txtSubFolderName.WatermarkBanner = null;
            //
            //chkAutoIgnore
            //
            resources.ApplyResources(this.chkAutoIgnore, "chkAutoIgnore");
            this.chkAutoIgnore.Checked = true;
            this.chkAutoIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoIgnore.Name = "chkAutoIgnore";
            this.chkAutoIgnore.UseVisualStyleBackColor = true;
            //
            //pnlWorkFlowNavigatePanel
            //
            this.pnlWorkFlowNavigatePanel.BackColor = System.Drawing.Color.Transparent;
            this.pnlWorkFlowNavigatePanel.BackgroundImage = global::CalsaDex.Properties.Resources.bottom_btn_bg;
            resources.ApplyResources(this.pnlWorkFlowNavigatePanel, "pnlWorkFlowNavigatePanel");
            this.pnlWorkFlowNavigatePanel.Controls.Add(this.PictureBox12);
            this.pnlWorkFlowNavigatePanel.Controls.Add(this.PictureBox13);
            this.pnlWorkFlowNavigatePanel.Controls.Add(this.lnkRemoveTemplateSetting);
            this.pnlWorkFlowNavigatePanel.Controls.Add(this.btnWorkFlowBack);
            this.pnlWorkFlowNavigatePanel.Name = "pnlWorkFlowNavigatePanel";
            //
            //PictureBox12
            //
            this.PictureBox12.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.PictureBox12, "PictureBox12");
            this.PictureBox12.Name = "PictureBox12";
            this.PictureBox12.TabStop = false;
            //
            //PictureBox13
            //
            this.PictureBox13.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.PictureBox13, "PictureBox13");
            this.PictureBox13.Name = "PictureBox13";
            this.PictureBox13.TabStop = false;
            //
            //lnkRemoveTemplateSetting
            //
            this.lnkRemoveTemplateSetting.BackColor = System.Drawing.Color.Transparent;
            this.lnkRemoveTemplateSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lnkRemoveTemplateSetting, "lnkRemoveTemplateSetting");
            this.lnkRemoveTemplateSetting.ForeColor = System.Drawing.Color.Black;
            this.lnkRemoveTemplateSetting.Name = "lnkRemoveTemplateSetting";
            this.lnkRemoveTemplateSetting.TabStop = true;
            this.lnkRemoveTemplateSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRemoveTemplateSetting_LinkClicked);
            this.lnkRemoveTemplateSetting.Click += new System.EventHandler(this.lnkRemoveTemplateSetting_Click);
            //
            //btnWorkFlowBack
            //
            this.btnWorkFlowBack.BackColor = System.Drawing.Color.Transparent;
            this.btnWorkFlowBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWorkFlowBack.DecreaseFontSizeAccordingToContent = true;
            this.btnWorkFlowBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWorkFlowBack.DisabledFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWorkFlowBack.DisabledForeColor = System.Drawing.Color.White;
            this.btnWorkFlowBack.DisabledIcon = null;
            this.btnWorkFlowBack.DownFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWorkFlowBack.DownForeColor = System.Drawing.Color.White;
            this.btnWorkFlowBack.DownIcon = null;
            this.btnWorkFlowBack.DownShiftToBottom = 0;
            this.btnWorkFlowBack.DownShiftToRight = 0;
            resources.ApplyResources(this.btnWorkFlowBack, "btnWorkFlowBack");
            this.btnWorkFlowBack.ForeColor = System.Drawing.Color.White;
            this.btnWorkFlowBack.HoverFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWorkFlowBack.HoverForeColor = System.Drawing.Color.White;
            this.btnWorkFlowBack.HoverIcon = null;
            this.btnWorkFlowBack.IconLeft = 0F;
            this.btnWorkFlowBack.IconTop = 0F;
            this.btnWorkFlowBack.ImageContainsDisableImage = false;
            this.btnWorkFlowBack.LeftImage = global::CalsaDex.Properties.Resources.back_main_left;
            this.btnWorkFlowBack.MiddleImage = global::CalsaDex.Properties.Resources.back_main_middle;
            this.btnWorkFlowBack.MinimumFontSize = 7f;
            this.btnWorkFlowBack.Name = "btnWorkFlowBack";
            this.btnWorkFlowBack.NormalFont = new System.Drawing.Font("Tahoma", 17f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWorkFlowBack.NormalForeColor = System.Drawing.Color.White;
            this.btnWorkFlowBack.NormalIcon = null;
            this.btnWorkFlowBack.RightImage = global::CalsaDex.Properties.Resources.back_main_right;
            this.btnWorkFlowBack.TabStop = false;
            this.btnWorkFlowBack.TextLeft = 10F;
            this.btnWorkFlowBack.TextTop = 4F;
            this.btnWorkFlowBack.ThreePartImage = true;
            this.btnWorkFlowBack.UseIconLeft = false;
            this.btnWorkFlowBack.UseIconTop = false;
            this.btnWorkFlowBack.UseTextLeft = false;
            this.btnWorkFlowBack.UseTextTop = true;
            this.btnWorkFlowBack.Click += new System.EventHandler(this.btnWorkFlowBack_Click);
            //
            //Label1
            //
            this.Label1.AlternateFont = null;
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.MainFont = null;
            this.Label1.Name = "Label1";
            //
            //btnDeleteAllData
            //
            this.btnDeleteAllData.BackColor = System.Drawing.Color.FromArgb(20, 28, 38);
            this.btnDeleteAllData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteAllData.DecreaseFontSizeAccordingToContent = true;
            this.btnDeleteAllData.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDeleteAllData.DisabledFont = null;
            this.btnDeleteAllData.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnDeleteAllData.DisabledIcon = null;
            this.btnDeleteAllData.DisabledImage = null;
            this.btnDeleteAllData.DownFont = null;
            this.btnDeleteAllData.DownForeColor = System.Drawing.Color.Empty;
            this.btnDeleteAllData.DownIcon = null;
            this.btnDeleteAllData.DownImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnDeleteAllData.HoverFont = null;
            this.btnDeleteAllData.HoverForeColor = System.Drawing.Color.Empty;
            this.btnDeleteAllData.HoverIcon = null;
            this.btnDeleteAllData.HoverImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnDeleteAllData.IconLeft = 0F;
            this.btnDeleteAllData.IconTop = 0F;
            resources.ApplyResources(this.btnDeleteAllData, "btnDeleteAllData");
            this.btnDeleteAllData.MinimumFontSize = 7f;
            this.btnDeleteAllData.Name = "btnDeleteAllData";
            this.btnDeleteAllData.NormalFont = null;
            this.btnDeleteAllData.NormalForeColor = System.Drawing.Color.Empty;
            this.btnDeleteAllData.NormalIcon = null;
            this.btnDeleteAllData.NormalImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_n;
            this.btnDeleteAllData.TabStop = false;
            this.btnDeleteAllData.TextLeft = 0F;
            this.btnDeleteAllData.TextTop = 0F;
            this.btnDeleteAllData.UseIconLeft = false;
            this.btnDeleteAllData.UseIconTop = false;
            this.btnDeleteAllData.UseTextLeft = false;
            this.btnDeleteAllData.UseTextTop = false;
            this.btnDeleteAllData.Click += new System.EventHandler(this.btnClose_Click);
            //
            //frmPersonalInformationWizard
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pbTopLeftImage);
            this.Controls.Add(this.pbNavigationPanel);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.pbUpperBackground);
            this.Controls.Add(this.btnDeleteAllData);
            this.Controls.Add(this.pbTopRightImage);
            this.Controls.Add(this.pbBackground);
            this.Controls.Add(this.pbRedBar);
            this.Controls.Add(this.pnlTopPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPersonalInformationWizard";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pbUpperBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Error_DataManger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRedBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTopLeftImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTopRightImage)).EndInit();
            this.pnlTopPanel.ResumeLayout(false);
            this.pnlTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tbrControlBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNavigationPanel)).EndInit();
            this.pbNavigationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.tbPersonalData.ResumeLayout(false);
            this.tbPersonalData.PerformLayout();
            this.cpPersonalData.ResumeLayout(false);
            this.cpPersonalData.PerformLayout();
            this.pnlPDataNavigatePanel.ResumeLayout(false);
            this.pnlPDataNavigatePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbDataNavigatePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPDataNext)).EndInit();
            this.tbpEmailAccount.ResumeLayout(false);
            this.tbpEmailAccount.PerformLayout();
            this.cpEmail.ResumeLayout(false);
            this.cpEmail.PerformLayout();
            this.pnlEmailNavigatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailAccountBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailAccountAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmailAccountNext)).EndInit();
            this.tbWorkFlow.ResumeLayout(false);
            this.tbWorkFlow.PerformLayout();
            this.cpWorkFlow.ResumeLayout(false);
            this.cpWorkFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddWorkFlow)).EndInit();
            this.pnlEmailSubFolder.ResumeLayout(false);
            this.pnlEmailSubFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCategoryTable)).EndInit();
            this.pnlWorkFlowNavigatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkFlowBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteAllData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
