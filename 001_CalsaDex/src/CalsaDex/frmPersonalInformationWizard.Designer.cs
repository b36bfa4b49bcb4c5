using System.Drawing;
using System.Windows.Forms;

namespace CalsaDex
{
    public partial class frmPersonalInformationWizard : Form
    {
        private cTextBox vA6GezCXZUe, dULGe2ywemD, FIIGeOb8Um3, uQCGe7oxGAX;
        private cNavigateButton POfGdsFkyD1, U5BGdM9rQoi;

        // Tab 0: name, e-mail and the personal-information grid; tab 1: master password; tab 2: finish.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider = new ErrorProvider(components);
            tabWizard = new cTab { Dock = DockStyle.Fill };
            tabPersonalInformation = new TabPage();
            tabValidate = new TabPage();
            tabFinish = new TabPage();
            lblPersonalInformationLabel = new cLabel { Location = new Point(10, 8), AutoSize = true };
            lbstrPersonalInformation = new cLabel { Location = new Point(10, 28), AutoSize = true };
            txtPersonalInfoName = new cTextBox { Location = new Point(10, 50), Width = 250 };
            txtPersonalInfoEmail = new cTextBox { Location = new Point(270, 50), Width = 250 };
            cmbPersonalInfoSensitive = new cComboBox { Location = new Point(10, 80), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            vA6GezCXZUe = new cTextBox { Location = new Point(220, 80), Width = 200 };
            dULGe2ywemD = new cTextBox { Location = new Point(220, 110), Width = 200, Visible = false };
            btnMarkAsSensitive = new cMultiResButton { Location = new Point(430, 78), Size = new Size(90, 26) };
            pnlKeywords = new Panel { Location = new Point(10, 140), Size = new Size(510, 170) };
            dgPersonalInformationKeywords = new cDataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
            chkIncludePersonalInfo = new cCheckBox { Location = new Point(10, 315), AutoSize = true };
            lblValidate = new Label { Location = new Point(10, 8), AutoSize = true };
            FIIGeOb8Um3 = new cTextBox { Location = new Point(10, 40), Width = 250, UseSystemPasswordChar = true };
            uQCGe7oxGAX = new cTextBox { Location = new Point(10, 70), Width = 250, UseSystemPasswordChar = true };
            btnFinish = new cMultiResButton { Location = new Point(270, 68), Size = new Size(90, 26) };
            // The password step's button checks both boxes before it applies; btnFinish stays off the page (it starts
            // disabled and nothing enables it).
            POfGdsFkyD1 = new cNavigateButton { Location = new Point(270, 66), Size = new Size(90, 30), Text = lang.cResourceManager.LoadString("qApply") };
            lblPersInfo = new cLabel { Location = new Point(10, 8), AutoSize = true };
            U5BGdM9rQoi = new cNavigateButton { Location = new Point(430, 320), Size = new Size(90, 30), Text = lang.cResourceManager.LoadString("strBtnClose") };
            pnlButtons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            btnBack = new cNavigateButton { Location = new Point(240, 5), Size = new Size(90, 30) };
            btnNext = new cNavigateButton { Location = new Point(335, 5), Size = new Size(90, 30) };
            btnCancel = new cNavigateButton { Location = new Point(430, 5), Size = new Size(90, 30) };
            btnClose = new cNavigateButton { Location = new Point(10, 5), Size = new Size(30, 30) };
            linkValidatePersInfo = new LinkLabel();
            linkPersonalInfoMore = new LinkLabel();
            linkPersonalInfoHelp = new LinkLabel();
            linkSkipPIScan = new cLinkLabel { Location = new Point(50, 12), AutoSize = true };
            lblSimilarity = new cLabel();
            lblYCDI = new cLabel();
            lblBrowser = new cLabel();
            lblNewBrowsing = new cLabel();
            lblPersonalInformation = new cLabel();
            lblSystem = new cLabel();
            lblPersonal = new cLabel();
            lblAboveOptions = new cLabel();
            lblRecommended = new cLabel();
            txtPersonalInfoPhone = new cTextBox();
            txtPersonalInfoOther = new cTextBox();
            txtPersonalInfoAddress = new cTextBox();
            txtPersonalInformationNote = new cTextBox();
            BtnPersonalInformationTool = new cMultiResButton();
            BtnPersonalInformationToolFinish = new cMultiResButton();
            btnClearAll = new cMultiResButton();
            pnlSaveClose = new cButton();
            // Each box the checks require shows what it takes.
            txtPersonalInfoName.WatermarkBanner = lang.cResourceManager.LoadString("Name");
            txtPersonalInfoEmail.WatermarkBanner = lang.cResourceManager.LoadString("Email");
            FIIGeOb8Um3.WatermarkBanner = lang.cResourceManager.LoadString("lblNewPassword");
            uQCGe7oxGAX.WatermarkBanner = lang.cResourceManager.LoadString("lblConfirmPassword");
            pnlKeywords.Controls.Add(dgPersonalInformationKeywords);
            tabPersonalInformation.Controls.AddRange(new Control[] { lblPersonalInformationLabel, lbstrPersonalInformation, txtPersonalInfoName, txtPersonalInfoEmail, cmbPersonalInfoSensitive, vA6GezCXZUe, dULGe2ywemD, btnMarkAsSensitive, pnlKeywords, chkIncludePersonalInfo });
            tabValidate.Controls.AddRange(new Control[] { lblValidate, FIIGeOb8Um3, uQCGe7oxGAX, POfGdsFkyD1 });
            tabFinish.Controls.AddRange(new Control[] { lblPersInfo, U5BGdM9rQoi });
            tabWizard.TabPages.AddRange(new TabPage[] { tabPersonalInformation, tabValidate, tabFinish });
            pnlButtons.Controls.AddRange(new Control[] { btnClose, linkSkipPIScan, btnBack, btnNext, btnCancel });
            btnNext.Click += btnNext_Click;
            POfGdsFkyD1.Click += btnPasswordNext_Click;
            U5BGdM9rQoi.Click += btnClose_Click;
            btnFinish.Click += btnApply_Click;
            btnBack.Click += btnPrev_Click;
            btnCancel.Click += btnCancel_Click;
            btnClose.Click += btnClose_Click;
            btnMarkAsSensitive.Click += AddDetail_Click;
            linkSkipPIScan.LinkClicked += linkLabel1_LinkClicked;
            cmbPersonalInfoSensitive.SelectedIndexChanged += MessageType_SelectedIndexChanged;
            cmbPersonalInfoSensitive.KeyPress += cboText_KeyPress;
            vA6GezCXZUe.KeyPress += txtValue_KeyPress;
            txtPersonalInfoName.Validating += txtFirstName_Validating;
            tabWizard.SelectedIndexChanged += m_tabcontrol_SelectedIndexChanged;
            // The step buttons take the state of the tab the wizard opens on.
            Load += m_tabcontrol_SelectedIndexChanged;
            pnlKeywords.Paint += m_flowlayoutpanel_Paint;
            dgPersonalInformationKeywords.CellContentClick += dgvPersonalInfo_CellContentClick;
            dgPersonalInformationKeywords.CellMouseDown += dgvPersonalInfo_CellMouseDown;
            dgPersonalInformationKeywords.CellMouseEnter += dgvPersonalInfo_CellMouseEnter;
            dgPersonalInformationKeywords.CellMouseLeave += dgvPersonalInfo_CellMouseLeave;
            dgPersonalInformationKeywords.CellMouseUp += dgvPersonalInfo_CellMouseUp;
            dgPersonalInformationKeywords.CellValueChanged += dgvPersonalInfo_CellValueChanged;
            dgPersonalInformationKeywords.RowsAdded += dgvPersonalInfo_RowsAdded;
            dgPersonalInformationKeywords.CurrentCellDirtyStateChanged += VaultGrid_CurrentCellDirtyStateChanged;
            dgPersonalInformationKeywords.SelectionChanged += VaultGrid_SelectionChanged;
            dgPersonalInformationKeywords.RowValidating += m_PvGrid_CellValidateing_AddRow;
            dgPersonalInformationKeywords.CellBeginEdit += m_PvGrid_CellValidateing_RemoveRow;
            dgPersonalInformationKeywords.CellEndEdit += m_PvGrid_MakeCellReadOnly;
            dgPersonalInformationKeywords.CellPainting += m_PvGrid_PaintCell;
            FormClosing += frmPersonalInformationWizard_FormClosing;
            ClientSize = new Size(540, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(tabWizard);
            Controls.Add(pnlButtons);
        }
    }
}
