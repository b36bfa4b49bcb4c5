/*
 * Shows a borderless dialog with the number of selected items and asks whether to shred them,
 * shred them with security or exclude them. The answer goes back through DialogResult. The chosen
 * action is written to the static ucScanner.eAIPAction, and the state of the delete-PDF checkbox
 * is copied into the static bDeletePdf. The constructor sums the counts, applies fonts and
 * localized text, and shows the PDF checkbox only when PDFs are selected. Checkbox and radio
 * handlers keep OK enabled or disabled from the PDF count. On OK, ValidateSelectedAction may
 * prompt about the vault and open the personal information wizard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;
using CalsaDex.Properties;
using CalsaDex.UserControls;

namespace CalsaDex
{
    /// <summary>
    ///     Dialog that lets the user choose whether the selected items are shredded, shredded with security or excluded.
    /// </summary>
    public class cShredExcludeBox : Form
    {
        /// <summary>
        /// This button will close the wnd
        /// </summary>
        private cButton btnClose;

        /// <summary>
        /// This panel is the bottom panel of window which contains the Ok button.
        /// </summary>
        private Panel pnlBtns;

        /// <summary>
        /// This panel is the header at the top.
        /// </summary>
        private Panel pnlHeader;

        /// <summary>
        /// This button is Ok button.
        /// </summary>
        private cMultiResButton btnOKNew;

        /// <summary>
        /// This radio button for selecting "Exclude" option.
        /// </summary>
        private RadioButton rdoExclude;

        /// <summary>
        /// This radio button is for selecting Shred option.
        /// </summary>
        private RadioButton rdoShred;

        /// <summary>
        /// This radio button is for selecting Shred with security option.
        /// </summary>
        private RadioButton rdoShredWithSecurity;

        /// <summary>
        /// This lable is to show message "Please select how you want to shred/exclude the selected items"
        /// </summary>
        private cLabel lblValidate;

        /// <summary>
        /// This panel is for the radio buttons
        /// </summary>
        private Panel pnlContainer;

        /// <summary>       
        /// This label is about "This option is not recommended excluding chosen items may leave personal information..."
        /// </summary>
        private Label lblNote;

        /// <summary>
        /// This label describes the Shred option.
        /// </summary>
        private Label lblDesc2;

        /// <summary>
        /// This label describes the Shred with security option.
        /// </summary>
        private Label lblNew;
        /// <summary>
        /// Copy of the constructor's isPDFSelected; the Shred and Shred with security click
        /// handlers read it to decide whether the delete-PDF checkbox is shown.
        /// </summary>
        private bool bIsPdfSelected;

        /// <summary>
        /// This option selects to delete PDF or not
        /// </summary>
        public CheckBox CBoxDeletePDF;
        /// <summary>
        /// Number of PDF items passed to the constructor; when it equals nSelectedCount, every
        /// selected item is a PDF and OK may be disabled.
        /// </summary>
        private int nPdfCount;

        /// <summary>
        ///Check that user wants to delete PDF files selected or not.
        /// </summary>
        public static bool bDeletePdf;
        /// <summary>
        /// Sum of the constructor's lstCnt, compared with nPdfCount by the checkbox and Exclude
        /// handlers.
        /// </summary>
        private int nSelectedCount;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components;
        private Label lblTotalFiles;
        /// <summary>
        /// Clicking this label toggles CBoxDeletePDF, so the label acts as the checkbox's caption
        /// while the checkbox text stays empty.
        /// </summary>
        private Label lblTermsAndCond;
        private PictureBox picHeaderIcon;
        private Label lblTitle;

        /// <summary>
        /// This is the constructor.
        /// </summary>
        public cShredExcludeBox(List<int> lstCnt, bool IsExclude,int pdfCount, bool IsprofileCreated = true, bool isPDFSelected = false)
        {
            // Fields are given defaults before the try block, so they hold known values even if
            // setup throws partway.
            bIsPdfSelected = false;
            nPdfCount = 0;
            nSelectedCount = 0;
            components = null;
            // Any exception is only logged, so the dialog can still be shown in a partly set up
            // state.
            try
            {
                // Must run before setFonts and setText, which assign to the controls created here.
                InitializeComponent();
                setFonts();
                // Counts are added together, e.g. {3, 2} gives 5; a null list throws and the error
                // is logged.
                int nTotalCount = lstCnt.Sum();
                nSelectedCount = nTotalCount;
                nPdfCount = pdfCount;
                // The total picks the singular or plural text in setText.
                setText(nTotalCount);
                bIsPdfSelected = isPDFSelected;
                // The delete-PDF checkbox and its label start visible only when PDFs are among the
                // selected items.
                if (isPDFSelected)
                {
                    ShowDeletePdfOption(true);
                }
                else
                {
                    ShowDeletePdfOption(false);
                }
                // When every selected item is a PDF (for example 4 items, 4 PDFs, or 0 and 0), OK
                // starts disabled; checking the delete-PDF box or choosing Exclude enables it
                // again.
                if (nTotalCount == nPdfCount)
                {
                    btnOKNew.Enabled = false;
                    // Invalidate asks for a repaint so the custom button redraws in its new
                    // enabled state.
                    btnOKNew.Invalidate();
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error in Shred / Exclude SndWnd:Constructor:" + ex.Message);
            }
        }

        /// <summary>
        /// Shows or hides the checkbox and its label together; hiding does not clear Checked, so a
        /// box that is still checked is copied to bDeletePdf on OK or Cancel.
        /// </summary>
        private void ShowDeletePdfOption(bool b)
        {
            try
            {
                CBoxDeletePDF.Visible = b;
                lblTermsAndCond.Visible = b;
            }
            catch(Exception ex)
            {
                cGlobal.Logger.WriteLog("Exception ShowDeletePdfOption:" + ex.Message);
            }


        }

        /// <summary>
        /// Replaces the designer fonts with the application-wide fonts from cGlobal.
        /// </summary>
        public void setFonts()
        {
            try
            {

                lblTotalFiles.Font = cGlobal.AppFontBigBold;
                lblValidate.Font = cGlobal.AppFontBigBold;
                rdoShredWithSecurity.Font = cGlobal.AppFontBigBold;
                rdoShred.Font = cGlobal.AppFontBigBold;
                rdoExclude.Font = cGlobal.AppFontBigBold;
                lblNote.Font = cGlobal.AppFontNormalRegular;
                lblNew.Font = cGlobal.AppFontNormalRegular;
                lblDesc2.Font = cGlobal.AppFontNormalRegular;

                CBoxDeletePDF.Font = cGlobal.AppFontNormalRegular;
                lblTermsAndCond.Font = cGlobal.AppFontNormalRegular;
                lblTitle.Font = cGlobal.AppFontMoreBigRegular;

                btnOKNew.SetButtonFont(cGlobal.AppFontBoldBig);

                // For a language other than the default, the title moves down 2 pixels.
                if (!cGlobal.IsDefaultLanguage())
                {
                    lblTitle.Location = new Point(lblTitle.Location.X, lblTitle.Location.Y + 2);

                }

                // Guards against missing language settings; for any language but ar-qa,
                // lblValidate gets AppFontBigBold again, while for ar-qa it keeps the font set
                // above.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    var _languge = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();

                    if (_languge != "ar-qa")
                    {
                        lblValidate.Font = cGlobal.AppFontBigBold;
                    }
                }

            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error in setfonts :" + ex.Message);
            }
        }

        /// <summary>
        /// Fills every caption from localized resource keys; nTotalCount is formatted into the
        /// item-count text.
        /// </summary>
        public void setText(int nTotalCount)
        {
            try
            {
                rdoShred.Text = cResourceManager.LoadString("Key16290");
                rdoShredWithSecurity.Text = cResourceManager.LoadString("Key16289");
                rdoExclude.Text = cResourceManager.LoadString("Key17284");
                // Exactly 1 uses the singular text; any other count, including 0, uses the plural
                // text.
                if (nTotalCount == 1)
                {
                    lblTotalFiles.Text = string.Format(cResourceManager.LoadString("Key16276"), nTotalCount);
                }
                else
                {
                    lblTotalFiles.Text = string.Format(cResourceManager.LoadString("Key16277"), nTotalCount);
                }
                lblValidate.Text = cResourceManager.LoadString("Key16278");
                lblTermsAndCond.Text = cResourceManager.LoadString("Key16286");
                // The checkbox has no text of its own; lblTermsAndCond next to it carries the
                // wording.
                CBoxDeletePDF.Text = "";

                lblDesc2.Text = cResourceManager.LoadString("Key16281");
                lblNew.Text = cResourceManager.LoadString("Key16279");
                lblNote.Text = cResourceManager.LoadString("Key17222");
                btnOKNew.Text = cResourceManager.LoadString("Key16259");
                this.lblTitle.Text = cResourceManager.LoadString("Key16299");
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error in setText:" + ex.Message);
            }
        }

        //Event cause if user clicked on Ok button
        private void btnOKNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog closes with OK only when validation passes; otherwise DialogResult is
                // not set and the dialog stays open, for example after the user declines the vault
                // prompt.
                if (ValidateSelectedAction())
                {
                    // Stored in a static field so the caller can read it after the dialog has
                    // closed.
                    bDeletePdf = this.CBoxDeletePDF.Checked;
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error btnOKNew_Click:" + ex.Message);
            }
        }

        /// <summary>
        /// Closes the window with Cancel and keeps the choice of deleting PDF files.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel also copies the checkbox state, so bDeletePdf reflects the box even when
                // the user cancels.
                bDeletePdf = this.CBoxDeletePDF.Checked;
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("btnCancel_Click : " + ex.Message);
            }
        }

        /// <summary>
        /// This event closes this window with Abort.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Close returns Abort and leaves bDeletePdf at its previous value.
                this.DialogResult = DialogResult.Abort;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Error in Shred / Exclude SndWnd btnClose_Click:" + ex.Message);
            }
        }

        /// <summary>
        /// This method is used to analyze which radio button is clicked and is required for its execution.
        /// </summary>
        /// <returns></returns>
        private bool ValidateSelectedAction()
        {
            // Walks the radio buttons in pnlContainer and acts on the Tag of the checked one. The
            // buttons share that panel, so at most one is checked. If none is checked, the method
            // returns false.
            try
            {
                bool flag = false;
                foreach (Control control in this.pnlContainer.Controls)
                {
                    if (!(control is RadioButton))
                    {
                        continue;
                    }
                    RadioButton _radioButton = control as RadioButton;
                    if (!_radioButton.Checked)
                    {
                        continue;
                    }
                    // A null Tag becomes an empty string here, so it matches no action.
                    string str = Convert.ToString(_radioButton.Tag);
                    if (str != null)
                    {
                        if (str == "Shred")
                        {
                            ucScanner.eAIPAction = ucScanner.AIPAction.Shred;
                            flag = true;
                            continue;
                        }
                        // The action is set to ShredWithSecurity before the checks below, so it
                        // stays set even when validation then fails.
                        if (str == "ShredWithSecurity")
                        {
                            ucScanner.eAIPAction = ucScanner.AIPAction.ShredWithSecurity;
                            // Starts as Abort, which leads to false unless one of the branches
                            // below changes it.
                            DialogResult dialogResult = DialogResult.Abort;
                            // The vault check runs only for a registered, unexpired product;
                            // otherwise the result is OK and the action stays ShredWithSecurity.
                            if (cGlobal.cRegDetails.IsRegistered && !cGlobal.cRegDetails.IsExpired)
                            {
                                cPersonalInformationVault cPersonalInformationVault = new cPersonalInformationVault();
                                cPersonalInformationVault.Load();
                                // A missing or empty vault master table leads to the question
                                // whether to set up the vault.
                                if (((cPersonalInformationVault.VaultMasterTable == null || cPersonalInformationVault.VaultMasterTable.Rows.Count == 0) ? true : false))
                                {
                                    DialogResult dialogResult1 = cMessageBox.Show(cResourceManager.LoadString("SecureErLabVt"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, base.Owner);
                                    // Any answer other than Yes gives Abort, so validation fails
                                    // and the dialog stays open.
                                    if (DialogResult.Yes != dialogResult1)
                                    {
                                        dialogResult = DialogResult.Abort;
                                    }
                                    else
                                    {
                                        // The dialog hides before the wizard opens; nothing shown
                                        // here shows it again.
                                        Hide();
                                        frmPersonalInformationWizard _frmPersonalInformationWizard = new frmPersonalInformationWizard(true, true)
                                        {
                                            StartPosition = FormStartPosition.CenterParent
                                        };
                                        cGlobal.MainForm.ShowExternalForm(_frmPersonalInformationWizard, true);
                                        // The wizard's own DialogResult decides the outcome below.
                                        dialogResult = _frmPersonalInformationWizard.DialogResult;
                                    }
                                }
                                else
                                {
                                    dialogResult = DialogResult.OK;
                                }
                            }
                            else
                            {
                                dialogResult = DialogResult.OK;
                            }
                            // Yes from the wizard lowers the action to plain Shred and still
                            // passes. Cancel or Abort fails. Any other value, such as OK, passes
                            // with ShredWithSecurity kept.
                            if (dialogResult == DialogResult.Yes)
                            {
                                flag = true;
                                ucScanner.eAIPAction = ucScanner.AIPAction.Shred;
                            }
                            else if ((dialogResult == DialogResult.Cancel ? false : dialogResult != DialogResult.Abort))
                            {
                                flag = true;
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        else if (str == "Exclude")
                        {
                            ucScanner.eAIPAction = ucScanner.AIPAction.Exclude;
                            flag = true;
                        }
                    }
                }
                // Also true for the Shred and Exclude tags, which need no further checks.
                return flag;
            }
            catch (Exception ex)
            {
                // An exception counts as a failed check, so the dialog stays open.
                cGlobal.Logger.WriteLog("Error in Settings: ", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Event if user clicked on the Shred with security option; shows the PDF option only when PDF files are selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoShredWithSecurity_Click(object sender, EventArgs e)
        {
            // The checkbox is shown only when PDFs were selected, the same rule the constructor
            // applies.
            bool bNotPdfSelected = !this.bIsPdfSelected;
            if (!bNotPdfSelected)
            {
                ShowDeletePdfOption(true);
            }
            else
            {
                ShowDeletePdfOption(false);
            }

        }

        /// <summary>
        /// Event if user clicked on the Shred option; shows the PDF option only when PDF files are selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoShred_Click(object sender, EventArgs e)
        {
            // Same rule as the Shred with security handler: show the PDF option only when PDFs
            // were selected.
            bool bNotPdfSelected = !this.bIsPdfSelected;
            if (!bNotPdfSelected)
            {
                ShowDeletePdfOption(true);
            }
            else
            {
                ShowDeletePdfOption(false);
            }
        }

        /// <summary>
        /// Exclude never deletes PDFs, so the checkbox is hidden; its Checked state is left
        /// unchanged.
        /// </summary>
        private void rdoExclude_Click(object sender, EventArgs e)
        {
            ShowDeletePdfOption(false);
        }

        /// <summary>
        /// Flipping Checked here raises CBoxDeletePDF_CheckedChanged, so the OK state updates as it
        /// does for a direct click.
        /// </summary>
        private void lblTermsAndCond_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.CBoxDeletePDF.Checked)
                {
                    this.CBoxDeletePDF.Checked = true;
                }
                else
                {
                    this.CBoxDeletePDF.Checked = false;
                }
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog("CBoxDeletePDF_Click -:" + exception.Message);
            }
        }

        /// <summary>
        /// Checking the box always enables OK. Unchecking disables it only when every item is a PDF
        /// and a shred option is selected. With Exclude selected, OK stays enabled.
        /// </summary>
        private void CBoxDeletePDF_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.CBoxDeletePDF.Checked)
                {
                    if (this.nSelectedCount == this.nPdfCount)
                    {
                        // The radio buttons are read directly to learn the current action, so a
                        // checkbox change never shows the vault prompt or the wizard.
                        if (this.rdoShred.Checked || this.rdoShredWithSecurity.Checked)
                        {
                            this.btnOKNew.Enabled = false;
                            this.btnOKNew.Invalidate();
                        }
                    }
                }
                else
                {
                    this.btnOKNew.Enabled = true;
                    this.btnOKNew.Invalidate();
                }
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog("CBoxDeletePDF_CheckedChanged -:" + exception.Message);
            }
        }

        /// <summary>
        /// Runs both when Exclude becomes checked and when it becomes unchecked. Selecting Exclude
        /// always enables OK. Leaving Exclude disables OK only when all items are PDFs and the box
        /// is unchecked. Example: 3 items, 3 PDFs, box unchecked, the user picks Shred, so OK is
        /// disabled.
        /// </summary>
        private void rdoExclude_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.rdoExclude.Checked)
                {
                    if ((this.nSelectedCount == this.nPdfCount ? !this.CBoxDeletePDF.Checked : false))
                    {
                        this.btnOKNew.Enabled = false;
                    }
                }
                else
                {
                    this.btnOKNew.Enabled = true;
                }
                // Repaints in both branches, so the custom button matches whatever Enabled now
                // holds.
                this.btnOKNew.Invalidate();
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog("rdoExclude_CheckedChanged -:" + exception.Message);
            }
        }

        #region DISPOSE
        /// <summary>
        /// Displose all the applied resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; base.Dispose
            // runs in every case.
            bool flag;
            if (disposing)
            {
                flag = (this.components == null ? true : false);
            }
            else
            {
                flag = true;
            }
            if (!flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion DISPOSE

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cShredExcludeBox));
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picHeaderIcon = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.cButton();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.lblTermsAndCond = new System.Windows.Forms.Label();
            this.CBoxDeletePDF = new System.Windows.Forms.CheckBox();
            this.btnOKNew = new System.Windows.Forms.cMultiResButton();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.lblNew = new System.Windows.Forms.Label();
            this.rdoShredWithSecurity = new System.Windows.Forms.RadioButton();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblDesc2 = new System.Windows.Forms.Label();
            this.rdoExclude = new System.Windows.Forms.RadioButton();
            this.rdoShred = new System.Windows.Forms.RadioButton();
            this.lblTotalFiles = new System.Windows.Forms.Label();
            this.lblValidate = new System.Windows.Forms.cLabel();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOKNew)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.picHeaderIcon);
            this.pnlHeader.Controls.Add(this.btnClose);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "PnLHeader";
            this.pnlHeader.Size = new System.Drawing.Size(627, 37);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitle.Location = new System.Drawing.Point(28, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(202, 21);
            this.lblTitle.TabIndex = 65;
            this.lblTitle.Text = "Before You Proceed";
            // 
            // picHeaderIcon
            // 
            this.picHeaderIcon.BackColor = System.Drawing.Color.Transparent;
            this.picHeaderIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picHeaderIcon.Image = global::CalsaDex.Properties.Resources.aip_icon_small;
            this.picHeaderIcon.Location = new System.Drawing.Point(9, 10);
            this.picHeaderIcon.Name = "pictureBox6";
            this.picHeaderIcon.Size = new System.Drawing.Size(15, 18);
            this.picHeaderIcon.TabIndex = 28;
            this.picHeaderIcon.TabStop = false;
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
            this.btnClose.DownImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(589, 3);
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "Close_Button";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_n;
            this.btnClose.Size = new System.Drawing.Size(37, 31);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnClose.TabIndex = 27;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlBtns
            // 
            this.pnlBtns.BackColor = System.Drawing.Color.Transparent;
            this.pnlBtns.BackgroundImage = global::CalsaDex.Properties.Resources.bottom_btn_bg;
            this.pnlBtns.Controls.Add(this.lblTermsAndCond);
            this.pnlBtns.Controls.Add(this.CBoxDeletePDF);
            this.pnlBtns.Controls.Add(this.btnOKNew);
            this.pnlBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBtns.Location = new System.Drawing.Point(0, 401);
            this.pnlBtns.Name = "pnlBtns";
            this.pnlBtns.Size = new System.Drawing.Size(627, 57);
            this.pnlBtns.TabIndex = 2;
            // 
            // lblTermsAndCond
            // 
            this.lblTermsAndCond.AutoEllipsis = true;
            this.lblTermsAndCond.ForeColor = System.Drawing.Color.Maroon;
            this.lblTermsAndCond.Location = new System.Drawing.Point(38, 12);
            this.lblTermsAndCond.Name = "lblTermsAndCond";
            this.lblTermsAndCond.Size = new System.Drawing.Size(420, 35);
            this.lblTermsAndCond.TabIndex = 126;
            this.lblTermsAndCond.Text = "Key16285";
            this.lblTermsAndCond.Click += new System.EventHandler(this.lblTermsAndCond_Click);
            // 
            // CBoxDeletePDF
            // 
            this.CBoxDeletePDF.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.CBoxDeletePDF.ForeColor = System.Drawing.Color.Maroon;
            this.CBoxDeletePDF.Location = new System.Drawing.Point(18, 12);
            this.CBoxDeletePDF.Name = "checkBox1";
            this.CBoxDeletePDF.Padding = new System.Windows.Forms.Padding(1);
            this.CBoxDeletePDF.Size = new System.Drawing.Size(20, 21);
            this.CBoxDeletePDF.TabIndex = 125;
            this.CBoxDeletePDF.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.CBoxDeletePDF.UseVisualStyleBackColor = true;
            this.CBoxDeletePDF.Visible = false;
            this.CBoxDeletePDF.CheckedChanged += new System.EventHandler(this.CBoxDeletePDF_CheckedChanged);
            // 
            // btnOKNew
            // 
            this.btnOKNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOKNew.DecreaseFontSizeAccordingToContent = true;
            this.btnOKNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOKNew.DisabledFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOKNew.DisabledForeColor = System.Drawing.Color.White;
            this.btnOKNew.DisabledIcon = null;
            this.btnOKNew.DownFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOKNew.DownForeColor = System.Drawing.Color.White;
            this.btnOKNew.DownIcon = null;
            this.btnOKNew.DownShiftToBottom = 0;
            this.btnOKNew.DownShiftToRight = 0;
            this.btnOKNew.Font = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOKNew.ForeColor = System.Drawing.Color.White;
            this.btnOKNew.HoverFont = null;
            this.btnOKNew.HoverForeColor = System.Drawing.Color.White;
            this.btnOKNew.HoverIcon = null;
            this.btnOKNew.IconLeft = 83F;
            this.btnOKNew.IconTop = 0F;
            this.btnOKNew.ImageContainsDisableImage = true;
            this.btnOKNew.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOKNew.LeftImage = global::CalsaDex.Properties.Resources.Dis_button_main_left;
            this.btnOKNew.Location = new System.Drawing.Point(464, 13);
            this.btnOKNew.MiddleImage = global::CalsaDex.Properties.Resources.Dis_button_main_middle;
            this.btnOKNew.MinimumFontSize = 7F;
            this.btnOKNew.Name = "btnOKNew";
            this.btnOKNew.NormalFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOKNew.NormalForeColor = System.Drawing.Color.White;
            this.btnOKNew.NormalIcon = null;
            this.btnOKNew.RightImage = global::CalsaDex.Properties.Resources.Dis_button_main_right;
            this.btnOKNew.Size = new System.Drawing.Size(144, 35);
            this.btnOKNew.TabIndex = 118;
            this.btnOKNew.TabStop = false;
            this.btnOKNew.Text = "Action";
            this.btnOKNew.TextLeft = 23F;
            this.btnOKNew.TextTop = 4F;
            this.btnOKNew.ThreePartImage = true;
            this.btnOKNew.UseIconLeft = false;
            this.btnOKNew.UseIconTop = false;
            this.btnOKNew.UseTextLeft = false;
            this.btnOKNew.UseTextTop = true;
            this.btnOKNew.Click += new System.EventHandler(this.btnOKNew_Click);
            // 
            // pnlContainer
            // 
            this.pnlContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlContainer.BackgroundImage")));
            this.pnlContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlContainer.Controls.Add(this.lblNew);
            this.pnlContainer.Controls.Add(this.rdoShredWithSecurity);
            this.pnlContainer.Controls.Add(this.lblNote);
            this.pnlContainer.Controls.Add(this.lblDesc2);
            this.pnlContainer.Controls.Add(this.rdoExclude);
            this.pnlContainer.Controls.Add(this.rdoShred);
            this.pnlContainer.Location = new System.Drawing.Point(19, 103);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(586, 276);
            this.pnlContainer.TabIndex = 122;
            // 
            // lblNew
            // 
            this.lblNew.Location = new System.Drawing.Point(31, 44);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(542, 69);
            this.lblNew.TabIndex = 8;
            this.lblNew.Text = "The selected items will be discarded permanently and will not be recoverable. Sin" +
    "ce these items are deleted, all personal information found within it also be re" +
    "moved";
            // 
            // rdoShredWithSecurity
            // 
            this.rdoShredWithSecurity.AutoSize = true;
            this.rdoShredWithSecurity.Checked = true;
            this.rdoShredWithSecurity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoShredWithSecurity.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoShredWithSecurity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rdoShredWithSecurity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoShredWithSecurity.Location = new System.Drawing.Point(19, 18);
            this.rdoShredWithSecurity.Name = "rdoShredWithSecurity";
            this.rdoShredWithSecurity.Size = new System.Drawing.Size(141, 21);
            this.rdoShredWithSecurity.TabIndex = 7;
            this.rdoShredWithSecurity.TabStop = true;
            this.rdoShredWithSecurity.Tag = "ShredWithSecurity";
            this.rdoShredWithSecurity.Text = "Shred with security";
            this.rdoShredWithSecurity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdoShredWithSecurity.UseVisualStyleBackColor = true;
            this.rdoShredWithSecurity.Click += new System.EventHandler(this.rdoShredWithSecurity_Click);
            // 
            // lblNote
            // 
            this.lblNote.AutoEllipsis = true;
            this.lblNote.Location = new System.Drawing.Point(34, 217);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(535, 51);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = "This option is not recommended. Excluding the chosen items may leave personal inf" +
    "ormation available on your system. These items will not be encrypted, but they " +
    "will be un-scanned so you can scan them again whenever you wish.";
            // 
            // lblDesc2
            // 
            this.lblDesc2.AutoEllipsis = true;
            this.lblDesc2.Location = new System.Drawing.Point(36, 142);
            this.lblDesc2.Name = "lblDesc2";
            this.lblDesc2.Size = new System.Drawing.Size(535, 54);
            this.lblDesc2.TabIndex = 4;
            this.lblDesc2.Text = "The selected items will be discarded permanently and will not be recoverable. The" +
    "se items will not be encrypted and another type of power tools can recover it.";
            // 
            // rdoExclude
            // 
            this.rdoExclude.AutoSize = true;
            this.rdoExclude.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoExclude.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoExclude.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rdoExclude.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoExclude.Location = new System.Drawing.Point(19, 194);
            this.rdoExclude.Name = "rdoExclude";
            this.rdoExclude.Size = new System.Drawing.Size(123, 21);
            this.rdoExclude.TabIndex = 2;
            this.rdoExclude.Tag = "Exclude";
            this.rdoExclude.Text = "Exclude results";
            this.rdoExclude.UseVisualStyleBackColor = true;
            this.rdoExclude.CheckedChanged += new System.EventHandler(this.rdoExclude_CheckedChanged);
            this.rdoExclude.Click += new System.EventHandler(this.rdoExclude_Click);
            // 
            // rdoShred
            // 
            this.rdoShred.AutoSize = true;
            this.rdoShred.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdoShred.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rdoShred.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.rdoShred.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoShred.Location = new System.Drawing.Point(19, 116);
            this.rdoShred.Name = "rdoShred";
            this.rdoShred.Size = new System.Drawing.Size(138, 21);
            this.rdoShred.TabIndex = 1;
            this.rdoShred.Tag = "Shred";
            this.rdoShred.Text = "Shred - A secured way";
            this.rdoShred.UseVisualStyleBackColor = true;
            this.rdoShred.Click += new System.EventHandler(this.rdoShred_Click);
            // 
            // lblTotalFiles
            // 
            this.lblTotalFiles.AutoSize = true;
            this.lblTotalFiles.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.lblTotalFiles.Location = new System.Drawing.Point(15, 45);
            this.lblTotalFiles.Name = "lblTotalFiles";
            this.lblTotalFiles.Size = new System.Drawing.Size(126, 15);
            this.lblTotalFiles.TabIndex = 123;
            this.lblTotalFiles.Text = "Total Selected Items : ";
            // 
            // lblValidate
            // 
            this.lblValidate.AlternateFont = null;
            this.lblValidate.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblValidate.Location = new System.Drawing.Point(15, 63);
            this.lblValidate.MainFont = null;
            this.lblValidate.Name = "lblValidate";
            this.lblValidate.Size = new System.Drawing.Size(590, 33);
            this.lblValidate.TabIndex = 121;
            this.lblValidate.Text = "Please select how you want to shred/exclude the selected items.";
            this.lblValidate.UseCompatibleTextRendering = true;
            // 
            // frmResultShred
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(627, 458);
            this.Controls.Add(this.lblTotalFiles);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.lblValidate);
            this.Controls.Add(this.pnlBtns);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmResultShred";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOKNew)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion        
    }
}
