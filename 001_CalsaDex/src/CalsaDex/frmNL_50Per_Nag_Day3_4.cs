/*
 * Shows a borderless, topmost pop-up in the bottom-right corner of the primary screen that lists
 * four kinds of identity data (password, credit card, SSN, telephone) in a table and offers a
 * "protect now" choice. The constructor places the window, applies shared fonts and localized
 * texts, and sends a tracking event; the caller then fills the public fields, and the Load handler
 * builds the table from them when the form is first shown. The close image and the protect button
 * each send their own tracking event, set DialogResult to Abort or OK and close, so the caller can
 * tell which one was chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalsaDex
{
    public partial class frmNL_50Per_Nag_Day3_4 : Form
    {
        /// <summary>
        /// Inserted into the localized main title by the Load handler, so it must be set before the
        /// form is shown.
        /// </summary>
        public int m_IdentityCount = 0;
        /// <summary>
        /// Logger for every caught exception in this form; FillLoggingDetails sets its switch, area
        /// and class name.
        /// </summary>
        ElreTia.cLogger log = new ElreTia.cLogger();

        public int m_TracesLeft = 0;
        /// <summary>
        /// Read only by the two click handlers to pick the "0"/"1" tracking flag; the constructor
        /// uses its own argument instead, so the caller must set this field for the click events to
        /// match the show event. Left at 0, the clicks report "1".
        /// </summary>
        public int NL_NagCount = 0;

        // identity data shown in the table
        public string Pass;
        /// <summary>
        /// Like Pass, these are read only in the Load handler, so values assigned after
        /// construction but before showing still reach the table.
        /// </summary>
        public string CreditCard;
        public string SocialSecNo;
        public string Telephone = "";

        /// <summary>
        /// nagCount decides only the tracking flag: 2 or more sends "0", anything lower sends "1".
        /// </summary>
        public frmNL_50Per_Nag_Day3_4(int nagCount)
        {
            try
            {
                InitializeComponent();
                // Fonts and texts are applied after InitializeComponent because they overwrite
                // values on the controls it creates.
                setFonts();
                texts();
                // Puts the form flush against the bottom-right of the working area, one pixel in;
                // e.g. a 1920x1040 working area at 0,0 and this 569x351 form give Left = 1920 -
                // 569 - 1 = 1350 and Top = 1040 - 351 - 1 = 688.
                Rectangle r = Screen.PrimaryScreen.WorkingArea;
                this.Top = (r.Height - this.Height) + r.Top - 1;
                this.Left = (r.Width - this.Width) + r.Left - 1;
                TopMost = true;

                cUtility util = new cUtility(this);
                
                // track this view
                if (nagCount >= 2)
                    ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread("backianosEventihKodikosIdSecure", new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_TRAY_SHOW.ToString(), "0" });
                else 
                    ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread("backianosEventihKodikosIdSecure", new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_TRAY_SHOW.ToString(), "1" });

            }
            catch (System.Exception ex)
            {
                // Any failure above is only logged, so the form can still appear partly set up.
                log.WriteLog("frmNL_50Per_Nag_Day3 frmNL_50Per_Nag_Day3", ex.Message);
            }
        }

        /// <summary>
        /// Sets the application fonts to each control
        /// </summary>
        public void setFonts()
        {
            try
            {
                // Sets the fonts to have all the same look
                clblMainTitle.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;
                lblSubTitle.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                lblDescription.Font = ElreTia.cGlobal.AppFont13pxSemibold;

                // The designer's value and data labels stay hidden; the visible rows are new
                // labels built in the Load handler, which get the same bold font there.
                txtPasswords.Font = ElreTia.cGlobal.AppFontNormalBold;
                label10.Font = ElreTia.cGlobal.AppFontNormalBold;
                isCompromisedLabel.Font = ElreTia.cGlobal.AppFontNormalBold;
                txtCC.Font = ElreTia.cGlobal.AppFontNormalBold;
                secretDataNoteLabel.Font = ElreTia.cGlobal.AppFontNormalBold;
                txtSSN.Font = ElreTia.cGlobal.AppFontNormalBold;
                protectMyIdMightBeCompromisedLabel.Font = ElreTia.cGlobal.AppFontNormalBold;
                txtTelephones.Font = ElreTia.cGlobal.AppFontNormalBold;

                lblAlreadyProtected.Font = ElreTia.cGlobal.AppFont12pxSemibold;
                btnProtectNow.Font = ElreTia.cGlobal.AppFontMoreBiggerBold;

            }
            catch (System.Exception ex)
            {
                log.WriteLog("frmNL_50Per_Nag_Day3 setFonts", ex.Message);
            }
        }

        /// <summary>
        /// Replaces designer texts with localized strings; an exception is swallowed without
        /// logging, and whichever strings were set before it remain.
        /// </summary>
        private void texts()
        {
            try
            {
                lblSubTitle.Text = lang.cResourceManager.LoadString("strFrmNag50SubTitle");
                lblDescription.Text = lang.cResourceManager.LoadString("strFrmNag50Description");
                lblAlreadyProtected.Text = lang.cResourceManager.LoadString("AlreadyProtectedText");
                btnProtectNow.Text = lang.cResourceManager.LoadString("strFrmNag50ProtectNow");
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Prepares the logger's switch, area and class name; only calls made after this carry
        /// those settings.
        /// </summary>
        public void FillLoggingDetails()
        {
            log.Logging = ElreTia.cGlobal.Logging;
            log.Area = lang.cResourceManager.LoadString("strLoggingAreaNag");
            log.ClassName = "frmNL_50Per_Nag_Day3_4";
        }

        private void frmNL_50Per_Nag_Day3_4_Load(object sender, EventArgs e)
        {
            try
            {
                // The title resource is a format string whose {0} receives m_IdentityCount.
                clblMainTitle.Text = string.Format(lang.cResourceManager.LoadString("strFrmNag50Title")
                    , m_IdentityCount);

                // table with all identity strings
                tableLayoutPanel1.ColumnCount = 3;
                // Row count is reset and then raised by one before each row is filled, so every
                // row goes in at index RowCount - 1.
                tableLayoutPanel1.RowCount = 0;

                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F)); // images
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F)); // data
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F)); // text 

                // Each row has the same three cells: an icon in column 0, the red data value in
                // column 1 and the localized data-type name in column 2.
                tableLayoutPanel1.RowCount = 1;
                PictureBox picture11 = new PictureBox();
                picture11.Size = new Size(200, 30);
                picture11.Image = CalsaDex.Properties.Resources.NL_password_icon;
                Label label11 = new Label();
                label11.Text = Pass;
                label11.ForeColor = Color.Red;
                label11.Font = ElreTia.cGlobal.AppFontNormalBold;
                label11.TextAlign = ContentAlignment.BottomLeft; ;
                Label data1Text = new Label();
                data1Text.Text = lang.cResourceManager.LoadString("strRemindersDataTypePasswords");
                data1Text.Font = ElreTia.cGlobal.AppFontNormalBold;
                data1Text.AutoSize = false;
                data1Text.Size = new Size(180, 23);
                data1Text.TextAlign = ContentAlignment.BottomLeft; ;
                tableLayoutPanel1.Controls.Add(picture11, 0, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(label11, 1, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(data1Text, 2, tableLayoutPanel1.RowCount - 1);
                // Growing RowCount here opens the next row; the telephone row is the last one and
                // does not grow it.
                tableLayoutPanel1.RowCount = tableLayoutPanel1.RowCount + 1;

                PictureBox pictureBox = new PictureBox();
                pictureBox.Size = new Size(200, 30);
                pictureBox.Image = CalsaDex.Properties.Resources.NL_card_icon;
                Label data1 = new Label();
                data1.Text = CreditCard;
                data1.ForeColor = Color.Red;
                data1.Font = ElreTia.cGlobal.AppFontNormalBold;
                data1.TextAlign = ContentAlignment.BottomLeft; ;
                Label data1Title = new Label();
                data1Title.Text = lang.cResourceManager.LoadString("strRemindersDataTypeCreditCardNo");
                data1Title.Font = ElreTia.cGlobal.AppFontNormalBold;
                data1Title.AutoSize = false;
                data1Title.Size = new Size(180, 23);
                data1Title.TextAlign = ContentAlignment.BottomLeft; ;
                tableLayoutPanel1.Controls.Add(pictureBox, 0, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(data1, 1, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(data1Title, 2, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.RowCount = tableLayoutPanel1.RowCount + 1;

                PictureBox pictureBox2 = new PictureBox();
                pictureBox2.Size = new Size(200, 30);
                pictureBox2.Image = CalsaDex.Properties.Resources.NL_ssn_icon;
                Label data2 = new Label();
                data2.Text = SocialSecNo;
                data2.ForeColor = Color.Red;
                data2.Font = ElreTia.cGlobal.AppFontNormalBold;
                data2.TextAlign = ContentAlignment.BottomLeft; ;
                Label data2Title = new Label();
                data2Title.Text = lang.cResourceManager.LoadString("strRemindersDataTypeSSN");
                data2Title.AutoSize = false;
                data2Title.Size = new Size(180, 23);
                data2Title.Font = ElreTia.cGlobal.AppFontNormalBold;
                data2Title.TextAlign = ContentAlignment.BottomLeft; ;
                tableLayoutPanel1.Controls.Add(pictureBox2, 0, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(data2, 1, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(data2Title, 2, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.RowCount = tableLayoutPanel1.RowCount + 1;
                // telephone 
                PictureBox pictureBox3 = new PictureBox();
                pictureBox3.Size = new Size(200, 30);
                pictureBox3.Image = CalsaDex.Properties.Resources.NL_tel_no_icon;
                Label data3 = new Label();
                data3.Text = Telephone;
                data3.ForeColor = Color.Red;
                data3.Font = ElreTia.cGlobal.AppFontNormalBold;
                data3.TextAlign = ContentAlignment.BottomLeft; ;
                Label data3Title = new Label();
                data3Title.Text = lang.cResourceManager.LoadString("strRemindersDataTypeTelephone");
                data3Title.Font = ElreTia.cGlobal.AppFontNormalBold;
                data3Title.AutoSize = false;
                data3Title.Size = new Size(180, 23);
                data3Title.TextAlign = ContentAlignment.BottomLeft; ;
                tableLayoutPanel1.Controls.Add(pictureBox3, 0, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(data3, 1, tableLayoutPanel1.RowCount - 1);
                tableLayoutPanel1.Controls.Add(data3Title, 2, tableLayoutPanel1.RowCount - 1);


                // Picks the table height and top from the index of the last row; fewer rows give a
                // shorter table placed lower. With all four rows RowCount is 4, so case 3 applies:
                // 120 high at y = 148, the designer's own size and place. Any other value keeps
                // the defaults of 0 height and y = 148.
                int addMore = 0;
                int addTop = 148;
                switch (tableLayoutPanel1.RowCount - 1)
                {
                    case 0:
                        addMore = 40;
                        addTop = 167;
                        break;
                    case 1:
                        addMore = 70;
                        addTop = 161;
                        break;
                    case 2:
                        addMore = 100;
                        addTop = 154;
                        break;
                    case 3:
                        addMore = 120;
                        addTop = 148;
                        break;
                }

                // Only height and vertical position change; width and X stay as set by the
                // designer.
                tableLayoutPanel1.Size = new Size(tableLayoutPanel1.Size.Width, addMore);
                tableLayoutPanel1.Location = new Point(tableLayoutPanel1.Location.X, addTop);

            }
            catch (System.Exception ex)
            {
                log.WriteLog("frmNL_50Per_Nag_Day3 Display", ex.Message);
            }
        }

        /// <summary>
        /// Handler for the small close image at the top-right; it sends the close tracking event
        /// and then dismisses the form.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            try
            {

                // track this event 
                if (NL_NagCount >= 2)
                    ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread("backianosEventihKodikosIdSecure", new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_TRAY_CLOSE.ToString(), "0" });
                else
                    ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread("backianosEventihKodikosIdSecure", new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_TRAY_CLOSE.ToString(), "1" });

                // Abort marks a dismissal without choosing protection; it is set before Close so
                // the caller reads it once the form is gone.
                DialogResult = DialogResult.Abort;
                Close();
            }
            catch (System.Exception ex)
            {
                log.WriteLog("frmNL_50Per_Nag_Day3 pictureBox3_Click", ex.Message);
            }
        }

        private void btnProtectNow_Click(object sender, EventArgs e)
        {
            try
            {

                // track this event 
                if (NL_NagCount >= 2)
                    ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread("backianosEventihKodikosIdSecure", new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_TRAY_PROTECT_NOW.ToString(), "0" });
                else
                    ElreTia.cGlobal.MainForm.FireEventTrackingPixelInThread("backianosEventihKodikosIdSecure", new object[] { ElreTia.cEnums.eUTM_BTN_TYPE.NL_WITH_INFECTIONS_NAG_TRAY_PROTECT_NOW.ToString(), "1" });

                // OK is the only result that signals the protect choice; an exception before this
                // line leaves the form open with nothing but a log entry.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (System.Exception ex)
            {
                log.WriteLog("frmNL_50Per_Nag_Day3 btnProtectNow_Click", ex.Message);
            }
        }

        /// <summary>
        /// Other close reasons need no handling here and just let the form close.
        /// </summary>
        private void frmNL_50Per_Nag_Day3_4_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // During a Windows shutdown the whole application is ended rather than only this
                // form.
                if (e.CloseReason == CloseReason.WindowsShutDown)
                {
                    Application.Exit();
                    // Environment.Exit ends the process with code 0 even if Application.Exit
                    // leaves message loops or threads still running.
                    Environment.Exit(0);
                }
            }
            catch (System.Exception ex)
            {
                log.WriteLog("frmNL_50Per_Nag_Day3_4_FormClosing", ex.Message);
            }
        }
    }
}
