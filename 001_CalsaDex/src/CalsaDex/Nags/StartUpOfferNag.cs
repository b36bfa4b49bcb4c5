/*
 * Shows a borderless, topmost offer window in the bottom-right corner. It lists per-browser scan
 * rows from four public DataTables and presents an upgrade offer. The caller fills dtChrome,
 * dtFireFox, dtOpera and dtIE before the form loads. The Load handler then counts Status "1" rows
 * for the headline, fills the labels by setup type and language, and binds each table to its grid
 * through the Set*IssuesGridview methods, which rewrite Status and Ccdinfo into display text. Tab
 * buttons, icons and count badges all route to four selection handlers that switch cTab1 pages and
 * recolour the badges, and the exit and upgrade buttons both zero two registry startup counters
 * before closing.
 */
using ElreTia;
using Microsoft.Win32;
using CalsaDex;
using CalsaDex.lang;
using CalsaDex.Properties;
using Resources = CalsaDex.Properties.Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static ElreTia.cEnums;
using static ElreTia.cGlobal;

namespace CalsaDex.Nags
{
    /// <summary>
    /// Form whose content is decided only at Load time from the four DataTables and global
    /// settings, so the tables must be assigned or filled before Show or ShowDialog raises Load.
    /// </summary>
    public class StartUpOfferNag : Form
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it was created, since it
        /// stays null here.
        /// </summary>
        private IContainer components = null;
        private cTab cTab1;
        private TabPage chromeTabPage;
        private TabPage fireFoxTabPage;
        private TabPage operaTabPage;
        private TabPage ieTabPage;
        private CustomPanel browserPanel;
        private cRadioButton chromeRadioBtn;
        private cRadioButton IERadioBtn;
        private cRadioButton operaRadioBtn;
        private cRadioButton fireFoxRadioBtn;
        private cDataGridView fireFoxGridview;
        private cDataGridView operaGridview;
        private cDataGridView IEGridview;
        private PictureBox IePicture;
        private PictureBox operaPicture;
        private PictureBox fireFoxPicture;
        private PictureBox chromePicture;
        private PictureBox infoIconPicture;
        private cLabel titleLabel;
        private cLabel issuesTitleLabel;
        private cDataGridView ProblemsDataGridView;
        private cButton exitBtn;
        private PictureBox _60dayMoneyBackGuaranteeImg;
        private cLabel guaranteeLabel;
        private cButton ieCount;
        private cButton operaCount;
        private cButton fireFoxCount;
        private cButton chromeCount;
        private cLabel descriptionLabel;
        private cLabel issuesCountLabel;
        private cLabel emailPromptLabel;
        private cLabel freeTrialLabel;
        private cLabel trialValueLabel;
        private cLabel offerLabel;
        private cMultiResButton upgradeBtn;

        private int _IdentityCount;
        private cLogger oLogger = new cLogger();
        /// <summary>
        /// Per-browser result tables read by the Load handler and bound as grid data sources. Rows
        /// need string columns Status, Ccdinfo, Name, location and FileLocation, because the
        /// filters use Field&lt;string&gt;("Status") and the grid setup writes text into Status and
        /// Ccdinfo in place.
        /// </summary>
        public DataTable dtChrome = new DataTable();
        public DataTable dtFireFox = new DataTable();
        public DataTable dtOpera = new DataTable();
        public DataTable dtIE = new DataTable();
        /// <summary>
        /// Plain wrapper around _IdentityCount with no logic of its own.
        /// </summary>
        public int IdentityCount
        {
            get => _IdentityCount;
            set => _IdentityCount = value;
        }

        /// <summary>
        /// Standard designer dispose: frees the component container on explicit disposal and then
        /// lets the base Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates every control, brackets setup with
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout so property changes apply in one pass,
        /// and adds the four tab pages in the order chrome, fireFox, opera, ie, which fixes tab
        /// indices 0 to 3 used by the selection handlers. It wires the upgrade button's Click to
        /// closeBtn_Click. Each picture box and count badge goes to the matching *Btn_Click
        /// forwarder, and all four grids share ProblemsDataGridView_CellPainting.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StartUpOfferNag));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            infoIconPicture = new PictureBox();
            _60dayMoneyBackGuaranteeImg = new PictureBox();
            upgradeBtn = new cMultiResButton();
            offerLabel = new cLabel();
            trialValueLabel = new cLabel();
            freeTrialLabel = new cLabel();
            emailPromptLabel = new cLabel();
            descriptionLabel = new cLabel();
            issuesCountLabel = new cLabel();
            guaranteeLabel = new cLabel();
            exitBtn = new cButton();
            issuesTitleLabel = new cLabel();
            titleLabel = new cLabel();
            browserPanel = new CustomPanel();
            chromeCount = new cButton();
            ieCount = new cButton();
            operaCount = new cButton();
            fireFoxCount = new cButton();
            IePicture = new PictureBox();
            operaPicture = new PictureBox();
            fireFoxPicture = new PictureBox();
            chromePicture = new PictureBox();
            chromeRadioBtn = new cRadioButton();
            IERadioBtn = new cRadioButton();
            operaRadioBtn = new cRadioButton();
            fireFoxRadioBtn = new cRadioButton();
            cTab1 = new cTab();
            chromeTabPage = new TabPage();
            ProblemsDataGridView = new cDataGridView();
            fireFoxTabPage = new TabPage();
            fireFoxGridview = new cDataGridView();
            operaTabPage = new TabPage();
            operaGridview = new cDataGridView();
            ieTabPage = new TabPage();
            IEGridview = new cDataGridView();
            ((ISupportInitialize)infoIconPicture).BeginInit();
            ((ISupportInitialize)_60dayMoneyBackGuaranteeImg).BeginInit();
            ((ISupportInitialize)upgradeBtn).BeginInit();
            ((ISupportInitialize)exitBtn).BeginInit();
            browserPanel.SuspendLayout();
            ((ISupportInitialize)chromeCount).BeginInit();
            ((ISupportInitialize)ieCount).BeginInit();
            ((ISupportInitialize)operaCount).BeginInit();
            ((ISupportInitialize)fireFoxCount).BeginInit();
            ((ISupportInitialize)IePicture).BeginInit();
            ((ISupportInitialize)operaPicture).BeginInit();
            ((ISupportInitialize)fireFoxPicture).BeginInit();
            ((ISupportInitialize)chromePicture).BeginInit();
            ((ISupportInitialize)chromeRadioBtn).BeginInit();
            ((ISupportInitialize)IERadioBtn).BeginInit();
            ((ISupportInitialize)operaRadioBtn).BeginInit();
            ((ISupportInitialize)fireFoxRadioBtn).BeginInit();
            cTab1.SuspendLayout();
            chromeTabPage.SuspendLayout();
            ((ISupportInitialize)ProblemsDataGridView).BeginInit();
            fireFoxTabPage.SuspendLayout();
            ((ISupportInitialize)fireFoxGridview).BeginInit();
            operaTabPage.SuspendLayout();
            ((ISupportInitialize)operaGridview).BeginInit();
            ieTabPage.SuspendLayout();
            ((ISupportInitialize)IEGridview).BeginInit();
            SuspendLayout();
            // 
            // infoIconPicture
            // 
            infoIconPicture.BackColor = Color.Transparent;
            infoIconPicture.Image = Resources.OfferNag_info_icon;
            infoIconPicture.Location = new Point(12, 12);
            infoIconPicture.Name = "infoIconPicture";
            infoIconPicture.Size = new Size(48, 48);
            infoIconPicture.TabIndex = 81;
            infoIconPicture.TabStop = false;
            // 
            // _60dayMoneyBackGuaranteeImg
            // 
            _60dayMoneyBackGuaranteeImg.BackColor = Color.Transparent;
            _60dayMoneyBackGuaranteeImg.Image = Resources._60days_Nag;
            _60dayMoneyBackGuaranteeImg.ImeMode = ImeMode.NoControl;
            _60dayMoneyBackGuaranteeImg.Location = new Point(15, 312);
            _60dayMoneyBackGuaranteeImg.Name = "_60dayMoneyBackGuaranteeImg";
            _60dayMoneyBackGuaranteeImg.Size = new Size(35, 35);
            _60dayMoneyBackGuaranteeImg.TabIndex = 132;
            _60dayMoneyBackGuaranteeImg.TabStop = false;
            // 
            // upgradeBtn
            // 
            upgradeBtn.BackColor = Color.Transparent;
            upgradeBtn.Cursor = Cursors.Hand;
            upgradeBtn.DecreaseFontSizeAccordingToContent = true;
            upgradeBtn.DialogResult = DialogResult.None;
            upgradeBtn.DisabledFont = new Font(DefaultFont.FontFamily, 11f, FontStyle.Bold);
            upgradeBtn.DisabledForeColor = SystemColors.ControlLight;
            upgradeBtn.DisabledIcon = null;
            upgradeBtn.DownFont = new Font(DefaultFont.FontFamily, 11f, FontStyle.Bold);
            upgradeBtn.DownForeColor = Color.White;
            upgradeBtn.DownIcon = null;
            upgradeBtn.DownShiftToBottom = 0;
            upgradeBtn.DownShiftToRight = 0;
            upgradeBtn.Font = new Font(DefaultFont.FontFamily, 11f, FontStyle.Bold);
            upgradeBtn.ForeColor = Color.White;
            upgradeBtn.HoverFont = new Font(DefaultFont.FontFamily, 11f, FontStyle.Bold);
            upgradeBtn.HoverForeColor = Color.White;
            upgradeBtn.HoverIcon = null;
            upgradeBtn.IconLeft = 0f;
            upgradeBtn.IconTop = 0f;
            upgradeBtn.ImageContainsDisableImage = true;
            upgradeBtn.ImeMode = ImeMode.NoControl;
            upgradeBtn.LeftImage = Resources.Dis_button_main_left;
            upgradeBtn.Location = new Point(369, 311);
            upgradeBtn.MiddleImage = Resources.Dis_button_main_middle;
            upgradeBtn.MinimumFontSize = 7f;
            upgradeBtn.Name = "upgradeBtn";
            upgradeBtn.NormalFont = new Font(DefaultFont.FontFamily, 11f, FontStyle.Bold);
            upgradeBtn.NormalForeColor = Color.White;
            upgradeBtn.NormalIcon = null;
            upgradeBtn.RightImage = Resources.Dis_button_main_right;
            upgradeBtn.Size = new Size(179, 35);
            upgradeBtn.TabIndex = 141;
            upgradeBtn.TabStop = false;
            upgradeBtn.Text = "";
            upgradeBtn.TextLeft = 0f;
            upgradeBtn.TextTop = 7f;
            upgradeBtn.ThreePartImage = true;
            upgradeBtn.UseIconLeft = false;
            upgradeBtn.UseIconTop = false;
            upgradeBtn.UseTextLeft = false;
            upgradeBtn.UseTextTop = true;
            upgradeBtn.Click += new EventHandler(closeBtn_Click);
            // 
            // offerLabel
            // 
            offerLabel.AlternateFont = null;
            offerLabel.BackColor = Color.Transparent;
            offerLabel.Font = new Font(DefaultFont.FontFamily, 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            offerLabel.ForeColor = Color.White;
            offerLabel.ImageAlign = ContentAlignment.TopCenter;
            offerLabel.Location = new Point(56, 108);
            offerLabel.MainFont = null;
            offerLabel.Name = "offerLabel";
            offerLabel.Size = new Size(385, 17);
            offerLabel.TabIndex = 140;
            offerLabel.Text = "";
            offerLabel.UseCompatibleTextRendering = true;
            // 
            // trialValueLabel
            // 
            trialValueLabel.AlternateFont = null;
            trialValueLabel.BackColor = Color.Transparent;
            trialValueLabel.Font = new Font(DefaultFont.FontFamily, 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            trialValueLabel.ForeColor = Color.FromArgb(255, 152, 11);
            trialValueLabel.ImageAlign = ContentAlignment.TopCenter;
            trialValueLabel.Location = new Point(326, 88);
            trialValueLabel.MainFont = null;
            trialValueLabel.Name = "trialValueLabel";
            trialValueLabel.Size = new Size(111, 22);
            trialValueLabel.TabIndex = 139;
            trialValueLabel.Text = "";
            trialValueLabel.UseCompatibleTextRendering = true;
            // 
            // freeTrialLabel
            // 
            freeTrialLabel.AlternateFont = null;
            freeTrialLabel.BackColor = Color.Transparent;
            freeTrialLabel.Font = new Font(DefaultFont.FontFamily, 15f, FontStyle.Regular, GraphicsUnit.Point, 0);
            freeTrialLabel.ForeColor = Color.FromArgb(255, 152, 11);
            freeTrialLabel.ImageAlign = ContentAlignment.TopCenter;
            freeTrialLabel.Location = new Point(274, 82);
            freeTrialLabel.MainFont = null;
            freeTrialLabel.Name = "freeTrialLabel";
            freeTrialLabel.Size = new Size(56, 27);
            freeTrialLabel.TabIndex = 138;
            freeTrialLabel.Text = "";
            freeTrialLabel.UseCompatibleTextRendering = true;
            // 
            // emailPromptLabel
            // 
            emailPromptLabel.AlternateFont = null;
            emailPromptLabel.BackColor = Color.Transparent;
            emailPromptLabel.Font = new Font(DefaultFont.FontFamily, 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
            emailPromptLabel.ForeColor = Color.White;
            emailPromptLabel.ImageAlign = ContentAlignment.TopCenter;
            emailPromptLabel.Location = new Point(55, 88);
            emailPromptLabel.MainFont = null;
            emailPromptLabel.Name = "emailPromptLabel";
            emailPromptLabel.Size = new Size(218, 22);
            emailPromptLabel.TabIndex = 137;
            emailPromptLabel.Text = "";
            emailPromptLabel.UseCompatibleTextRendering = true;
            // 
            // descriptionLabel
            // 
            descriptionLabel.AlternateFont = null;
            descriptionLabel.BackColor = Color.Transparent;
            descriptionLabel.Font = new Font(DefaultFont.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            descriptionLabel.ForeColor = Color.FromArgb(190, 190, 190);
            descriptionLabel.Location = new Point(65, 52);
            descriptionLabel.MainFont = null;
            descriptionLabel.Margin = new Padding(1, 0, 1, 0);
            descriptionLabel.Name = "descriptionLabel";
            descriptionLabel.Size = new Size(483, 31);
            descriptionLabel.TabIndex = 133;
            descriptionLabel.Text = "";
            descriptionLabel.UseCompatibleTextRendering = true;
            // 
            // issuesCountLabel
            // 
            issuesCountLabel.AlternateFont = null;
            issuesCountLabel.BackColor = Color.Transparent;
            issuesCountLabel.Font = new Font(DefaultFont.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            issuesCountLabel.ForeColor = Color.FromArgb(255, 152, 11);
            issuesCountLabel.Location = new Point(357, 33);
            issuesCountLabel.MainFont = null;
            issuesCountLabel.Margin = new Padding(1, 0, 1, 0);
            issuesCountLabel.Name = "issuesCountLabel";
            issuesCountLabel.Size = new Size(188, 19);
            issuesCountLabel.TabIndex = 134;
            issuesCountLabel.Text = "";
            issuesCountLabel.UseCompatibleTextRendering = true;
            // 
            // guaranteeLabel
            // 
            guaranteeLabel.AlternateFont = null;
            guaranteeLabel.BackColor = Color.Transparent;
            guaranteeLabel.Font = new Font(DefaultFont.FontFamily, 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            guaranteeLabel.ForeColor = Color.FromArgb(190, 190, 190);
            guaranteeLabel.ImeMode = ImeMode.NoControl;
            guaranteeLabel.Location = new Point(51, 312);
            guaranteeLabel.MainFont = null;
            guaranteeLabel.Name = "guaranteeLabel";
            guaranteeLabel.Size = new Size(193, 36);
            guaranteeLabel.TabIndex = 131;
            guaranteeLabel.Text = "";
            guaranteeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // exitBtn
            // 
            exitBtn.BackColor = Color.Transparent;
            exitBtn.Cursor = Cursors.Hand;
            exitBtn.DecreaseFontSizeAccordingToContent = true;
            exitBtn.DialogResult = DialogResult.None;
            exitBtn.DisabledFont = null;
            exitBtn.DisabledForeColor = Color.Empty;
            exitBtn.DisabledIcon = null;
            exitBtn.DisabledImage = null;
            exitBtn.DownFont = null;
            exitBtn.DownForeColor = Color.Empty;
            exitBtn.DownIcon = null;
            exitBtn.DownImage = (Image)resources.GetObject("exitBtn.DownImage");
            exitBtn.DownShiftToBottom = 0;
            exitBtn.DownShiftToRight = 0;
            exitBtn.HoverFont = null;
            exitBtn.HoverForeColor = Color.Empty;
            exitBtn.HoverIcon = null;
            exitBtn.HoverImage = (Image)resources.GetObject("exitBtn.HoverImage");
            exitBtn.IconLeft = 0f;
            exitBtn.IconTop = 0f;
            exitBtn.Location = new Point(541, 5);
            exitBtn.MinimumFontSize = 7f;
            exitBtn.Name = "exitBtn";
            exitBtn.NormalFont = null;
            exitBtn.NormalForeColor = Color.Empty;
            exitBtn.NormalIcon = null;
            exitBtn.NormalImage = (Image)resources.GetObject("exitBtn.NormalImage");
            exitBtn.Size = new Size(13, 12);
            exitBtn.TabIndex = 130;
            exitBtn.TabStop = false;
            exitBtn.TextLeft = 0f;
            exitBtn.TextTop = 0f;
            exitBtn.UseIconLeft = false;
            exitBtn.UseIconTop = false;
            exitBtn.UseTextLeft = false;
            exitBtn.UseTextTop = false;
            exitBtn.Click += new EventHandler(exitBtn_Click);
            // 
            // issuesTitleLabel
            // 
            issuesTitleLabel.AlternateFont = null;
            issuesTitleLabel.BackColor = Color.Transparent;
            issuesTitleLabel.Font = new Font(DefaultFont.FontFamily, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            issuesTitleLabel.ForeColor = Color.FromArgb(190, 190, 190);
            issuesTitleLabel.Location = new Point(65, 32);
            issuesTitleLabel.MainFont = null;
            issuesTitleLabel.Margin = new Padding(1, 0, 1, 0);
            issuesTitleLabel.Name = "issuesTitleLabel";
            issuesTitleLabel.Size = new Size(298, 19);
            issuesTitleLabel.TabIndex = 83;
            issuesTitleLabel.Text = "";
            issuesTitleLabel.UseCompatibleTextRendering = true;
            // 
            // titleLabel
            // 
            titleLabel.AlternateFont = null;
            titleLabel.BackColor = Color.Transparent;
            titleLabel.Font = new Font(DefaultFont.FontFamily, 14f, FontStyle.Regular, GraphicsUnit.Point, 0);
            titleLabel.ForeColor = Color.FromArgb(204, 204, 204);
            titleLabel.ImageAlign = ContentAlignment.TopCenter;
            titleLabel.Location = new Point(65, 6);
            titleLabel.MainFont = null;
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(473, 24);
            titleLabel.TabIndex = 82;
            titleLabel.Text = "";
            titleLabel.UseCompatibleTextRendering = true;
            // 
            // browserPanel
            // 
            browserPanel.BackColor = Color.Transparent;
            browserPanel.BackColor2 = Color.FromArgb(27, 27, 28);
            browserPanel.BorderColor = Color.Transparent;
            browserPanel.BorderWidth = 0;
            browserPanel.Controls.Add(chromeCount);
            browserPanel.Controls.Add(ieCount);
            browserPanel.Controls.Add(operaCount);
            browserPanel.Controls.Add(fireFoxCount);
            browserPanel.Controls.Add(IePicture);
            browserPanel.Controls.Add(operaPicture);
            browserPanel.Controls.Add(fireFoxPicture);
            browserPanel.Controls.Add(chromePicture);
            browserPanel.Controls.Add(chromeRadioBtn);
            browserPanel.Controls.Add(IERadioBtn);
            browserPanel.Controls.Add(operaRadioBtn);
            browserPanel.Controls.Add(fireFoxRadioBtn);
            browserPanel.Location = new Point(8, 144);
            browserPanel.Name = "browserPanel";
            browserPanel.Size = new Size(496, 34);
            browserPanel.TabIndex = 80;
            // 
            // chromeCount
            // 
            chromeCount.Cursor = Cursors.Hand;
            chromeCount.DecreaseFontSizeAccordingToContent = true;
            chromeCount.DialogResult = DialogResult.None;
            chromeCount.DisabledFont = null;
            chromeCount.DisabledForeColor = Color.Empty;
            chromeCount.DisabledIcon = null;
            chromeCount.DisabledImage = null;
            chromeCount.DownFont = null;
            chromeCount.DownForeColor = Color.FromArgb(235, 235, 235);
            chromeCount.DownIcon = null;
            chromeCount.DownImage = null;
            chromeCount.DownShiftToBottom = 0;
            chromeCount.DownShiftToRight = 0;
            chromeCount.ForeColor = Color.FromArgb(235, 235, 235);
            chromeCount.HoverFont = null;
            chromeCount.HoverForeColor = Color.FromArgb(235, 235, 235);
            chromeCount.HoverIcon = null;
            chromeCount.HoverImage = null;
            chromeCount.IconLeft = 0f;
            chromeCount.IconTop = 0f;
            chromeCount.Location = new Point(30, 13);
            chromeCount.MinimumFontSize = 7f;
            chromeCount.Name = "chromeCount";
            chromeCount.NormalFont = null;
            chromeCount.NormalForeColor = Color.FromArgb(235, 235, 235);
            chromeCount.NormalIcon = null;
            chromeCount.NormalImage = Resources.Nag_count_bg;
            chromeCount.Size = new Size(37, 16);
            chromeCount.SizeMode = PictureBoxSizeMode.StretchImage;
            chromeCount.TabIndex = 154;
            chromeCount.TabStop = false;
            chromeCount.TextLeft = 0f;
            chromeCount.TextTop = 0f;
            chromeCount.UseIconLeft = false;
            chromeCount.UseIconTop = false;
            chromeCount.UseTextLeft = false;
            chromeCount.UseTextTop = false;
            chromeCount.Click += new EventHandler(chromeBtn_Click);
            // 
            // ieCount
            // 
            ieCount.Cursor = Cursors.Hand;
            ieCount.DecreaseFontSizeAccordingToContent = true;
            ieCount.DialogResult = DialogResult.None;
            ieCount.DisabledFont = null;
            ieCount.DisabledForeColor = Color.FromArgb(235, 235, 235);
            ieCount.DisabledIcon = null;
            ieCount.DisabledImage = null;
            ieCount.DownFont = null;
            ieCount.DownForeColor = Color.FromArgb(235, 235, 235);
            ieCount.DownIcon = null;
            ieCount.DownImage = null;
            ieCount.DownShiftToBottom = 0;
            ieCount.DownShiftToRight = 0;
            ieCount.ForeColor = Color.FromArgb(235, 235, 235);
            ieCount.HoverFont = null;
            ieCount.HoverForeColor = Color.FromArgb(235, 235, 235);
            ieCount.HoverIcon = null;
            ieCount.HoverImage = null;
            ieCount.IconLeft = 0f;
            ieCount.IconTop = 0f;
            ieCount.Location = new Point(262, 13);
            ieCount.MinimumFontSize = 7f;
            ieCount.Name = "ieCount";
            ieCount.NormalFont = null;
            ieCount.NormalForeColor = Color.FromArgb(235, 235, 235);
            ieCount.NormalIcon = null;
            ieCount.NormalImage = Resources.Nag_count_bg;
            ieCount.Size = new Size(37, 16);
            ieCount.SizeMode = PictureBoxSizeMode.StretchImage;
            ieCount.TabIndex = 152;
            ieCount.TabStop = false;
            ieCount.TextLeft = 0f;
            ieCount.TextTop = 0f;
            ieCount.UseIconLeft = false;
            ieCount.UseIconTop = false;
            ieCount.UseTextLeft = false;
            ieCount.UseTextTop = false;
            ieCount.Click += new EventHandler(IEBtn_Click);
            // 
            // operaCount
            // 
            operaCount.Cursor = Cursors.Hand;
            operaCount.DecreaseFontSizeAccordingToContent = true;
            operaCount.DialogResult = DialogResult.None;
            operaCount.DisabledFont = null;
            operaCount.DisabledForeColor = Color.FromArgb(235, 235, 235);
            operaCount.DisabledIcon = null;
            operaCount.DisabledImage = null;
            operaCount.DownFont = null;
            operaCount.DownForeColor = Color.FromArgb(235, 235, 235);
            operaCount.DownIcon = null;
            operaCount.DownImage = null;
            operaCount.DownShiftToBottom = 0;
            operaCount.DownShiftToRight = 0;
            operaCount.ForeColor = Color.FromArgb(235, 235, 235);
            operaCount.HoverFont = null;
            operaCount.HoverForeColor = Color.FromArgb(235, 235, 235);
            operaCount.HoverIcon = null;
            operaCount.HoverImage = null;
            operaCount.IconLeft = 0f;
            operaCount.IconTop = 0f;
            operaCount.Location = new Point(187, 13);
            operaCount.MinimumFontSize = 7f;
            operaCount.Name = "operaCount";
            operaCount.NormalFont = null;
            operaCount.NormalForeColor = Color.FromArgb(235, 235, 235);
            operaCount.NormalIcon = null;
            operaCount.NormalImage = Resources.Nag_count_bg;
            operaCount.Size = new Size(37, 16);
            operaCount.SizeMode = PictureBoxSizeMode.StretchImage;
            operaCount.TabIndex = 153;
            operaCount.TabStop = false;
            operaCount.TextLeft = 0f;
            operaCount.TextTop = 0f;
            operaCount.UseIconLeft = false;
            operaCount.UseIconTop = false;
            operaCount.UseTextLeft = false;
            operaCount.UseTextTop = false;
            operaCount.Click += new EventHandler(operaBtn_Click);
            // 
            // fireFoxCount
            // 
            fireFoxCount.Cursor = Cursors.Hand;
            fireFoxCount.DecreaseFontSizeAccordingToContent = true;
            fireFoxCount.DialogResult = DialogResult.None;
            fireFoxCount.DisabledFont = null;
            fireFoxCount.DisabledForeColor = Color.FromArgb(235, 235, 235);
            fireFoxCount.DisabledIcon = null;
            fireFoxCount.DisabledImage = null;
            fireFoxCount.DownFont = null;
            fireFoxCount.DownForeColor = Color.FromArgb(235, 235, 235);
            fireFoxCount.DownIcon = null;
            fireFoxCount.DownImage = null;
            fireFoxCount.DownShiftToBottom = 0;
            fireFoxCount.DownShiftToRight = 0;
            fireFoxCount.ForeColor = Color.FromArgb(235, 235, 235);
            fireFoxCount.HoverFont = null;
            fireFoxCount.HoverForeColor = Color.FromArgb(235, 235, 235);
            fireFoxCount.HoverIcon = null;
            fireFoxCount.HoverImage = null;
            fireFoxCount.IconLeft = 0f;
            fireFoxCount.IconTop = 0f;
            fireFoxCount.Location = new Point(110, 13);
            fireFoxCount.MinimumFontSize = 7f;
            fireFoxCount.Name = "fireFoxCount";
            fireFoxCount.NormalFont = null;
            fireFoxCount.NormalForeColor = Color.FromArgb(235, 235, 235);
            fireFoxCount.NormalIcon = null;
            fireFoxCount.NormalImage = Resources.Nag_count_bg;
            fireFoxCount.Size = new Size(37, 16);
            fireFoxCount.SizeMode = PictureBoxSizeMode.StretchImage;
            fireFoxCount.TabIndex = 152;
            fireFoxCount.TabStop = false;
            fireFoxCount.TextLeft = 0f;
            fireFoxCount.TextTop = 0f;
            fireFoxCount.UseIconLeft = false;
            fireFoxCount.UseIconTop = false;
            fireFoxCount.UseTextLeft = false;
            fireFoxCount.UseTextTop = false;
            fireFoxCount.Click += new EventHandler(fireFoxBtn_Click);
            // 
            // IePicture
            // 
            IePicture.BackgroundImageLayout = ImageLayout.None;
            IePicture.Cursor = Cursors.Hand;
            IePicture.Image = Resources.ie_Nag;
            IePicture.Location = new Point(239, 12);
            IePicture.Name = "IePicture";
            IePicture.Size = new Size(17, 17);
            IePicture.SizeMode = PictureBoxSizeMode.StretchImage;
            IePicture.TabIndex = 150;
            IePicture.TabStop = false;
            IePicture.Click += new EventHandler(IEBtn_Click);
            // 
            // operaPicture
            // 
            operaPicture.BackgroundImageLayout = ImageLayout.None;
            operaPicture.Cursor = Cursors.Hand;
            operaPicture.Image = Resources.opera_Nag;
            operaPicture.Location = new Point(164, 12);
            operaPicture.Name = "operaPicture";
            operaPicture.Size = new Size(17, 17);
            operaPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            operaPicture.TabIndex = 149;
            operaPicture.TabStop = false;
            operaPicture.Click += new EventHandler(operaBtn_Click);
            // 
            // fireFoxPicture
            // 
            fireFoxPicture.BackColor = Color.Transparent;
            fireFoxPicture.BackgroundImageLayout = ImageLayout.None;
            fireFoxPicture.Cursor = Cursors.Hand;
            fireFoxPicture.Image = Resources.firefox_Nag;
            fireFoxPicture.Location = new Point(87, 12);
            fireFoxPicture.Name = "fireFoxPicture";
            fireFoxPicture.Size = new Size(17, 17);
            fireFoxPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            fireFoxPicture.TabIndex = 148;
            fireFoxPicture.TabStop = false;
            fireFoxPicture.Click += new EventHandler(fireFoxBtn_Click);
            // 
            // chromePicture
            // 
            chromePicture.BackgroundImageLayout = ImageLayout.None;
            chromePicture.Cursor = Cursors.Hand;
            chromePicture.Image = Resources.chrome_Nag;
            chromePicture.Location = new Point(7, 12);
            chromePicture.Name = "chromePicture";
            chromePicture.Size = new Size(17, 17);
            chromePicture.SizeMode = PictureBoxSizeMode.StretchImage;
            chromePicture.TabIndex = 20;
            chromePicture.TabStop = false;
            chromePicture.Click += new EventHandler(chromeBtn_Click);
            // 
            // chromeRadioBtn
            // 
            chromeRadioBtn.Checked = false;
            chromeRadioBtn.Cursor = Cursors.Hand;
            chromeRadioBtn.DecreaseFontSizeAccordingToContent = true;
            chromeRadioBtn.DialogResult = DialogResult.None;
            chromeRadioBtn.DisabledFont = null;
            chromeRadioBtn.DisabledForeColor = Color.FromArgb(73, 73, 73);
            chromeRadioBtn.DisabledImage = Resources.TAB_2;
            chromeRadioBtn.DownFont = null;
            chromeRadioBtn.DownForeColor = Color.FromArgb(73, 73, 73);
            chromeRadioBtn.DownHeight = 44;
            chromeRadioBtn.DownImage = Resources.tab_1;
            chromeRadioBtn.Font = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            chromeRadioBtn.ForeColor = Color.FromArgb(73, 73, 73);
            chromeRadioBtn.GroupName = "browserTabs";
            chromeRadioBtn.HoverFont = null;
            chromeRadioBtn.HoverForeColor = Color.FromArgb(73, 73, 73);
            chromeRadioBtn.HoverImage = null;
            chromeRadioBtn.ImeMode = ImeMode.NoControl;
            chromeRadioBtn.Location = new Point(1, 8);
            chromeRadioBtn.MinimumFontSize = 7f;
            chromeRadioBtn.Name = "chromeRadioBtn";
            chromeRadioBtn.NormalFont = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            chromeRadioBtn.NormalForeColor = Color.FromArgb(73, 73, 73);
            chromeRadioBtn.NormalHeight = 44;
            chromeRadioBtn.NormalImage = Resources.TAB_2;
            chromeRadioBtn.Size = new Size(74, 26);
            chromeRadioBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            chromeRadioBtn.TabIndex = 78;
            chromeRadioBtn.TabStop = false;
            chromeRadioBtn.Click += new EventHandler(chromeRadioBtn_Click);
            // 
            // IERadioBtn
            // 
            IERadioBtn.Checked = false;
            IERadioBtn.Cursor = Cursors.Hand;
            IERadioBtn.DecreaseFontSizeAccordingToContent = true;
            IERadioBtn.DialogResult = DialogResult.None;
            IERadioBtn.DisabledFont = null;
            IERadioBtn.DisabledForeColor = Color.FromArgb(73, 73, 73);
            IERadioBtn.DisabledImage = Resources.TAB_2;
            IERadioBtn.DownFont = null;
            IERadioBtn.DownForeColor = Color.FromArgb(73, 73, 73);
            IERadioBtn.DownHeight = 44;
            IERadioBtn.DownImage = Resources.tab_1;
            IERadioBtn.Font = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            IERadioBtn.ForeColor = Color.FromArgb(73, 73, 73);
            IERadioBtn.GroupName = "browserTabs";
            IERadioBtn.HoverFont = null;
            IERadioBtn.HoverForeColor = Color.FromArgb(73, 73, 73);
            IERadioBtn.HoverImage = null;
            IERadioBtn.ImeMode = ImeMode.NoControl;
            IERadioBtn.Location = new Point(234, 8);
            IERadioBtn.MinimumFontSize = 7f;
            IERadioBtn.Name = "IERadioBtn";
            IERadioBtn.NormalFont = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            IERadioBtn.NormalForeColor = Color.FromArgb(73, 73, 73);
            IERadioBtn.NormalHeight = 44;
            IERadioBtn.NormalImage = Resources.TAB_2;
            IERadioBtn.Size = new Size(74, 26);
            IERadioBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            IERadioBtn.TabIndex = 75;
            IERadioBtn.TabStop = false;
            IERadioBtn.Click += new EventHandler(IERadioBtn_Click);
            // 
            // operaRadioBtn
            // 
            operaRadioBtn.Checked = false;
            operaRadioBtn.Cursor = Cursors.Hand;
            operaRadioBtn.DecreaseFontSizeAccordingToContent = true;
            operaRadioBtn.DialogResult = DialogResult.None;
            operaRadioBtn.DisabledFont = null;
            operaRadioBtn.DisabledForeColor = Color.FromArgb(73, 73, 73);
            operaRadioBtn.DisabledImage = Resources.TAB_2;
            operaRadioBtn.DownFont = null;
            operaRadioBtn.DownForeColor = Color.FromArgb(73, 73, 73);
            operaRadioBtn.DownHeight = 44;
            operaRadioBtn.DownImage = Resources.tab_1;
            operaRadioBtn.Font = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            operaRadioBtn.ForeColor = Color.FromArgb(73, 73, 73);
            operaRadioBtn.GroupName = "browserTabs";
            operaRadioBtn.HoverFont = null;
            operaRadioBtn.HoverForeColor = Color.FromArgb(73, 73, 73);
            operaRadioBtn.HoverImage = null;
            operaRadioBtn.ImeMode = ImeMode.NoControl;
            operaRadioBtn.Location = new Point(158, 8);
            operaRadioBtn.MinimumFontSize = 9f;
            operaRadioBtn.Name = "operaRadioBtn";
            operaRadioBtn.NormalFont = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            operaRadioBtn.NormalForeColor = Color.FromArgb(73, 73, 73);
            operaRadioBtn.NormalHeight = 44;
            operaRadioBtn.NormalImage = Resources.TAB_2;
            operaRadioBtn.Size = new Size(74, 26);
            operaRadioBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            operaRadioBtn.TabIndex = 74;
            operaRadioBtn.TabStop = false;
            operaRadioBtn.Click += new EventHandler(operaRadioBtn_Click);
            // 
            // fireFoxRadioBtn
            // 
            fireFoxRadioBtn.Checked = false;
            fireFoxRadioBtn.Cursor = Cursors.Hand;
            fireFoxRadioBtn.DecreaseFontSizeAccordingToContent = true;
            fireFoxRadioBtn.DialogResult = DialogResult.None;
            fireFoxRadioBtn.DisabledFont = null;
            fireFoxRadioBtn.DisabledForeColor = Color.FromArgb(73, 73, 73);
            fireFoxRadioBtn.DisabledImage = Resources.TAB_2;
            fireFoxRadioBtn.DownFont = null;
            fireFoxRadioBtn.DownForeColor = Color.FromArgb(73, 73, 73);
            fireFoxRadioBtn.DownHeight = 44;
            fireFoxRadioBtn.DownImage = Resources.tab_1;
            fireFoxRadioBtn.Font = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            fireFoxRadioBtn.ForeColor = Color.FromArgb(73, 73, 73);
            fireFoxRadioBtn.GroupName = "browserTabs";
            fireFoxRadioBtn.HoverFont = null;
            fireFoxRadioBtn.HoverForeColor = Color.FromArgb(73, 73, 73);
            fireFoxRadioBtn.HoverImage = null;
            fireFoxRadioBtn.ImeMode = ImeMode.NoControl;
            fireFoxRadioBtn.Location = new Point(80, 8);
            fireFoxRadioBtn.MinimumFontSize = 7f;
            fireFoxRadioBtn.Name = "fireFoxRadioBtn";
            fireFoxRadioBtn.NormalFont = new Font(DefaultFont.FontFamily, 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            fireFoxRadioBtn.NormalForeColor = Color.FromArgb(73, 73, 73);
            fireFoxRadioBtn.NormalHeight = 44;
            fireFoxRadioBtn.NormalImage = Resources.TAB_2;
            fireFoxRadioBtn.Size = new Size(74, 26);
            fireFoxRadioBtn.SizeMode = PictureBoxSizeMode.StretchImage;
            fireFoxRadioBtn.TabIndex = 147;
            fireFoxRadioBtn.TabStop = false;
            fireFoxRadioBtn.Click += new EventHandler(fireFoxRadioBtn_Click);
            // 
            // cTab1
            // 
            cTab1.Controls.Add(chromeTabPage);
            cTab1.Controls.Add(fireFoxTabPage);
            cTab1.Controls.Add(operaTabPage);
            cTab1.Controls.Add(ieTabPage);
            cTab1.Location = new Point(9, 178);
            cTab1.Name = "cTab1";
            cTab1.SelectedIndex = 0;
            cTab1.Size = new Size(502, 125);
            cTab1.TabIndex = 0;
            cTab1.TabStop = false;
            // 
            // chromeTabPage
            // 
            chromeTabPage.BackColor = Color.FromArgb(41, 41, 43);
            chromeTabPage.Controls.Add(ProblemsDataGridView);
            chromeTabPage.Location = new Point(4, 22);
            chromeTabPage.Name = "chromeTabPage";
            chromeTabPage.Size = new Size(494, 99);
            chromeTabPage.TabIndex = 0;
            chromeTabPage.Text = "";
            // 
            // ProblemsDataGridView
            // 
            ProblemsDataGridView.AllowUserToAddRows = false;
            ProblemsDataGridView.AllowUserToDeleteRows = false;
            ProblemsDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            ProblemsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            ProblemsDataGridView.BackgroundColor = Color.FromArgb(41, 41, 43);
            ProblemsDataGridView.BorderColor = Color.FromArgb(54, 54, 54);
            ProblemsDataGridView.BorderStyle = BorderStyle.None;
            ProblemsDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle2.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            ProblemsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            ProblemsDataGridView.ColumnHeadersHeight = 28;
            ProblemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle3.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle3.Padding = new Padding(7, 0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            ProblemsDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            ProblemsDataGridView.Dock = DockStyle.Fill;
            ProblemsDataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            ProblemsDataGridView.EnableHeadersVisualStyles = false;
            ProblemsDataGridView.GridColor = Color.FromArgb(41, 41, 43);
            ProblemsDataGridView.Location = new Point(0, 0);
            ProblemsDataGridView.Name = "ProblemsDataGridView";
            ProblemsDataGridView.ReadOnly = true;
            ProblemsDataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            ProblemsDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            ProblemsDataGridView.RowHeadersVisible = false;
            ProblemsDataGridView.RowTemplate.Height = 25;
            ProblemsDataGridView.ScrollBars = ScrollBars.Vertical;
            ProblemsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ProblemsDataGridView.Size = new Size(494, 99);
            ProblemsDataGridView.TabIndex = 19;
            ProblemsDataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(ProblemsDataGridView_CellPainting);
            // 
            // fireFoxTabPage
            // 
            fireFoxTabPage.BackColor = Color.FromArgb(41, 41, 43);
            fireFoxTabPage.Controls.Add(fireFoxGridview);
            fireFoxTabPage.Location = new Point(4, 22);
            fireFoxTabPage.Name = "fireFoxTabPage";
            fireFoxTabPage.Size = new Size(494, 99);
            fireFoxTabPage.TabIndex = 1;
            fireFoxTabPage.Text = "";
            // 
            // fireFoxGridview
            // 
            fireFoxGridview.AllowUserToAddRows = false;
            fireFoxGridview.AllowUserToDeleteRows = false;
            fireFoxGridview.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle5.SelectionForeColor = Color.White;
            fireFoxGridview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            fireFoxGridview.BackgroundColor = Color.FromArgb(41, 41, 43);
            fireFoxGridview.BorderColor = Color.FromArgb(54, 54, 54);
            fireFoxGridview.BorderStyle = BorderStyle.None;
            fireFoxGridview.CellBorderStyle = DataGridViewCellBorderStyle.None;
            fireFoxGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle6.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            fireFoxGridview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            fireFoxGridview.ColumnHeadersHeight = 28;
            fireFoxGridview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle7.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle7.Padding = new Padding(7, 0, 0, 0);
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle7.SelectionForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            fireFoxGridview.DefaultCellStyle = dataGridViewCellStyle7;
            fireFoxGridview.Dock = DockStyle.Fill;
            fireFoxGridview.EditMode = DataGridViewEditMode.EditProgrammatically;
            fireFoxGridview.EnableHeadersVisualStyles = false;
            fireFoxGridview.GridColor = Color.FromArgb(41, 41, 43);
            fireFoxGridview.Location = new Point(0, 0);
            fireFoxGridview.Name = "fireFoxGridview";
            fireFoxGridview.ReadOnly = true;
            fireFoxGridview.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            fireFoxGridview.RowHeadersVisible = false;
            fireFoxGridview.RowTemplate.Height = 25;
            fireFoxGridview.ScrollBars = ScrollBars.Vertical;
            fireFoxGridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            fireFoxGridview.Size = new Size(494, 99);
            fireFoxGridview.TabIndex = 20;
            fireFoxGridview.CellPainting += new DataGridViewCellPaintingEventHandler(ProblemsDataGridView_CellPainting);
            // 
            // operaTabPage
            // 
            operaTabPage.BackColor = Color.FromArgb(41, 41, 43);
            operaTabPage.Controls.Add(operaGridview);
            operaTabPage.Location = new Point(4, 22);
            operaTabPage.Name = "operaTabPage";
            operaTabPage.Size = new Size(494, 99);
            operaTabPage.TabIndex = 2;
            operaTabPage.Text = "";
            // 
            // operaGridview
            // 
            operaGridview.AllowUserToAddRows = false;
            operaGridview.AllowUserToDeleteRows = false;
            operaGridview.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle8.SelectionForeColor = Color.White;
            operaGridview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            operaGridview.BackgroundColor = Color.FromArgb(41, 41, 43);
            operaGridview.BorderColor = Color.FromArgb(54, 54, 54);
            operaGridview.BorderStyle = BorderStyle.None;
            operaGridview.CellBorderStyle = DataGridViewCellBorderStyle.None;
            operaGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle9.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            operaGridview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            operaGridview.ColumnHeadersHeight = 28;
            operaGridview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle10.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle10.Padding = new Padding(7, 0, 0, 0);
            dataGridViewCellStyle10.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle10.SelectionForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
            operaGridview.DefaultCellStyle = dataGridViewCellStyle10;
            operaGridview.Dock = DockStyle.Fill;
            operaGridview.EditMode = DataGridViewEditMode.EditProgrammatically;
            operaGridview.EnableHeadersVisualStyles = false;
            operaGridview.GridColor = Color.FromArgb(41, 41, 43);
            operaGridview.Location = new Point(0, 0);
            operaGridview.Name = "operaGridview";
            operaGridview.ReadOnly = true;
            operaGridview.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            operaGridview.RowHeadersVisible = false;
            operaGridview.RowTemplate.Height = 25;
            operaGridview.ScrollBars = ScrollBars.Vertical;
            operaGridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            operaGridview.Size = new Size(494, 99);
            operaGridview.TabIndex = 20;
            operaGridview.CellPainting += new DataGridViewCellPaintingEventHandler(ProblemsDataGridView_CellPainting);
            // 
            // ieTabPage
            // 
            ieTabPage.BackColor = Color.FromArgb(41, 41, 43);
            ieTabPage.Controls.Add(IEGridview);
            ieTabPage.Location = new Point(4, 22);
            ieTabPage.Name = "ieTabPage";
            ieTabPage.Size = new Size(494, 99);
            ieTabPage.TabIndex = 3;
            ieTabPage.Text = "";
            // 
            // IEGridview
            // 
            IEGridview.AllowUserToAddRows = false;
            IEGridview.AllowUserToDeleteRows = false;
            IEGridview.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle11.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle11.SelectionForeColor = Color.White;
            IEGridview.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            IEGridview.BackgroundColor = Color.FromArgb(41, 41, 43);
            IEGridview.BorderColor = Color.FromArgb(54, 54, 54);
            IEGridview.BorderStyle = BorderStyle.None;
            IEGridview.CellBorderStyle = DataGridViewCellBorderStyle.None;
            IEGridview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle12.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle12.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = Color.FromArgb(149, 149, 149);
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            IEGridview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            IEGridview.ColumnHeadersHeight = 28;
            IEGridview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle13.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle13.Padding = new Padding(7, 0, 0, 0);
            dataGridViewCellStyle13.SelectionBackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle13.SelectionForeColor = Color.FromArgb(235, 235, 235);
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.False;
            IEGridview.DefaultCellStyle = dataGridViewCellStyle13;
            IEGridview.Dock = DockStyle.Fill;
            IEGridview.EditMode = DataGridViewEditMode.EditProgrammatically;
            IEGridview.EnableHeadersVisualStyles = false;
            IEGridview.GridColor = Color.FromArgb(41, 41, 43);
            IEGridview.Location = new Point(0, 0);
            IEGridview.Name = "IEGridview";
            IEGridview.ReadOnly = true;
            IEGridview.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = Color.FromArgb(41, 41, 43);
            dataGridViewCellStyle14.Font = new Font(DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = Color.White;
            dataGridViewCellStyle14.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            IEGridview.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            IEGridview.RowHeadersVisible = false;
            IEGridview.RowTemplate.Height = 25;
            IEGridview.ScrollBars = ScrollBars.Vertical;
            IEGridview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            IEGridview.Size = new Size(494, 99);
            IEGridview.TabIndex = 20;
            IEGridview.CellPainting += new DataGridViewCellPaintingEventHandler(ProblemsDataGridView_CellPainting);
            // 
            // StartUpOfferNag
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ActiveBorder;
            BackgroundImage = Resources.offerNag_bg;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(560, 355);
            Controls.Add(upgradeBtn);
            Controls.Add(offerLabel);
            Controls.Add(trialValueLabel);
            Controls.Add(freeTrialLabel);
            Controls.Add(emailPromptLabel);
            Controls.Add(descriptionLabel);
            Controls.Add(issuesCountLabel);
            Controls.Add(_60dayMoneyBackGuaranteeImg);
            Controls.Add(guaranteeLabel);
            Controls.Add(exitBtn);
            Controls.Add(issuesTitleLabel);
            Controls.Add(titleLabel);
            Controls.Add(infoIconPicture);
            Controls.Add(browserPanel);
            Controls.Add(cTab1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "StartUpOfferNag";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "";
            TopMost = true;
            Load += new EventHandler(StartUpOfferNag_Load);
            ((ISupportInitialize)infoIconPicture).EndInit();
            ((ISupportInitialize)_60dayMoneyBackGuaranteeImg).EndInit();
            ((ISupportInitialize)upgradeBtn).EndInit();
            ((ISupportInitialize)exitBtn).EndInit();
            browserPanel.ResumeLayout(false);
            ((ISupportInitialize)chromeCount).EndInit();
            ((ISupportInitialize)ieCount).EndInit();
            ((ISupportInitialize)operaCount).EndInit();
            ((ISupportInitialize)fireFoxCount).EndInit();
            ((ISupportInitialize)IePicture).EndInit();
            ((ISupportInitialize)operaPicture).EndInit();
            ((ISupportInitialize)fireFoxPicture).EndInit();
            ((ISupportInitialize)chromePicture).EndInit();
            ((ISupportInitialize)chromeRadioBtn).EndInit();
            ((ISupportInitialize)IERadioBtn).EndInit();
            ((ISupportInitialize)operaRadioBtn).EndInit();
            ((ISupportInitialize)fireFoxRadioBtn).EndInit();
            cTab1.ResumeLayout(false);
            chromeTabPage.ResumeLayout(false);
            ((ISupportInitialize)ProblemsDataGridView).EndInit();
            fireFoxTabPage.ResumeLayout(false);
            ((ISupportInitialize)fireFoxGridview).EndInit();
            operaTabPage.ResumeLayout(false);
            ((ISupportInitialize)operaGridview).EndInit();
            ieTabPage.ResumeLayout(false);
            ((ISupportInitialize)IEGridview).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Builds the controls first so that Width and Height are known before the window is placed
        /// against the screen edge.
        /// </summary>
        public StartUpOfferNag()
        {
            InitializeComponent();
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            // Anchors the form to the bottom-right of the primary working area, one pixel in. For
            // a 1920 by 1040 working area at origin with a 560 by 355 form, Top = 1040 - 355 + 0 -
            // 1 = 684 and Left = 1920 - 560 + 0 - 1 = 1359.
            Top = screen.Height - Height + screen.Top - 1;
            Left = screen.Width - Width + screen.Left - 1;
            TopMost = true;
            // Passes the form by reference to cUtility.setRoundRectCorner after sizing, so it
            // works on the final bounds.
            cUtility oUtility = new cUtility(this);
            Form frm = this;
            oUtility.setRoundRectCorner(ref frm);
        }

        /// <summary>
        /// Runs once when the form first shows. It records the one-time clean in the registry and
        /// derives the headline count from the tables before the grid setup rewrites their Status
        /// values. It then sets texts, picks the initial tab, binds the grids, applies language
        /// tweaks, and finally lets ChangeBtnColor override the tab choice.
        /// </summary>
        private void StartUpOfferNag_Load(object sender, EventArgs e)
        {
            // Writes OneTimeCleanBrw as DWord 1 (Convert.ToInt32(true) is 1) and stamps
            // OneTimeCleanFinished with the current date-time string on every load.
            ElreTia.cGlobal.SetRegistryValue("OneTimeCleanBrw", Convert.ToInt32(true), RegistryValueKind.DWord);
            ElreTia.cGlobal.SetRegistryValue("OneTimeCleanFinished", ElreTia.cGlobal.GetCurrentDateTimeString(), RegistryValueKind.String);

            DataTable unWantedToolbarDataTable = new DataTable();
            DataTable unWantedToolbarDataTableIE = new DataTable();
            DataTable unWantedToolbarDataTableOpera = new DataTable();
            DataTable unWantedToolbarDataTableFf = new DataTable();
            // Filters each table to Status "1" rows. CopyToDataTable throws on an empty sequence,
            // so the Any guard keeps the empty placeholder table instead; a table with no rows
            // never evaluates Field, even when it has no columns.
            var chromeDatRow1 = dtChrome.AsEnumerable().Where(x => x.Field<string>("Status") == "1");
            if (chromeDatRow1.Any())
                unWantedToolbarDataTable = chromeDatRow1.CopyToDataTable();
            var iEDatRow1 = dtIE.AsEnumerable().Where(x => x.Field<string>("Status") == "1");
            if (iEDatRow1.Any())
                unWantedToolbarDataTableIE = iEDatRow1.CopyToDataTable();
            var operaDatRow1 = dtOpera.AsEnumerable().Where(x => x.Field<string>("Status") == "1");
            if (operaDatRow1.Any())
                unWantedToolbarDataTableOpera = operaDatRow1.CopyToDataTable();
            var ffDatRow1 = dtFireFox.AsEnumerable().Where(x => x.Field<string>("Status") == "1");
            if (ffDatRow1.Any())
                unWantedToolbarDataTableFf = ffDatRow1.CopyToDataTable();
            // Sums the Status "1" rows. For example, 2 such rows in dtChrome and 1 in dtIE give 3,
            // and the dangerous-toolbar label is used.
            int totalissues = unWantedToolbarDataTable.Rows.Count + unWantedToolbarDataTableFf.Rows.Count + unWantedToolbarDataTableOpera.Rows.Count + unWantedToolbarDataTableIE.Rows.Count;
            string dstIssuesLbl = "";
            if (totalissues > 0)
                dstIssuesLbl = cResourceManager.LoadString("lblDangerousToolbars");
            else
            {
                // With no Status "1" rows, the label switches and the count falls back to all
                // rows. For example, 4 + 0 + 1 + 0 rows give 5.
                dstIssuesLbl = cResourceManager.LoadString("dstIssuesFound");
                totalissues = (dtChrome.Rows.Count + dtFireFox.Rows.Count + dtOpera.Rows.Count + dtIE.Rows.Count);
            }

            // Chooses the icon for the fourth browser tab by OS major version; version 10 gets
            // me_Nag and any other version gets ie.
            int value = System.Environment.OSVersion.Version.Major;
            if (value == 10)
            {
                IePicture.Image = Resources.me_Nag;
            }
            else
            {
                IePicture.Image = Resources.ie;
            }
            // Applies the shared app fonts to the count badges and the upgrade button before any
            // text is set on them.
            SetClosePnaleFont();
            string oneTimeCleanDateTime = cGlobal.oSQLiteDB.OneTimeCleanDateTime;
            // Only the part before the first '|' is parsed. The stored value must be non-null
            // here, since the split sits outside the try.
            string[] oneTimeCleanDateTimeSplittedValue = oneTimeCleanDateTime.Split('|');
            string firstDateValue = oneTimeCleanDateTimeSplittedValue[0];
            DateTime originalDate;
            try
            {
                CultureInfo EnUs = new CultureInfo("en-us");
                const string format = "ddd MMMM dd hh:mm tt yyyy";
                // Parses exactly a weekday name, full month name, two-digit day, 12-hour time with
                // AM/PM and four-digit year in en-us. On success it shows one day later in
                // MM/dd/yyyy hh:mm tt form.
                originalDate = DateTime.ParseExact(firstDateValue, format, EnUs.DateTimeFormat);

                var nextCleanScan = originalDate.AddDays(1);
                firstDateValue = nextCleanScan.ToString("MM/dd/yyyy hh:mm tt");
            }
            catch (Exception)
            {
                try
                {
                    // Fallback path that hands the whole unsplit stored string to
                    // ParseDateToTimeInHours. That method swallows its own errors and returns
                    // DateTime.Now or default(DateTime), so the title then shows one day after one
                    // of those. If even this throws, firstDateValue keeps the raw first segment.
                    originalDate = ParseDateToTimeInHours(cGlobal.oSQLiteDB.OneTimeCleanDateTime);
                    var nextCleanScan = originalDate.AddDays(1);
                    firstDateValue = nextCleanScan.ToString("MM/dd/yyyy hh:mm tt");
                }
                catch (Exception)
                {
                    // ignored
                }
            }
            // The email-register setup shows trial texts with the count written as " - N". Every
            // other setup shows the dated title and the count as "(N)".
            if (ElreTia.cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
            {
                titleLabel.Text = cResourceManager.LoadString("lblThirtyDaysTrial");
                issuesTitleLabel.Text = dstIssuesLbl;
                issuesCountLabel.Text = " - " + totalissues + " " + cResourceManager.LoadString("lblIssuesFound");
                descriptionLabel.Text = cResourceManager.LoadString("lblGetComplete");
                offerLabel.Text = cResourceManager.LoadString("lbl60DayMoneyBackGuarantee");
                emailPromptLabel.Text = cResourceManager.LoadString("lblProvideEmailAddressToActivateTrial");
                freeTrialLabel.Text = cResourceManager.LoadString("lblFree60DayTrial");
                trialValueLabel.Text = cResourceManager.LoadString("lblValueOf39Dollars");
                upgradeBtn.Text = cResourceManager.LoadString("lblActivateProtectionForFree!");
                guaranteeLabel.Text = cResourceManager.LoadString("lblTryOurComplete_PC_ProtectionForFree60Days");
                _60dayMoneyBackGuaranteeImg.Visible = true;
                guaranteeLabel.Visible = true;
            }
            else
            {
                titleLabel.Text = cResourceManager.LoadString("lblDangerousToolbar") + " - " + firstDateValue;
                issuesTitleLabel.Text = dstIssuesLbl;
                issuesCountLabel.Text = "(" + totalissues + ") " + cResourceManager.LoadString("lblIssuesFound");
                descriptionLabel.Text = cResourceManager.LoadString("lblLowCPU");
                offerLabel.Text = cResourceManager.LoadString("lblFreeOneTimeOffer");
                _60dayMoneyBackGuaranteeImg.Visible = true;
                guaranteeLabel.Visible = true;
                _60dayMoneyBackGuaranteeImg.Image = Resources._60days_Nag;
                guaranteeLabel.Text = cResourceManager.LoadString("lblIDProtectorIsComplete_FreeOneTimeOffer");
            }

            // Preselects the first browser table that has any rows, in the order chrome, fireFox,
            // opera, IE. With all four empty, no tab button is checked and cTab1 stays on index 0.
            if (dtChrome.Rows.Count > 0)
            {
                chromeRadioBtn.Checked = true;
                cTab1.SelectedIndex = 0;
                ShowBorderExtension(chromeCount, chromePicture);
            }
            else if (dtFireFox.Rows.Count > 0)
            {
                fireFoxRadioBtn.Checked = true;
                cTab1.SelectedIndex = 1;
                ShowBorderExtension(fireFoxCount, fireFoxPicture);
            }
            else if (dtOpera.Rows.Count > 0)
            {
                operaRadioBtn.Checked = true;
                cTab1.SelectedIndex = 2;
                ShowBorderExtension(operaCount, operaPicture);
            }
            else if (dtIE.Rows.Count > 0)
            {
                IERadioBtn.Checked = true;
                cTab1.SelectedIndex = 3;
                ShowBorderExtension(ieCount, IePicture);
            }

            // Binding happens after totalissues was computed, because each Set method overwrites
            // Status with localized text. It also runs after the preselection, so a tab may be
            // chosen and then disabled only if its table is empty, which the checks above rule
            // out.
            SetChromeIssuesGridview();
            SetFireFoxIssuesGridview();
            SetIEIssuesGridview();
            SetOperaIssuesGridview();
            // Position tweaks for Italian and Polish run before Select_language. That method may
            // move issuesCountLabel again for its own language codes.
            string lang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
            if (lang == "it")
                issuesCountLabel.Location = new Point(326, 33);
            if (lang == "pl")
            {
                issuesCountLabel.Location = new Point(326, 37);
                titleLabel.Location = new Point(65, 10);
                issuesTitleLabel.Location = new Point(65, 37);
                descriptionLabel.Location = new Point(65, 56);
                descriptionLabel.Size = new Size(483, 31);
            }

            Select_language();
            // Runs last, so a browser stored in the registry wins over the first-non-empty choice
            // made above.
            ChangeBtnColor();
        }

        /// <summary>
        /// Reads the registry to decide whether a stored browser should be preselected. It then
        /// calls the matching radio handler with null arguments, since the handlers ignore sender
        /// and e. Any failure is only logged, leaving the earlier selection in place.
        /// </summary>
        private void ChangeBtnColor()
        {
            try
            {
                // btnHIPS defaults to false, so when the value is absent nothing changes.
                var btnUseQuickOffer = Convert.ToBoolean(cGlobal.GetRegistryValue("btnHIPS", false));
                if (btnUseQuickOffer)
                {
                    // HIPSKey0 is cast straight to frmMains.BrowserType with default "2". IE and
                    // EDGE share the fourth tab, and a value matching no case selects nothing.
                    var browserType = (frmMains.BrowserType)System.Convert.ToInt32(cGlobal.GetRegistryValue("HIPSKey0", "2"));
                    switch (browserType)
                    {
                        case frmMains.BrowserType.CHROME:
                            chromeRadioBtn_Click(null, null);
                            break;
                        case frmMains.BrowserType.IE:
                        case frmMains.BrowserType.EDGE:
                            {
                                IERadioBtn_Click(null, null);
                                break;
                            }
                        case frmMains.BrowserType.FIREFOX:
                            {
                                fireFoxRadioBtn_Click(null, null);
                                break;
                            }

                        case frmMains.BrowserType.OPERA:
                            {
                                operaRadioBtn_Click(null, null);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - Change Colour of Radio Button", ex.Message);
            }
        }

        /// <summary>
        /// Tries to read a date string split by '/' or '-'. It first swaps the first two fields, as
        /// in "a/b/rest" to "b/a/rest", and falls back to the original order if current-culture
        /// conversion fails. It never throws, returning default(DateTime) if the fallback also
        /// fails and DateTime.Now when neither separator yields three parts.
        /// </summary>
        public static DateTime ParseDateToTimeInHours(string oneTimeCleanDate)
        {
            DateTime parsedDate = new DateTime();
            try
            {
                DateTime nowDate = DateTime.Now;
                var date = oneTimeCleanDate;
                // Fewer than three '/' parts skips this attempt, so nowDate keeps DateTime.Now.
                var dtstring = date.Split('/');
                try
                {
                    if (dtstring.Count() > 2)
                        nowDate = Convert.ToDateTime(dtstring[1] + "/" + dtstring[0] + "/" + dtstring[2]);
                }
                catch (Exception)
                {
                    // Reached only when the swapped form fails to convert. If this also throws,
                    // control jumps to the outer catch and parsedDate stays default(DateTime).
                    nowDate = Convert.ToDateTime(dtstring[0] + "/" + dtstring[1] + "/" + dtstring[2]);
                }

                // The '-' pass runs after the '/' pass, so a string that splits into three or more
                // parts on both separators ends with the '-' result.
                var dts = date.Split('-');
                try
                {
                    if (dts.Count() > 2)
                        nowDate = Convert.ToDateTime(dts[1] + "/" + dts[0] + "/" + dts[2]);
                }
                catch (Exception)
                {
                    nowDate = Convert.ToDateTime(dts[0] + "/" + dts[1] + "/" + dts[2]);
                }

                string PatternDate = "MM/dd/yyyy hh:mm tt";
                string FormatedDate = DateTime.Now.ToString(PatternDate);

                DateTime d2 = DateTime.Now;
                TimeSpan d = d2 - nowDate;
                // Only nowDate feeds the result; FormatedDate and the TimeSpan do not affect what
                // is returned.
                parsedDate = nowDate;
            }
            catch (Exception)
            {
                // ignored
            }

            return parsedDate;
        }
        /// <summary>
        /// Selects the first tab. It checks its own button, shows page 0, unchecks and restyles the
        /// other three buttons, and gives this badge and icon the page colour while the others get
        /// the panel colour.
        /// </summary>
        private void chromeRadioBtn_Click(object sender, EventArgs e)
        {
            chromeRadioBtn.Checked = true;
            cTab1.SelectedIndex = 0;

            // The custom buttons share GroupName "browserTabs", but the handlers still clear the
            // others explicitly so their images reset as well.
            ResetRadioButton(operaRadioBtn);
            ResetRadioButton(fireFoxRadioBtn);
            ResetRadioButton(IERadioBtn);


            ShowBorderExtension(chromeCount, chromePicture);
            CloseTransparency(operaCount, operaPicture);
            CloseTransparency(ieCount, IePicture);
            CloseTransparency(fireFoxCount, fireFoxPicture);
        }

        /// <summary>
        /// Same pattern as chromeRadioBtn_Click for page index 2.
        /// </summary>
        private void operaRadioBtn_Click(object sender, EventArgs e)
        {
            operaRadioBtn.Checked = true;
            cTab1.SelectedIndex = 2;

            ResetRadioButton(chromeRadioBtn);
            ResetRadioButton(fireFoxRadioBtn);
            ResetRadioButton(IERadioBtn);

            ShowBorderExtension(operaCount, operaPicture);
            CloseTransparency(chromeCount, chromePicture);
            CloseTransparency(ieCount, IePicture);
            CloseTransparency(fireFoxCount, fireFoxPicture);
        }

        /// <summary>
        /// Same pattern for page index 1.
        /// </summary>
        private void fireFoxRadioBtn_Click(object sender, EventArgs e)
        {
            fireFoxRadioBtn.Checked = true;
            cTab1.SelectedIndex = 1;

            ResetRadioButton(chromeRadioBtn);
            ResetRadioButton(operaRadioBtn);
            ResetRadioButton(IERadioBtn);

            ShowBorderExtension(fireFoxCount, fireFoxPicture);
            CloseTransparency(chromeCount, chromePicture);
            CloseTransparency(operaCount, operaPicture);
            CloseTransparency(ieCount, IePicture);
        }

        /// <summary>
        /// Same pattern for page index 3, which also serves the IE and EDGE registry choices.
        /// </summary>
        private void IERadioBtn_Click(object sender, EventArgs e)
        {
            IERadioBtn.Checked = true;
            cTab1.SelectedIndex = 3;

            ResetRadioButton(fireFoxRadioBtn);
            ResetRadioButton(chromeRadioBtn);
            ResetRadioButton(operaRadioBtn);

            ShowBorderExtension(ieCount, IePicture);
            CloseTransparency(chromeCount, chromePicture);
            CloseTransparency(operaCount, operaPicture);
            CloseTransparency(fireFoxCount, fireFoxPicture);
        }

        /// <summary>
        /// Unchecks a tab button and puts both its normal and hover images back to TAB_2. It
        /// repaints so the change shows at once, and errors are only logged.
        /// </summary>
        private void ResetRadioButton(cRadioButton radiobutton)
        {
            try
            {
                radiobutton.Checked = false;
                radiobutton.NormalImage = Resources.TAB_2;
                radiobutton.HoverImage = Resources.TAB_2;
                radiobutton.Invalidate();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - ResetRadioButton", ex.Message);
            }
        }

        /// <summary>
        /// Paints a badge and its icon with 41,41,43, the tab pages' background, so the selected
        /// browser looks joined to the page below it.
        /// </summary>
        private void ShowBorderExtension(cButton btn, PictureBox pb)
        {
            try
            {
                btn.BackColor = Color.FromArgb(41, 41, 43);
                pb.BackColor = Color.FromArgb(41, 41, 43);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - ShowBorderExtension", ex.Message);
            }
        }

        /// <summary>
        /// Swaps fonts and a few sizes per UI language code. With no current language settings it
        /// does nothing, and any exception is swallowed, leaving the designer fonts.
        /// </summary>
        private void Select_language()
        {
            try
            {
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string lang = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    switch (lang)
                    {
                        case "en":
                        case "ja":
                            titleLabel.Font = AppFont15pxSemibold;
                            issuesTitleLabel.Font = AppFontNormalRegular;
                            break;
                        // For these codes the issues title is widened to 380 px and the count
                        // moved right to x 390 so both fit on one line.
                        case "cf":
                        case "cs":
                            titleLabel.Font = AppFont15pxSemibold;
                            issuesTitleLabel.Font = AppFontNormalRegular;
                            descriptionLabel.Font = AppFontSmallRegular;
                            issuesTitleLabel.Size = new Size(380, 19);
                            issuesCountLabel.Location = new Point(390, 33);
                            break;
                        case "de":
                        case "es":
                        case "fr":
                            titleLabel.Font = AppFont15pxSemibold;
                            issuesTitleLabel.Font = AppFontNormalRegular;
                            descriptionLabel.Font = AppFontSmallRegular;
                            break;
                        case "pl":
                            descriptionLabel.Font = AppFontSmallRegular;
                            break;
                    }
                }

            }
            catch (Exception)
            {
                // ignored 
            }

        }
        /// <summary>
        /// Paints a badge and icon with 27,27,28, the browserPanel's BackColor2, so unselected
        /// browsers blend into the strip.
        /// </summary>
        private void CloseTransparency(cButton btn, PictureBox pb)
        {
            try
            {
                btn.BackColor = Color.FromArgb(27, 27, 28);
                pb.BackColor = Color.FromArgb(27, 27, 28);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - CloseTransparency", ex.Message);
            }
        }

        /// <summary>
        /// Sets normal, hover and down fonts together so the badges and upgrade button keep one
        /// font in every mouse state.
        /// </summary>
        private void SetClosePnaleFont()
        {
            try
            {
                chromeCount.NormalFont = ElreTia.cGlobal.AppFontNormalRegular;
                chromeCount.HoverFont = ElreTia.cGlobal.AppFontNormalRegular;
                chromeCount.DownFont = ElreTia.cGlobal.AppFontNormalRegular;

                fireFoxCount.NormalFont = ElreTia.cGlobal.AppFontNormalRegular;
                fireFoxCount.HoverFont = ElreTia.cGlobal.AppFontNormalRegular;
                fireFoxCount.DownFont = ElreTia.cGlobal.AppFontNormalRegular;

                operaCount.NormalFont = ElreTia.cGlobal.AppFontNormalRegular;
                operaCount.HoverFont = ElreTia.cGlobal.AppFontNormalRegular;
                operaCount.DownFont = ElreTia.cGlobal.AppFontNormalRegular;

                ieCount.NormalFont = ElreTia.cGlobal.AppFontNormalRegular;
                ieCount.HoverFont = ElreTia.cGlobal.AppFontNormalRegular;
                ieCount.DownFont = ElreTia.cGlobal.AppFontNormalRegular;

                upgradeBtn.NormalFont = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                upgradeBtn.HoverFont = ElreTia.cGlobal.AppFontUKTitleSmallBold;
                upgradeBtn.DownFont = ElreTia.cGlobal.AppFontUKTitleSmallBold;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - SetClosePnalFont", ex.Message);
            }
        }

        /// <summary>
        /// Builds five fixed columns on the first grid, rewrites each dtChrome row into display
        /// text, binds it, and sets the badge count. If the grid ends with no rows, it disables the
        /// tab controls. A call from another thread is re-run on the UI thread through Invoke.
        /// </summary>
        private void SetChromeIssuesGridview()
        {
            try
            {
                if (ProblemsDataGridView.InvokeRequired)
                {
                    ProblemsDataGridView.Invoke(new MethodInvoker(SetChromeIssuesGridview));
                }
                else
                {
                    // Columns are added by hand with AutoGenerateColumns off, so only the five
                    // mapped table columns appear. A second call would insert five more.
                    ProblemsDataGridView.AutoGenerateColumns = false;
                    ProblemsDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
                    // Column order matters: later lines address columns by index 0 to 4. Index 1
                    // and index 3 are hidden, leaving Name, Ccdinfo and Status visible.
                    ProblemsDataGridView.Columns.Insert(0, new DataGridViewTextBoxColumn());
                    ProblemsDataGridView.Columns[0].Name = cGlobal.Colname;
                    ProblemsDataGridView.Columns[0].HeaderText = cResourceManager.LoadString("lblSettings");
                    ProblemsDataGridView.Columns[0].DataPropertyName = "Name";
                    ProblemsDataGridView.Columns[0].MinimumWidth = 190;
                    ProblemsDataGridView.Columns[0].DefaultCellStyle.ForeColor = Color.White;


                    ProblemsDataGridView.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    ProblemsDataGridView.Columns[1].Name = cGlobal.Colpath;
                    ProblemsDataGridView.Columns[1].HeaderText = cResourceManager.LoadString("lblImpact");
                    ProblemsDataGridView.Columns[1].DataPropertyName = "location";
                    ProblemsDataGridView.Columns[1].Visible = false;
                    ProblemsDataGridView.Columns[1].MinimumWidth = 100;

                    ProblemsDataGridView.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    ProblemsDataGridView.Columns[2].Name = cGlobal.Colloc;
                    ProblemsDataGridView.Columns[2].HeaderText = cResourceManager.LoadString("lblStatus");
                    ProblemsDataGridView.Columns[2].DataPropertyName = "Ccdinfo";
                    ProblemsDataGridView.Columns[2].Visible = true;
                    ProblemsDataGridView.Columns[2].MinimumWidth = 120;
                    ProblemsDataGridView.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    ProblemsDataGridView.Columns[2].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;

                    ProblemsDataGridView.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    ProblemsDataGridView.Columns[3].HeaderText = cResourceManager.LoadString("lblPublisher");
                    ProblemsDataGridView.Columns[3].MinimumWidth = 57;
                    ProblemsDataGridView.Columns[3].DataPropertyName = "FileLocation";
                    ProblemsDataGridView.Columns[3].Visible = false;

                    ProblemsDataGridView.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    ProblemsDataGridView.Columns[4].HeaderText = "Status";
                    ProblemsDataGridView.Columns[4].MinimumWidth = 100;
                    ProblemsDataGridView.Columns[4].DataPropertyName = "Status";

                    // Fill mode shares the width among visible columns, honouring each
                    // MinimumWidth.
                    ProblemsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn column in ProblemsDataGridView.Columns)
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;

                    // Starts from all rows and subtracts each Status "2" row. For example, 5 rows
                    // with two marked "2" show 3 on the badge.
                    int issuesFound = 0;
                    issuesFound = dtChrome.Rows.Count;
                    foreach (DataRow row in dtChrome.Rows)
                    {
                        // Status "2" rows become "Problems" with Ccdinfo "NR", and every other
                        // status becomes "Fixed". Because the text is written into dtChrome
                        // itself, a later pass would no longer see "2".
                        if (row["Status"].ToString() == "2")
                        {
                            row["Status"] = cResourceManager.LoadString("Problems");
                            row["Ccdinfo"] = "NR";
                            issuesFound = issuesFound - 1;
                        }

                        else
                            row["Status"] = cResourceManager.LoadString("Fixed");

                        // Checked after the branch above, so a Status "2" row already has "NR" and
                        // is never labelled Removable.
                        if (row["Ccdinfo"].ToString() == "True")
                        {
                            row["Ccdinfo"] = cResourceManager.LoadString("Removable");
                        }

                    }
                    ProblemsDataGridView.DataSource = dtChrome;

                    // A zero result blanks the badge instead of showing "0".
                    if (issuesFound > 0)
                    {
                        chromeCount.Text = issuesFound.ToString();

                    }
                    else
                    {
                        chromeCount.Text = "";
                    }

                    // An empty table disables the tab button, icon and badge and swaps in the
                    // greyed icon, so the click handlers cannot be reached for it.
                    if (ProblemsDataGridView.Rows.Count <= 0)
                    {
                        chromeRadioBtn.Enabled = false;
                        chromePicture.Enabled = false;
                        chromeCount.Enabled = false;
                        chromePicture.Image = Resources.dis_Chrome_icon;
                    }

                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - SetChromeIssuesGridview", ex.Message);
            }
        }

        /// <summary>
        /// Same column layout, row rewrite and badge logic as SetChromeIssuesGridview, applied to
        /// dtFireFox. The hidden location column here has a 130 px minimum.
        /// </summary>
        private void SetFireFoxIssuesGridview()
        {
            try
            {
                if (fireFoxGridview.InvokeRequired)
                {
                    fireFoxGridview.Invoke(new MethodInvoker(SetFireFoxIssuesGridview));
                }
                else
                {
                    fireFoxGridview.AutoGenerateColumns = false;
                    fireFoxGridview.Columns.Insert(0, new DataGridViewTextBoxColumn());
                    fireFoxGridview.Columns[0].Name = cGlobal.Colname;
                    fireFoxGridview.Columns[0].HeaderText = cResourceManager.LoadString("lblSettings");
                    fireFoxGridview.Columns[0].DataPropertyName = "Name";
                    fireFoxGridview.Columns[0].MinimumWidth = 190;

                    fireFoxGridview.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    fireFoxGridview.Columns[1].Name = cGlobal.Colpath;
                    fireFoxGridview.Columns[1].HeaderText = cResourceManager.LoadString("lblImpact");
                    fireFoxGridview.Columns[1].DataPropertyName = "location";
                    fireFoxGridview.Columns[1].Visible = false;
                    fireFoxGridview.Columns[1].MinimumWidth = 130;

                    fireFoxGridview.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    fireFoxGridview.Columns[2].Name = cGlobal.Colloc;
                    fireFoxGridview.Columns[2].HeaderText = cResourceManager.LoadString("lblStatus");
                    fireFoxGridview.Columns[2].DataPropertyName = "Ccdinfo";
                    fireFoxGridview.Columns[2].Visible = true;
                    fireFoxGridview.Columns[2].MinimumWidth = 120;
                    fireFoxGridview.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    fireFoxGridview.Columns[2].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleCenter;

                    fireFoxGridview.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    fireFoxGridview.Columns[3].HeaderText = cResourceManager.LoadString("lblPublisher");
                    fireFoxGridview.Columns[3].MinimumWidth = 57;
                    fireFoxGridview.Columns[3].DataPropertyName = "FileLocation";
                    fireFoxGridview.Columns[3].Visible = false;

                    fireFoxGridview.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    fireFoxGridview.Columns[4].HeaderText = "Status";
                    fireFoxGridview.Columns[4].MinimumWidth = 100;
                    fireFoxGridview.Columns[4].DataPropertyName = "Status";

                    fireFoxGridview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn column in fireFoxGridview.Columns)
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;

                    int issuesFound = 0;
                    issuesFound = dtFireFox.Rows.Count;
                    foreach (DataRow row in dtFireFox.Rows)
                    {
                        if (row["Status"].ToString() == "2")
                        {
                            row["Status"] = cResourceManager.LoadString("Problems");
                            row["Ccdinfo"] = "NR";
                            issuesFound = issuesFound - 1;
                        }
                        else
                            row["Status"] = cResourceManager.LoadString("Fixed");

                        if (row["Ccdinfo"].ToString() == "True")
                        {
                            row["Ccdinfo"] = cResourceManager.LoadString("Removable");
                        }
                    }
                    fireFoxGridview.DataSource = dtFireFox;

                    if (issuesFound > 0)
                    {
                        fireFoxCount.Text = issuesFound.ToString();
                    }
                    else
                    {
                        fireFoxCount.Text = "";
                    }

                    // Disables and greys the second tab's controls when its table is empty.
                    if (fireFoxGridview.Rows.Count <= 0)
                    {
                        fireFoxRadioBtn.Enabled = false;
                        fireFoxPicture.Enabled = false;
                        fireFoxCount.Enabled = false;
                        fireFoxPicture.Image = Resources.dis_fireFox;
                    }

                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - SetFireFoxIssuesGridview", ex.Message);
            }
        }

        /// <summary>
        /// Same layout, rewrite and badge logic applied to dtOpera and the third tab.
        /// </summary>
        private void SetOperaIssuesGridview()
        {
            try
            {
                if (operaGridview.InvokeRequired)
                {
                    operaGridview.Invoke(new MethodInvoker(SetOperaIssuesGridview));
                }
                else
                {
                    operaGridview.AutoGenerateColumns = false;
                    operaGridview.Columns.Insert(0, new DataGridViewTextBoxColumn());
                    operaGridview.Columns[0].Name = cGlobal.Colname;
                    operaGridview.Columns[0].HeaderText = cResourceManager.LoadString("lblSettings");
                    operaGridview.Columns[0].DataPropertyName = "Name";
                    operaGridview.Columns[0].MinimumWidth = 190;

                    operaGridview.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    operaGridview.Columns[1].Name = cGlobal.Colpath;
                    operaGridview.Columns[1].HeaderText = cResourceManager.LoadString("lblImpact");
                    operaGridview.Columns[1].DataPropertyName = "location";
                    operaGridview.Columns[1].Visible = false;
                    operaGridview.Columns[1].MinimumWidth = 130;

                    operaGridview.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    operaGridview.Columns[2].Name = cGlobal.Colloc;
                    operaGridview.Columns[2].HeaderText = cResourceManager.LoadString("lblStatus");
                    operaGridview.Columns[2].DataPropertyName = "Ccdinfo";
                    operaGridview.Columns[2].Visible = true;
                    operaGridview.Columns[2].MinimumWidth = 120;
                    operaGridview.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    operaGridview.Columns[2].DefaultCellStyle.Alignment =
                        DataGridViewContentAlignment.MiddleCenter;

                    operaGridview.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    operaGridview.Columns[3].HeaderText = cResourceManager.LoadString("lblPublisher");
                    operaGridview.Columns[3].MinimumWidth = 57;
                    operaGridview.Columns[3].DataPropertyName = "FileLocation";
                    operaGridview.Columns[3].Visible = false;

                    operaGridview.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    operaGridview.Columns[4].HeaderText = "Status";
                    operaGridview.Columns[4].MinimumWidth = 100;
                    operaGridview.Columns[4].DataPropertyName = "Status";

                    operaGridview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn column in operaGridview.Columns)
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;

                    int issuesFound = 0;
                    issuesFound = dtOpera.Rows.Count;
                    foreach (DataRow row in dtOpera.Rows)
                    {
                        if (row["Status"].ToString() == "2")
                        {
                            row["Status"] = cResourceManager.LoadString("Problems");
                            row["Ccdinfo"] = "NR";
                            issuesFound = issuesFound - 1;
                        }

                        else
                            row["Status"] = cResourceManager.LoadString("Fixed");

                        if (row["Ccdinfo"].ToString() == "True")
                        {
                            row["Ccdinfo"] = cResourceManager.LoadString("Removable");
                        }

                    }
                    operaGridview.DataSource = dtOpera;

                    if (issuesFound > 0)
                    {
                        operaCount.Text = issuesFound.ToString();
                    }
                    else
                    {
                        operaCount.Text = "";
                    }

                    if (operaGridview.Rows.Count <= 0)
                    {
                        operaRadioBtn.Enabled = false;
                        operaPicture.Enabled = false;
                        operaCount.Enabled = false;
                        operaPicture.Image = Resources.dis_opera;
                    }

                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - SetOperaIssuesGridview", ex.Message);
            }
        }

        /// <summary>
        /// Same layout, rewrite and badge logic applied to dtIE. This version also names the last
        /// two columns so they can be found by name.
        /// </summary>
        private void SetIEIssuesGridview()
        {
            try
            {
                if (IEGridview.InvokeRequired)
                {
                    IEGridview.Invoke(new MethodInvoker(SetIEIssuesGridview));
                }
                else
                {
                    IEGridview.AutoGenerateColumns = false;

                    IEGridview.Columns.Insert(0, new DataGridViewTextBoxColumn());
                    IEGridview.Columns[0].Name = cGlobal.Colname;
                    IEGridview.Columns[0].HeaderText = cResourceManager.LoadString("lblSettings");
                    IEGridview.Columns[0].DataPropertyName = "Name";
                    IEGridview.Columns[0].MinimumWidth = 190;

                    IEGridview.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    IEGridview.Columns[1].Name = cGlobal.Colpath;
                    IEGridview.Columns[1].HeaderText = cResourceManager.LoadString("lblImpact");
                    IEGridview.Columns[1].DataPropertyName = "location";
                    IEGridview.Columns[1].Visible = false;
                    IEGridview.Columns[1].MinimumWidth = 130;

                    IEGridview.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    IEGridview.Columns[2].Name = cGlobal.Colloc;
                    IEGridview.Columns[2].HeaderText = cResourceManager.LoadString("lblStatus");
                    IEGridview.Columns[2].DataPropertyName = "Ccdinfo";
                    IEGridview.Columns[2].Visible = true;
                    IEGridview.Columns[2].MinimumWidth = 120;
                    IEGridview.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    IEGridview.Columns[2].DefaultCellStyle.Alignment =
                    DataGridViewContentAlignment.MiddleCenter;

                    IEGridview.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    IEGridview.Columns[3].Name = "colPublisher";
                    IEGridview.Columns[3].HeaderText = cResourceManager.LoadString("lblPublisher");
                    IEGridview.Columns[3].MinimumWidth = 57;
                    IEGridview.Columns[3].DataPropertyName = "FileLocation";
                    IEGridview.Columns[3].Visible = false;

                    IEGridview.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    IEGridview.Columns[4].Name = "colState";
                    IEGridview.Columns[4].HeaderText = "Status";
                    IEGridview.Columns[4].MinimumWidth = 100;
                    IEGridview.Columns[4].DataPropertyName = "Status";

                    IEGridview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn column in IEGridview.Columns)
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;

                    int issuesFound = 0;
                    issuesFound = dtIE.Rows.Count;
                    foreach (DataRow row in dtIE.Rows)
                    {
                        if (row["Status"].ToString() == "2")
                        {
                            row["Status"] = cResourceManager.LoadString("Problems");
                            row["Ccdinfo"] = "NR";
                            issuesFound = issuesFound - 1;
                        }
                        else
                            row["Status"] = cResourceManager.LoadString("Fixed");

                        if (row["Ccdinfo"].ToString() == "True")
                        {
                            row["Ccdinfo"] = cResourceManager.LoadString("Removable");
                        }

                    }
                    IEGridview.DataSource = dtIE;

                    if (issuesFound > 0)
                    {
                        ieCount.Text = issuesFound.ToString();
                    }
                    else
                    {
                        ieCount.Text = "";
                    }

                    // The greyed icon again depends on OS major version 10, mirroring the icon
                    // choice in the Load handler.
                    if (IEGridview.Rows.Count <= 0)
                    {
                        IERadioBtn.Enabled = false;
                        IePicture.Enabled = false;
                        ieCount.Enabled = false;
                        IePicture.Image = Resources.dis_ie;
                        int value = System.Environment.OSVersion.Version.Major;
                        if (value == 10)
                        {
                            IePicture.Image = Resources.me_disable;
                        }
                        else
                        {
                            IePicture.Image = Resources.dis_ie;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - SetIEIssuesGridview", ex.Message);
            }
        }

        /// <summary>
        /// Icon and badge clicks forward to the tab handler; the three below do the same for their
        /// own tabs.
        /// </summary>
        private void chromeBtn_Click(object sender, EventArgs e)
        {
            chromeRadioBtn_Click(null, null);
        }

        private void fireFoxBtn_Click(object sender, EventArgs e)
        {
            fireFoxRadioBtn_Click(null, null);
        }

        private void operaBtn_Click(object sender, EventArgs e)
        {
            operaRadioBtn_Click(null, null);
        }

        private void IEBtn_Click(object sender, EventArgs e)
        {
            IERadioBtn_Click(null, null);
        }

        /// <summary>
        /// Closes with Abort after telling the main form and zeroing IEStartupCount and
        /// FFStartupCount. Unlike closeBtn_Click, this handler has no try, so an exception here
        /// leaves the form open.
        /// </summary>
        private void exitBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            cGlobal.MainForm.BrowserStartupCountNag();
            ElreTia.cGlobal.SetRegistryValue("IEStartupCount", 0, RegistryValueKind.DWord);
            ElreTia.cGlobal.SetRegistryValue("FFStartupCount", 0, RegistryValueKind.DWord);
            Close();
        }

        /// <summary>
        /// Draws column header cells itself: it fills them, adds a one-pixel bottom rule, then
        /// paints only the content. Ordinary cells and the top-left corner keep default painting.
        /// </summary>
        private void ProblemsDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // RowIndex -1 means a header row, and ColumnIndex > -1 skips the corner cell.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {

                    // Handled stops the grid from drawing its default header over this drawing.
                    e.Handled = true;
                    // All four grids use ProblemsDataGridView's cell background colour here, which
                    // matches theirs at 41,41,43.
                    using (var brsh = new SolidBrush(ProblemsDataGridView.DefaultCellStyle.BackColor))
                        e.Graphics.FillRectangle(brsh, e.CellBounds);

                    using (Pen sPen = new Pen(Color.FromArgb(58, 58, 58)))
                    {
                        sPen.DashStyle = DashStyle.Solid;
                        // The line runs from x 0 to 15 px past the cell's right edge, along its
                        // last pixel row, so adjacent header cells join into one rule.
                        e.Graphics.DrawLine(sPen, new Point(0, e.CellBounds.Bottom - 1),
                           new Point(e.CellBounds.Right + 15, e.CellBounds.Bottom - 1));

                    }

                    // Draws the header text and glyphs on top of the custom background.
                    e.PaintContent(e.ClipBounds);
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - ProblemsDataGridView_CellPainting", ex.Message);
            }
        }

        /// <summary>
        /// Handles the upgrade button. It opens the link built from cGlobal.BuildUrl with module
        /// "UPGRADE_MODULE", tells the main form, zeroes the two startup counters, and closes with
        /// OK. If starting the process throws, the remaining steps are skipped, the error is logged
        /// and the form stays open.
        /// </summary>
        private void closeBtn_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                System.Diagnostics.Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "UPGRADE_MODULE"));
                cGlobal.MainForm.BrowserStartupCountNag();
                ElreTia.cGlobal.SetRegistryValue("IEStartupCount", 0, RegistryValueKind.DWord);
                ElreTia.cGlobal.SetRegistryValue("FFStartupCount", 0, RegistryValueKind.DWord);
                Close();

            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - closeBtn_Click", ex.Message);
            }
        }

        /// <summary>
        /// Link-click handler that notifies the main form and closes with OK. It neither opens a
        /// link nor resets the startup counters.
        /// </summary>
        private void UpgradeRedirectURL2(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                cGlobal.MainForm.BrowserStartupCountNag();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - UpgradeRedirectURL2_LinkClicked", ex.Message);
            }
        }

        /// <summary>
        /// Public way to close the form from outside. It notifies the main form first and leaves
        /// the counters untouched.
        /// </summary>
        public void closeDialog()
        {
            try
            {
                DialogResult = DialogResult.None;
                cGlobal.MainForm.BrowserStartupCountNag();
                Close();
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("StartupOfferNag - closeDialog()", ex.Message);
            }
        }

        /// <summary>
        /// Column keys with Description texts. Password and ConfirmPassword carry the same
        /// description, so a lookup by description cannot tell them apart.
        /// </summary>
        private enum CredentialColumn
        {
            [Description("UserName")]
            UserName = 0,
            [Description("Password")]
            Password = 1,
            [Description("Password")]
            ConfirmPassword = 2,
            [Description("")]
            Empty = 3,
            [Description("Status")]
            Status = 4,
        }
    }
}
