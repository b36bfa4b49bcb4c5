/*
 * Sets up the personal information step of a multi-tab scan wizard. The constructor builds the
 * controls, applies fonts, lays out the keyword grid's columns, configures the logger and loads
 * the information types, then sets localized texts and the starting state of the navigation
 * buttons. Fonts and texts come from cGlobal and lang.cResourceManager, and a few branches change
 * sizes for the current language or a non-standard screen DPI. The helper methods catch their own
 * exceptions and either log the method name and message through mLogger or drop them, so a failed
 * step leaves the form partly set up instead of stopping construction. The top-right close button
 * ends the dialog with Abort.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32;

namespace CalsaDex
{
    /// <summary>
    /// frmPersonalInformationWizard - This is the personal information step of the scan wizard.  
    /// This is where the user reviews the personal information that the scan takes into account.
    /// </summary>
    public partial class frmPersonalInformationWizard : Form
    {
        /// <summary>
        /// Win32 values: 0xA1 is the non-client left-button-down message and 0x2 is the caption
        /// hit-test code. Sending them to a window after ReleaseCapture makes it move as if its
        /// title bar were being dragged.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        #region Class Member Declarations
        /// <summary>
        /// Has no settings until initializeLogger fills in its logging switch, area and class name.
        /// </summary>
        private cLogger mLogger = new cLogger();

        /// <summary>
        /// Starts at None, meaning no OK, Cancel or Reset choice has been recorded yet.
        /// </summary>
        private DialogResult mButtonClicked = DialogResult.None;	// Recorded the DialogResult: OK, Cancel, Reset
        /// <summary>
        /// -1 is not a valid grid row index, so no row counts as current at start. The editing and
        /// dirty flags start false and the pending cell arguments start null.
        /// </summary>
        private int mCurrentRowIndex = -1;
        private bool mIsEditing = false;
        private DataGridViewCellCancelEventArgs mPendingCellCancelArgs = null;
        private bool mIsDirty = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private PictureBox picLogo;
        private cNavigateButton btnClose;
        private ErrorProvider errorProvider;
        private Panel pnlMain;
        private cLabel lblPersInfo;
        private cTab tabWizard;
        private TabPage tabPersonalInformation;
        private cLabel lblPersonalInformationLabel;
        private cTextBox txtPersonalInformationNote;
        private TabPage tabValidate;
        private TabPage tabFinish;
        private cLabel lblSimilarity;
        private cLabel lbstrPersonalInformation;
        private cMultiResButton BtnPersonalInformationTool;
        private LinkLabel linkPersonalInfoMore;
        private cMultiResButton BtnPersonalInformationToolFinish;
        private cButton pnlSaveClose;
        private cLabel lblPersonalInformation;
        private cTextBox txtPersonalInfoName;
        private cLabel lblSystem;
        private cLabel lblNewBrowsing;
        private cLabel lblBrowser;
        private cTextBox txtPersonalInfoOther;
        private LinkLabel linkPersonalInfoHelp;
        private cMultiResButton btnFinish;
        private cLabel lblPersonal;
        private cTextBox txtPersonalInfoEmail;
        private cLabel lblAboveOptions;
        private cLabel lblRecommended;
        private cComboBox cmbPersonalInfoSensitive;
        private cDataGridView dgPersonalInformationKeywords;
        private Panel pnlKeywords;
        private cMultiResButton btnMarkAsSensitive;
        private cTextBox txtPersonalInfoPhone;
        private cCheckBox chkIncludePersonalInfo;
        private Panel pnlHeader;
        private Panel pnlBody;
        private Panel pnlButtons;
        private cLinkLabel linkSkipPIScan;
        private PictureBox picStep1;
        private PictureBox picStep2;
        private PictureBox picStep3;
        private CustomPanel pnlStep1;
        private CustomPanel pnlStep2;
        private PictureBox picStep1Done;
        private PictureBox picStep2Done;
        private CustomPanel pnlStep3;
        private PictureBox picStep3Done;
        private PictureBox picPersonalInfo;
        private PictureBox picValidate;
        private cLabel lblYCDI;
        private cTextBox txtPersonalInfoAddress;
        private PictureBox picAddress;
        private cNavigateButton btnCancel;
        private cNavigateButton btnNext;
        private cNavigateButton btnBack;
        private PictureBox picArrowBack;
        private PictureBox picArrowNext;
        private cMultiResButton btnClearAll;
        private LinkLabel linkValidatePersInfo;
        private Label lblValidate;
        private PictureBox picTitle;
        #endregion


        #region PInvoke
        /// <summary>
        /// Win32 SendMessage, declared with int parameters and an Int32 result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern Int32 SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Releases the mouse capture held by any window in the calling thread.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool ReleaseCapture();
        #endregion


        #region Internal/Private Methods

        /// <summary>
        /// initializeLogger 
        /// </summary>
        private void initializeLogger()
        {
            // Copies the global logging switch and product name, so entries written after this
            // call use the current global settings.
            mLogger.Logging = cGlobal.Logging;
            mLogger.Area = cGlobal.GetProductName();
            mLogger.ClassName = "Form_OnlineScanWizard";
        }


        /// <summary>
        /// loads and fills the datagridview for Info type
        /// </summary>
        private void initializePersonalInformationTypeColumn()
        {
            try
            {
                // The combo column keeps this name and header even if the type table fails to load
                // below.
                DataGridViewComboBoxColumn oPersonalInfoType = new DataGridViewComboBoxColumn();
                oPersonalInfoType.Name = "PersonalInformationType";
                oPersonalInfoType.HeaderText = "InfoType";
                DataTable oPersonalInformationType;
                cPersonalInformationType oPersonalInformationTypeDB = new cPersonalInformationType();
                oPersonalInformationTypeDB.Load();

                if (oPersonalInformationTypeDB.PersonalInformationTypeTable != null)
                {
                    // A copy is bound so that edits to the column's list cannot reach the table
                    // owned by oPersonalInformationTypeDB.
                    oPersonalInformationType = oPersonalInformationTypeDB.PersonalInformationTypeTable.Copy();

                    foreach (DataRow row in oPersonalInformationType.Rows)
                    {
                        if (Convert.ToString(row[1]) == "User Supplied")
                        {
                            row[1] = "User Supplied";
                        }
                        else if (Convert.ToString(row[1]) == "System Defined")
                        {
                            row[1] = "System Defined";
                        }
                    }
                    oPersonalInfoType.DataSource = oPersonalInformationType;
                    // Cells show the type description but hold the type ID, so a cell value set to
                    // an ID shows its text.
                    oPersonalInfoType.DisplayMember = "PersonalInformationTypeDesc";
                    oPersonalInfoType.ValueMember = "PersonalInformationTypeID";
                    oPersonalInfoType.ReadOnly = true;
                }
                // Added in either case. When the table was null the column has no data source and
                // offers no items.
                dgPersonalInformationKeywords.Columns.Add(oPersonalInfoType);
            }
            catch (Exception oEx)
            {
                // Only the method name and the message are logged. The exception is not rethrown,
                // so the caller carries on.
                mLogger.WriteLog("initializePersonalInformationTypeColumn", oEx.Message);
            }

        }


        /// <summary>
        /// initializes the columns for the datagridview for personal information list
        /// </summary>
        private void initializePersonalInformationGrid()
        {
            try
            {

                // Clearing first means a second call rebuilds the grid instead of adding a second
                // set of columns.
                dgPersonalInformationKeywords.Columns.Clear();

                // The image column goes in first, at index 0. The index-based widths below depend
                // on that order.
                initializeImageButtonColumn();

                // Each Add takes a column name and a localized header, giving Keyword at index 1,
                // PersonalInformationType at 2 and Reason at 3.
                dgPersonalInformationKeywords.Columns.Add("Keyword", lang.cResourceManager.LoadString("tiKeyword"));
                dgPersonalInformationKeywords.Columns.Add("PersonalInformationType", lang.cResourceManager.LoadString("tiInfoType"));
                dgPersonalInformationKeywords.Columns.Add("Reason", lang.cResourceManager.LoadString("tiReason")); 

                // Index 0 is the 20-pixel delete/update image column, index 1 is Keyword with a
                // white background and index 3 is Reason.
                dgPersonalInformationKeywords.Columns[0].Width = 20;
                dgPersonalInformationKeywords.Columns[1].Width = 280;
                dgPersonalInformationKeywords.Columns[1].DefaultCellStyle.BackColor = Color.White;
                // The type column is hidden. Its 197-pixel width takes effect only if it is made
                // visible again.
                dgPersonalInformationKeywords.Columns[2].Visible = false;
                dgPersonalInformationKeywords.Columns[2].Width = 197;
                dgPersonalInformationKeywords.Columns[3].Width = 245;
                dgPersonalInformationKeywords.Columns[1].ReadOnly = true;
                
            }
            catch (Exception oEx)
            {
                mLogger.WriteLog("initializePersonalInformationGrid", oEx.Message);
            }
        }
         

        /// <summary>
        /// initializes the columns for the datagridview's close button column
        /// </summary>
        private void initializeImageButtonColumn()
        {
            try
            {
                // An empty header leaves the narrow image column's title blank.
                DataGridViewImageButtonAddColumn btnDeleteUpdate = new DataGridViewImageButtonAddColumn();
                btnDeleteUpdate.Name = "btnDeleteUpdate";
                btnDeleteUpdate.HeaderText = "";
                dgPersonalInformationKeywords.Columns.Add(btnDeleteUpdate);
            }
            catch (Exception oEx)
            {
                mLogger.WriteLog("initializeImageButtonColumn", oEx.Message);
            }
        }




        #endregion

        #region Public Methods
        /// <summary>
        /// frmPersonalInformationWizard Constructor for the form class
        /// </summary>
        /// <param name="dontshowthirdtab">True to hide the third tab of the wizard.</param>
        /// <param name="bSkipWizard">True to show the link that skips the wizard.</param>
        public frmPersonalInformationWizard(bool dontshowthirdtab = false, bool bSkipWizard = false)
        {
            try
            {
                // The flag is negated, so passing true for dontshowthirdtab makes cShowThirdTab
                // false.
                cShowThirdTab = !dontshowthirdtab;
                // Must run before any line below, because it creates every control they touch.
                InitializeComponent();
                setFonts();
                // UserPaint with AllPaintingInWmPaint and double buffering makes the form paint
                // through an off-screen buffer in WM_PAINT, which reduces flicker.
                this.SetStyle(ControlStyles.UserPaint |

                        ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);

                // The grid columns exist before LoadPersonalInformationType runs.
                initializePersonalInformationGrid();
                // Entries written from this point on carry the configured area and class name.
                initializeLogger();
                LoadPersonalInformationType();
                setDesignProperties();
                lblPersonalInformationLabel.Text = lang.cResourceManager.LoadString("trScanWizardPersInfoLabel");
                // The resource strings are format patterns, and the product name fills the {0}
                // slot.
                lbstrPersonalInformation.Text = string.Format(lang.cResourceManager.LoadString("trPersonalInformationDesc"), cGlobal.GetProductName());
                lblPersInfo.Text = string.Format(lang.cResourceManager.LoadString("trPersonalInformationPreSelected"), cGlobal.GetProductName());
                this.Text = cGlobal.GetProductName();
                linkValidatePersInfo.Text = lang.cResourceManager.LoadString("lnkInfoPersonalInformationTool");
                // At start only Cancel can be used, and it is marked as selected. Back, Next and
                // Finish stay disabled.
                btnCancel.Enabled = true;
                btnCancel.Selected = true;
                btnBack.Enabled = false;
                btnNext.Enabled = false;
                cUtility ut = new cUtility(this);
                btnFinish.Enabled = false;
                // Without a third step the finish button reads "Save" instead of the "sDone" text
                // that setDesignProperties gave it, and Clear All is hidden. Next stays: it is the
                // first step's way on to the password.
                if (!cShowThirdTab)
                {
                    BtnPersonalInformationToolFinish.Text = lang.cResourceManager.LoadString("Button_Save");
                    btnClearAll.Visible = false;
                }
                else
                {
                    btnClearAll.Visible = true;
                }
                // The validation link is switched as a pair: visible and enabled when skipping is
                // allowed, and hidden and disabled otherwise.
                if (bSkipWizard)
                {
                    linkValidatePersInfo.Visible = true;
                    linkValidatePersInfo.Enabled = true;
                }
                else
                {
                    linkValidatePersInfo.Visible = false;
                    linkValidatePersInfo.Enabled = false;
                }
            }
            catch (Exception oEx)
            {
                mLogger.WriteLog("frmPersonalInformationWizard", oEx.Message);
            }
        }


        /// <summary>
        /// setDesignProperties - routine sets the texts of the controls
        /// </summary>
        void setDesignProperties()
        {
            
            // Every control gets its text from a resource key. If any lookup throws, the exception
            // is dropped without logging, and the controls after it keep their designer text.
            try
            {
                btnCancel.Text = lang.cResourceManager.LoadString("tiCancel");
                btnBack.Text = lang.cResourceManager.LoadString("tiBack");
                btnNext.Text = lang.cResourceManager.LoadString("tiNext");
                lblSimilarity.Text = lang.cResourceManager.LoadString("trPartIdentical");
                lblYCDI.Text = lang.cResourceManager.LoadString("trPersonalInfoLabel");
                BtnPersonalInformationTool.Text = lang.cResourceManager.LoadString("sDone");
                linkValidatePersInfo.Text = lang.cResourceManager.LoadString("lnkInfoPersonalInformationTool");
                lblBrowser.Text = lang.cResourceManager.LoadString("trIdenticalBrowser");
                lblNewBrowsing.Text = lang.cResourceManager.LoadString("trIdenticalBrowserPF");
                lblPersonalInformation.Text = lang.cResourceManager.LoadString("trPersonal");
                lblSystem.Text = lang.cResourceManager.LoadString("trIdenticalSystem");
                BtnPersonalInformationToolFinish.Text = lang.cResourceManager.LoadString("sDone");
                btnClearAll.Text = lang.cResourceManager.LoadString("trClearAll");
                // This control is a button despite its panel-style name, and it gets the same Next
                // text as btnNext.
                pnlSaveClose.Text = lang.cResourceManager.LoadString("tiNext");
                linkPersonalInfoMore.Text = lang.cResourceManager.LoadString("lnkPersonalInformationMore");
                lblPersonal.Text = lang.cResourceManager.LoadString("trPersonalLabel");
                lblAboveOptions.Text = lang.cResourceManager.LoadString("trAboveSimilarOptionsSelected");
                lblRecommended.Text = lang.cResourceManager.LoadString("trScanWizardOverview1");
                btnMarkAsSensitive.Text = lang.cResourceManager.LoadString("trScanPersonalInformationSensitive");
                linkSkipPIScan.Text = lang.cResourceManager.LoadString("trPInfoSkip");
                btnFinish.Text = lang.cResourceManager.LoadString("sDone");
                linkPersonalInfoHelp.Text = lang.cResourceManager.LoadString("lnkPersonalInformationMore");
                lblValidate.Text = lang.cResourceManager.LoadString("trPersonalInformationTitle");
            }
            catch (Exception ) { 
            }

        }

        /// <summary>
        /// Assigns fonts from cGlobal and then adjusts some of them for the current language. Like
        /// setDesignProperties, it drops any exception silently.
        /// </summary>
        public void setFonts()
        {
            try
            {
                btnNext.Font = cGlobal.AppFont16pxSemibold;
                lblSystem.Font = cGlobal.AppFontUKTitleSmallReg;
                btnBack.Font = cGlobal.AppFont16pxSemibold;
                btnCancel.Font = cGlobal.AppFont16pxSemibold;
                linkValidatePersInfo.Font = cGlobal.AppFontNormalRegular;
                // Buttons of these custom types get their font through cGlobal.SetButtonFont
                // instead of a direct Font assignment.
                cGlobal.SetButtonFont(btnFinish, cGlobal.AppFontBoldBig);
                linkPersonalInfoHelp.Font = cGlobal.AppFontBoldBig;
                cGlobal.SetButtonFont(btnMarkAsSensitive, cGlobal.AppFontUKTitleSmallReg);
                cmbPersonalInfoSensitive.Font = cGlobal.AppFontBigRegular;
                lblPersonal.Font = cGlobal.AppFontUKTitleSmallBold;
                lblRecommended.Font = cGlobal.AppFontUKTitleSmallReg;
                lblAboveOptions.Font = cGlobal.AppFontUKTitleSmallReg;
                txtPersonalInfoPhone.Font = cGlobal.AppFontBigRegular;
                txtPersonalInfoEmail.Font = cGlobal.AppFontBigRegular;
                lblValidate.Font = cGlobal.AppFontMoreBigRegular;
                // At non-standard DPI the validate title is moved 2 pixels down to keep it aligned
                // with the larger font.
                if (!cGlobal.IsStandardDpi())
                {
                    lblValidate.Location = new Point(lblValidate.Location.X, lblValidate.Location.Y + 2);
                }
                lblPersInfo.Font = cGlobal.AppFontRegular;
                linkSkipPIScan.Font = cGlobal.AppFontSmallRegular;
                BtnPersonalInformationToolFinish.Font = cGlobal.AppFontMoreBigBold;
                linkPersonalInfoMore.Font = cGlobal.AppFontUKTitleSmallReg;
                lblBrowser.Font = cGlobal.AppFontUKTitleSmallBold;
                lblNewBrowsing.Font = cGlobal.AppFontUKTitleSmallReg;
                lblPersonalInformation.Font = cGlobal.AppFontUKTitleSmallReg;
                txtPersonalInfoOther.Font = cGlobal.AppFontUKTitleSmallReg;
                txtPersonalInfoName.Font = cGlobal.AppFontUKTitleSmallReg;
                cGlobal.SetButtonFont(BtnPersonalInformationTool, cGlobal.AppFontBoldBig);
                lblYCDI.Font = cGlobal.AppFontUKTitleSmallReg;
                lblPersonalInformationLabel.Font = cGlobal.AppFontUKTitleSmallBold;
                lbstrPersonalInformation.Font = cGlobal.AppFontUKTitleSmallReg;
                lblSimilarity.Font = cGlobal.AppFontUKTitleSmallReg;
                txtPersonalInfoAddress.Font = cGlobal.AppFontUKTitleSmallReg;
                txtPersonalInformationNote.Font = cGlobal.AppFontUKTitleSmallReg;
                linkPersonalInfoHelp.Font = cGlobal.AppFontUKTitleSmallReg;
                // The language abbreviation is lowercased before comparing, so "IT" and "it" both
                // match the Italian branch.
                string langCode = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                // English keeps the watermark banners and button fonts from the designer. Every
                // other language gets localized watermarks.
                if (langCode != "en")
                {
                    // The watermark joins two resource strings with a period between them.
                    txtPersonalInformationNote.WatermarkBanner = lang.cResourceManager.LoadString("trPersonalInformationNote") + "." + lang.cResourceManager.LoadString("trPersonalInformationMore");
                    txtPersonalInfoAddress.WatermarkBanner = lang.cResourceManager.LoadString("trTxtWatermarkPersonalInfoAddress") + ".";
                    // Spanish and Italian switch to a smaller bold font on the two footer buttons
                    // and set the text top offset to 6 so the captions fit.
                    if ((langCode == "es") || (langCode == "it"))
                    {
                        cGlobal.SetButtonFont(BtnPersonalInformationToolFinish, cGlobal.AppFontNormalBold);
                        cGlobal.SetButtonFont(btnClearAll, cGlobal.AppFontNormalBold);
                        BtnPersonalInformationToolFinish.TextTop = 6.0F;
                        btnClearAll.TextTop = 6.0F;

                    }
                    // Korean uses the small bold font on the same two buttons but keeps their text
                    // offset.
                    if ((langCode == "ko"))
                    {
                        cGlobal.SetButtonFont(BtnPersonalInformationToolFinish, cGlobal.AppFontSmallBold);
                        cGlobal.SetButtonFont(btnClearAll, cGlobal.AppFontSmallBold);

                    }
                    if ((langCode == "en"))
                    {
                        linkSkipPIScan.Font = cGlobal.AppFontSmallRegular;
                    }
                    // Chinese shrinks only Clear All, and only when the DPI is not standard.
                    if (langCode == "zh" && !cGlobal.IsStandardDpi())
                    {
                        cGlobal.SetButtonFont(btnClearAll, cGlobal.AppFontSmallRegular);
                    }


                }



            }
            catch (Exception ) { }

        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Call back when the user clicked on the top-right Close button.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            // Abort differs from the OK and Cancel results, so a caller of ShowDialog can tell
            // that the window was closed from the top-right button.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }
        #endregion

    }

}
