using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        private BackgroundWorker bgwLoader;
        private Panel pnlIdentityIcon;
        private CustomPanel pnlOptions, pnlBottom;
        internal CustomPanel pnlNameBar;
        private cLinkLabel lnkOption, lnkInformation, lnkFirst, lnkSecond;
        private PictureBox picGreenTick, picNameIcon;
        private cMultiResButton btnPrimary, btnBack, btnSave;
        private cButton btnSecondary;
        private cTextBox txtSearch;
        private cLabel lblNameCaption, lblNameHint;

        /// <summary>
        /// Builds the control tree; event handlers are attached here, so loading starts only after
        /// Load fires.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPersonalVault));
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            bgwLoader = new System.ComponentModel.BackgroundWorker();
            pnlMain = new CustomPanel();
            pInfoPanel = new Panel();
            pnlIdentityIcon = new Panel();
            picIdentityIcon = new PictureBox();
            lblLocation = new System.Windows.Forms.cLabel();
            lblSource = new System.Windows.Forms.cLabel();
            pnlOptions = new CustomPanel();
            chkOption = new System.Windows.Forms.cCheckBox();
            lnkOption = new System.Windows.Forms.cLinkLabel();
            picGreenTick = new PictureBox();
            PvLblInformation = new System.Windows.Forms.cLabel();
            lnkInformation = new System.Windows.Forms.cLinkLabel();
            PvChkShowPwd = new System.Windows.Forms.cCheckBox();
            PvGvDetails = new System.Windows.Forms.cDataGridView();
            pnlBottom = new CustomPanel();
            btnPrimary = new System.Windows.Forms.cMultiResButton();
            btnBack = new System.Windows.Forms.cMultiResButton();
            btnSecondary = new System.Windows.Forms.cButton();
            btnSave = new System.Windows.Forms.cMultiResButton();
            pnlNameBar = new CustomPanel();
            picNameIcon = new PictureBox();
            txtSearch = new System.Windows.Forms.cTextBox();
            lnkFirst = new System.Windows.Forms.cLinkLabel();
            PvCboName = new System.Windows.Forms.cComboBox();
            lnkSecond = new System.Windows.Forms.cLinkLabel();
            lblNameCaption = new System.Windows.Forms.cLabel();
            lblNameHint = new System.Windows.Forms.cLabel();
            pnlMain.SuspendLayout();
            pInfoPanel.SuspendLayout();
            pnlIdentityIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picIdentityIcon)).BeginInit();
            pnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picGreenTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PvGvDetails)).BeginInit();
            pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(btnPrimary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnSecondary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(btnSave)).BeginInit();
            pnlNameBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picNameIcon)).BeginInit();
            SuspendLayout();
            // 
            // bgwLoader
            // 
            bgwLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker6_DoWork);
            bgwLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker6_RunWorkerCompleted);
            // 
            // pnlMain
            // 
            resources.ApplyResources(pnlMain, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549061596));
            pnlMain.BackColor = System.Drawing.Color.White;
            pnlMain.BackColor2 = System.Drawing.Color.White;
            pnlMain.BorderColor = System.Drawing.Color.DarkGray;
            pnlMain.Controls.Add(pInfoPanel);
            pnlMain.Controls.Add(pnlOptions);
            pnlMain.Controls.Add(picGreenTick);
            pnlMain.Controls.Add(PvLblInformation);
            pnlMain.Controls.Add(lnkInformation);
            pnlMain.Controls.Add(PvChkShowPwd);
            pnlMain.Controls.Add(PvGvDetails);
            pnlMain.Curvature = 5;
            pnlMain.GradientMode = LinearGradientMode.Horizontal;
            pnlMain.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -512194990);
            // 
            // pInfoPanel
            // 
            pInfoPanel.Controls.Add(pnlIdentityIcon);
            pInfoPanel.Controls.Add(lblLocation);
            pInfoPanel.Controls.Add(lblSource);
            resources.ApplyResources(pInfoPanel, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118508105));
            pInfoPanel.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434946160);
            // 
            // pnlIdentityIcon
            // 
            resources.ApplyResources(pnlIdentityIcon, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860333900));
            pnlIdentityIcon.Controls.Add(picIdentityIcon);
            pnlIdentityIcon.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813850659);
            // 
            // picIdentityIcon
            // 
            resources.ApplyResources(picIdentityIcon, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714249865));
            picIdentityIcon.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1505143635);
            picIdentityIcon.TabStop = false;
            // 
            // lblLocation
            // 
            lblLocation.AlternateFont = null;
            resources.ApplyResources(lblLocation, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148504120));
            lblLocation.AutoEllipsis = true;
            lblLocation.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            lblLocation.MainFont = null;
            lblLocation.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1063881988);
            // 
            // lblSource
            // 
            lblSource.AlternateFont = null;
            resources.ApplyResources(lblSource, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060643318));
            lblSource.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            lblSource.MainFont = null;
            lblSource.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -564992915);
            // 
            // pnlOptions
            // 
            pnlOptions.Controls.Add(chkOption);
            pnlOptions.Controls.Add(lnkOption);
            resources.ApplyResources(pnlOptions, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1978131552));
            pnlOptions.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941677842);
            // 
            // chkOption
            // 
            resources.ApplyResources(chkOption, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986946765));
            chkOption.ForeColor = System.Drawing.Color.FromArgb(84, 84, 84);
            chkOption.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604362366);
            chkOption.UseCompatibleTextRendering = true;
            chkOption.UseVisualStyleBackColor = true;
            chkOption.CheckedChanged += new EventHandler(cHK_SelectAll_CheckedChanged);
            // 
            // lnkOption
            // 
            lnkOption.ActiveLinkColor = System.Drawing.Color.FromArgb(84, 84, 84);
            lnkOption.AutoEllipsis = true;
            lnkOption.DecreaseFontSizeAccordingToContent = true;
            resources.ApplyResources(lnkOption, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561691703));
            lnkOption.LinkColor = System.Drawing.Color.Blue;
            lnkOption.MinimumFontSize = 7F;
            lnkOption.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213853521);
            ((Label)lnkOption).TabStop = true;
            lnkOption.UseCompatibleTextRendering = true;
            lnkOption.LinkClicked += new LinkLabelLinkClickedEventHandler(btnNewKeyword_Click);
            // 
            // picGreenTick
            // 
            picGreenTick.Image = CalsaDex.Properties.Resources.greenTick_small;
            resources.ApplyResources(picGreenTick, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1314820536 ^ -1314844148));
            picGreenTick.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002460551);
            picGreenTick.TabStop = false;
            // 
            // PvLblInformation
            // 
            PvLblInformation.AlternateFont = null;
            resources.ApplyResources(PvLblInformation, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163737206));
            PvLblInformation.MainFont = null;
            PvLblInformation.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162597905);
            // 
            // lnkInformation
            // 
            resources.ApplyResources(lnkInformation, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -564992591));
            lnkInformation.DecreaseFontSizeAccordingToContent = true;
            lnkInformation.MinimumFontSize = 7F;
            lnkInformation.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162598005);
            ((Label)lnkInformation).TabStop = true;
            lnkInformation.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            // 
            // PvChkShowPwd
            // 
            resources.ApplyResources(PvChkShowPwd, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616380179));
            PvChkShowPwd.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            PvChkShowPwd.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017167026);
            PvChkShowPwd.UseCompatibleTextRendering = true;
            PvChkShowPwd.UseVisualStyleBackColor = true;
            PvChkShowPwd.CheckedChanged += new EventHandler(PvChkShowPwd_CheckedChanged);
            // 
            // PvGvDetails
            // 
            PvGvDetails.AllowUserToAddRows = false;
            PvGvDetails.AllowUserToResizeColumns = false;
            PvGvDetails.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.White;
            PvGvDetails.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            resources.ApplyResources(PvGvDetails, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129208680));
            PvGvDetails.BackgroundColor = System.Drawing.Color.White;
            PvGvDetails.BorderColor = System.Drawing.Color.FromArgb(160, 160, 160);
            PvGvDetails.BorderStyle = BorderStyle.Fixed3D;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353485016), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            columnHeaderStyle.ForeColor = System.Drawing.Color.Black;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            PvGvDetails.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            PvGvDetails.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            PvGvDetails.EditMode = DataGridViewEditMode.EditOnEnter;
            PvGvDetails.GridColor = System.Drawing.Color.FromArgb(213, 213, 213);
            PvGvDetails.MultiSelect = false;
            PvGvDetails.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616380407);
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1539933518), 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            rowHeaderStyle.ForeColor = System.Drawing.Color.Black;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            PvGvDetails.RowHeadersDefaultCellStyle = rowHeaderStyle;
            PvGvDetails.RowHeadersVisible = false;
            PvGvDetails.RowTemplate.Height = 26;
            PvGvDetails.SelectionMode = DataGridViewSelectionMode.CellSelect;
            PvGvDetails.StandardTab = true;
            PvGvDetails.CellBeginEdit += new DataGridViewCellCancelEventHandler(PvGvDetails_CellBeginEdit);
            PvGvDetails.CellClick += new DataGridViewCellEventHandler(PvGvDetails_CellClick);
            PvGvDetails.CellEndEdit += new DataGridViewCellEventHandler(PvGvDetails_CellEndEdit);
            PvGvDetails.CellMouseDown += new DataGridViewCellMouseEventHandler(PvGvDetails_CellMouseDown);
            PvGvDetails.CellMouseEnter += new DataGridViewCellEventHandler(PvGvDetails_CellMouseEnter);
            PvGvDetails.CellMouseLeave += new DataGridViewCellEventHandler(PvGvDetails_CellMouseLeave);
            PvGvDetails.CellMouseUp += new DataGridViewCellMouseEventHandler(PvGvDetails_CellMouseUp);
            PvGvDetails.RowValidating += new DataGridViewCellCancelEventHandler(PvGvDetails_CellValidating);
            PvGvDetails.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(PvGvDetails_EditingControlShowing);
            PvGvDetails.CellPainting += new DataGridViewCellPaintingEventHandler(PvGvDetails_CellPaint);
            PvGvDetails.CellValueChanged += new DataGridViewCellEventHandler(PvGvDetails_CellValueChanged);
            PvGvDetails.CurrentCellDirtyStateChanged += new EventHandler(PvGvDetails_CurrentCellDirtyStateChanged);
            PvGvDetails.DataError += new DataGridViewDataErrorEventHandler(PvGvDetails_DataError);
            PvGvDetails.KeyDown += new KeyEventHandler(PvGvDetails_KeyDown);
            PvGvDetails.Leave += new EventHandler(PvGvDetails_CellContentClick);
            PvGvDetails.Resize += new EventHandler(ucPersonalVault_Resize);
            // 
            // pnlBottom
            // 
            resources.ApplyResources(pnlBottom, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1055967129));
            pnlBottom.BackColor = System.Drawing.Color.Transparent;
            pnlBottom.BackColor2 = System.Drawing.Color.Transparent;
            pnlBottom.BackgroundImage = CalsaDex.Properties.Resources.bottom_btn_bg;
            pnlBottom.BorderColor = System.Drawing.Color.Transparent;
            pnlBottom.BorderWidth = 0;
            pnlBottom.Controls.Add(btnPrimary);
            pnlBottom.Controls.Add(btnBack);
            pnlBottom.Controls.Add(btnSecondary);
            pnlBottom.Controls.Add(btnSave);
            pnlBottom.Controls.Add(pnlNameBar);
            pnlBottom.Curvature = 3;
            pnlBottom.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162598029);
            // 
            // btnPrimary
            // 
            resources.ApplyResources(btnPrimary, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24447351));
            btnPrimary.Cursor = Cursors.Hand;
            btnPrimary.DecreaseFontSizeAccordingToContent = true;
            btnPrimary.DialogResult = DialogResult.None;
            btnPrimary.DisabledFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129269408), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnPrimary.DisabledForeColor = System.Drawing.Color.White;
            btnPrimary.DisabledIcon = null;
            btnPrimary.DownFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488881851), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnPrimary.DownForeColor = System.Drawing.Color.White;
            btnPrimary.DownIcon = null;
            btnPrimary.DownShiftToBottom = 0;
            btnPrimary.DownShiftToRight = 0;
            btnPrimary.ForeColor = System.Drawing.Color.White;
            btnPrimary.HoverFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2108143143), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnPrimary.HoverForeColor = System.Drawing.Color.White;
            btnPrimary.HoverIcon = null;
            btnPrimary.IconLeft = 0F;
            btnPrimary.IconTop = 0F;
            btnPrimary.ImageContainsDisableImage = true;
            btnPrimary.LeftImage = CalsaDex.Properties.Resources.Dis_button_main_left;
            btnPrimary.MiddleImage = CalsaDex.Properties.Resources.Dis_button_main_middle;
            btnPrimary.MinimumFontSize = 7F;
            btnPrimary.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 919043056);
            btnPrimary.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -970206014), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnPrimary.NormalForeColor = System.Drawing.Color.White;
            btnPrimary.NormalIcon = null;
            btnPrimary.RightImage = CalsaDex.Properties.Resources.Dis_button_main_right;
            btnPrimary.TabStop = false;
            btnPrimary.TextLeft = 0F;
            btnPrimary.TextTop = 4F;
            btnPrimary.ThreePartImage = true;
            btnPrimary.UseIconLeft = false;
            btnPrimary.UseIconTop = false;
            btnPrimary.UseTextLeft = false;
            btnPrimary.UseTextTop = true;
            btnPrimary.Click += (s, e) => btnNewKeyword_Method();
            // 
            // btnBack
            // 
            resources.ApplyResources(btnBack, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236674613));
            btnBack.Cursor = Cursors.Hand;
            btnBack.DecreaseFontSizeAccordingToContent = true;
            btnBack.DialogResult = DialogResult.None;
            btnBack.DisabledFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955208391 ^ 955207837), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnBack.DisabledForeColor = System.Drawing.SystemColors.ControlLight;
            btnBack.DisabledIcon = null;
            btnBack.DownFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413506251), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnBack.DownForeColor = System.Drawing.Color.White;
            btnBack.DownIcon = null;
            btnBack.DownShiftToBottom = 0;
            btnBack.DownShiftToRight = 0;
            btnBack.ForeColor = System.Drawing.Color.White;
            btnBack.HoverFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213651975), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnBack.HoverForeColor = System.Drawing.Color.White;
            btnBack.HoverIcon = null;
            btnBack.IconLeft = 0F;
            btnBack.IconTop = 0F;
            btnBack.ImageContainsDisableImage = true;
            btnBack.LeftImage = CalsaDex.Properties.Resources.Dis_back_main_left;
            btnBack.MiddleImage = CalsaDex.Properties.Resources.Dis_back_main_middle;
            btnBack.MinimumFontSize = 7F;
            btnBack.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521615240);
            btnBack.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413506251), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnBack.NormalForeColor = System.Drawing.Color.White;
            btnBack.NormalIcon = null;
            btnBack.RightImage = CalsaDex.Properties.Resources.Dis_back_main_right;
            btnBack.TabStop = false;
            btnBack.TextLeft = 0F;
            btnBack.TextTop = 4F;
            btnBack.ThreePartImage = true;
            btnBack.UseIconLeft = false;
            btnBack.UseIconTop = false;
            btnBack.UseTextLeft = false;
            btnBack.UseTextTop = true;
            btnBack.Click += new EventHandler(btnMoveToVault_Click);
            // 
            // btnSecondary
            // 
            resources.ApplyResources(btnSecondary, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549061076));
            btnSecondary.Cursor = Cursors.Hand;
            btnSecondary.DecreaseFontSizeAccordingToContent = true;
            btnSecondary.DialogResult = DialogResult.None;
            btnSecondary.DisabledFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546420458), 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSecondary.DisabledForeColor = System.Drawing.Color.FromArgb(158, 164, 167);
            btnSecondary.DisabledIcon = null;
            btnSecondary.DisabledImage = CalsaDex.Properties.Resources.btn_bigblue_dis;
            btnSecondary.DownFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692157348), 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSecondary.DownForeColor = System.Drawing.Color.Black;
            btnSecondary.DownIcon = null;
            btnSecondary.DownImage = null;
            btnSecondary.ForeColor = System.Drawing.Color.Black;
            btnSecondary.HoverFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103095985), 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSecondary.HoverForeColor = System.Drawing.Color.Black;
            btnSecondary.HoverIcon = null;
            btnSecondary.HoverImage = CalsaDex.Properties.Resources.btn_gray_h;
            btnSecondary.IconLeft = 0F;
            btnSecondary.IconTop = 0F;
            btnSecondary.MinimumFontSize = 7F;
            btnSecondary.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910185315);
            btnSecondary.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2108141601), 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSecondary.NormalForeColor = System.Drawing.Color.Black;
            btnSecondary.NormalIcon = null;
            btnSecondary.NormalImage = CalsaDex.Properties.Resources.btn_gray_n;
            btnSecondary.TabStop = false;
            btnSecondary.TextLeft = 0F;
            btnSecondary.TextTop = 0F;
            btnSecondary.UseIconLeft = false;
            btnSecondary.UseIconTop = false;
            btnSecondary.UseTextLeft = false;
            btnSecondary.UseTextTop = false;
            btnSecondary.Click += new EventHandler(btnDeleteSelected_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(btnSave, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830044272));
            btnSave.Cursor = Cursors.Hand;
            btnSave.DecreaseFontSizeAccordingToContent = true;
            btnSave.DialogResult = DialogResult.None;
            btnSave.DisabledFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136987231), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSave.DisabledForeColor = System.Drawing.Color.White;
            btnSave.DisabledIcon = null;
            btnSave.DownFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100242662), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSave.DownForeColor = System.Drawing.Color.White;
            btnSave.DownIcon = null;
            btnSave.DownShiftToBottom = 0;
            btnSave.DownShiftToRight = 0;
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.HoverFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625874493), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSave.HoverForeColor = System.Drawing.Color.White;
            btnSave.HoverIcon = null;
            btnSave.IconLeft = 0F;
            btnSave.IconTop = 0F;
            btnSave.ImageContainsDisableImage = true;
            btnSave.LeftImage = CalsaDex.Properties.Resources.Dis_button_main_left;
            btnSave.MiddleImage = CalsaDex.Properties.Resources.Dis_button_main_middle;
            btnSave.MinimumFontSize = 7F;
            btnSave.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910185295);
            btnSave.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701458077), 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnSave.NormalForeColor = System.Drawing.Color.White;
            btnSave.NormalIcon = null;
            btnSave.RightImage = CalsaDex.Properties.Resources.Dis_button_main_right;
            btnSave.TabStop = false;
            btnSave.TextLeft = 0F;
            btnSave.TextTop = 4F;
            btnSave.ThreePartImage = true;
            btnSave.UseIconLeft = false;
            btnSave.UseIconTop = false;
            btnSave.UseTextLeft = false;
            btnSave.UseTextTop = true;
            btnSave.Click += new EventHandler(PvCbtnSave_Click);
            // 
            // pnlNameBar
            // 
            pnlNameBar.Controls.Add(picNameIcon);
            pnlNameBar.Controls.Add(txtSearch);
            pnlNameBar.Controls.Add(lnkFirst);
            pnlNameBar.Controls.Add(PvCboName);
            pnlNameBar.Controls.Add(lnkSecond);
            pnlNameBar.Controls.Add(lblNameCaption);
            pnlNameBar.Controls.Add(lblNameHint);
            resources.ApplyResources(pnlNameBar, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1200721475));
            pnlNameBar.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521744462);
            // 
            // picNameIcon
            // 
            resources.ApplyResources(picNameIcon, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925439363));
            picNameIcon.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 521998215);
            picNameIcon.TabStop = false;
            // 
            // txtSearch
            // 
            txtSearch.LangCode = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701451747);
            resources.ApplyResources(txtSearch, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -828194277));
            txtSearch.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1277700024);
            txtSearch.WaterMark = CalsaDex.Properties.Resources.Scanner_lblProgressHeading2;
            txtSearch.WaterMarkActiveForeColor = System.Drawing.Color.Empty;
            txtSearch.WatermarkBanner = CalsaDex.Properties.Resources.Scanner_lblProgressHeading2;
            txtSearch.WaterMarkFont = null;
            txtSearch.WaterMarkForeColor = System.Drawing.Color.Empty;
            // 
            // lnkFirst
            // 
            resources.ApplyResources(lnkFirst, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964386951));
            lnkFirst.DecreaseFontSizeAccordingToContent = true;
            lnkFirst.MinimumFontSize = 7F;
            lnkFirst.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12431225);
            ((Label)lnkFirst).TabStop = true;
            // 
            // PvCboName
            // 
            PvCboName.DropDownStyle = ComboBoxStyle.DropDownList;
            PvCboName.FormattingEnabled = true;
            resources.ApplyResources(PvCboName, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860334520));
            PvCboName.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604362856);
            PvCboName.SelectedIndexChanged += new EventHandler(PvCboName_SelectedIndexChanged);
            PvCboName.Validated += new EventHandler(PvCboName_SelectedIndexChanging);
            // 
            // lnkSecond
            // 
            resources.ApplyResources(lnkSecond, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1914972634));
            lnkSecond.DecreaseFontSizeAccordingToContent = true;
            lnkSecond.MinimumFontSize = 7F;
            lnkSecond.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128461182);
            ((Label)lnkSecond).TabStop = true;
            // 
            // lblNameCaption
            // 
            lblNameCaption.AlternateFont = null;
            resources.ApplyResources(lblNameCaption, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1978131968));
            lblNameCaption.MainFont = null;
            lblNameCaption.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957560789);
            // 
            // lblNameHint
            // 
            lblNameHint.AlternateFont = null;
            resources.ApplyResources(lblNameHint, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902576089));
            lblNameHint.MainFont = null;
            lblNameHint.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710788141);
            // 
            // ucPersonalVault
            // 
            resources.ApplyResources(this, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(859449496 + 1464592982) ^ -1970889778));
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(pnlMain);
            Controls.Add(pnlBottom);
            DoubleBuffered = true;
            Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53050287);
            Load += new EventHandler(ucPersonalVault_OnUserInitiated);
            Paint += new PaintEventHandler(ucPersonalVault_Paint);
            lnkFirst.LinkClicked += new LinkLabelLinkClickedEventHandler(tsLabel_SaveNewProfile_LinkClicked);
            lnkSecond.LinkClicked += new LinkLabelLinkClickedEventHandler(tsLabel_SelectExistingProfile_LinkClicked);
            txtSearch.KeyPress += new KeyPressEventHandler(txt_CustomeUserName_KeyPress);
            pnlCancel = new CustomPanel { Dock = DockStyle.Bottom, Height = 40, Visible = false };
            linkLabelIgnore = new cLinkLabel();
            linkLabelViewReport = new cLinkLabel();
            linkLabelCancel = new cLinkLabel();
            linkLabelIgnoreAll = new cLinkLabel();
            btnNext = new cMultiResButton();
            btnCancel = new cMultiResButton();
            PvBtnConfirmSelection = new cMultiResButton();
            pnlCancel.Controls.AddRange(new Control[] { linkLabelIgnore, linkLabelViewReport, linkLabelCancel, linkLabelIgnoreAll, btnNext, btnCancel, PvBtnConfirmSelection });
            Controls.Add(pnlCancel);
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            pInfoPanel.ResumeLayout(false);
            pInfoPanel.PerformLayout();
            pnlIdentityIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picIdentityIcon)).EndInit();
            pnlOptions.ResumeLayout(false);
            pnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picGreenTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PvGvDetails)).EndInit();
            pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(btnPrimary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnSecondary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(btnSave)).EndInit();
            pnlNameBar.ResumeLayout(false);
            pnlNameBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(picNameIcon)).EndInit();
            ResumeLayout(false);
        }
    }
}
