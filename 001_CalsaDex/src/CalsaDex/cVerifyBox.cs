using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex
{
    /// <summary>
    /// Modal borderless dialog that lists one row per count in the list it is given and reports the
    /// user's choice through DialogResult: OK, Cancel, or Abort from the title-bar close button.
    /// </summary>
    public class cVerifyBox : Form
    {
        /// <summary>
        /// Static, so the checkbox state copied here by the OK or Cancel handler can still be read
        /// after the form is gone. The constructor never resets it, and the close button never
        /// writes it, so an Abort leaves whatever value an earlier dialog stored.
        /// </summary>
        public static bool bDeletePdf = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.cLabel lblTitle;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.cMultiResButton btnOK;
        private System.Windows.Forms.cMultiResButton btnCancel;
        private System.Windows.Forms.cButton btnClose;
        private System.Windows.Forms.cLabel lblMessage;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblHeaderCount;
        private System.Windows.Forms.Label lblHeaderName;
        private System.Windows.Forms.Panel pnlRecords;
        private System.Windows.Forms.Label lblInfo;
        public System.Windows.Forms.CheckBox CBoxDeletePDF;

        /// <summary>
        /// Each lstCnt entry's position picks the category caption and its value is the count shown
        /// beside it. IsExclude chooses the message text, isPDFSelected shows the checkbox, and
        /// IsprofileCreated set to false overrides both the message and the button layout.
        /// </summary>
        public cVerifyBox(List<int> lstCnt, bool IsExclude, bool IsprofileCreated = true, bool isPDFSelected = false)
        {

            #region design
            // Must run first, because setFonts and every text assignment below dereference
            // controls that InitializeComponent creates.
            InitializeComponent();
            setFonts();

            #endregion

            if (IsExclude == false)
            {
                this.lblMessage.Text = lang.cResourceManager.LoadString("lbl_empty_profile");
            }
            else
            {
                this.lblMessage.Text = lang.cResourceManager.LoadString("lbl_nostructinformation");
            }

            this.CBoxDeletePDF.Text = lang.cResourceManager.LoadString("RemoveFilesCheckBox");

            if(isPDFSelected==true)
            {
                this.CBoxDeletePDF.Visible = true;
            }
            else
            {
                this.CBoxDeletePDF.Visible = false;
            }

            // Runs after the IsExclude choice, so its message replaces either earlier text. The
            // buttons are relabelled and widened to span x 322–442 and 459–639 in the 653-wide
            // button panel, which leaves room for lblInfo at x 15–265.
            if (IsprofileCreated == false)
            {
                this.lblMessage.Text = lang.cResourceManager.LoadString("Lbl_NotAttribute");
                this.btnCancel.Text = lang.cResourceManager.LoadString("Btn_XtendToXml");
                this.btnCancel.Location = new Point(322, 20);
                this.btnCancel.Size = new Size(120, 35);

                this.btnOK.Text = lang.cResourceManager.LoadString("btn_CompleteProcess");
                this.btnOK.Location = new Point(459, 20);
                this.btnOK.Size = new Size(180, 35);

                this.lblInfo.Visible = true;
            }

            // A null list and an empty list both leave pnlRecords without rows.
            if (lstCnt != null)
            {
                // Pairs each count with its position and then keeps only the positions, so the
                // loop visits 0 to Count-1 in order and reads each count back by index.
                var Arrrecord = lstCnt.Select((Cnt, i) => new { Cnt = Cnt, i = i});
                var iNdx = Arrrecord.Select(r => r.i);

                List<Label> RName = new List<Label>();
                List<Label> RCount = new List<Label>();

                foreach (int i in iNdx)
                {
                    string strErr = "";
                    int iCnt = lstCnt[i];

                    Color lblClrErrCnt = Color.FromArgb(0, 0, 0);
                    Font lblFnt = cGlobal.AppFontBigRegular;

                    // Zero counts are drawn grey and in the smaller normal font, so the categories
                    // that have entries stand out.
                    if (iCnt == 0)
                    {
                        lblClrErrCnt = Color.FromArgb(100, 100, 100);
                        lblFnt = cGlobal.AppFontNormalRegular;
                    }

                    // Positions 2 and 5 load the same resource key. Any position of 7 or more
                    // matches no case, so its row has an empty caption but still shows its count.
                    switch (i)
                    {
                        case 0:
                            // Only Windows major version 10 gets its own caption for the first
                            // category.
                            if (Environment.OSVersion.Version.Major == 10)
                            {
                                strErr = lang.cResourceManager.LoadString("RTOS_NOT_SUPPORTED_W10");
                            }
                            else
                            {
                                strErr = lang.cResourceManager.LoadString("RTOS_NOT_SUPPORTED");
                            }
                            break;
                        case 1:
                            strErr = lang.cResourceManager.LoadString("RPdfProperties");
                            break;
                        case 2:
                            strErr = lang.cResourceManager.LoadString("RMetaTags");
                            break;
                        case 3:
                            strErr = lang.cResourceManager.LoadString("RExtendedAttributes");
                            break;
                        case 4:
                            strErr = lang.cResourceManager.LoadString("RMicrosoftOffice");
                            break;
                        case 5:
                            strErr = lang.cResourceManager.LoadString("RMetaTags");
                            break;

                        case 6:
                            strErr = lang.cResourceManager.LoadString("RJPEG_IPTCTags");
                            break;

                    }

                    // Each row's y is 10 + rows already added × 22, so the third row (two earlier)
                    // sits at 10 + 2×22 = 54. Names go at x 80 and counts at x 400, both inside
                    // pnlRecords.
                    int nStrPosStrt = 80;
                    int nStrPosY = 10;

                    int nIntPos = 400;

                    int nDist = 22;

                    Label lblErrName = new Label();
                    lblErrName.Location = new System.Drawing.Point(nStrPosStrt, (nStrPosY + (RName.Count * nDist)));
                    lblErrName.Parent = this.pnlRecords;
                    lblErrName.Name = "Lbl" + strErr;
                    lblErrName.Text = strErr;
                    lblErrName.ForeColor = lblClrErrCnt;
                    lblErrName.Size = new System.Drawing.Size(120, 21);
                    lblErrName.Font = lblFnt;
                    RName.Add(lblErrName);
                    this.pnlRecords.Controls.Add(lblErrName);

                    Label lblErrCnt = new Label();
                    lblErrCnt.Location = new System.Drawing.Point(nIntPos, (nStrPosY + (RCount.Count * nDist)));
                    lblErrCnt.Parent = this.pnlRecords;
                    lblErrCnt.Name = "Lbl" + strErr;
                    lblErrCnt.Text = Convert.ToString(iCnt);
                    lblErrCnt.ForeColor = lblClrErrCnt;
                    lblErrCnt.Size = new System.Drawing.Size(120, 21);
                    lblErrCnt.Font = lblFnt;
                    RCount.Add(lblErrCnt);
                    this.pnlRecords.Controls.Add(lblErrCnt);

                }
            }
        }

        /// <summary>
        /// The try block wraps every assignment, so an exception from any cGlobal font getter skips
        /// the remaining ones and those controls keep their designer fonts.
        /// </summary>
        public void setFonts()
        {
            try
            {
                this.lblTitle.Font = cGlobal.AppFontUKTitleSmallBold;
               
                this.lblMessage.Font = cGlobal.AppFontBigRegular;
                this.lblHeaderName.Font = cGlobal.AppFontUKTitleSmallBold;
                this.lblHeaderCount.Font = cGlobal.AppFontUKTitleSmallBold;

                this.lblInfo.Font = cGlobal.AppFontUKTitleSmallReg;

                this.btnCancel.SetButtonFont(cGlobal.AppFontBoldBig);
                this.btnOK.SetButtonFont(cGlobal.AppFontBoldBig);



            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The checkbox is copied before DialogResult is set, because setting DialogResult on a
        /// modal form closes it.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                bDeletePdf = CBoxDeletePDF.Checked;

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("BTN_OK_CLICK::" + ex.Message);
            }
        }

        /// <summary>
        /// Cancel also stores the checkbox state, so the caller sees the delete choice whether the
        /// user picks OK or Cancel.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                bDeletePdf = CBoxDeletePDF.Checked;
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("BTN_CANCEL_CLICK::" + ex.Message);
            }
        }

        /// <summary>
        /// Returns Abort without touching bDeletePdf.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 653×417 client area: the title panel fills the top 37 pixels and
        /// the button panel sits at y 345, so its 72-pixel height ends flush with the bottom. The
        /// header panel and the records panel are stacked between them at y 108 and y 138.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.cButton();
            this.lblTitle = new System.Windows.Forms.cLabel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.cMultiResButton();
            this.btnOK = new System.Windows.Forms.cMultiResButton();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeaderCount = new System.Windows.Forms.Label();
            this.lblHeaderName = new System.Windows.Forms.Label();
            this.pnlRecords = new System.Windows.Forms.Panel();
            this.CBoxDeletePDF = new System.Windows.Forms.CheckBox();
            this.lblMessage = new System.Windows.Forms.cLabel();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(35, 39, 46);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(653, 37);
            this.pnlTitle.TabIndex = 0;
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
            this.btnClose.DownImage = CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(616, 3);
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = CalsaDex.Properties.Resources.btn_CloseWithMin_n;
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
            // lblTitle
            // 
            this.lblTitle.AlternateFont = null;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(233, 11);
            this.lblTitle.MainFont = null;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(204, 16);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.Transparent;
            this.pnlButtons.BackgroundImage = CalsaDex.Properties.Resources.bottom_btn_bg;
            this.pnlButtons.Controls.Add(this.lblInfo);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Location = new System.Drawing.Point(0, 345);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(653, 72);
            this.pnlButtons.TabIndex = 2;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblInfo.ForeColor = System.Drawing.Color.Black;
            this.lblInfo.Location = new System.Drawing.Point(15, 13);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(250, 45);
            this.lblInfo.TabIndex = 125;
            this.lblInfo.Text = "";
            this.lblInfo.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DecreaseFontSizeAccordingToContent = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.DisabledForeColor = System.Drawing.Color.White;
            this.btnCancel.DisabledIcon = null;
            this.btnCancel.DownFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.DownForeColor = System.Drawing.Color.White;
            this.btnCancel.DownIcon = null;
            this.btnCancel.DownShiftToBottom = 0;
            this.btnCancel.DownShiftToRight = 0;
            this.btnCancel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverFont = null;
            this.btnCancel.HoverForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverIcon = null;
            this.btnCancel.IconLeft = 14F;
            this.btnCancel.IconTop = 0F;
            this.btnCancel.ImageContainsDisableImage = false;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.LeftImage = CalsaDex.Properties.Resources.back_main_left;
            this.btnCancel.Location = new System.Drawing.Point(406, 18);
            this.btnCancel.MiddleImage = CalsaDex.Properties.Resources.back_main_middle;
            this.btnCancel.MinimumFontSize = 7F;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.NormalForeColor = System.Drawing.Color.White;
            this.btnCancel.NormalIcon = null;
            this.btnCancel.RightImage = CalsaDex.Properties.Resources.back_main_right;
            this.btnCancel.Size = new System.Drawing.Size(110, 35);
            this.btnCancel.TabIndex = 116;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "";
            this.btnCancel.TextLeft = 33F;
            this.btnCancel.TextTop = 4F;
            this.btnCancel.ThreePartImage = true;
            this.btnCancel.UseIconLeft = false;
            this.btnCancel.UseIconTop = false;
            this.btnCancel.UseTextLeft = false;
            this.btnCancel.UseTextTop = true;
            this.btnCancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.DecreaseFontSizeAccordingToContent = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.DisabledFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnOK.DisabledIcon = null;
            this.btnOK.DownFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.DownForeColor = System.Drawing.Color.White;
            this.btnOK.DownIcon = null;
            this.btnOK.DownShiftToBottom = 0;
            this.btnOK.DownShiftToRight = 0;
            this.btnOK.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.HoverFont = null;
            this.btnOK.HoverForeColor = System.Drawing.Color.White;
            this.btnOK.HoverIcon = null;
            this.btnOK.IconLeft = 83F;
            this.btnOK.IconTop = 0F;
            this.btnOK.ImageContainsDisableImage = false;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.LeftImage = CalsaDex.Properties.Resources.button_main_left;
            this.btnOK.Location = new System.Drawing.Point(531, 18);
            this.btnOK.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
            this.btnOK.MinimumFontSize = 7F;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOK.NormalForeColor = System.Drawing.Color.White;
            this.btnOK.NormalIcon = null;
            this.btnOK.RightImage = CalsaDex.Properties.Resources.button_main_right;
            this.btnOK.Size = new System.Drawing.Size(110, 35);
            this.btnOK.TabIndex = 118;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "";
            this.btnOK.TextLeft = 23F;
            this.btnOK.TextTop = 4F;
            this.btnOK.ThreePartImage = true;
            this.btnOK.UseIconLeft = false;
            this.btnOK.UseIconTop = false;
            this.btnOK.UseTextLeft = false;
            this.btnOK.UseTextTop = true;
            this.btnOK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.Controls.Add(this.lblHeaderCount);
            this.pnlHeader.Controls.Add(this.lblHeaderName);
            this.pnlHeader.Location = new System.Drawing.Point(15, 108);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(623, 30);
            this.pnlHeader.TabIndex = 122;
            // 
            // lblHeaderCount
            // 
            this.lblHeaderCount.AutoSize = true;
            this.lblHeaderCount.Location = new System.Drawing.Point(350, 6);
            this.lblHeaderCount.Name = "lblHeaderCount";
            this.lblHeaderCount.Size = new System.Drawing.Size(96, 15);
            this.lblHeaderCount.TabIndex = 1;
            this.lblHeaderCount.Text = "";
            // 
            // lblHeaderName
            // 
            this.lblHeaderName.AutoSize = true;
            this.lblHeaderName.Location = new System.Drawing.Point(80, 6);
            this.lblHeaderName.Name = "lblHeaderName";
            this.lblHeaderName.Size = new System.Drawing.Size(56, 15);
            this.lblHeaderName.TabIndex = 0;
            this.lblHeaderName.Text = "";
            // 
            // pnlRecords
            // 
            this.pnlRecords.BackColor = System.Drawing.Color.MintCream;
            this.pnlRecords.Location = new System.Drawing.Point(15, 138);
            this.pnlRecords.Name = "pnlRecords";
            this.pnlRecords.Size = new System.Drawing.Size(623, 176);
            this.pnlRecords.TabIndex = 123;
            // 
            // CBoxDeletePDF
            // 
            this.CBoxDeletePDF.AutoSize = true;
            this.CBoxDeletePDF.ForeColor = System.Drawing.Color.Red;
            this.CBoxDeletePDF.Location = new System.Drawing.Point(17, 322);
            this.CBoxDeletePDF.Name = "CBoxDeletePDF";
            this.CBoxDeletePDF.Size = new System.Drawing.Size(456, 19);
            this.CBoxDeletePDF.TabIndex = 124;
            this.CBoxDeletePDF.Text = "";
            this.CBoxDeletePDF.UseVisualStyleBackColor = true;
            this.CBoxDeletePDF.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.AlternateFont = null;
            this.lblMessage.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.Location = new System.Drawing.Point(15, 47);
            this.lblMessage.MainFont = null;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(613, 54);
            this.lblMessage.TabIndex = 121;
            this.lblMessage.Text = "";
            // 
            // cVerifyBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            this.ClientSize = new System.Drawing.Size(653, 417);
            this.Controls.Add(this.CBoxDeletePDF);
            this.Controls.Add(this.pnlRecords);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "cVerifyBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
