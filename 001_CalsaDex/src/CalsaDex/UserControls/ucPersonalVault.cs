/*
 * Hosts a personal information vault view: a combo box of vault names, a details grid, an
 * information label and bottom and cancel panels whose visibility depends on ShowVaultControls.
 * The constructor runs the designer setup, applies localized text and then fonts with per-language
 * overrides, configures the logger and finally calls a static method on cPersonalInformationVault.
 * frmPersonalInformation is the load path: it resets the selection, loads the vault names, opens
 * the vault named by the stored index, sets up the details grid and picks the information text
 * from m_bShowVaultControls. ShowExternalForm shows another form through a transparent overlay
 * owned by the parent form, then hides the overlay and closes that form. Most methods catch every
 * exception and either log it with the method name or discard it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        /// <summary>
        /// Logger shared by every method in this control; FillLoggingDetails sets its Logging flag,
        /// Area and ClassName before any WriteLog call, and each WriteLog call passes the failing
        /// method's name as its first argument.
        /// </summary>
        ElreTia.cLogger loggingProcessor = new ElreTia.cLogger();
        cUtility m_oUtility = null;
        /// <summary>
        /// Backing field for ShowVaultControls. frmPersonalInformation also reads it directly to
        /// choose between the same two information strings that the setter assigns.
        /// </summary>
        private bool m_bShowVaultControls = true;
        public bool isCustom = false;
        /// <summary>
        /// Overlay used by ShowExternalForm; it is created here and created again there whenever it
        /// is null or already disposed.
        /// </summary>
        frmShowTransDialog m_frmTransparentDialog = new frmShowTransDialog();
        public int nVaultSelectionCount = 0;
        ElreTia.cPdf2Text oPredcter = null;
        bool m_bCrtlHeld = false;
        bool m_bUpPressed = false;

        [
        System.ComponentModel.Description("ShowVaultControls"),
        System.ComponentModel.Category("Display"),
        System.ComponentModel.DefaultValue(true),
        System.ComponentModel.Browsable(true)
        ]
        bool m_bShowVaultControlsDefault = true;
        int m_nFirstRowIndex = -2;
        int m_nSecondRowIndex = -2;
        /// <summary>
        /// Position in both PvCboName and its bound DataTable that frmPersonalInformation selects
        /// and opens. It must be lower than the row count: with 2 rows and a value of 3, setting
        /// SelectedIndex throws, the catch logs it, and OpenVaultFile, InitializeDetailsGrid and
        /// the label update are all skipped.
        /// </summary>
        int m_nSelectedVaultIndex = 0;
        ElreTia.cPersonalInformationVault m_oPersonalInformationVault;
        ucLoader m_ucLoader = null;
        DialogResult m_oDialogResult = DialogResult.None;
        int m_nEditRowIndex = -1;
        bool m_bRowEdited = false;
        DataGridViewCellCancelEventArgs m_oCellCancelArgs = null;
        string m_sOldValue = null;
        string m_sNewValue = null;
        bool m_bCellValidating = false;
        DataGridViewCellCancelEventArgs m_oBeginEditArgs = null;

        private System.ComponentModel.IContainer components = null;
        internal CustomPanel pnlMain;
        private CustomPanel pnlCancel;
        internal cCheckBox chkOption;
        private cLinkLabel linkLabelIgnore;
        private PictureBox picInformation;
        private cLinkLabel linkLabelViewReport;
        private cButton btnClose;
        private cMultiResButton PvBtnConfirmSelection;
        private CustomPanel panelDetails;
        private PictureBox picVault;
        private cLinkLabel linkLabelCancel;
        private cLinkLabel linkLabelIgnoreAll;
        private cLabel lblName;
        private cLabel lblCategory;
        public cDataGridView PvGvDetails;
        public cComboBox PvCboName;
        private cMultiResButton btnNext;
        private cMultiResButton btnCancel;
        public cLabel lblLocation;
        public cLabel lblSource;
        public PictureBox picIdentityIcon;
        public Panel pInfoPanel;
        public cCheckBox PvChkShowPwd;
        public cLabel PvLblInformation;
        private Panel pnlGrid;

        /// <summary>
        /// Switches the control between two layouts. True hides the cancel panel and the View
        /// Report and Ignore links and shows the "_SeeReportInfo" text in a 14px semibold font;
        /// false shows that panel and those links with the "_TransitionBarInfo" text. In both cases
        /// pnlBottom's visibility follows the value.
        /// </summary>
        public bool ShowVaultControls
        {
            get
            {
                return this.m_bShowVaultControls;
            }
            set
            {
                this.m_bShowVaultControls = value;
                if (m_bShowVaultControls == true)
                {
                    pnlCancel.Visible = false;
                    tglAllSelect(true);
                    PvLblInformation.Text = lang.cResourceManager.LoadString("_SeeReportInfo");
                    this.linkLabelViewReport.Visible = linkLabelIgnore.Visible = false;
                    PvLblInformation.Font = ElreTia.cGlobal.AppFont14pxSemibold;
                }
                else
                {
                    pnlCancel.Visible = true;
                    tglAllSelect(false);
                    PvLblInformation.Text = lang.cResourceManager.LoadString("_TransitionBarInfo");
                    this.linkLabelViewReport.Visible = linkLabelIgnore.Visible = true;
                }
                pnlBottom.Visible = value;
            }

        }

        /// <summary>
        /// Shows an external form on an external control relative to this user control instance
        /// </summary>
        /// <param name="oFormToShow">The form you want to show</param>
        /// <param name="ShowAsDialog">True if you want to show the form has Modal or with DialogResult, false if you want to show it without DialogResult</param>
        public void ShowExternalForm(Form oFormToShow, bool ShowAsDialog)
        {
            // A previous call or the overlay's own close may have disposed it, and a disposed form
            // cannot be shown again, so a fresh instance is built.
            if (null == m_frmTransparentDialog || m_frmTransparentDialog.IsDisposed == true)
            {
                m_frmTransparentDialog = new frmShowTransDialog();
            }

            m_frmTransparentDialog.Owner = this.ParentForm;
            // The form is passed by reference, so whatever oFormToShow refers to after this call,
            // possibly a replacement, is the form that gets closed at the end.
            m_frmTransparentDialog.Show(this, ref oFormToShow, true);

            if (IsDisposed == false)
            {
                this.ParentForm.Activate();
            }

            // Hide is called only while the overlay is still alive, because the overlay may have
            // been disposed while the external form was showing.
            if (m_frmTransparentDialog.IsDisposed == false)
            {
                m_frmTransparentDialog.Hide();
            }

            oFormToShow.Close();
        }

        public ucPersonalVault()
        {
            m_oUtility = new cUtility(this.FindForm());
            InitializeComponent();

            btnCancel.Text = lang.cResourceManager.LoadString("_Cancel");
            // The confirm button starts hidden; frmPersonalInformation only changes its text.
            PvBtnConfirmSelection.Visible = false;

            ApplyLanguageValues();
            setFonts();
            FillLoggingDetails();
            // Runs last, after the controls, fonts and logger have been set up.
            ElreTia.cPersonalInformationVault.CreateCoulmnsRemovedList();
        }

        /// <summary>
        /// Any exception while loading a string stops the remaining assignments, which keep their
        /// designer text, and is discarded without logging.
        /// </summary>
        private void ApplyLanguageValues()
        {
            try
            {
                chkOption.Text = lang.cResourceManager.LoadString("_ShowPasswords");
                linkLabelIgnore.Text = lang.cResourceManager.LoadString("_Ignore");
                PvChkShowPwd.Text = lang.cResourceManager.LoadString("_ShowPasswords");
                btnNext.Text = lang.cResourceManager.LoadString("_Next");
                btnCancel.Text = lang.cResourceManager.LoadString("_Cancel");
                PvBtnConfirmSelection.Text = lang.cResourceManager.LoadString("_NextSecure");
                lblSource.Text = lang.cResourceManager.LoadString("_Source");
                lblLocation.Text = lang.cResourceManager.LoadString("_Location");

            }
            catch (Exception)
            {
            }
        }

        public void setFonts()
        {
            try
            {
                chkOption.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                linkLabelIgnore.Font = ElreTia.cGlobal.AppFont10pxRegular;
                PvChkShowPwd.Font = ElreTia.cGlobal.AppFontBigRegular;
                btnNext.Font = ElreTia.cGlobal.AppFontBoldBig;
                PvBtnConfirmSelection.Font = ElreTia.cGlobal.AppFontBoldBig;
                btnCancel.Font = ElreTia.cGlobal.AppFontBoldBig;
                lblSource.Font = ElreTia.cGlobal.AppFontNormalRegular;
                lblLocation.Font = ElreTia.cGlobal.AppFontNormalRegular;

                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string langAbbreviation = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                    if (langAbbreviation != "en")
                    {
                        if ((langAbbreviation != "it") && (langAbbreviation != "pt"))
                        {
                            // Every non-English language except Italian and Portuguese gets this
                            // position, and only the non-SME Swedish, Finnish and Danish case
                            // moves it again.
                            linkLabelIgnore.Location = new Point(340, 6);
                        }

                        if (langAbbreviation == "de")
                        {
                            chkOption.Font = ElreTia.cGlobal.AppFontSmallRegular;
                        }

                        if (langAbbreviation == "es")
                        {
                            linkLabelIgnore.Font = ElreTia.cGlobal.AppFontBigRegular;
                        }

                        if (langAbbreviation == "fr")
                        {
                            linkLabelIgnore.Font = ElreTia.cGlobal.AppFontNormalRegular;
                        }

                        if (langAbbreviation == "cs")
                        {
                            chkOption.Font = ElreTia.cGlobal.AppFont10pxRegular;
                            linkLabelIgnore.Font = ElreTia.cGlobal.AppFont10pxRegular;
                        }

                        if ((langAbbreviation == "pl") || (langAbbreviation == "ro"))
                        {
                            chkOption.Font = ElreTia.cGlobal.AppFont10pxRegular;
                            linkLabelIgnore.Font = ElreTia.cGlobal.AppFont10pxRegular;
                        }

                        if ((langAbbreviation == "sv") || (langAbbreviation == "fi") || (langAbbreviation == "da"))
                        {
                            
                            chkOption.Font = ElreTia.cGlobal.AppFont12pxSemibold;
                            linkLabelIgnore.Font = ElreTia.cGlobal.AppFont12pxSemibold;
                            PvChkShowPwd.Font = ElreTia.cGlobal.AppFont12pxSemibold;
                            if (ElreTia.cGlobal.IsSME)
                            {
                                linkLabelIgnore.Font = ElreTia.cGlobal.AppFont12pxSemibold;                                
                            }
                            else
                            {
                                linkLabelIgnore.Font = ElreTia.cGlobal.AppFontSmallRegular;                                
                                linkLabelIgnore.Location = new Point(300, 6);
                            }
                        }

                        if (langAbbreviation == "hu")
                        {
                            linkLabelIgnore.Font = ElreTia.cGlobal.AppFontNormalRegular;
                        }
                    }
                    else
                    {
                        // English keeps every base font except the Ignore link's.
                        linkLabelIgnore.Font = ElreTia.cGlobal.AppFontUKTitleSmallReg;
                    }
                }
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Called once from the constructor, so the logger's Area and ClassName are set before any
        /// handler can write a log entry.
        /// </summary>
        public void FillLoggingDetails()
        {
            loggingProcessor.Logging = ElreTia.cGlobal.Logging;
            loggingProcessor.Area = lang.cResourceManager.LoadString("_PersonalInformationVaultUC");
            loggingProcessor.ClassName = "ucPersonalVault";
        }

        /// <summary>
        /// Returns 0 when reading RowCount throws; the exception is logged rather than passed on,
        /// so a 0 here can mean either an empty grid or a failure.
        /// </summary>
        public int GetVaultDetailRowCount()
        {
            int count = 0;
            try
            {
                count = PvGvDetails.RowCount;
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("GetVaultDetailRowCount", ex.Message);
            }
            return count;
        }

        /// <summary>
        /// Builds a read-only "IdentityType" combo column that shows "Name" and stores
        /// "IDSPersonalInformationTypeID".
        /// </summary>
        private void AddVisaDataGrid()
        {
            try
            {
                DataGridViewComboBoxColumn oDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
                oDataGridViewComboBoxColumn.Name = "IdentityType";
                oDataGridViewComboBoxColumn.HeaderText = "Identity Type";

                ElreTia.cPersonalInformationType oPersonalInformationType = new ElreTia.cPersonalInformationType();
                oPersonalInformationType.Load();

                if (oPersonalInformationType.PersonalInformationTypeTable != null)
                {
                    // DataTable.Copy gives the column its own rows, so relabeling two display
                    // values below leaves the loaded PersonalInformationTypeTable unchanged.
                    DataTable oTemp = oPersonalInformationType.PersonalInformationTypeTable.Copy();

                    foreach (DataRow oTempRow in oTemp.Rows)
                    {
                        if (Convert.ToString(oTempRow[1]) == "Personal Information")
                        {
                            oTempRow[1] = "Personal Income Information";
                        }
                        else if (Convert.ToString(oTempRow[1]) == "Passport")
                        {
                            oTempRow[1] = "Passport Information (UK Citizens Only)";
                        }
                    }
                    oDataGridViewComboBoxColumn.DataSource = oTemp;
                    oDataGridViewComboBoxColumn.DisplayMember = "Name";
                    oDataGridViewComboBoxColumn.ValueMember = "IDSPersonalInformationTypeID";
                    oDataGridViewComboBoxColumn.ReadOnly = true;
                }

                // The column is added even when the type table is null; it then has no DataSource
                // and no choices.
                this.PvGvDetails.Columns.Add(oDataGridViewComboBoxColumn);
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("AddVisaDataGrid", ex.Message);
            }
        }

        /// <summary>
        /// Reload sequence: call tglAllSelect(false), call RemovePvDataTable, refill the names with
        /// LoadVaultNames, select and open a vault, then restore the search, link and label state
        /// and rebuild the grid. The state restoration after the if block runs even when no vault
        /// names exist.
        /// </summary>
        public void frmPersonalInformation()
        {
            try
            {
                tglAllSelect(false);
                RemovePvDataTable();
                LoadVaultNames();


                if (PvCboName.Items.Count > 0)
                {
                    PvBtnConfirmSelection.Text = lang.cResourceManager.LoadString("_Select");
                    PvCboName.SelectedIndex = 0;
                    string itemName = string.Empty;

                    // If the combo has items but no DataSource, itemName stays empty and
                    // OpenVaultFile receives an empty string. A DataSource of any type other than
                    // DataTable makes the cast throw, which lands in the catch and skips the rest
                    // of the method.
                    if (PvCboName.DataSource != null)
                    {
                        DataTable MyDataTable = (DataTable)PvCboName.DataSource;
                        if (MyDataTable.Rows.Count > 0)
                        {
                            PvCboName.SelectedIndex = m_nSelectedVaultIndex;
                            // Column 1 of the bound row supplies the name passed to
                            // OpenVaultFile, so the table's column order must keep
                            // the name in position 1.
                            itemName = MyDataTable.Rows[m_nSelectedVaultIndex].ItemArray[1].ToString();
                        }
                    }

                    OpenVaultFile(itemName);
                }
                // Hides the search box and shows the name combo, so the control is always left in
                // name-selection mode after a reload.
                txtSearch.Visible = false;
                PvCboName.Visible = true;
                linkLabelIgnoreAll.Visible = false;
                linkLabelCancel.Text = lang.cResourceManager.LoadString("_CancelAssess");
                InitializeDetailsGrid();

                if (m_bShowVaultControls)
                {
                    PvLblInformation.Text = lang.cResourceManager.LoadString("_SeeReportInfo");
                }
                else
                {
                    PvLblInformation.Text = lang.cResourceManager.LoadString("_TransitionBarInfo");
                }
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("frmPersonalInformation", ex.Message);
            }
        }

        private void cboIdentityType_SelectionChangeCommitted(object sender, CancelEventArgs e)
        {
            try
            {
                DataGridViewComboBoxEditingControl cb = sender as DataGridViewComboBoxEditingControl;
                if (cb == null)
                    return;
            }
            catch (Exception ex)
            {
                loggingProcessor.WriteLog("PersonalInformationVaultControl.cboIdentityType_SelectionChangeCommitted", ex.Message);
            }
        }

        protected void cmbIdentityType_DrawItem(object sender, DrawItemEventArgs e)
        {
        }
    }
}
