/*
 * Shows a borderless, topmost pop-up in the bottom-right corner of the primary screen. It lists
 * rows from four public DataTables (dtChrome, dtFireFox, dtOpera, dtIE) in four read-only grids on
 * tab pages, under a strip of tab buttons, icons and count badges. The caller fills the tables
 * before the form loads. Form_Load then counts rows whose Enabled column equals "Enabled", picks
 * label texts, images and a web page path from the setup type and elapsed hours, preselects the
 * first non-empty table's tab, builds the grid columns and may jump to the browser last stored in
 * the registry. Every tab button, icon and badge leads to one of four rb*_Click handlers, which
 * keep one tab checked and highlight its badge, while SetLanguageSettings and CulturalForm adjust
 * fonts and positions per language. Each of the three dismissal controls resets the nag registry
 * counters and calls cGlobal.MainForm before closing, and only the reminder button opens a web
 * page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32;
using CalsaDex.lang;
using CalsaDex.Properties;
using CalsaDex.UserControls;

namespace CalsaDex.Nags
{
    /// <summary>
    /// The four tables and m_strInitialPath are read once, during Load, to set badges and label
    /// texts, so changes made to the tables after the form has loaded do not update those texts.
    /// </summary>
    public class StartUpCountNag : Form
    {
        // Enums
        enum DataGridColumnName
        {
            /// <summary>
            /// The member names, through ToString, are the DataTable column names that the grids
            /// bind to and that Form_Load filters on, so renaming a member changes which column the
            /// code expects.
            /// </summary>
            [Description("UserName")]
            BookmarkName,
            [Description("Password")]
            Url,
            [Description("Password")]
            id,
            [Description("")]
            bookmarkbar,
            [Description("Status")]
            Enabled,
        }

        // Fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the tab pages in the order tpChrome, tpFireFox, tpOpera, tpIE. The click handlers
        /// and Form_Load select pages by index 0 to 3, so reordering the pages would break that
        /// mapping.
        /// </summary>
        private cTab cBox;
        private TabPage tpChrome;
        private TabPage tpFireFox;
        private TabPage tpOpera;
        private TabPage tpIE;
        /// <summary>
        /// Strip above cBox that holds the four tab buttons, their icons and the count badges. Its
        /// back colour 27,27,28 is the same colour SetCbBackColorUnChecked uses, so an unselected
        /// badge blends into the strip.
        /// </summary>
        private CustomPanel pnlBox;
        private cRadioButton rbChrome;
        private cRadioButton rbIE;
        private cRadioButton rbOpera;
        private cRadioButton rbFireFox;
        private cDataGridView dGrdFireFox;
        private cDataGridView dGrdOpera;
        private cDataGridView dGrdIE;
        private PictureBox pbIconEdge;
        private PictureBox pbIconOpera;
        private PictureBox pbIconFireFox;
        private PictureBox pbIconChrome;
        private PictureBox pbAlertIcon;
        private cLabel lblMessage2;
        private cLabel lblMessage3;
        /// <summary>
        /// Like the other three grids, it is read-only and only edited programmatically, and its
        /// CellPainting event goes to the shared dGrdChrome_CellPainting handler.
        /// </summary>
        private cDataGridView dGrdChrome;
        /// <summary>
        /// Its click handler closes with DialogResult.Abort, which the other two dismissal paths do
        /// not use, so callers can tell this exit apart.
        /// </summary>
        private cButton btnClose;
        /// <summary>
        /// Shown together with lblRegText only in the Form_Load branches that hide llReg, and
        /// hidden in the branches that show llReg.
        /// </summary>
        private PictureBox pbRegIcon;
        private cLabel lblRegText;
        /// <summary>
        /// Count badge for the dGrdIE tab. InitializeIEGrid sets its text and colour, and clicking
        /// it runs ShowIE_Click.
        /// </summary>
        private cButton btnRescan;
        /// <summary>
        /// Count badge for the dGrdOpera tab. InitializeOperaGrid sets its text and colour, and
        /// clicking it runs ShowOpera_Click.
        /// </summary>
        private cButton btnRec;
        /// <summary>
        /// Count badge for the dGrdFireFox tab. InitializeFireFoxGrid sets its text and colour, and
        /// clicking it runs ShowFireFox_Click.
        /// </summary>
        private cButton btnDel;
        /// <summary>
        /// Count badge for the dGrdChrome tab. InitializeChromeGrid sets its text and colour, and
        /// clicking it runs ShowChrome_Click.
        /// </summary>
        private cButton btnCheckDetail;
        private cLabel lblAppDesc;
        private cLabel lblIdCount;
        /// <summary>
        /// Clicking it closes the form with DialogResult.OK and resets the nag counters, but opens
        /// no page, unlike cmbtnLater.
        /// </summary>
        private LinkLabel llReg;
        /// <summary>
        /// Its click handler, btnLater_Click, opens the page built from m_strInitialPath, sets
        /// ShowRegistration and then closes the form.
        /// </summary>
        private cMultiResButton cmbtnLater;
        /// <summary>
        /// The constructor starts it at 0. Its value is set and read only through IdentityCount.
        /// </summary>
        private int m_iIdentityCount;
        /// <summary>
        /// Relative page path that Form_Load picks in one of its four text branches. btnLater_Click
        /// passes it to cGlobal.BuildUrl.
        /// </summary>
        private string m_strInitialPath;
        /// <summary>
        /// Every catch block in the form writes through this logger. The first argument is a tag
        /// string that marks the catch site.
        /// </summary>
        private cLogger cLog;
        /// <summary>
        /// Public so the caller can fill it after construction and before the form is shown.
        /// Form_Load reads its Enabled column as a string, and InitializeChromeGrid writes its
        /// Status and bookmarkbar columns, so those columns must exist.
        /// </summary>
        public DataTable dtChrome;
        public DataTable dtFireFox;
        public DataTable dtOpera;
        /// <summary>
        /// Unlike the other three tables, InitializeIEGrid overwrites its Enabled column with
        /// localized text. After Load, no dtIE value still equals "Enabled".
        /// </summary>
        public DataTable dtIE;
        /// <summary>
        /// Backing field for ShowRegistration. It stays false unless btnLater_Click runs.
        /// </summary>
        private bool m_bShowRegistration;

        // Properties
        public int IdentityCount
        {
            // Plain wrapper over m_iIdentityCount. The constructor sets 0, and any other value
            // comes from callers.
            get { return m_iIdentityCount; }
            set { m_iIdentityCount = value; }
        }

        /// <summary>
        /// Becomes true only in btnLater_Click, right before the form closes, so a caller can check
        /// it after the form closes to learn that the web page was requested.
        /// </summary>
        public bool ShowRegistration
        {
            get { return m_bShowRegistration; }
            set { m_bShowRegistration = value; }
        }

        // Methods
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so the check skips disposing a
            // container that does not exist. The base call still disposes the child controls.
            if(disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out every control and wires the events. Radio buttons go to rb*_Click;
        /// badges and icons go to Show*_Click; all four grids' CellPainting goes to
        /// dGrdChrome_CellPainting; cmbtnLater, btnClose and llReg go to their handlers; Load goes
        /// to Form_Load. All four tab buttons start unchecked, which lets Form_Load check one
        /// without clearing the others.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUpCountNag));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pbAlertIcon = new System.Windows.Forms.PictureBox();
            this.llReg = new LinkLabel();
            this.pbRegIcon = new PictureBox();
            this.cmbtnLater = new cMultiResButton();
            this.lblAppDesc = new cLabel();
            this.lblIdCount = new cLabel();
            this.lblRegText = new cLabel();
            this.btnClose = new System.Windows.Forms.cButton();
            this.btnCheckDetail = new cButton();
            this.btnRescan = new cButton();
            this.btnRec = new cButton();
            this.btnDel = new cButton();
            this.lblMessage3 = new cLabel();
            this.lblMessage2 = new cLabel();
            this.pnlBox = new CustomPanel();
            this.cBox = new cTab();
            this.tpChrome = new TabPage();
            this.dGrdChrome = new System.Windows.Forms.cDataGridView();
            this.tpFireFox = new TabPage();
            this.dGrdFireFox = new System.Windows.Forms.cDataGridView();
            this.tpOpera = new TabPage();
            this.dGrdOpera = new System.Windows.Forms.cDataGridView();
            this.tpIE = new TabPage();
            this.dGrdIE = new System.Windows.Forms.cDataGridView();
            this.rbChrome = new cRadioButton();
            this.rbFireFox = new cRadioButton();
            this.rbOpera = new cRadioButton();
            this.rbIE = new cRadioButton();
            this.pbIconChrome = new System.Windows.Forms.PictureBox();
            this.pbIconOpera = new System.Windows.Forms.PictureBox();
            this.pbIconFireFox = new System.Windows.Forms.PictureBox();
            this.pbIconEdge = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlertIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRegIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbtnLater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRescan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconEdge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconOpera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconFireFox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconChrome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbChrome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOpera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFireFox)).BeginInit();
            this.cBox.SuspendLayout();
            this.tpChrome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrdChrome)).BeginInit();
            this.tpFireFox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrdFireFox)).BeginInit();
            this.tpOpera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrdOpera)).BeginInit();
            this.tpIE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGrdIE)).BeginInit();
            this.SuspendLayout();
            // 
            // pbAlertIcon
            // 
            this.pbAlertIcon.Image = global::CalsaDex.Properties.Resources.alert_Nag;
            this.pbAlertIcon.Location = new System.Drawing.Point(12, 10);
            this.pbAlertIcon.Name = "pbAlertIcon";
            this.pbAlertIcon.Size = new System.Drawing.Size(53, 54);
            this.pbAlertIcon.TabIndex = 81;
            this.pbAlertIcon.TabStop = false;
            // 
            // llReg
            // 
            this.llReg.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(210)))));
            this.llReg.AutoSize = true;
            this.llReg.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llReg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(210)))));
            this.llReg.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(210)))));
            this.llReg.Location = new System.Drawing.Point(14, 282);
            this.llReg.Name = "llReg";
            this.llReg.Size = new System.Drawing.Size(56, 15);
            this.llReg.TabIndex = 84;
            this.llReg.TabStop = true;
            this.llReg.Text = "Learn More";
            this.llReg.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(210)))));
            this.llReg.LinkClicked += new LinkLabelLinkClickedEventHandler(llReg_LinkClicked);
            // 
            // pbRegIcon
            // 
            this.pbRegIcon.Image = global::CalsaDex.Properties.Resources._60days_Nag;
            this.pbRegIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbRegIcon.Location = new System.Drawing.Point(14, 270);
            this.pbRegIcon.Name = "pbRegIcon";
            this.pbRegIcon.Size = new System.Drawing.Size(35, 35);
            this.pbRegIcon.TabIndex = 132;
            this.pbRegIcon.TabStop = false;
            // 
            // cmbtnLater
            // 
            this.cmbtnLater.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbtnLater.DecreaseFontSizeAccordingToContent = true;
            this.cmbtnLater.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmbtnLater.DisabledFont = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.cmbtnLater.DisabledForeColor = System.Drawing.SystemColors.ControlLight;
            this.cmbtnLater.DisabledIcon = null;
            this.cmbtnLater.DownFont = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.cmbtnLater.DownForeColor = System.Drawing.Color.White;
            this.cmbtnLater.DownIcon = null;
            this.cmbtnLater.DownShiftToBottom = 0;
            this.cmbtnLater.DownShiftToRight = 0;
            this.cmbtnLater.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.cmbtnLater.ForeColor = System.Drawing.Color.White;
            this.cmbtnLater.HoverFont = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.cmbtnLater.HoverForeColor = System.Drawing.Color.White;
            this.cmbtnLater.HoverIcon = null;
            this.cmbtnLater.IconLeft = 0F;
            this.cmbtnLater.IconTop = 0F;
            this.cmbtnLater.ImageContainsDisableImage = true;
            this.cmbtnLater.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbtnLater.LeftImage = global::CalsaDex.Properties.Resources.Dis_button_main_left;
            this.cmbtnLater.Location = new System.Drawing.Point(432, 269);
            this.cmbtnLater.MiddleImage = global::CalsaDex.Properties.Resources.Dis_button_main_middle;
            this.cmbtnLater.MinimumFontSize = 7F;
            this.cmbtnLater.Name = "cmbtnLater";
            this.cmbtnLater.NormalFont = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.cmbtnLater.NormalForeColor = System.Drawing.Color.White;
            this.cmbtnLater.NormalIcon = null;
            this.cmbtnLater.RightImage = global::CalsaDex.Properties.Resources.Dis_button_main_right;
            this.cmbtnLater.Size = new System.Drawing.Size(179, 35);
            this.cmbtnLater.TabIndex = 135;
            this.cmbtnLater.TabStop = false;
            this.cmbtnLater.Text = "RemindAgain";
            this.cmbtnLater.TextLeft = 0F;
            this.cmbtnLater.TextTop = 6F;
            this.cmbtnLater.ThreePartImage = true;
            this.cmbtnLater.UseIconLeft = false;
            this.cmbtnLater.UseIconTop = false;
            this.cmbtnLater.UseTextLeft = false;
            this.cmbtnLater.UseTextTop = true;
            this.cmbtnLater.Click += new EventHandler(btnLater_Click);
            // 
            // lblAppDesc
            // 
            this.lblAppDesc.AlternateFont = null;
            this.lblAppDesc.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.lblAppDesc.Location = new System.Drawing.Point(69, 52);
            this.lblAppDesc.MainFont = null;
            this.lblAppDesc.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblAppDesc.Name = "lblAppDesc";
            this.lblAppDesc.Size = new System.Drawing.Size(530, 43);
            this.lblAppDesc.TabIndex = 133;
            this.lblAppDesc.Text = "Start up count: This will run every time uWindows starts up and also when a browse" +
    "r is installed on your computer.";
            this.lblAppDesc.UseCompatibleTextRendering = true;
            // 
            // lblIdCount
            // 
            this.lblIdCount.AlternateFont = null;
            this.lblIdCount.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(152)))), ((int)(((byte)(11)))));
            this.lblIdCount.Location = new System.Drawing.Point(444, 29);
            this.lblIdCount.MainFont = null;
            this.lblIdCount.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblIdCount.Name = "lblIdCount";
            this.lblIdCount.Size = new System.Drawing.Size(154, 19);
            this.lblIdCount.TabIndex = 134;
            this.lblIdCount.Text = "42 Identities found";
            this.lblIdCount.UseCompatibleTextRendering = true;
            // 
            // lblRegText
            // 
            this.lblRegText.AlternateFont = null;
            this.lblRegText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.lblRegText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRegText.Location = new System.Drawing.Point(58, 269);
            this.lblRegText.MainFont = null;
            this.lblRegText.Name = "lblRegText";
            this.lblRegText.Size = new System.Drawing.Size(239, 36);
            this.lblRegText.TabIndex = 131;
            this.lblRegText.Text = "Start up and Browser install count";
            this.lblRegText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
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
            this.btnClose.DownImage = ((System.Drawing.Image)(resources.GetObject("btnClose.DownImage")));
            this.btnClose.DownShiftToBottom = 0;
            this.btnClose.DownShiftToRight = 0;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = ((System.Drawing.Image)(resources.GetObject("btnClose.HoverImage")));
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            this.btnClose.Location = new System.Drawing.Point(603, 6);
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnClose.NormalImage")));
            this.btnClose.Size = new System.Drawing.Size(13, 12);
            this.btnClose.TabIndex = 130;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // btnCheckDetail
            // 
            this.btnCheckDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckDetail.DecreaseFontSizeAccordingToContent = true;
            this.btnCheckDetail.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCheckDetail.DisabledFont = null;
            this.btnCheckDetail.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            this.btnCheckDetail.DisabledIcon = null;
            this.btnCheckDetail.DisabledImage = null;
            this.btnCheckDetail.DownFont = null;
            this.btnCheckDetail.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnCheckDetail.DownIcon = null;
            this.btnCheckDetail.DownImage = null;
            this.btnCheckDetail.DownShiftToBottom = 0;
            this.btnCheckDetail.DownShiftToRight = 0;
            this.btnCheckDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnCheckDetail.HoverFont = null;
            this.btnCheckDetail.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnCheckDetail.HoverIcon = null;
            this.btnCheckDetail.HoverImage = null;
            this.btnCheckDetail.IconLeft = 0F;
            this.btnCheckDetail.IconTop = 0F;
            this.btnCheckDetail.Location = new System.Drawing.Point(30, 11);
            this.btnCheckDetail.MinimumFontSize = 7F;
            this.btnCheckDetail.Name = "btnCheckDetail";
            this.btnCheckDetail.NormalFont = null;
            this.btnCheckDetail.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnCheckDetail.NormalIcon = null;
            this.btnCheckDetail.NormalImage = global::CalsaDex.Properties.Resources.Nag_count_bg;
            this.btnCheckDetail.Size = new System.Drawing.Size(37, 16);
            this.btnCheckDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnCheckDetail.TabIndex = 154;
            this.btnCheckDetail.TabStop = false;
            this.btnCheckDetail.TextLeft = 0F;
            this.btnCheckDetail.TextTop = 0F;
            this.btnCheckDetail.UseIconLeft = false;
            this.btnCheckDetail.UseIconTop = false;
            this.btnCheckDetail.UseTextLeft = false;
            this.btnCheckDetail.UseTextTop = false;
            this.btnCheckDetail.Click += new EventHandler(ShowChrome_Click);
            // 
            // btnRescan
            // 
            this.btnRescan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRescan.DecreaseFontSizeAccordingToContent = true;
            this.btnRescan.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRescan.DisabledFont = null;
            this.btnRescan.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            this.btnRescan.DisabledIcon = null;
            this.btnRescan.DisabledImage = null;
            this.btnRescan.DownFont = null;
            this.btnRescan.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRescan.DownIcon = null;
            this.btnRescan.DownImage = null;
            this.btnRescan.DownShiftToBottom = 0;
            this.btnRescan.DownShiftToRight = 0;
            this.btnRescan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRescan.HoverFont = null;
            this.btnRescan.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRescan.HoverIcon = null;
            this.btnRescan.HoverImage = null;
            this.btnRescan.IconLeft = 0F;
            this.btnRescan.IconTop = 0F;
            this.btnRescan.Location = new System.Drawing.Point(262, 11);
            this.btnRescan.MinimumFontSize = 7F;
            this.btnRescan.Name = "btnRescan";
            this.btnRescan.NormalFont = null;
            this.btnRescan.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRescan.NormalIcon = null;
            this.btnRescan.NormalImage = global::CalsaDex.Properties.Resources.Nag_count_bg;
            this.btnRescan.Size = new System.Drawing.Size(37, 16);
            this.btnRescan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRescan.TabIndex = 152;
            this.btnRescan.TabStop = false;
            this.btnRescan.TextLeft = 0F;
            this.btnRescan.TextTop = 0F;
            this.btnRescan.UseIconLeft = false;
            this.btnRescan.UseIconTop = false;
            this.btnRescan.UseTextLeft = false;
            this.btnRescan.UseTextTop = false;
            this.btnRescan.Click += new EventHandler(ShowIE_Click);
            // 
            // btnRec
            // 
            this.btnRec.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRec.DecreaseFontSizeAccordingToContent = true;
            this.btnRec.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRec.DisabledFont = null;
            this.btnRec.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            this.btnRec.DisabledIcon = null;
            this.btnRec.DisabledImage = null;
            this.btnRec.DownFont = null;
            this.btnRec.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRec.DownIcon = null;
            this.btnRec.DownImage = null;
            this.btnRec.DownShiftToBottom = 0;
            this.btnRec.DownShiftToRight = 0;
            this.btnRec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRec.HoverFont = null;
            this.btnRec.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRec.HoverIcon = null;
            this.btnRec.HoverImage = null;
            this.btnRec.IconLeft = 0F;
            this.btnRec.IconTop = 0F;
            this.btnRec.Location = new System.Drawing.Point(187, 11);
            this.btnRec.MinimumFontSize = 7F;
            this.btnRec.Name = "btnRec";
            this.btnRec.NormalFont = null;
            this.btnRec.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnRec.NormalIcon = null;
            this.btnRec.NormalImage = global::CalsaDex.Properties.Resources.Nag_count_bg;
            this.btnRec.Size = new System.Drawing.Size(37, 16);
            this.btnRec.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRec.TabIndex = 153;
            this.btnRec.TabStop = false;
            this.btnRec.TextLeft = 0F;
            this.btnRec.TextTop = 0F;
            this.btnRec.UseIconLeft = false;
            this.btnRec.UseIconTop = false;
            this.btnRec.UseTextLeft = false;
            this.btnRec.UseTextTop = false;
            this.btnRec.Click += new EventHandler(ShowOpera_Click);
            // 
            // btnDel
            // 
            this.btnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDel.DecreaseFontSizeAccordingToContent = true;
            this.btnDel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDel.DisabledFont = null;
            this.btnDel.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            this.btnDel.DisabledIcon = null;
            this.btnDel.DisabledImage = null;
            this.btnDel.DownFont = null;
            this.btnDel.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnDel.DownIcon = null;
            this.btnDel.DownImage = null;
            this.btnDel.DownShiftToBottom = 0;
            this.btnDel.DownShiftToRight = 0;
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnDel.HoverFont = null;
            this.btnDel.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnDel.HoverIcon = null;
            this.btnDel.HoverImage = null;
            this.btnDel.IconLeft = 0F;
            this.btnDel.IconTop = 0F;
            this.btnDel.Location = new System.Drawing.Point(110, 11);
            this.btnDel.MinimumFontSize = 7F;
            this.btnDel.Name = "btnDel";
            this.btnDel.NormalFont = null;
            this.btnDel.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.btnDel.NormalIcon = null;
            this.btnDel.NormalImage = global::CalsaDex.Properties.Resources.Nag_count_bg;
            this.btnDel.Size = new System.Drawing.Size(37, 16);
            this.btnDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnDel.TabIndex = 152;
            this.btnDel.TabStop = false;
            this.btnDel.TextLeft = 0F;
            this.btnDel.TextTop = 0F;
            this.btnDel.UseIconLeft = false;
            this.btnDel.UseIconTop = false;
            this.btnDel.UseTextLeft = false;
            this.btnDel.UseTextTop = false;
            this.btnDel.Click += new EventHandler(ShowFireFox_Click);
            // 
            // lblMessage3
            // 
            this.lblMessage3.AlternateFont = null;
            this.lblMessage3.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.lblMessage3.Location = new System.Drawing.Point(69, 28);
            this.lblMessage3.MainFont = null;
            this.lblMessage3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblMessage3.Name = "lblMessage3";
            this.lblMessage3.Size = new System.Drawing.Size(373, 22);
            this.lblMessage3.TabIndex = 83;
            this.lblMessage3.Text = "Advanced uWindows has detected identities on your computer";
            this.lblMessage3.UseCompatibleTextRendering = true;
            // 
            // lblMessage2
            // 
            this.lblMessage2.AlternateFont = null;
            this.lblMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage2.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(152)))), ((int)(((byte)(11)))));
            this.lblMessage2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMessage2.Location = new System.Drawing.Point(69, 3);
            this.lblMessage2.MainFont = null;
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(528, 29);
            this.lblMessage2.TabIndex = 82;
            this.lblMessage2.Text = "Learn How Your System Is Being Tracked";
            this.lblMessage2.UseCompatibleTextRendering = true;
            // 
            // pnlBox
            // 
            this.pnlBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(28)))));
            this.pnlBox.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(28)))));
            this.pnlBox.BorderColor = System.Drawing.Color.Transparent;
            this.pnlBox.BorderWidth = 0;
            this.pnlBox.Controls.Add(this.btnCheckDetail);
            this.pnlBox.Controls.Add(this.btnRescan);
            this.pnlBox.Controls.Add(this.btnRec);
            this.pnlBox.Controls.Add(this.btnDel);
            this.pnlBox.Controls.Add(this.pbIconEdge);
            this.pnlBox.Controls.Add(this.pbIconOpera);
            this.pnlBox.Controls.Add(this.pbIconFireFox);
            this.pnlBox.Controls.Add(this.pbIconChrome);
            this.pnlBox.Controls.Add(this.rbChrome);
            this.pnlBox.Controls.Add(this.rbIE);
            this.pnlBox.Controls.Add(this.rbOpera);
            this.pnlBox.Controls.Add(this.rbFireFox);
            this.pnlBox.Location = new System.Drawing.Point(10, 90);
            this.pnlBox.Name = "pnlBox";
            this.pnlBox.Size = new System.Drawing.Size(605, 31);
            this.pnlBox.TabIndex = 80;
            // 
            // cBox
            // 
            this.cBox.Controls.Add(this.tpChrome);
            this.cBox.Controls.Add(this.tpFireFox);
            this.cBox.Controls.Add(this.tpOpera);
            this.cBox.Controls.Add(this.tpIE);
            this.cBox.Location = new System.Drawing.Point(11, 121);
            this.cBox.Name = "cBox";
            this.cBox.SelectedIndex = 0;
            this.cBox.Size = new System.Drawing.Size(604, 138);
            this.cBox.TabIndex = 0;
            this.cBox.TabStop = false;
            // 
            // tpChrome
            // 
            this.tpChrome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.tpChrome.Controls.Add(this.dGrdChrome);
            this.tpChrome.Location = new System.Drawing.Point(4, 22);
            this.tpChrome.Name = "tpChrome";
            this.tpChrome.Size = new System.Drawing.Size(596, 112);
            this.tpChrome.TabIndex = 0;
            this.tpChrome.Text = "Chrome";
            // 
            // dGrdChrome
            // 
            this.dGrdChrome.AllowUserToAddRows = false;
            this.dGrdChrome.AllowUserToDeleteRows = false;
            this.dGrdChrome.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.dGrdChrome.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dGrdChrome.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdChrome.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.dGrdChrome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGrdChrome.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGrdChrome.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dGrdChrome.ColumnHeadersHeight = 28;
            this.dGrdChrome.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGrdChrome.DefaultCellStyle = dataGridViewCellStyle3;
            this.dGrdChrome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGrdChrome.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGrdChrome.EnableHeadersVisualStyles = false;
            this.dGrdChrome.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdChrome.Location = new System.Drawing.Point(0, 0);
            this.dGrdChrome.Name = "dGrdChrome";
            this.dGrdChrome.ReadOnly = true;
            this.dGrdChrome.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGrdChrome.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dGrdChrome.RowHeadersVisible = false;
            this.dGrdChrome.RowTemplate.Height = 25;
            this.dGrdChrome.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGrdChrome.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGrdChrome.Size = new System.Drawing.Size(596, 112);
            this.dGrdChrome.TabIndex = 19;
            this.dGrdChrome.CellPainting += new DataGridViewCellPaintingEventHandler(dGrdChrome_CellPainting);
            // 
            // tpFireFox
            // 
            this.tpFireFox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.tpFireFox.Controls.Add(this.dGrdFireFox);
            this.tpFireFox.Location = new System.Drawing.Point(4, 22);
            this.tpFireFox.Name = "tpFireFox";
            this.tpFireFox.Size = new System.Drawing.Size(596, 112);
            this.tpFireFox.TabIndex = 1;
            this.tpFireFox.Text = "Firefox";
            // 
            // dGrdFireFox
            // 
            this.dGrdFireFox.AllowUserToAddRows = false;
            this.dGrdFireFox.AllowUserToDeleteRows = false;
            this.dGrdFireFox.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.dGrdFireFox.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dGrdFireFox.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdFireFox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.dGrdFireFox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGrdFireFox.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dGrdFireFox.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGrdFireFox.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dGrdFireFox.ColumnHeadersHeight = 28;
            this.dGrdFireFox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGrdFireFox.DefaultCellStyle = dataGridViewCellStyle7;
            this.dGrdFireFox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGrdFireFox.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGrdFireFox.EnableHeadersVisualStyles = false;
            this.dGrdFireFox.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdFireFox.Location = new System.Drawing.Point(0, 0);
            this.dGrdFireFox.Name = "dGrdFireFox";
            this.dGrdFireFox.ReadOnly = true;
            this.dGrdFireFox.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGrdFireFox.RowHeadersVisible = false;
            this.dGrdFireFox.RowTemplate.Height = 25;
            this.dGrdFireFox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGrdFireFox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGrdFireFox.Size = new System.Drawing.Size(596, 112);
            this.dGrdFireFox.TabIndex = 20;
            this.dGrdFireFox.CellPainting += new DataGridViewCellPaintingEventHandler(dGrdChrome_CellPainting);
            // 
            // tpOpera
            // 
            this.tpOpera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.tpOpera.Controls.Add(this.dGrdOpera);
            this.tpOpera.Location = new System.Drawing.Point(4, 22);
            this.tpOpera.Name = "tpOpera";
            this.tpOpera.Size = new System.Drawing.Size(596, 112);
            this.tpOpera.TabIndex = 2;
            this.tpOpera.Text = "Opera";
            // 
            // dGrdOpera
            // 
            this.dGrdOpera.AllowUserToAddRows = false;
            this.dGrdOpera.AllowUserToDeleteRows = false;
            this.dGrdOpera.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.dGrdOpera.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dGrdOpera.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdOpera.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.dGrdOpera.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGrdOpera.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dGrdOpera.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGrdOpera.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dGrdOpera.ColumnHeadersHeight = 28;
            this.dGrdOpera.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle10.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGrdOpera.DefaultCellStyle = dataGridViewCellStyle10;
            this.dGrdOpera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGrdOpera.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGrdOpera.EnableHeadersVisualStyles = false;
            this.dGrdOpera.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdOpera.Location = new System.Drawing.Point(0, 0);
            this.dGrdOpera.Name = "dGrdOpera";
            this.dGrdOpera.ReadOnly = true;
            this.dGrdOpera.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dGrdOpera.RowHeadersVisible = false;
            this.dGrdOpera.RowTemplate.Height = 25;
            this.dGrdOpera.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGrdOpera.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGrdOpera.Size = new System.Drawing.Size(596, 112);
            this.dGrdOpera.TabIndex = 20;
            this.dGrdOpera.CellPainting += new DataGridViewCellPaintingEventHandler(dGrdChrome_CellPainting);
            // 
            // tpIE
            // 
            this.tpIE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.tpIE.Controls.Add(this.dGrdIE);
            this.tpIE.Location = new System.Drawing.Point(4, 22);
            this.tpIE.Name = "tpIE";
            this.tpIE.Size = new System.Drawing.Size(596, 112);
            this.tpIE.TabIndex = 3;
            this.tpIE.Text = "Internet Explorer";
            // 
            // dGrdIE
            // 
            this.dGrdIE.AllowUserToAddRows = false;
            this.dGrdIE.AllowUserToDeleteRows = false;
            this.dGrdIE.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            this.dGrdIE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.dGrdIE.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdIE.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(54)))), ((int)(((byte)(54)))));
            this.dGrdIE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGrdIE.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dGrdIE.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(149)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGrdIE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dGrdIE.ColumnHeadersHeight = 28;
            this.dGrdIE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle13.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGrdIE.DefaultCellStyle = dataGridViewCellStyle13;
            this.dGrdIE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGrdIE.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGrdIE.EnableHeadersVisualStyles = false;
            this.dGrdIE.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            this.dGrdIE.Location = new System.Drawing.Point(0, 0);
            this.dGrdIE.Name = "dGrdIE";
            this.dGrdIE.ReadOnly = true;
            this.dGrdIE.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(41)))), ((int)(((byte)(43)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGrdIE.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dGrdIE.RowHeadersVisible = false;
            this.dGrdIE.RowTemplate.Height = 25;
            this.dGrdIE.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGrdIE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGrdIE.Size = new System.Drawing.Size(596, 112);
            this.dGrdIE.TabIndex = 20;
            this.dGrdIE.CellPainting += new DataGridViewCellPaintingEventHandler(dGrdChrome_CellPainting);
            // 
            // rbChrome
            // 
            this.rbChrome.Checked = false;
            this.rbChrome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbChrome.DecreaseFontSizeAccordingToContent = true;
            this.rbChrome.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rbChrome.DisabledFont = null;
            this.rbChrome.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbChrome.DisabledImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbChrome.DownFont = null;
            this.rbChrome.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbChrome.DownHeight = 44;
            this.rbChrome.DownImage = global::CalsaDex.Properties.Resources.tab_1;
            this.rbChrome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbChrome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbChrome.GroupName = "TabBtns";
            this.rbChrome.HoverFont = null;
            this.rbChrome.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbChrome.HoverImage = null;
            this.rbChrome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbChrome.Location = new System.Drawing.Point(1, 6);
            this.rbChrome.Margin = new System.Windows.Forms.Padding(2);
            this.rbChrome.MinimumFontSize = 7F;
            this.rbChrome.Name = "rbChrome";
            this.rbChrome.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbChrome.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbChrome.NormalHeight = 36;
            this.rbChrome.NormalImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbChrome.Size = new System.Drawing.Size(74, 26);
            this.rbChrome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.rbChrome.TabIndex = 78;
            this.rbChrome.TabStop = false;
            this.rbChrome.Click += new EventHandler(rbChrome_Click);
            // 
            // rbFireFox
            // 
            this.rbFireFox.Checked = false;
            this.rbFireFox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbFireFox.DecreaseFontSizeAccordingToContent = true;
            this.rbFireFox.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rbFireFox.DisabledFont = null;
            this.rbFireFox.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbFireFox.DisabledImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbFireFox.DownFont = null;
            this.rbFireFox.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbFireFox.DownHeight = 44;
            this.rbFireFox.DownImage = global::CalsaDex.Properties.Resources.tab_1;
            this.rbFireFox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbFireFox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbFireFox.GroupName = "TabBtns";
            this.rbFireFox.HoverFont = null;
            this.rbFireFox.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbFireFox.HoverImage = null;
            this.rbFireFox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbFireFox.Location = new System.Drawing.Point(80, 6);
            this.rbFireFox.MinimumFontSize = 7F;
            this.rbFireFox.Name = "rbFireFox";
            this.rbFireFox.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbFireFox.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbFireFox.NormalHeight = 44;
            this.rbFireFox.NormalImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbFireFox.Size = new System.Drawing.Size(74, 26);
            this.rbFireFox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.rbFireFox.TabIndex = 147;
            this.rbFireFox.TabStop = false;
            this.rbFireFox.Click += new EventHandler(rbFireFox_Click);
            // 
            // rbOpera
            // 
            this.rbOpera.Checked = false;
            this.rbOpera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbOpera.DecreaseFontSizeAccordingToContent = true;
            this.rbOpera.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rbOpera.DisabledFont = null;
            this.rbOpera.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbOpera.DisabledImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbOpera.DownFont = null;
            this.rbOpera.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbOpera.DownHeight = 44;
            this.rbOpera.DownImage = global::CalsaDex.Properties.Resources.tab_1;
            this.rbOpera.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbOpera.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbOpera.GroupName = "TabBtns";
            this.rbOpera.HoverFont = null;
            this.rbOpera.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbOpera.HoverImage = null;
            this.rbOpera.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbOpera.Location = new System.Drawing.Point(158, 6);
            this.rbOpera.MinimumFontSize = 9F;
            this.rbOpera.Name = "rbOpera";
            this.rbOpera.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbOpera.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbOpera.NormalHeight = 44;
            this.rbOpera.NormalImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbOpera.Size = new System.Drawing.Size(74, 26);
            this.rbOpera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.rbOpera.TabIndex = 74;
            this.rbOpera.TabStop = false;
            this.rbOpera.Click += new EventHandler(rbOpera_Click);
            // 
            // rbIE
            // 
            this.rbIE.Checked = false;
            this.rbIE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbIE.DecreaseFontSizeAccordingToContent = true;
            this.rbIE.DialogResult = System.Windows.Forms.DialogResult.None;
            this.rbIE.DisabledFont = null;
            this.rbIE.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbIE.DisabledImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbIE.DownFont = null;
            this.rbIE.DownForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbIE.DownHeight = 44;
            this.rbIE.DownImage = global::CalsaDex.Properties.Resources.tab_1;
            this.rbIE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbIE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbIE.GroupName = "TabBtns";
            this.rbIE.HoverFont = null;
            this.rbIE.HoverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbIE.HoverImage = null;
            this.rbIE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbIE.Location = new System.Drawing.Point(234, 6);
            this.rbIE.MinimumFontSize = 7F;
            this.rbIE.Name = "rbIE";
            this.rbIE.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbIE.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(73)))), ((int)(((byte)(73)))));
            this.rbIE.NormalHeight = 44;
            this.rbIE.NormalImage = global::CalsaDex.Properties.Resources.TAB_2;
            this.rbIE.Size = new System.Drawing.Size(74, 26);
            this.rbIE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.rbIE.TabIndex = 75;
            this.rbIE.TabStop = false;
            this.rbIE.Click += new EventHandler(rbIE_Click);
            // 
            // pbIconChrome
            // 
            this.pbIconChrome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbIconChrome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbIconChrome.Image = global::CalsaDex.Properties.Resources.chrome_Nag;
            this.pbIconChrome.Location = new System.Drawing.Point(7, 10);
            this.pbIconChrome.Name = "pbIconChrome";
            this.pbIconChrome.Size = new System.Drawing.Size(17, 17);
            this.pbIconChrome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconChrome.TabIndex = 20;
            this.pbIconChrome.TabStop = false;
            this.pbIconChrome.Click += new EventHandler(ShowChrome_Click);
            // 
            // pbIconOpera
            // 
            this.pbIconOpera.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbIconOpera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbIconOpera.Image = global::CalsaDex.Properties.Resources.opera_Nag;
            this.pbIconOpera.Location = new System.Drawing.Point(164, 10);
            this.pbIconOpera.Name = "pbIconOpera";
            this.pbIconOpera.Size = new System.Drawing.Size(17, 17);
            this.pbIconOpera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconOpera.TabIndex = 149;
            this.pbIconOpera.TabStop = false;
            this.pbIconOpera.Click += new EventHandler(ShowOpera_Click);
            // 
            // pbIconFireFox
            // 
            this.pbIconFireFox.BackColor = System.Drawing.Color.Transparent;
            this.pbIconFireFox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbIconFireFox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbIconFireFox.Image = global::CalsaDex.Properties.Resources.firefox_Nag;
            this.pbIconFireFox.Location = new System.Drawing.Point(87, 10);
            this.pbIconFireFox.Name = "pbIconFireFox";
            this.pbIconFireFox.Size = new System.Drawing.Size(17, 17);
            this.pbIconFireFox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconFireFox.TabIndex = 148;
            this.pbIconFireFox.TabStop = false;
            this.pbIconFireFox.Click += new EventHandler(ShowFireFox_Click);
            // 
            // pbIconEdge
            // 
            this.pbIconEdge.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbIconEdge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbIconEdge.Image = global::CalsaDex.Properties.Resources.ie_Nag;
            this.pbIconEdge.Location = new System.Drawing.Point(239, 10);
            this.pbIconEdge.Name = "pbIconEdge";
            this.pbIconEdge.Size = new System.Drawing.Size(17, 17);
            this.pbIconEdge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIconEdge.TabIndex = 150;
            this.pbIconEdge.TabStop = false;
            this.pbIconEdge.Click += new EventHandler(ShowIE_Click);
            // 
            // StartUpCountNag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(28)))));
            this.ClientSize = new System.Drawing.Size(622, 310);
            this.Controls.Add(this.cmbtnLater);
            this.Controls.Add(this.lblAppDesc);
            this.Controls.Add(this.lblIdCount);
            this.Controls.Add(this.pbRegIcon);
            this.Controls.Add(this.lblRegText);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.llReg);
            this.Controls.Add(this.lblMessage3);
            this.Controls.Add(this.lblMessage2);
            this.Controls.Add(this.pbAlertIcon);
            this.Controls.Add(this.pnlBox);
            this.Controls.Add(this.cBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StartupCountNag";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "StartupCountNag";
            this.TopMost = true;
            this.Load += new EventHandler(Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbAlertIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRegIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbtnLater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCheckDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRescan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconEdge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconOpera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconFireFox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIconChrome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbChrome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbOpera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFireFox)).EndInit();
            this.cBox.ResumeLayout(false);
            this.tpChrome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrdChrome)).EndInit();
            this.tpFireFox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrdFireFox)).EndInit();
            this.tpOpera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrdOpera)).EndInit();
            this.tpIE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGrdIE)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.TopLevel = true;
        }
        /// <summary>
        /// Order matters here. The tables and logger must exist before InitializeComponent and the
        /// language methods run, and SetLanguageSettings runs before CulturalForm, so
        /// CulturalForm's font choices win inside the constructor.
        /// </summary>
        public StartUpCountNag()
        {
            components = null;

            m_iIdentityCount = 0;
            m_strInitialPath = String.Empty;
            cLog = new cLogger();
            // Empty tables with no columns. The caller is expected to fill them, or replace them,
            // before Load fires, because Form_Load filters on their Enabled column.
            dtChrome = new DataTable();
            dtFireFox = new DataTable();
            dtOpera = new DataTable();
            dtIE = new DataTable();

            // Builds the controls that SetLanguageSettings and CulturalForm move and restyle, so
            // it has to come first.
            this.InitializeComponent();

            // First of two calls. Form_Load calls it again after the grids are built, which
            // re-applies the Japanese layout and fonts over anything changed in between.
            SetLanguageSettings();

            // Docks the form to the bottom-right of the working area, one pixel in from each edge.
            // Example: a working area of 1920x1040 at 0,0 with the 622x310 form gives Top
            // 1040-310+0-1 = 729 and Left 1920-622+0-1 = 1297.
            Rectangle workingRectangle = Screen.PrimaryScreen.WorkingArea;
            this.Top = workingRectangle.Height - this.Height + workingRectangle.Top - 1;
            this.Left = workingRectangle.Width - this.Width + workingRectangle.Left - 1;
            // Repeats the TopMost setting from InitializeComponent, after the form has been
            // positioned.
            TopMost = true;

            cUtility objUtility = new cUtility(this);
            Form frmActive = this;

            // Runs after SetLanguageSettings, so for "ja" its 16px, 15px and 14px fonts replace
            // the fonts SetLanguageSettings just set. They last only until Form_Load's second
            // SetLanguageSettings call.
            this.CulturalForm();
        }
        /// <summary>
        /// Applies the compact Japanese layout. For every other language code it changes nothing.
        /// Its try/catch only logs, so a failure leaves the designer layout in place.
        /// </summary>
        private void SetLanguageSettings()
        {
            try
            {
                // Unlike CulturalForm, there is no null check on CurrentLangSettings. A null there
                // throws, the exception is caught and logged, and the layout stays unchanged.
                string langCode = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                if (langCode == "ja")
                {
                    // The positions are offsets from 350. Example: 350-281 = 69, the same left
                    // edge the designer gives lblMessage2, lblMessage3 and lblAppDesc, with only
                    // their vertical positions changed.
                    lblIdCount.Location = new Point(350, 40);

                    lblMessage2.Location = new Point(350 - 281, 13);
                    lblMessage3.Location = new Point(350 - 281, 42);
                    lblAppDesc.Location = new Point(350 - 281, 62);
                    lblAppDesc.Size = new Size(350 + 180, 25);

                    // Narrows the form from 622 to 470 pixels. The strip and tab control shrink to
                    // 455 so they still fit inside it, and cBox drops to a height of 134.
                    this.Size = new Size(350 + 120, 310);
                    this.pnlBox.Size = new Size(350 + 105, 31);
                    this.cBox.Size = new Size(350 + 105, 134);

                    // 350-70 = 280 puts the 179-wide button's right edge at 459, inside the new
                    // 470-pixel width.
                    cmbtnLater.Location = new Point(350 - 70, 269);
                    lblMessage3.Font = cGlobal.AppFontNormalRegular;
                    lblIdCount.Font = cGlobal.AppFont14pxSemibold;
                    lblAppDesc.Font = cGlobal.AppFontNormalRegular;
                    pbAlertIcon.Location = new Point(12, 20);
                    // 350+95 = 445. With its 13-pixel width, the close button ends at 458, inside
                    // the narrowed form.
                    btnClose.Location = new Point(350 + 95, 6);
                }
            }
            catch (Exception exp)
            {
                cLog.WriteLog("SetLanguageSettings-10", exp.Message);
            }
        }
        /// <summary>
        /// Sets per-language fonts, and for some languages a wider reminder button. It returns
        /// early when no language settings exist, and any exception is only logged.
        /// </summary>
        private void CulturalForm()
        {
            try
            {
                // Guards the NameAbbv access below. Without it, a null settings object would throw
                // inside the try and only be logged.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings == null) { return; }

                
                switch (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower())
                {
                    // Moves the button from x 432 to 295 and widens it from 179 to 321, so its
                    // right edge goes from 611 to 616, still inside the 622-pixel form, and a
                    // longer label fits.
                    case "de":
                    case "fi":
                    case "it":
                        lblMessage3.Font      = cGlobal.AppFont16pxSemibold;
                        lblIdCount.Font       = cGlobal.AppFont15pxSemibold;
                        lblAppDesc.Font       = cGlobal.AppFont13pxSemibold;
                        cmbtnLater.Location   = new Point(432 - 137, 269);
                        cmbtnLater.Size       = new Size(179 + 142, 35);
                        break;
                    // These four fonts are set after the constructor's SetLanguageSettings call.
                    // Form_Load's second SetLanguageSettings call then resets lblMessage3,
                    // lblIdCount and lblAppDesc, so only lblMessage2 keeps its 16px font here.
                    case "ja":
                        lblMessage2.Font      = cGlobal.AppFont16pxSemibold;
                        lblMessage3.Font      = cGlobal.AppFont16pxSemibold;
                        lblIdCount.Font       = cGlobal.AppFont15pxSemibold;
                        lblAppDesc.Font       = cGlobal.AppFont14pxSemibold;
                        break;
                     
                    // Shrinks the three body labels to 10px and widens the reminder button the
                    // same way as the de/fi/it case.
                    case "nl":
                        lblMessage3.Font      = cGlobal.AppFont10pxRegular;
                        lblIdCount.Font       = cGlobal.AppFont10pxRegular;
                        lblAppDesc.Font       = cGlobal.AppFont10pxRegular;
                        cmbtnLater.Location   = new Point(432 - 137, 269);
                        cmbtnLater.Size       = new Size(179 + 142, 35);
                        lblMessage2.Font      = cGlobal.AppFont14pxSemibold;
                        break;
                     
                    // Uses gfntSegoeUI11 for the body labels instead of a pixel-sized font, and
                    // widens the button like the cases above.
                    case "no":
                        lblMessage3.Font      = cGlobal.gfntSegoeUI11;
                        lblIdCount.Font       = cGlobal.gfntSegoeUI11;
                        lblAppDesc.Font       = cGlobal.gfntSegoeUI11;
                        cmbtnLater.Location   = new Point(432 - 137, 269);
                        cmbtnLater.Size       = new Size(179 + 142, 35);
                        lblMessage2.Font      = cGlobal.AppFont14pxSemibold;
                        break;
                     
                    // Leaves lblIdCount and lblAppDesc with their designer fonts. Only the two
                    // heading labels and the button change.
                    case "ko":
                        lblMessage3.Font     = cGlobal.AppFont12pxSemibold;
                        cmbtnLater.Location  = new Point(432 - 137, 269);
                        cmbtnLater.Size      = new Size(179 + 142, 35);
                        lblMessage2.Font     = cGlobal.AppFont14pxSemibold;
                        break;
                     
                    // Same label fonts as the de/fi/it group, but the reminder button keeps its
                    // designer position and size.
                    case "es":
                    case "sk":
                    case "pt":
                    case "pl":
                    case "sv":
                        lblMessage3.Font     = cGlobal.AppFont16pxSemibold;
                        lblIdCount.Font      = cGlobal.AppFont15pxSemibold;
                        lblAppDesc.Font      = cGlobal.AppFont14pxSemibold;
                        break;
                     
                    // Any other code, including "en", keeps the designer fonts and layout.
                    default:
                        break;
                }
            }
            catch (Exception exp)
            {
                cLog.WriteLog("CulturalForm", exp.Message);
            }
        }
        /// <summary>
        /// Runs once, when the form first loads. It needs the four tables already filled. The steps
        /// are: record that the nag was shown, count Enabled rows, set texts, preselect a tab,
        /// build grids, re-apply the Japanese layout, then optionally jump to the last browser tab.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Marks the nag as shown with count 1 and today's date. btnClose_Click, btnLater_Click
            // and llReg_LinkClicked write 0 back, but closeDialog does not.
            cGlobal.SetRegistryValue(cGlobal.RegKeyNagCount, 1, RegistryValueKind.DWord);
            cGlobal.SetRegistryValue(cGlobal.RegKeyNagLastShownDate, cGlobal.GetCurrentDateString(), RegistryValueKind.String);


            // Only the major version is compared, so any Windows 10 build takes the first image
            // and every other version takes the second.
            if (Environment.OSVersion.Version.Major == 10)
            {
                pbIconEdge.Image = Properties.Resources.me_Nag;
            }
            else
            {
                pbIconEdge.Image = Properties.Resources.ie;
            }

            // Start empty so that Rows.Count is 0 for any table with no Enabled rows. The totals
            // below then need no null checks.
            var ChromeBookmark = new DataTable();
            var fireFoxBookmark = new DataTable();
            var OperaBookmark = new DataTable();
            var IEBookmark = new DataTable();

            // Exact, case-sensitive match on the string "Enabled". Field<string> needs a
            // string-typed Enabled column, and this method has no try/catch, so a missing column
            // throws out of Load.
            var ChromeTotalBookmarks = from item in dtChrome.AsEnumerable().Where(item => item.Field<string>(DataGridColumnName.Enabled.ToString()) == "Enabled")
                                       select item;
            // CopyToDataTable throws on an empty sequence, so each copy is guarded by Any().
            if (ChromeTotalBookmarks.Any())
                ChromeBookmark = ChromeTotalBookmarks.CopyToDataTable();
            var IETotalBookmarks = from item in dtIE.AsEnumerable().Where(item => item.Field<string>(DataGridColumnName.Enabled.ToString()) == "Enabled")
                                   select item;
            if (IETotalBookmarks.Any())
                IEBookmark = IETotalBookmarks.CopyToDataTable();
            var OperaTotalBookmarks = from item in dtOpera.AsEnumerable().Where(item => item.Field<string>(DataGridColumnName.Enabled.ToString()) == "Enabled")
                                      select item;
            if (OperaTotalBookmarks.Any())
                OperaBookmark = OperaTotalBookmarks.CopyToDataTable();
            var fireFoxTotalBookmarks = from item in dtFireFox.AsEnumerable().Where(item => item.Field<string>(DataGridColumnName.Enabled.ToString()) == "Enabled")
                                        select item;
            if (fireFoxTotalBookmarks.Any())
                fireFoxBookmark = fireFoxTotalBookmarks.CopyToDataTable();

            // Example: dtChrome has 3 rows with 2 Enabled, and dtFireFox has 1 row with none
            // Enabled, while the other tables are empty. The total is 2.
            int totalbookmark = ChromeBookmark.Rows.Count + fireFoxBookmark.Rows.Count + OperaBookmark.Rows.Count + IEBookmark.Rows.Count;

            // Must run before the grid setup methods, because those override the badge fonts with
            // the 12px semibold font whenever a table has non-Enabled rows.
            SetButtonFonts();

            string removeBookMarkText = "";
            // When at least one row is Enabled, the count stays the Enabled total.
            if(totalbookmark > 0)
            {
                removeBookMarkText = cResourceManager.LoadString("RemovBookmarks123");
            }
            else
            {
                // Otherwise the count falls back to all rows. In the example above, with no
                // Enabled rows, 3+1 gives 4.
                removeBookMarkText = cResourceManager.LoadString("idCountFound123");
                totalbookmark = dtChrome.Rows.Count + dtFireFox.Rows.Count + dtOpera.Rows.Count + dtIE.Rows.Count;
            }

            // Replaces the designer text with the localized reminder string before any branch
            // runs, so all four branches share it.
            cmbtnLater.Text = cResourceManager.LoadString("remindAgain123");
            // The first level picks the text family by setup type. The second level picks by the
            // free-cleaning flag or by elapsed hours.
            if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
            {
                // A string comparison: only the exact value "1" takes this branch.
                if(cGlobal.oSQLiteDB.OneTimeFreeCleaning == "1")
                {
                    m_strInitialPath   = "UpgradeDetail.aspx?v=250";
                    pbAlertIcon.Image  = Properties.Resources.alert_Nag_2;
                    lblMessage2.Text   = cResourceManager.LoadString("totalBookmark123");
                    lblMessage3.Text   = removeBookMarkText;
                    // Builds text such as "2 " followed by the localized suffix, using the
                    // totalbookmark value chosen above.
                    lblIdCount.Text    = "" + totalbookmark + " " + cResourceManager.LoadString("nagBookmarksRemains123");
                    lblAppDesc.Text    = cResourceManager.LoadString("nagBookmarksStayResetAllBrowser123");
                    // In this branch the registration icon and text replace the Learn More link.
                    // The else branch does the reverse.
                    llReg.Visible      = false;
                    pbRegIcon.Visible  = true;
                    lblRegText.Visible = true;
                    pbRegIcon.Image    = Properties.Resources._60days_Nag;
                    lblRegText.Text    = cResourceManager.LoadString("eraseAllBrowserData123");
                }
                else
                {
                    m_strInitialPath   = "UpgradeDetail.aspx?v=231";
                    pbAlertIcon.Image  = Properties.Resources.alert_Nag;
                    lblMessage2.Text   = cResourceManager.LoadString("totalBookmark123");
                    lblMessage3.Text   = removeBookMarkText;
                    lblIdCount.Text    = "" + totalbookmark + " " + cResourceManager.LoadString("nagBookmarks123");
                    lblAppDesc.Text    = cResourceManager.LoadString("nagBookmarksStayCleanAllBrowser123");
                    pbRegIcon.Visible  = false;
                    lblRegText.Visible = false;
                    llReg.Visible      = true;
                    llReg.Text         = cResourceManager.LoadString("learnMore123");
                }
            }
            else
            {
                // Strictly greater than 24: exactly 24 hours still takes the else branch.
                if (ucScanner.ParseDateToTimeInHours() > 24)
                {
                    m_strInitialPath   = "Upgrade.aspx?v=AIPFreeTrial";
                    pbAlertIcon.Image  = Properties.Resources.alert_Nag_2;
                    lblMessage2.Text   = cResourceManager.LoadString("learnHowYourSystemProtected123");
                    lblMessage3.Text   = removeBookMarkText;
                    lblIdCount.Text    = "" + totalbookmark + " " + cResourceManager.LoadString("threatsdetected123");
                    lblAppDesc.Text    = cResourceManager.LoadString("allBookmarkExpireAndLostForCPS123");
                    llReg.Visible      = false;
                    pbRegIcon.Visible  = true;
                    lblRegText.Visible = true;
                    pbRegIcon.Image    = Properties.Resources._60days_Nag;
                    lblRegText.Text    = cResourceManager.LoadString("nagTextForBrowser123");
                }
                else
                {
                    m_strInitialPath   = "UpgradeDetail.aspx?v=AIPFreeTrial";
                    pbAlertIcon.Image  = Properties.Resources.alert_Nag;
                    lblMessage2.Text   = cResourceManager.LoadString("learnHowYourSystemProtected123");
                    lblMessage3.Text   = removeBookMarkText;
                    lblIdCount.Text    = "" + totalbookmark + " " + cResourceManager.LoadString("threatsdetected123");
                    lblAppDesc.Text    = cResourceManager.LoadString("nagLostStored123");
                    pbRegIcon.Visible  = false;
                    lblRegText.Visible = false;
                    llReg.Visible      = true;
                    llReg.Text         = cResourceManager.LoadString("learnMore123");
                }
            }

           

            // default the bookmark browser which has bookmark count > 0

            if (dtChrome.Rows.Count > 0)
            {
                // The first non-empty table wins, in the order dtChrome, dtFireFox, dtOpera, dtIE,
                // so if all are empty, no tab is checked. Other tab buttons need no reset because
                // InitializeComponent leaves them all unchecked.
                rbChrome.Checked = true;
                cBox.SelectedIndex = 0;
                SetCbBackColorChecked(btnCheckDetail, pbIconChrome);
            }
            else if (dtFireFox.Rows.Count > 0)
            {
                rbFireFox.Checked = true;
                cBox.SelectedIndex = 1;
                SetCbBackColorChecked(btnDel, pbIconFireFox);
            }
            else if (dtOpera.Rows.Count > 0)
            {
                rbOpera.Checked = true;
                cBox.SelectedIndex = 2;
                SetCbBackColorChecked(btnRec, pbIconOpera);
            }
            else if (dtIE.Rows.Count > 0)
            {
                rbIE.Checked = true;
                cBox.SelectedIndex = 3;
                SetCbBackColorChecked(btnRescan, pbIconEdge);
            }

            // The grids are built only after the Enabled filtering above, because InitializeIEGrid
            // overwrites dtIE's Enabled values, and the Enabled rows of the other tables get their
            // bookmarkbar set to "True".
            InitializeChromeGrid();
            InitializeFireFoxGrid();
            InitializeOperaGrid();
            InitializeIEGrid();
            // Second call. It puts the Japanese fonts and positions back after CulturalForm and
            // the branches above, which makes it the final layout for "ja".
            SetLanguageSettings();

            // Runs last, so a stored browser choice overrides the tab picked from the row counts
            // above.
            SwitchToLastBrowserPage();
        }
        /// <summary>
        /// When the auto-switch registry flag is true, it selects the tab for the last browser type
        /// stored in the registry. Any failure, for example an unconvertible registry value, is
        /// only logged.
        /// </summary>
        private void SwitchToLastBrowserPage()
        {
            try
            {
                // Defaults to false when the value is absent, so nothing switches unless the flag
                // was written as true.
                bool autoSwitchToPage = System.Convert.ToBoolean(cGlobal.GetRegistryValue(cGlobal.RegKeyAutoSwitchToPage, false));
                if (autoSwitchToPage)
                {

                    // Defaults to the string "4", which Convert.ToInt32 turns into 4 before the
                    // cast to frmMains.BrowserType.
                    int browser = System.Convert.ToInt32(cGlobal.GetRegistryValue(cGlobal.RegKeyLastBrowserType, "4"));
                    // Values that match none of the cases fall through and leave the preselected
                    // tab unchanged.
                    switch ((frmMains.BrowserType)browser)
                    {
                        // Both IE and EDGE map to the single dGrdIE tab.
                        case frmMains.BrowserType.IE:
                        case frmMains.BrowserType.EDGE:
                            rbIE_Click(null, null);
                            break;
                        case frmMains.BrowserType.CHROME:
                            rbChrome_Click(null, null);
                            break;
                        case frmMains.BrowserType.OPERA:
                            rbOpera_Click(null, null);
                            break;
                        case frmMains.BrowserType.FIREFOX:
                            rbFireFox_Click(null, null);
                            break;
                    }
                }

            }
            catch (Exception exp)
            {
                cLog.WriteLog("QueryComplete-2", exp.Message);
            }
        }
        /// <summary>
        /// Gives all four badges the regular app font in every state, and gives the reminder button
        /// its title font. The grid setup methods may then switch the badge fonts to 12px semibold.
        /// </summary>
        private void SetButtonFonts()
        {
            try
            {
                btnCheckDetail.NormalFont       = cGlobal.AppFontNormalRegular;
                btnCheckDetail.HoverFont        = cGlobal.AppFontNormalRegular;
                btnCheckDetail.DownFont         = cGlobal.AppFontNormalRegular;

                btnDel.NormalFont               = cGlobal.AppFontNormalRegular;
                btnDel.HoverFont                = cGlobal.AppFontNormalRegular;
                btnDel.DownFont                 = cGlobal.AppFontNormalRegular;

                btnRec.NormalFont               = cGlobal.AppFontNormalRegular;
                btnRec.HoverFont                = cGlobal.AppFontNormalRegular;
                btnRec.DownFont                 = cGlobal.AppFontNormalRegular;

                btnRescan.NormalFont            = cGlobal.AppFontNormalRegular;
                btnRescan.HoverFont             = cGlobal.AppFontNormalRegular;
                btnRescan.DownFont              = cGlobal.AppFontNormalRegular;

                // cmbtnLater uses a separate title font from the badges. CulturalForm's size
                // changes for this button stay in effect.
                cmbtnLater.NormalFont           = cGlobal.AppFontUKTitleSmallBold;
                cmbtnLater.HoverFont            = cGlobal.AppFontUKTitleSmallBold;
                cmbtnLater.DownFont             = cGlobal.AppFontUKTitleSmallBold;
            }
            catch (Exception exp)
            {
                cLog.WriteLog("uc_GetResourceStrings123", exp.Message);
            }
        }
        /// <summary>
        /// One of four parallel handlers. Each checks its own tab button, selects its page by
        /// index, resets the other three buttons, and gives its own badge and icon the selected
        /// background. It is also called with null arguments from Show*_Click and
        /// SwitchToLastBrowserPage.
        /// </summary>
        private void rbChrome_Click(object sender, EventArgs e)
        {
            try
            {
                // It does not check Enabled, so a call from SwitchToLastBrowserPage can select
                // this page even after InitializeChromeGrid has disabled the button for an empty
                // grid.
                rbChrome.Checked = true;
                // Index 0 is tpChrome, matching the page order set in InitializeComponent.
                cBox.SelectedIndex = 0;
                // The other three buttons must be reset, because setting Checked alone does not
                // uncheck them here.
                SetRbToDefault(rbFireFox);
                SetRbToDefault(rbOpera);
                SetRbToDefault(rbIE);

                // The selected badge gets the tab page colour, and the other three get the strip
                // colour.
                SetCbBackColorChecked(btnCheckDetail, pbIconChrome);
                SetCbBackColorUnChecked(btnDel, pbIconFireFox);
                SetCbBackColorUnChecked(btnRescan, pbIconEdge);
                SetCbBackColorUnChecked(btnRec, pbIconOpera);
            }
            catch (Exception exp)
            {
                cLog.WriteLog("cbtnEdge_Click", exp.Message);
            }
        }
        /// <summary>
        /// Same steps as rbChrome_Click for page index 1, with btnDel and pbIconFireFox as the
        /// highlighted pair.
        /// </summary>
        private void rbFireFox_Click(object sender, EventArgs e)
        {
            try
            {
                rbFireFox.Checked = true;
                cBox.SelectedIndex = 1;
                SetRbToDefault(rbChrome);
                SetRbToDefault(rbOpera);
                SetRbToDefault(rbIE);

                SetCbBackColorChecked(btnDel, pbIconFireFox);
                SetCbBackColorUnChecked(btnCheckDetail, pbIconChrome);
                SetCbBackColorUnChecked(btnRescan, pbIconEdge);
                SetCbBackColorUnChecked(btnRec, pbIconOpera);
            }
            catch (Exception exp)
            {
                cLog.WriteLog("cbtnClose_Click", exp.Message);
            }
        }
        /// <summary>
        /// Same steps as rbChrome_Click for page index 2, with btnRec and pbIconOpera as the
        /// highlighted pair.
        /// </summary>
        private void rbOpera_Click(object sender, EventArgs e)
        {
            try
            {
                rbOpera.Checked = true;
                cBox.SelectedIndex = 2;
                SetRbToDefault(rbFireFox);
                SetRbToDefault(rbChrome);
                SetRbToDefault(rbIE);

                SetCbBackColorChecked(btnRec, pbIconOpera);
                SetCbBackColorUnChecked(btnCheckDetail, pbIconChrome);
                SetCbBackColorUnChecked(btnRescan, pbIconEdge);
                SetCbBackColorUnChecked(btnDel, pbIconFireFox);
            }
            catch (Exception exp)
            {
                cLog.WriteLog("cbtnOpera_Click", exp.Message);
            }
        }
        /// <summary>
        /// Same steps as rbChrome_Click for page index 3, with btnRescan and pbIconEdge as the
        /// highlighted pair. SwitchToLastBrowserPage reaches it for both IE and EDGE.
        /// </summary>
        private void rbIE_Click(object sender, EventArgs e)
        {
            try
            {
                rbIE.Checked = true;
                cBox.SelectedIndex = 3;
                SetRbToDefault(rbOpera);
                SetRbToDefault(rbFireFox);
                SetRbToDefault(rbChrome);

                SetCbBackColorChecked(btnRescan, pbIconEdge);
                SetCbBackColorUnChecked(btnCheckDetail, pbIconChrome);
                SetCbBackColorUnChecked(btnRec, pbIconOpera);
                SetCbBackColorUnChecked(btnDel, pbIconFireFox);
            }
            catch (Exception exp)
            {
                cLog.WriteLog("cbtnIE_Click", exp.Message);
            }
        }
        /// <summary>
        /// Returns a tab button to its unselected look.
        /// </summary>
        private void SetRbToDefault(cRadioButton rb)
        {
            try
            {
                // Both the normal and hover images become TAB_2, so an unselected tab gives no
                // hover feedback.
                rb.Checked = false;
                rb.NormalImage = Properties.Resources.TAB_2;
                rb.HoverImage = Properties.Resources.TAB_2;
                // Forces a repaint so the image change shows immediately.
                rb.Invalidate();
            }
            catch (Exception exp)
            {
                cLog.WriteLog("SetRbToDefault", exp.Message);
            }
        }
        /// <summary>
        /// Marks a badge and its icon as belonging to the selected tab.
        /// </summary>
        private void SetCbBackColorChecked(cButton cBtn, PictureBox ptb)
        {
            try
            {
                // 41,41,43 is the BackColor of the tab pages and grids, so the selected badge
                // looks joined to the page below it.
                cBtn.BackColor = System.Drawing.Color.FromArgb(41, 41, 43);
                ptb.BackColor  = System.Drawing.Color.FromArgb(41, 41, 43);
            }
            catch (Exception exp)
            {
                cLog.WriteLog("SetCbBackColorChecked", exp.Message);
            }
        }
        /// <summary>
        /// Reverses SetCbBackColorChecked for badges of tabs that are not selected.
        /// </summary>
        private void SetCbBackColorUnChecked(cButton cBtn, PictureBox ptb)
        {
            try
            {
                // 27,27,28 is the colour of pnlBox and the form, so unselected badges fade into
                // the strip.
                cBtn.BackColor = System.Drawing.Color.FromArgb(27, 27, 28);
                ptb.BackColor = System.Drawing.Color.FromArgb(27, 27, 28);
            }
            catch (Exception exp)
            {
                cLog.WriteLog("SetCbBackColorUnChecked", exp.Message);
            }
        }
        /// <summary>
        /// Adds five bound columns to dGrdChrome, rewrites each dtChrome row's Status and
        /// bookmarkbar, binds the table, sets the badge count and colour, and disables the tab when
        /// the grid is empty. It adds columns on every call, so it is meant to run once per form,
        /// as Form_Load does.
        /// </summary>
        private void InitializeChromeGrid()
        {
            try
            {
                // When called from another thread, it re-runs itself on the grid's UI thread
                // through Invoke and does nothing more on the calling thread.
                if (dGrdChrome.InvokeRequired)
                {
                    dGrdChrome.Invoke(new MethodInvoker(InitializeChromeGrid));
                }
                else
                {
                    // Only the columns inserted below are shown. Extra table columns stay hidden.
                    dGrdChrome.AutoGenerateColumns = false;
                    dGrdChrome.CellBorderStyle = DataGridViewCellBorderStyle.None;

                    // Inserted by index 0 to 4, so every Columns[n] access below refers to the
                    // column just inserted.
                    dGrdChrome.Columns.Insert(0, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdChrome.Columns[0].Name = DataGridColumnName.BookmarkName.ToString();
                    dGrdChrome.Columns[0].HeaderText = cResourceManager.LoadString("iDSbName123");
                    dGrdChrome.Columns[0].DataPropertyName = DataGridColumnName.BookmarkName.ToString();
                    dGrdChrome.Columns[0].MinimumWidth = 210;
                    dGrdChrome.Columns[0].DefaultCellStyle.ForeColor = System.Drawing.Color.White;

                    dGrdChrome.Columns.Insert(1, new DataGridViewTextBoxColumn());

                    dGrdChrome.Columns[1].Name = DataGridColumnName.Url.ToString();                       
                    dGrdChrome.Columns[1].HeaderText = cResourceManager.LoadString("iDSUrl123");
                    dGrdChrome.Columns[1].DataPropertyName = DataGridColumnName.Url.ToString();
                    // The Url column is bound but hidden. Only the name, id and status columns are
                    // visible.
                    dGrdChrome.Columns[1].Visible = false;
                    dGrdChrome.Columns[1].MinimumWidth = 120;

                    dGrdChrome.Columns.Insert(2, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdChrome.Columns[2].Name = DataGridColumnName.id.ToString();
                    dGrdChrome.Columns[2].HeaderText = cResourceManager.LoadString("iDSid123");
                    dGrdChrome.Columns[2].DataPropertyName = DataGridColumnName.id.ToString();
                    // The id column is centred in both its header and cells.
                    dGrdChrome.Columns[2].Visible = true;
                    dGrdChrome.Columns[2].MinimumWidth = 120;

                    dGrdChrome.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dGrdChrome.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    dGrdChrome.Columns.Insert(3, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdChrome.Columns[3].HeaderText = cResourceManager.LoadString("iDSbar123");
                    // This hidden column gets a fixed Width, while the other three setup methods
                    // give it a MinimumWidth of 57.
                    dGrdChrome.Columns[3].Width = 57;
                    dGrdChrome.Columns[3].DataPropertyName = DataGridColumnName.bookmarkbar.ToString();
                    dGrdChrome.Columns[3].Visible = false;

                    dGrdChrome.Columns.Insert(4, new DataGridViewTextBoxColumn());

                    dGrdChrome.Columns[4].HeaderText = cResourceManager.LoadString("iDSStatus123");
                    dGrdChrome.Columns[4].MinimumWidth = 110;
                    // The status column binds to the Enabled field, not the Status field written
                    // in the loop below.
                    dGrdChrome.Columns[4].DataPropertyName = DataGridColumnName.Enabled.ToString();

                    // Fill mode spreads the visible columns across the grid width, with the
                    // minimum widths as the lower bound.
                    dGrdChrome.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    // Turns off header-click sorting on every column, so rows keep their table
                    // order.
                    foreach (DataGridViewColumn column in dGrdChrome.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    // Starts at the row count, and each Enabled row subtracts 1, so the result is
                    // the number of rows that are not Enabled. Example: 5 rows with 3 Enabled
                    // gives 2.
                    int totCount = 0;

                    totCount = dtChrome.Rows.Count;
                    foreach (DataRow dataRow in dtChrome.Rows)
                    {
                        if (dataRow["Enabled"].ToString() == "Enabled")
                        {
                            dataRow["Status"] = cResourceManager.LoadString("iDSActive123");
                            // Enabled rows get "True" before the check below, so only non-Enabled
                            // rows whose bookmarkbar is "1" receive the localized marker.
                            dataRow["bookmarkbar"] = "True";
                            totCount--;
                        }
                        else
                        {
                            dataRow["Status"] = cResourceManager.LoadString("iDSRemoved123");
                        }
                        if (dataRow["bookmarkbar"].ToString() == "1")
                        {
                            dataRow["bookmarkbar"] = cResourceManager.LoadString("iDSbBarY123");
                        }

                    }
                    // Binding happens after the loop, so the grid shows the rewritten values from
                    // the start.
                    dGrdChrome.DataSource = dtChrome;
                    // Non-Enabled rows are shown as an orange count in the semibold font. With 5
                    // rows and 3 Enabled, the badge reads "2" in orange.
                    if (totCount > 0)
                    {
                        btnCheckDetail.Text = totCount.ToString();
                        btnCheckDetail.NormalForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnCheckDetail.DownForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnCheckDetail.HoverForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnCheckDetail.NormalFont = cGlobal.AppFont12pxSemibold;
                        btnCheckDetail.HoverFont = cGlobal.AppFont12pxSemibold;
                        btnCheckDetail.DownFont = cGlobal.AppFont12pxSemibold;
                    }
                    else
                    {
                        // All rows are Enabled, or there are none: the badge shows the total in
                        // green. Example: 4 Enabled rows give a green "4", and an empty table
                        // gives a green "0".
                        btnCheckDetail.Text = System.Convert.ToString(dtChrome.Rows.Count);
                        btnCheckDetail.NormalForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnCheckDetail.DownForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnCheckDetail.HoverForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                    }
                    // With no rows, the button, icon and badge are all disabled, and the icon
                    // switches to the disabled image. Tab clicks then reach this page only through
                    // SwitchToLastBrowserPage.
                    if (dGrdChrome.Rows.Count <= 0)
                    {
                        rbChrome.Enabled = false;
                        pbIconChrome.Enabled = false;
                        btnCheckDetail.Enabled = false;
                        pbIconChrome.Image = Properties.Resources.dis_Chrome_icon;
                    }
                }
            }
            catch (Exception exp)
            {
                cLog.WriteLog("uc_InitializeChromeGrid", exp.Message);
            }
        }
        /// <summary>
        /// Same steps as InitializeChromeGrid for dGrdFireFox, dtFireFox and btnDel. Differences:
        /// CellBorderStyle comes from InitializeComponent, the bookmark-bar marker is "toolbar",
        /// and the green badge count is read from the grid.
        /// </summary>
        private void InitializeFireFoxGrid()
        {
            try
            {
                if (dGrdFireFox.InvokeRequired)
                {
                    dGrdFireFox.Invoke(new MethodInvoker(InitializeFireFoxGrid));
                }
                else
                {
                    dGrdFireFox.AutoGenerateColumns = false;

                    dGrdFireFox.Columns.Insert(0, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdFireFox.Columns[0].Name = DataGridColumnName.BookmarkName.ToString();
                    dGrdFireFox.Columns[0].HeaderText = cResourceManager.LoadString("iDSbName123");
                    dGrdFireFox.Columns[0].DataPropertyName = DataGridColumnName.BookmarkName.ToString();
                    dGrdFireFox.Columns[0].MinimumWidth = 210;

                    dGrdFireFox.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    dGrdFireFox.Columns[1].Name = DataGridColumnName.Url.ToString();
                    dGrdFireFox.Columns[1].HeaderText = cResourceManager.LoadString("iDSUrl123");
                    dGrdFireFox.Columns[1].DataPropertyName = DataGridColumnName.Url.ToString();
                    dGrdFireFox.Columns[1].Visible = false;
                    dGrdFireFox.Columns[1].MinimumWidth = 120;

                    dGrdFireFox.Columns.Insert(2, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdFireFox.Columns[2].Name = DataGridColumnName.id.ToString();
                    dGrdFireFox.Columns[2].HeaderText = cResourceManager.LoadString("iDSid123");
                    dGrdFireFox.Columns[2].DataPropertyName = DataGridColumnName.id.ToString();
                    dGrdFireFox.Columns[2].Visible = true;
                    dGrdFireFox.Columns[2].MinimumWidth = 120;

                    dGrdFireFox.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dGrdFireFox.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    dGrdFireFox.Columns.Insert(3, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdFireFox.Columns[3].HeaderText = cResourceManager.LoadString("iDSbar123");
                    dGrdFireFox.Columns[3].MinimumWidth = 57;
                    dGrdFireFox.Columns[3].DataPropertyName = DataGridColumnName.bookmarkbar.ToString();
                    dGrdFireFox.Columns[3].Visible = false;

                    dGrdFireFox.Columns.Insert(4, new DataGridViewTextBoxColumn());

                    dGrdFireFox.Columns[4].HeaderText = cResourceManager.LoadString("iDSStatus123");
                    dGrdFireFox.Columns[4].MinimumWidth = 110;
                    dGrdFireFox.Columns[4].DataPropertyName = DataGridColumnName.Enabled.ToString();

                    dGrdFireFox.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn column in dGrdFireFox.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    int totCount = 0;
                    totCount = dtFireFox.Rows.Count;
                    foreach (DataRow dataRow in dtFireFox.Rows)
                    {
                        if (dataRow["Enabled"].ToString() == "Enabled")
                        {
                            dataRow["Status"] = cResourceManager.LoadString("iDSActive123");
                            dataRow["bookmarkbar"] = "True";
                            totCount--;
                        }
                        else
                        {
                            dataRow["Status"] = cResourceManager.LoadString("iDSRemoved123");
                        }
                        // As with the Chrome grid, Enabled rows were already set to "True", so
                        // only non-Enabled rows with "toolbar" get the localized marker.
                        if (dataRow["bookmarkbar"].ToString() == "toolbar")
                        {
                            dataRow["bookmarkbar"] = cResourceManager.LoadString("iDSbBarY123");
                        }
                    }
                    dGrdFireFox.DataSource = dtFireFox;
                    if (totCount > 0)
                    {
                        btnDel.Text = totCount.ToString();
                        btnDel.NormalForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnDel.DownForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnDel.HoverForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnDel.NormalFont = cGlobal.AppFont12pxSemibold;
                        btnDel.HoverFont = cGlobal.AppFont12pxSemibold;
                        btnDel.DownFont = cGlobal.AppFont12pxSemibold;
                    }
                    else
                    {
                        // AllowUserToAddRows is false, so the grid's row count equals the number
                        // of bound dtFireFox rows.
                        btnDel.Text = System.Convert.ToString(dGrdFireFox.Rows.Count);
                        btnDel.NormalForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnDel.DownForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnDel.HoverForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                    }

                    if (dGrdFireFox.Rows.Count <= 0)
                    {
                        rbFireFox.Enabled = false;
                        pbIconFireFox.Enabled = false;
                        btnDel.Enabled = false;
                        pbIconFireFox.Image = Properties.Resources.dis_fireFox;
                    }
                }
            }
            catch (Exception exp)
            {
                cLog.WriteLog("uc_InitializeFireFoxGrid", exp.Message);
            }
        }
        /// <summary>
        /// Same steps as InitializeFireFoxGrid for dGrdOpera, dtOpera and btnRec, except that no
        /// bookmarkbar value is relabelled for rows that are not Enabled.
        /// </summary>
        private void InitializeOperaGrid()
        {
            try
            {
                if (dGrdOpera.InvokeRequired)
                {
                    dGrdOpera.Invoke(new MethodInvoker(InitializeOperaGrid));
                }
                else
                {
                    dGrdOpera.AutoGenerateColumns = false;

                    dGrdOpera.Columns.Insert(0, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdOpera.Columns[0].Name = DataGridColumnName.BookmarkName.ToString();
                    dGrdOpera.Columns[0].HeaderText = cResourceManager.LoadString("iDSbName123");
                    dGrdOpera.Columns[0].DataPropertyName = DataGridColumnName.BookmarkName.ToString();
                    dGrdOpera.Columns[0].MinimumWidth = 210;

                    dGrdOpera.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    dGrdOpera.Columns[1].Name = DataGridColumnName.Url.ToString();
                    dGrdOpera.Columns[1].HeaderText = cResourceManager.LoadString("iDSUrl123");
                    dGrdOpera.Columns[1].DataPropertyName = DataGridColumnName.Url.ToString();
                    dGrdOpera.Columns[1].Visible = false;
                    dGrdOpera.Columns[1].MinimumWidth = 120;

                    dGrdOpera.Columns.Insert(2, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdOpera.Columns[2].Name = DataGridColumnName.id.ToString();
                    dGrdOpera.Columns[2].HeaderText = cResourceManager.LoadString("iDSid123");
                    dGrdOpera.Columns[2].DataPropertyName = DataGridColumnName.id.ToString();
                    dGrdOpera.Columns[2].Visible = true;
                    dGrdOpera.Columns[2].MinimumWidth = 120;

                    dGrdOpera.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dGrdOpera.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    dGrdOpera.Columns.Insert(3, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdOpera.Columns[3].HeaderText = cResourceManager.LoadString("iDSbar123");
                    dGrdOpera.Columns[3].MinimumWidth = 57;
                    dGrdOpera.Columns[3].DataPropertyName = DataGridColumnName.bookmarkbar.ToString();
                    dGrdOpera.Columns[3].Visible = false;

                    dGrdOpera.Columns.Insert(4, new DataGridViewTextBoxColumn());

                    dGrdOpera.Columns[4].HeaderText = cResourceManager.LoadString("iDSStatus123");
                    dGrdOpera.Columns[4].MinimumWidth = 110;
                    dGrdOpera.Columns[4].DataPropertyName = DataGridColumnName.Enabled.ToString();

                    dGrdOpera.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn column in dGrdOpera.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    int totCount = 0;
                    totCount = dtOpera.Rows.Count;
                    foreach (DataRow dataRow in dtOpera.Rows)
                    {
                        if (dataRow["Enabled"].ToString() == "Enabled")
                        {
                            dataRow["Status"] = cResourceManager.LoadString("iDSActive123");
                            dataRow["bookmarkbar"] = "True";
                            totCount--;
                        }
                        else
                        {
                            dataRow["Status"] = cResourceManager.LoadString("iDSRemoved123");
                        }
                    }
                    dGrdOpera.DataSource = dtOpera;
                    if (totCount > 0)
                    {
                        btnRec.Text = totCount.ToString();
                        btnRec.NormalForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnRec.DownForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnRec.HoverForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnRec.NormalFont = cGlobal.AppFont12pxSemibold;
                        btnRec.HoverFont = cGlobal.AppFont12pxSemibold;
                        btnRec.DownFont = cGlobal.AppFont12pxSemibold;
                    }
                    else
                    {
                        btnRec.Text = System.Convert.ToString(dGrdOpera.Rows.Count);
                        btnRec.NormalForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnRec.DownForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnRec.HoverForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                    }

                    if (dGrdOpera.Rows.Count <= 0)
                    {
                        rbOpera.Enabled = false;
                        pbIconOpera.Enabled = false;
                        btnRec.Enabled = false;
                        pbIconOpera.Image = Properties.Resources.dis_opera;
                    }
                }
            }
            catch (Exception exp)
            {
                cLog.WriteLog("uc_InitializeOperaGrid", exp.Message);
            }
        }
        /// <summary>
        /// Same structure as the other grid setups for dGrdIE, dtIE and btnRescan, but with
        /// different resource keys for the headers. It writes the localized status into the Enabled
        /// column itself instead of Status, and it names the last two columns.
        /// </summary>
        private void InitializeIEGrid()
        {
            try
            {
                if (dGrdIE.InvokeRequired)
                {
                    dGrdIE.Invoke(new MethodInvoker(InitializeIEGrid));
                }
                else
                {
                    dGrdIE.AutoGenerateColumns = false;
                    // Set Column and its Property

                    dGrdIE.Columns.Insert(0, new DataGridViewTextBoxColumn());

                    //Set Column Property
                    dGrdIE.Columns[0].Name = DataGridColumnName.BookmarkName.ToString();
                    dGrdIE.Columns[0].HeaderText = cResourceManager.LoadString("BookmarkName123");
                    dGrdIE.Columns[0].DataPropertyName = DataGridColumnName.BookmarkName.ToString();
                    dGrdIE.Columns[0].MinimumWidth = 210;

                    dGrdIE.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    dGrdIE.Columns[1].Name = DataGridColumnName.Url.ToString();
                    dGrdIE.Columns[1].HeaderText = cResourceManager.LoadString("Url123");
                    dGrdIE.Columns[1].DataPropertyName = DataGridColumnName.Url.ToString();
                    dGrdIE.Columns[1].Visible = false;
                    dGrdIE.Columns[1].MinimumWidth = 120;

                    dGrdIE.Columns.Insert(2, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdIE.Columns[2].Name = DataGridColumnName.id.ToString();
                    dGrdIE.Columns[2].HeaderText = cResourceManager.LoadString("id123");
                    dGrdIE.Columns[2].DataPropertyName = DataGridColumnName.id.ToString();
                    dGrdIE.Columns[2].Visible = true;
                    dGrdIE.Columns[2].MinimumWidth = 120;

                    dGrdIE.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dGrdIE.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    dGrdIE.Columns.Insert(3, new DataGridViewTextBoxColumn());

                    // Set Column Property
                    dGrdIE.Columns[3].Name = DataGridColumnName.bookmarkbar.ToString();
                    dGrdIE.Columns[3].HeaderText = cResourceManager.LoadString("bookmarkbar123");
                    dGrdIE.Columns[3].MinimumWidth = 57;
                    dGrdIE.Columns[3].DataPropertyName = DataGridColumnName.bookmarkbar.ToString();
                    dGrdIE.Columns[3].Visible = false;

                    dGrdIE.Columns.Insert(4, new DataGridViewTextBoxColumn());

                    dGrdIE.Columns[4].Name = DataGridColumnName.Enabled.ToString();
                    dGrdIE.Columns[4].HeaderText = cResourceManager.LoadString("Enable123");
                    dGrdIE.Columns[4].MinimumWidth = 110;
                    dGrdIE.Columns[4].DataPropertyName = DataGridColumnName.Enabled.ToString();

                    dGrdIE.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

                    foreach (DataGridViewColumn column in dGrdIE.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    int totCount = 0;
                    totCount = dtIE.Rows.Count;
                    foreach (DataRow dataRow in dtIE.Rows)
                    {
                        if (dataRow["Enabled"].ToString() == "Enabled")
                        {
                            // Overwriting Enabled is why Form_Load must count Enabled dtIE rows
                            // before this method runs. Afterwards no value equals "Enabled".
                            dataRow["Enabled"] = cResourceManager.LoadString("iDSActive123");
                            dataRow["bookmarkbar"] = "True";
                            totCount--;
                        }
                        else
                        {
                            dataRow["Enabled"] = cResourceManager.LoadString("iDSRemoved123");
                        }
                    }
                    dGrdIE.DataSource = dtIE;
                    if (totCount > 0)
                    {
                        btnRescan.Text = totCount.ToString();
                        btnRescan.NormalForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnRescan.DownForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnRescan.HoverForeColor = System.Drawing.Color.FromArgb(255, 152, 11);
                        btnRescan.NormalFont = cGlobal.AppFont12pxSemibold;
                        btnRescan.HoverFont = cGlobal.AppFont12pxSemibold;
                        btnRescan.DownFont = cGlobal.AppFont12pxSemibold;
                    }
                    else
                    {
                        btnRescan.Text = System.Convert.ToString(dGrdIE.Rows.Count);
                        btnRescan.NormalForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnRescan.DownForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                        btnRescan.HoverForeColor = System.Drawing.Color.FromArgb(0, 181, 50);
                    }
                    if (dGrdIE.Rows.Count <= 0)
                    {
                        rbIE.Enabled = false;
                        pbIconEdge.Enabled = false;
                        btnRescan.Enabled = false;
                        // Picks the disabled icon with the same major-version test Form_Load uses
                        // for the enabled icon.
                        if (Environment.OSVersion.Version.Major == 10)
                        {
                            pbIconEdge.Image = Properties.Resources.me_disable;
                        }
                        else
                        {
                            pbIconEdge.Image = Properties.Resources.dis_ie;
                        }

                    }
                }
            }
            catch (Exception exp)
            {
                cLog.WriteLog("uc_InitializeEDGEGrid", exp.Message);
            }
        }
        /// <summary>
        /// Badge and icon clicks reuse the tab button logic, so all three controls of a tab behave
        /// the same.
        /// </summary>
        private void ShowChrome_Click(object sender, EventArgs e)
        {
            rbChrome_Click(null, null);
        }
        private void ShowFireFox_Click(object sender, EventArgs e)
        {
            rbFireFox_Click(null, null);
        }
        private void ShowOpera_Click(object sender, EventArgs e)
        {
            rbOpera_Click(null, null);
        }
        private void ShowIE_Click(object sender, EventArgs e)
        {
            rbIE_Click(null, null);
        }
        /// <summary>
        /// Closes with Abort. Like the other two dismissal handlers, it calls
        /// MainForm.BrowserStartupCountNag and zeroes both registry counters before closing.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Set before Close, so the result is already in place when the form closes.
            DialogResult = DialogResult.Abort;
            // Called before the registry is reset, so the main form runs while the counters still
            // hold the values Form_Load wrote.
            cGlobal.MainForm.BrowserStartupCountNag();
            cGlobal.SetRegistryValue(cGlobal.RegKeyNagCount, 0, RegistryValueKind.DWord);
            cGlobal.SetRegistryValue(cGlobal.RegKeyLastTotalCount, 0, RegistryValueKind.DWord);
            this.Close();
        }
        /// <summary>
        /// Shared by all four grids. It paints only the column header cells: a flat background, a
        /// single bottom rule, then the header text. Every other cell keeps default painting.
        /// </summary>
        private void dGrdChrome_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // A row index of -1 means a header row. The column index check leaves out the
                // top-left corner cell, which has column index -1.
                if (e.RowIndex == -1 && e.ColumnIndex > -1)
                {
                    // Stops the grid from also drawing its default header over this custom
                    // drawing.
                    e.Handled = true;

                    // Takes the colour from dGrdChrome for every grid. All four grids use 41,41,43
                    // as their default cell background, so the headers match.
                    using (Brush backgroundBrush = new SolidBrush(dGrdChrome.DefaultCellStyle.BackColor))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                    }

                    using (Pen gridLinePen = new Pen(Color.FromArgb(58, 58, 58)))
                    {
                        gridLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        // The line runs from x 0 to 15 pixels past the cell's right edge along the
                        // cell's bottom row, so neighbouring header cells overlap into one
                        // continuous rule.
                        e.Graphics.DrawLine(gridLinePen, new Point(0, e.CellBounds.Bottom - 1), new Point(e.CellBounds.Right + 15, e.CellBounds.Bottom - 1));
                    }

                    // Draws only the header text and glyphs on top of the custom background.
                    e.PaintContent(e.ClipBounds);
                }
            }
            catch (Exception exp)
            {
                cLog.WriteLog("dGrdChrome_CellPainting", exp.Message);
            }
        }
        /// <summary>
        /// Sets OK, opens the page for m_strInitialPath, flags ShowRegistration, notifies the main
        /// form, zeroes the counters and closes. If any step throws, the remaining steps are
        /// skipped, the form stays open, and only a log entry is written.
        /// </summary>
        private void btnLater_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                // Process.Start with a URL string hands it to the shell's default handler. The
                // path comes from whichever Form_Load branch ran.
                Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, m_strInitialPath));
                // Set only after Process.Start returns, so a failed launch leaves ShowRegistration
                // false.
                ShowRegistration = true;
                cGlobal.MainForm.BrowserStartupCountNag();
                cGlobal.SetRegistryValue(cGlobal.RegKeyNagCount, 0, RegistryValueKind.DWord);
                cGlobal.SetRegistryValue(cGlobal.RegKeyLastTotalCount, 0, RegistryValueKind.DWord);
                this.Close();
            }
            catch (Exception exp)
            {
                cLog.WriteLog("btnLater_Click", exp.Message);
            }
        }
        /// <summary>
        /// Same reset and close sequence as btnLater_Click, but no page is opened and
        /// ShowRegistration stays false.
        /// </summary>
        private void llReg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                cGlobal.MainForm.BrowserStartupCountNag();
                cGlobal.SetRegistryValue(cGlobal.RegKeyNagCount, 0, RegistryValueKind.DWord);
                cGlobal.SetRegistryValue(cGlobal.RegKeyLastTotalCount, 0, RegistryValueKind.DWord);
                this.Close();
            }
            catch (Exception exp)
            {
                cLog.WriteLog("llReg_LinkClicked", exp.Message);
            }
        }
        /// <summary>
        /// Public way for other code to dismiss the nag. It leaves both registry counters and
        /// ShowRegistration untouched, and the closed form reports DialogResult.None.
        /// </summary>
        public void closeDialog()
        {
            try
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                this.Close();
            }
            catch (Exception exp)
            {
                cLog.WriteLog("closeDialog", exp.Message);
            }
        }
    }
}
