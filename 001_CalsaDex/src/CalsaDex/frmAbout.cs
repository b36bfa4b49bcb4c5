/*
 * Builds and runs an about dialog. The constructor creates the borderless form's controls, fills
 * the labels with localized strings from cResourceManager and centres the form over
 * cGlobal.MainForm. It then picks the licence-status text, its colour and the bottom button's look
 * from the registration details in cGlobal. setFonts applies shared fonts and, for a set of
 * language codes, fixed positions for the row of help links inside pnlAbout. When the bottom
 * button's caption is the register-now string, clicking it hides this form and shows a
 * registration form through ShowExternalForm and a shared overlay dialog. The link handlers start
 * targets held in cGlobal and write any failure to oLogger.
 */
using ElreTia;
using CalsaDex;
using CalsaDex.lang;
using CalsaDex.UserControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalsaDex
{
    /// <summary>
    /// Its controls are built by InitializeComponent and then relabelled and moved by the
    /// constructor and setFonts. Construct it only after cGlobal.MainForm, cGlobalSettings and
    /// cGlobal.cRegDetails are set up. In the unregistered path the constructor reads
    /// CurrentLangSettings.NameAbbv without a null check.
    /// </summary>
    public class frmAbout : Form
    {
        /// <summary>
        /// 161 and 2 are the Win32 codes for a non-client left-button press on the caption; passing
        /// them to SendMessage after ReleaseCapture makes Windows treat a press as a caption drag.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;
        /// <summary>
        /// Overlay dialog used by ShowExternalForm; it is created here and recreated there if it
        /// has been disposed, so one live instance is reused.
        /// </summary>
        private frmShowTransDialog oTransDialog;
        /// <summary>
        /// InitLogger configures this logger, and the link handlers write their failures through
        /// it.
        /// </summary>
        private cLogger oLogger;
        private cUtility oUtility;
        private System.ComponentModel.IContainer components;
        private cButton btnClose;
        private PictureBox picLogo;
        private cMultiResButton uc_MultiResButton1;
        private PictureBox picCornerBottomRight;
        private PictureBox picCornerBottomLeft;
        private cLabel aboutMainTitleLblCopyright;
        private cLabel aboutFooter;
        private ErrorProvider errorProvider1;
        private cLabel aboutLblRegOrTrial;
        private Panel pnlContent;
        private Panel pnlBottom;
        private cLabel txtLblAboutContactUs;
        private cLabel lblAboutLblVisitOurWebSite;
        private cLabel aboutLblLevel;
        private cLabel aboutMainTitleLblDate;
        private CustomPanel pnlAbout;
        private cLabel txtLblBuildNumber;
        private PictureBox picBottomLine;
        private Panel pnlTitle;
        private cLabel aboutLabelCopyright;
        private cLabel lblAboutWebSite;
        private cLinkLabel lnkLblLangAndLook;
        private cLabel lblTechSupport;
        private cLinkLabel lnkLblFontChanger;
        private cLabel lblLangAndLookFL;
        private cLinkLabel lnkLblAppSizeChanger;
        private cLabel lblAppSizeFL;
        private cLinkLabel lnkLblResolutionChanger;

        /// <summary>
        /// P/Invoke into user32 SendMessage; the int result is the value the window procedure
        /// returns for the message.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Copies the global logging switch and product name into oLogger and tags entries with
        /// this class name. The constructor calls it before any link handler can run, so logged
        /// failures carry these values.
        /// </summary>
        private void InitLogger()
        {
            this.oLogger.Logging = cGlobal.Logging;
            this.oLogger.Area = cGlobal.GetProductName();
            this.oLogger.ClassName = "frmAbout";
        }

        /// <summary>
        /// InitializeComponent must run first because setFonts and setLanguage touch the controls
        /// it creates. The title, footer and build-number texts are set after setLanguage, so they
        /// win over anything it wrote. The licence branch below can still replace the button
        /// caption that setLanguage set to REGISTER.
        /// </summary>
        public frmAbout()
        {
            this.oTransDialog = new frmShowTransDialog();
            this.oLogger = new cLogger();
            this.oUtility = (cUtility)null;
            this.components = (System.ComponentModel.IContainer)null;
            this.InitializeComponent();
            this.setFonts();
            this.setLanguage();
            // ProtectorName is a format string whose {0} receives the product name; the window
            // title below is built the same way.
            this.aboutLabelCopyright.Text = string.Format(cResourceManager.LoadString("ProtectorName"), cGlobal.GetProductName());
            this.aboutMainTitleLblCopyright.Text = cGlobal.GetProductName();
            this.Text = string.Format(cResourceManager.LoadString("Email_Report_Page_Title_About"), cGlobal.GetProductName());
            this.aboutFooter.Text = cGlobal.GetCopyrightInformation();
            // Application.ProductVersion is read from the entry assembly's version attributes.
            this.txtLblBuildNumber.Text = Application.ProductVersion;
            // Without a main form, StartPosition stays at whatever the resource file set.
            if (cGlobal.MainForm != null)
            {
                if (!cGlobal.MainForm.IsDisposed)
                {
                    this.StartPosition = FormStartPosition.Manual;
                    Point location = cGlobal.MainForm.Location;
                    // Centres on the main form. For example, a main form at X=100 and 800 px wide
                    // with this form 600 px wide gives x = 100 + (800-600)/2 = 200. Integer
                    // division drops the half pixel for odd differences, and a dialog wider than
                    // the main form gets a negative offset.
                    int x = location.X + (cGlobal.MainForm.Size.Width - this.Width) / 2;
                    location = cGlobal.MainForm.Location;
                    int y = location.Y + (cGlobal.MainForm.Size.Height - this.Height) / 2;
                    this.Location = new Point(x, y);
                }
                else
                    this.StartPosition = FormStartPosition.CenterParent;
            }
            frmAbout form1 = this;
            this.oUtility = new cUtility((Form)form1);
            this.InitLogger();
            cArmadilloHelper armadilloHelper = new cArmadilloHelper();
            // The non-short-circuit & reads both flags. A registered but expired licence falls
            // into the else branch and ends with the licence_expired text.
            if (cGlobal.cRegDetails.IsRegistered & !cGlobal.cRegDetails.IsExpired)
            {
                // In this branch the button keeps its gray images and the REGISTER caption from
                // setLanguage. Unless that caption equals the Au_Register_now string, clicking it
                // only closes the form.
                this.aboutLblRegOrTrial.ForeColor = Color.FromArgb(0, (int)byte.MaxValue, 0);
                this.aboutLblRegOrTrial.Text = cGlobal.sRegistered + " #" + Convert.ToString(armadilloHelper.UserKey()) + Environment.NewLine;
                this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("ProtetorName");
                this.aboutLblRegOrTrial.ForeColor = Color.FromArgb(6, 88, 0);
            }
            else
            {
                // Red marks every unregistered or expired state. The text below depends on the
                // language, the setup type and a flag stored in the database.
                this.aboutLblRegOrTrial.ForeColor = Color.FromArgb((int)byte.MaxValue, 0, 0);
                // This is an exact, case-sensitive match, while setFonts compares lower-cased
                // codes. For UK, a registered but expired user gets no text here and relies on the
                // expired override at the end.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToString() == "UK")
                {
                    if (!cGlobal.cRegDetails.IsRegistered)
                    {
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            // The flag is compared with the literal Y; any other value, including
                            // null, selects the trial message.
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "Y")
                                this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("licence_Free_Day_Trial");
                            else
                                this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("licence_Trial_message");
                        }
                        else
                        {
                            // More than 24 hours selects Licence_Expired36, and 24 or fewer
                            // selects Licence_Expired72. For example, 30.5 gives the first string
                            // and 24.0 the second.
                            if (ucScanner.ParseDateToTimeInHours() > 24.0)
                                this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("Licence_Expired36");
                            else
                                this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("Licence_Expired72");
                        }
                    }
                }
                else
                {
                    // Default text for languages other than UK. It is replaced only for
                    // unregistered users of the one-time-email setup type.
                    this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("licence_Trial");
                    if (!cGlobal.cRegDetails.IsRegistered)
                    {
                        if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        {
                            if (cGlobal.oSQLiteDB.OneTimeFreeCleaning == "Y")
                                this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("licence_Free_Day_Trial");
                            else
                                this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("licence_Trial_message");
                        }
                    }
                }
                // Switches the button to the purchase images and the Au_Register_now caption. That
                // caption is exactly the text uc_MultiResButton1_Click tests before it opens
                // registration.
                this.uc_MultiResButton1.LeftImage = Properties.Resources.purchase_btn_left;
                this.uc_MultiResButton1.MiddleImage = Properties.Resources.purchase_btn_middle;
                this.uc_MultiResButton1.RightImage = Properties.Resources.purchase_btn_right;
                this.uc_MultiResButton1.Text = cResourceManager.LoadString("Au_Register_now");
                // Checked last, so in this branch an expired licence always ends with
                // licence_expired, overriding every string chosen above.
                if (cGlobal.cRegDetails.IsExpired)
                    this.aboutLblRegOrTrial.Text = cResourceManager.LoadString("licence_expired");
            }
        }

        /// <summary>
        /// Fills the static captions from cResourceManager. Exceptions are swallowed, so if one
        /// lookup fails, that label and every label after it keep their resource-file text.
        /// </summary>
        private void setLanguage()
        {
            try
            {
                this.txtLblAboutContactUs.Text = cResourceManager.LoadString("About_Contact_Us");
                this.lblAboutLblVisitOurWebSite.Text = cResourceManager.LoadString("About_Label_Visit_our_web_site");
                this.aboutMainTitleLblDate.Text = cResourceManager.LoadString("About_Build_Number");
                // Default caption; the constructor replaces it with Au_Register_now for
                // unregistered or expired licences.
                this.uc_MultiResButton1.Text = cResourceManager.LoadString("REGISTER");
                this.aboutFooter.Text = cGlobal.GetCopyrightInformation();
                this.lnkLblResolutionChanger.Text = cResourceManager.LoadString("As_About_Lnk_Resolution_Changer");
                this.lnkLblAppSizeChanger.Text = cResourceManager.LoadString("As_About_Lnk_Size_Changer");
                this.lnkLblFontChanger.Text = cResourceManager.LoadString("As_About_Lnk_Font_Changer");
                this.lnkLblLangAndLook.Text = cResourceManager.LoadString("As_About_Lnk_Lang_LookFeel");
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sets shared cGlobal fonts on the labels and links, then places the link row for the
        /// current language on two rows at y=86 and y=108. Exceptions are swallowed, so a failure
        /// leaves the controls after it unchanged.
        /// </summary>
        public void setFonts()
        {
            try
            {
                this.aboutMainTitleLblCopyright.Font = cGlobal.AppFontUKTitleBold;
                this.txtLblAboutContactUs.Font = cGlobal.AppFontNormalRegular;
                this.lblAboutLblVisitOurWebSite.Font = cGlobal.AppFontBigBold;
                this.aboutLblLevel.Font = cGlobal.AppFontBigBold;
                this.txtLblBuildNumber.Font = cGlobal.AppFontBigBold;
                this.aboutMainTitleLblDate.Font = cGlobal.gfntSegoeUI11;
                this.uc_MultiResButton1.NormalFont = cGlobal.AppFontBigBold;
                this.lblAboutWebSite.Font = cGlobal.AppFontBigBold;
                this.lnkLblResolutionChanger.Font = cGlobal.AppFont12pxSemibold;
                this.lnkLblAppSizeChanger.Font = cGlobal.AppFont12pxSemibold;
                this.lnkLblFontChanger.Font = cGlobal.AppFont12pxSemibold;
                this.lnkLblLangAndLook.Font = cGlobal.AppFont12pxSemibold;
                this.lblAppSizeFL.Font = cGlobal.AppFont12pxSemibold;
                this.lblLangAndLookFL.Font = cGlobal.AppFont12pxSemibold;
                this.lblTechSupport.Font = cGlobal.AppFont12pxSemibold;
                // With no language settings, or with French, the positions and the pnlAbout size
                // stay as the resource file set them.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string lower = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    if (lower != "fr")
                    {
                        if (lower == "it")
                        {
                            // Italian layout. Each label sits just before its link, and on
                            // non-standard DPI the second-row tech-support pair shifts 10 px
                            // right.
                            this.lblAppSizeFL.Location = new Point(200, 86);
                            this.lnkLblAppSizeChanger.Location = new Point(210, 86);
                            this.lblLangAndLookFL.Location = new Point(255, 86);
                            this.lnkLblFontChanger.Location = new Point(75, 108);
                            this.lblTechSupport.Location = new Point(275, 108);
                            this.lnkLblLangAndLook.Location = new Point(285, 108);
                            if (!cGlobal.IsStandardDpi())
                            {
                                this.lblTechSupport.Location = new Point(285, 108);
                                this.lnkLblLangAndLook.Location = new Point(295, 108);
                            }
                        }
                        else if (lower == "de")
                        {
                            this.lblAppSizeFL.Location = new Point(240, 86);
                            this.lnkLblAppSizeChanger.Location = new Point(255, 86);
                            this.lblLangAndLookFL.Location = new Point(310, 86);
                            this.lnkLblFontChanger.Location = new Point(72, 108);
                            this.lblTechSupport.Location = new Point(170, 108);
                            this.lnkLblLangAndLook.Location = new Point(190, 108);
                        }
                        else if (lower == "ru")
                        {
                            this.lblAppSizeFL.Location = new Point(223, 86);
                            this.lnkLblAppSizeChanger.Location = new Point(230, 86);
                            this.lblLangAndLookFL.Location = new Point(360, 86);
                            this.lnkLblFontChanger.Location = new Point(70, 108);
                            this.lblTechSupport.Location = new Point(233, 108);
                            this.lnkLblLangAndLook.Location = new Point(243, 108);
                        }
                        else if (lower == "es")
                        {
                            // Spanish, like id and da below, keeps the font changer and
                            // tech-support label on the first row. Only the language link wraps to
                            // the second row at x=72.
                            this.lblAppSizeFL.Location = new Point(235, 86);
                            this.lnkLblAppSizeChanger.Location = new Point(250, 86);
                            this.lblLangAndLookFL.Location = new Point(290, 86);
                            this.lnkLblFontChanger.Location = new Point(300, 86);
                            this.lblTechSupport.Location = new Point(435, 86);
                            this.lnkLblLangAndLook.Location = new Point(72, 108);
                        }
                        else
                        {
                            // flag is false only for Japanese at non-standard DPI, which takes the
                            // first layout. Japanese at standard DPI and any unlisted code get
                            // true and fall through every test to the final default layout.
                            bool flag;
                            if (lower == "ja")
                            {
                                flag = cGlobal.IsStandardDpi();
                            }
                            else
                            {
                                flag = true;
                            }
                            if (!flag)
                            {
                                this.lblAppSizeFL.Location = new Point(210, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(220, 86);
                                this.lblLangAndLookFL.Location = new Point(360, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(240, 108);
                                this.lnkLblLangAndLook.Location = new Point(260, 108);
                            }
                            else if (lower == "ko")
                            {
                                this.lblAppSizeFL.Location = new Point(210, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(220, 86);
                                this.lblLangAndLookFL.Location = new Point(360, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(210, 108);
                                this.lnkLblLangAndLook.Location = new Point(220, 108);
                            }
                            else if (lower == "zh")
                            {
                                this.lblAppSizeFL.Location = new Point(210, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(220, 86);
                                this.lblLangAndLookFL.Location = new Point(380, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(210, 108);
                                this.lnkLblLangAndLook.Location = new Point(220, 108);
                                // Chinese, like Finnish below, also moves the licence label to
                                // y=10 and switches it to the small bold font.
                                this.aboutLblRegOrTrial.Location = new Point(162, 10);
                                this.aboutLblRegOrTrial.Font = cGlobal.AppFontSmallBold;
                            }
                            else if (lower == "in")
                            {
                                this.lblAppSizeFL.Location = new Point(210, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(220, 86);
                                this.lblLangAndLookFL.Location = new Point(265, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(210, 108);
                                this.lnkLblLangAndLook.Location = new Point(220, 108);
                            }
                            else if (lower == "id")
                            {
                                this.lblAppSizeFL.Location = new Point(180, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(200, 86);
                                this.lblLangAndLookFL.Location = new Point(250, 86);
                                this.lnkLblFontChanger.Location = new Point(270, 86);
                                this.lblTechSupport.Location = new Point(405, 86);
                                this.lnkLblLangAndLook.Location = new Point(72, 108);
                            }
                            else if (lower == "nl")
                            {
                                this.lblAppSizeFL.Location = new Point(170, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(190, 86);
                                this.lblLangAndLookFL.Location = new Point(360, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(170, 108);
                                this.lnkLblLangAndLook.Location = new Point(190, 108);
                                // Dutch hides lblLangAndLookFL. On non-standard DPI the second-row
                                // tech-support pair moves 10 px right.
                                this.lblLangAndLookFL.Visible = false;
                                if (!cGlobal.IsStandardDpi())
                                {
                                    this.lnkLblFontChanger.Location = new Point(70, 108);
                                    this.lblTechSupport.Location = new Point(180, 108);
                                    this.lnkLblLangAndLook.Location = new Point(200, 108);
                                }
                            }
                            else if (lower == "da")
                            {
                                this.lblAppSizeFL.Location = new Point(245, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(260, 86);
                                this.lblLangAndLookFL.Location = new Point(310, 86);
                                this.lnkLblFontChanger.Location = new Point(320, 86);
                                this.lblTechSupport.Location = new Point(455, 86);
                                this.lnkLblLangAndLook.Location = new Point(70, 108);
                            }
                            else if (lower == "th")
                            {
                                this.lblAppSizeFL.Location = new Point(250, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(260, 86);
                                this.lblLangAndLookFL.Location = new Point(400, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(250, 108);
                                this.lnkLblLangAndLook.Location = new Point(260, 108);
                            }
                            else if (lower == "fi")
                            {
                                this.lblAppSizeFL.Location = new Point(167, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(173, 86);
                                // Finnish pushes lblLangAndLookFL far right to x=491 and places
                                // the second-row pair at x=280 and x=290.
                                this.lblLangAndLookFL.Location = new Point(491, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(280, 108);
                                this.lnkLblLangAndLook.Location = new Point(290, 108);
                                this.aboutLblRegOrTrial.Location = new Point(160, 10);
                                this.aboutLblRegOrTrial.Font = cGlobal.AppFontSmallBold;
                            }
                            else
                            {
                                // Layout for codes not matched above and for Japanese at standard
                                // DPI.
                                this.lblAppSizeFL.Location = new Point(200, 86);
                                this.lnkLblAppSizeChanger.Location = new Point(210, 86);
                                this.lblLangAndLookFL.Location = new Point(319, 86);
                                this.lnkLblFontChanger.Location = new Point(70, 108);
                                this.lblTechSupport.Location = new Point(300, 108);
                                this.lnkLblLangAndLook.Location = new Point(310, 108);
                            }
                        }
                        // Runs after every branch except French and missing settings, fixing the
                        // panel at 586 by 132 px for the positions set above.
                        this.pnlAbout.Size = new Size(586, 132);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a closed outline with 8 px arcs at the four corners and applies it as the window
        /// Region, which clips the form to that shape. It reads the current Width and Height, so it
        /// must be run again after a resize.
        /// </summary>
        private void SetFormRegion()
        {
            GraphicsPath p = new GraphicsPath();
            p.StartFigure();
            // A start of 180 with a sweep of 90 traces the top-left quarter circle in the 8x8 box
            // at the origin. Each later arc turns the next corner clockwise.
            p.AddArc(new Rectangle(0, 0, 8, 8), 180f, 90f);
            p.AddLine(35, 0, this.Width - 8, 0);
            p.AddArc(new Rectangle(this.Width - 8, 0, 8, 8), -90f, 90f);
            p.AddLine(this.Width, 10, this.Width, this.Height - 8);
            p.AddArc(new Rectangle(this.Width - 9, this.Height - 8, 8, 8), 1f, 90f);
            p.AddLine(this.Width - 10, this.Height, 8, this.Height);
            p.AddArc(new Rectangle(1, this.Height - 8, 8, 8), 90f, 90f);
            p.CloseFigure();
            this.Region = new Region(p);
            SolidBrush solidBrush = new SolidBrush(Color.Black);
            new Pen((Brush)solidBrush, 4f).Dispose();
            p.Dispose();
        }

        /// <summary>
        /// Wired to the form's Paint event in InitializeComponent; cGlobal.DrawFormBorder draws the
        /// border.
        /// </summary>
        private void FrmTestForm_Paint(object sender, PaintEventArgs e) => cGlobal.DrawFormBorder(this, e);

        private void This_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Acts only when the clicked button's caption equals Au_Register_now, the caption the
        /// constructor sets for unregistered or expired licences. The form closes at the end in
        /// every case, including after an exception.
        /// </summary>
        private void uc_MultiResButton1_Click(object myobject, EventArgs myEventArgs)
        {
            try
            {
                // The as cast yields null for a sender of another type; the exception that follows
                // is swallowed and the form still closes.
                cMultiResButton cMultiResButton2 = myobject as cMultiResButton;
                if (cMultiResButton2.Text == cResourceManager.LoadString("Au_Register_now"))
                {
                    // Hidden first, so only the overlay and the registration form are on screen
                    // while the registration form is shown.
                    this.Hide();
                    bool flag;
                    // flag is false only for the one-time-email setup when IsFreeCleanDone is 0.
                    // That case opens frmRegistration_NL; every other case opens the purchase page
                    // and frmRegistration.
                    if (cGlobal.SetupType == cEnums.eSetupType.NL_ONE_TIME_EMAIL_REGISTER)
                        flag = cGlobal.oSQLiteDB.IsFreeCleanDone != 0;
                    else
                        flag = true;
                    if (!flag)
                    {
                        frmRegistration_NL registrationNl = new frmRegistration_NL(false);
                        this.ShowExternalForm((Form)registrationNl, true);
                    }
                    else
                    {
                        // The purchase address is built by cGlobal.BuildUrl from Pn2wMTs2jp and a
                        // key. The shell opens it before the registration form appears.
                        Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "RegistrationWebsitePurchase"));
                        frmRegistration registration = new frmRegistration();
                        this.ShowExternalForm((Form)registration, true);
                        // frmRegistration is disposed here after ShowExternalForm has closed it;
                        // frmRegistration_NL is only closed.
                        registration.Dispose();
                    }
                }
            }
            catch
            {
            }
            // Outside the try/catch, so the dialog closes whether or not the registration step
            // threw.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// Starts cGlobal.tqdwsNWFZ4 through the shell. There is no empty check, so a null or empty
        /// value throws into the catch, which logs it under sLogWrongUserValues.
        /// </summary>
        private void lnkLblLangAndLook_LinkClicked(
          object sender,
          LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(cGlobal.tqdwsNWFZ4);
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog(cGlobal.sLogWrongUserValues, ex.Message);
            }
        }

        /// <summary>
        /// Opens the tech-support address built by BuildUrl; failures are logged, not shown.
        /// </summary>
        private void lnkLblTechSupport_LinkClicked(
          object sender,
          LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "TechSupportWebsite"));
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog(cGlobal.sLogSetNewScanning, ex.Message);
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }

        private void aboutMainTitleLblCopyright_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows oFormToShow through the overlay dialog, with cGlobal.MainForm as owner. Afterwards
        /// it reactivates the main form, hides the overlay and closes the form. cGlobal.MainForm is
        /// used without a null check, so it must exist.
        /// </summary>
        public void ShowExternalForm(Form oFormToShow, bool ShowAsDialog)
        {
            Form oCallingForm = oFormToShow;
            bool flag;
            // Recreates the overlay if it was never made or has been disposed, so repeated calls
            // reuse one live instance.
            if (this.oTransDialog != null)
            {
                flag = !this.oTransDialog.IsDisposed;
            }
            else
            {
                flag = false;
            }
            if (!flag)
                this.oTransDialog = new frmShowTransDialog();
            this.oTransDialog.Owner = cGlobal.MainForm;
            // The form reference is passed by ref, so the final Close acts on whatever
            // oCallingForm holds after the overlay returns.
            this.oTransDialog.Show((IWin32Window)cGlobal.MainForm, ref oCallingForm, true);
            flag = cGlobal.MainForm.IsDisposed;
            // Activation is skipped if the main form was disposed during the call.
            if (!flag)
                cGlobal.MainForm.Activate();
            flag = this.oTransDialog.IsDisposed;
            if (!flag)
                this.oTransDialog.Hide();
            oCallingForm.Close();
        }

        /// <summary>
        /// Builds a Process with StartInfo.FileName instead of calling Process.Start(string). A
        /// null or empty RDIwwvZrBH does nothing, and start failures are logged.
        /// </summary>
        private void linkLblResolutionChanger_LinkClicked(
          object sender,
          LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string aboutResolutionChanger = cGlobal.RDIwwvZrBH;
                if (!string.IsNullOrEmpty(aboutResolutionChanger))
                {
                    Process process = new Process();
                    process.StartInfo.FileName = aboutResolutionChanger;
                    process.Start();
                }
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog(cGlobal.sLogSetScanningSchedule, ex.Message);
            }
        }

        /// <summary>
        /// Skips silently when TeXwgk1H6D is null or empty; otherwise it launches the value and
        /// logs any failure.
        /// </summary>
        private void linkLblApplicationSizeChanger_LinkClicked(
          object sender,
          LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cGlobal.TeXwgk1H6D))
                {
                    Process.Start(cGlobal.TeXwgk1H6D);
                }
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog(cGlobal.sLogSetDaysInDisplayResults, ex.Message);
            }
        }

        /// <summary>
        /// Same guard-then-launch pattern for QnWwnlkwpu; failures are logged under
        /// sLogSetDaysInBackgroundScanningExclusions.
        /// </summary>
        private void lnkLblFontChanger_LinkClicked(
          object sender,
          LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cGlobal.QnWwnlkwpu))
                {
                    Process.Start(cGlobal.QnWwnlkwpu);
                }
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog(cGlobal.sLogSetDaysInBackgroundScanningExclusions, ex.Message);
            }
        }

        /// <summary>
        /// Same guard-then-launch pattern for AYMwm3oev0, logging failures under
        /// sLogSetDaysInPrivacyScanningExclusions.
        /// </summary>
        private void lnkLblMacOsReport_LinkClicked(
          object sender,
          LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cGlobal.AYMwm3oev0))
                {
                    Process.Start(cGlobal.AYMwm3oev0);
                }
            }
            catch (Exception ex)
            {
                this.oLogger.WriteLog(cGlobal.sLogSetDaysInPrivacyScanningExclusions, ex.Message);
            }
        }

        /// <summary>
        /// The components container owns errorProvider1, so disposing it releases the provider. The
        /// base Form disposes the child controls in its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and applies sizes, positions and texts from the form's resources
        /// through ApplyResources. It nests the link row inside pnlAbout and wires the event
        /// handlers. Layout is suspended during setup and resumed at the end, and setFonts later
        /// overrides several of these positions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAbout));
            this.picLogo = new PictureBox();
            this.picCornerBottomRight = new PictureBox();
            this.picCornerBottomLeft = new PictureBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.pnlBottom = new Panel();
            this.picBottomLine = new PictureBox();
            this.uc_MultiResButton1 = new cMultiResButton();
            this.pnlContent = new Panel();
            this.pnlAbout = new CustomPanel();
            this.lblAboutLblVisitOurWebSite = new cLabel();
            this.aboutLblRegOrTrial = new cLabel();
            this.lnkLblLangAndLook = new cLinkLabel();
            this.lblTechSupport = new cLabel();
            this.lnkLblFontChanger = new cLinkLabel();
            this.lblLangAndLookFL = new cLabel();
            this.lnkLblAppSizeChanger = new cLinkLabel();
            this.lblAppSizeFL = new cLabel();
            this.lnkLblResolutionChanger = new cLinkLabel();
            this.aboutFooter = new cLabel();
            this.lblAboutWebSite = new cLabel();
            this.txtLblBuildNumber = new cLabel();
            this.aboutLblLevel = new cLabel();
            this.aboutMainTitleLblDate = new cLabel();
            this.txtLblAboutContactUs = new cLabel();
            this.aboutMainTitleLblCopyright = new cLabel();
            this.pnlTitle = new Panel();
            this.aboutLabelCopyright = new cLabel();
            this.btnClose = new cButton();
            ((ISupportInitialize)this.picLogo).BeginInit();
            ((ISupportInitialize)this.picCornerBottomRight).BeginInit();
            ((ISupportInitialize)this.picCornerBottomLeft).BeginInit();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((ISupportInitialize)this.picBottomLine).BeginInit();
            ((ISupportInitialize)this.uc_MultiResButton1).BeginInit();
            this.pnlContent.SuspendLayout();
            this.pnlAbout.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)this.btnClose).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = Color.Transparent;
            this.picLogo.BackgroundImage = Properties.Resources.id_IconWithShadow;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            // 
            // picCornerBottomRight
            // 
            this.picCornerBottomRight.Image = Properties.Resources.corner_bottom_right;
            resources.ApplyResources(this.picCornerBottomRight, "picCornerBottomRight");
            this.picCornerBottomRight.Name = "picCornerBottomRight";
            this.picCornerBottomRight.TabStop = false;
            // 
            // picCornerBottomLeft
            // 
            this.picCornerBottomLeft.Image = Properties.Resources.corner_bottomLeft;
            resources.ApplyResources(this.picCornerBottomLeft, "picCornerBottomLeft");
            this.picCornerBottomLeft.Name = "picCornerBottomLeft";
            this.picCornerBottomLeft.TabStop = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.FromArgb(26, 31, 44);
            this.pnlBottom.Controls.Add(this.picBottomLine);
            this.pnlBottom.Controls.Add(this.uc_MultiResButton1);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // picBottomLine
            // 
            this.picBottomLine.BackColor = Color.LightGray;
            resources.ApplyResources(this.picBottomLine, "picBottomLine");
            this.picBottomLine.Name = "picBottomLine";
            this.picBottomLine.TabStop = false;
            // 
            // uc_MultiResButton1
            // 
            this.uc_MultiResButton1.BackColor = Color.Transparent;
            this.uc_MultiResButton1.Cursor = Cursors.Hand;
            this.uc_MultiResButton1.DecreaseFontSizeAccordingToContent = true;
            this.uc_MultiResButton1.DialogResult = DialogResult.None;
            this.uc_MultiResButton1.DisabledFont = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.uc_MultiResButton1.DisabledForeColor = Color.Black;
            this.uc_MultiResButton1.DisabledIcon = null;
            this.uc_MultiResButton1.DownFont = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.uc_MultiResButton1.DownForeColor = Color.Black;
            this.uc_MultiResButton1.DownIcon = null;
            this.uc_MultiResButton1.DownShiftToBottom = 0;
            this.uc_MultiResButton1.DownShiftToRight = 0;
            resources.ApplyResources(this.uc_MultiResButton1, "uc_MultiResButton1");
            this.uc_MultiResButton1.ForeColor = Color.Black;
            this.uc_MultiResButton1.HoverFont = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.uc_MultiResButton1.HoverForeColor = Color.Black;
            this.uc_MultiResButton1.HoverIcon = null;
            this.uc_MultiResButton1.IconLeft = 0f;
            this.uc_MultiResButton1.IconTop = 0f;
            this.uc_MultiResButton1.ImageContainsDisableImage = false;
            this.uc_MultiResButton1.LeftImage = Properties.Resources.gray_btn_left;
            this.uc_MultiResButton1.MiddleImage = Properties.Resources.gray_btn_middle;
            this.uc_MultiResButton1.MinimumFontSize = 7f;
            this.uc_MultiResButton1.Name = "uc_MultiResButton1";
            this.uc_MultiResButton1.NormalFont = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.uc_MultiResButton1.NormalForeColor = Color.Black;
            this.uc_MultiResButton1.NormalIcon = null;
            this.uc_MultiResButton1.RightImage = Properties.Resources.gray_btn_right;
            this.uc_MultiResButton1.TabStop = false;
            this.uc_MultiResButton1.TextLeft = 0f;
            this.uc_MultiResButton1.TextTop = 0f;
            this.uc_MultiResButton1.ThreePartImage = true;
            this.uc_MultiResButton1.UseIconLeft = false;
            this.uc_MultiResButton1.UseIconTop = false;
            this.uc_MultiResButton1.UseTextLeft = false;
            this.uc_MultiResButton1.UseTextTop = false;
            this.uc_MultiResButton1.Click += new EventHandler(this.uc_MultiResButton1_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = Color.FromArgb(252, 252, 252);
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Controls.Add(this.pnlAbout);
            this.pnlContent.Controls.Add(this.aboutMainTitleLblDate);
            this.pnlContent.Controls.Add(this.txtLblAboutContactUs);
            this.pnlContent.Controls.Add(this.picLogo);
            this.pnlContent.Controls.Add(this.aboutMainTitleLblCopyright);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Paint += new PaintEventHandler(this.panel3_Paint);
            // 
            // pnlAbout
            // 
            this.pnlAbout.BackColor = Color.White;
            this.pnlAbout.BackColor2 = Color.White;
            this.pnlAbout.BorderColor = Color.LightGray;
            this.pnlAbout.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAbout.Controls.Add(this.lblAboutLblVisitOurWebSite);
            this.pnlAbout.Controls.Add(this.aboutLblRegOrTrial);
            this.pnlAbout.Controls.Add(this.lnkLblLangAndLook);
            this.pnlAbout.Controls.Add(this.lblTechSupport);
            this.pnlAbout.Controls.Add(this.lnkLblFontChanger);
            this.pnlAbout.Controls.Add(this.lblLangAndLookFL);
            this.pnlAbout.Controls.Add(this.lnkLblAppSizeChanger);
            this.pnlAbout.Controls.Add(this.lblAppSizeFL);
            this.pnlAbout.Controls.Add(this.lnkLblResolutionChanger);
            this.pnlAbout.Controls.Add(this.aboutFooter);
            this.pnlAbout.Controls.Add(this.lblAboutWebSite);
            this.pnlAbout.Controls.Add(this.txtLblBuildNumber);
            this.pnlAbout.Controls.Add(this.aboutLblLevel);
            this.pnlAbout.Curvature = 2;
            resources.ApplyResources(this.pnlAbout, "pnlAbout");
            this.pnlAbout.Name = "pnlAbout";
            // 
            // lblAboutLblVisitOurWebSite
            // 
            this.lblAboutLblVisitOurWebSite.AlternateFont = null;
            resources.ApplyResources(this.lblAboutLblVisitOurWebSite, "lblAboutLblVisitOurWebSite");
            this.lblAboutLblVisitOurWebSite.ForeColor = Color.FromArgb(32, 32, 32);
            this.lblAboutLblVisitOurWebSite.MainFont = null;
            this.lblAboutLblVisitOurWebSite.Name = "lblAboutLblVisitOurWebSite";
            // 
            // aboutLblRegOrTrial
            // 
            this.aboutLblRegOrTrial.AlternateFont = null;
            resources.ApplyResources(this.aboutLblRegOrTrial, "aboutLblRegOrTrial");
            this.aboutLblRegOrTrial.ForeColor = Color.FromArgb(28, 132, 18);
            this.aboutLblRegOrTrial.MainFont = null;
            this.aboutLblRegOrTrial.Name = "aboutLblRegOrTrial";
            this.aboutLblRegOrTrial.UseCompatibleTextRendering = true;
            // 
            // lnkLblLangAndLook
            // 
            resources.ApplyResources(this.lnkLblLangAndLook, "lnkLblLangAndLook");
            this.lnkLblLangAndLook.DecreaseFontSizeAccordingToContent = true;
            this.lnkLblLangAndLook.MinimumFontSize = 7f;
            this.lnkLblLangAndLook.Name = "lnkLblLangAndLook";
            this.lnkLblLangAndLook.TabStop = true;
            this.lnkLblLangAndLook.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkLblLangAndLook_LinkClicked);
            // 
            // lblTechSupport
            // 
            this.lblTechSupport.AlternateFont = null;
            resources.ApplyResources(this.lblTechSupport, "lblTechSupport");
            this.lblTechSupport.MainFont = null;
            this.lblTechSupport.Name = "lblTechSupport";
            // 
            // lnkLblFontChanger
            // 
            resources.ApplyResources(this.lnkLblFontChanger, "lnkLblFontChanger");
            this.lnkLblFontChanger.DecreaseFontSizeAccordingToContent = true;
            this.lnkLblFontChanger.MinimumFontSize = 7f;
            this.lnkLblFontChanger.Name = "lnkLblFontChanger";
            this.lnkLblFontChanger.TabStop = true;
            this.lnkLblFontChanger.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkLblFontChanger_LinkClicked);
            // 
            // lblLangAndLookFL
            // 
            this.lblLangAndLookFL.AlternateFont = null;
            resources.ApplyResources(this.lblLangAndLookFL, "lblLangAndLookFL");
            this.lblLangAndLookFL.MainFont = null;
            this.lblLangAndLookFL.Name = "lblLangAndLookFL";
            // 
            // lnkLblAppSizeChanger
            // 
            resources.ApplyResources(this.lnkLblAppSizeChanger, "lnkLblAppSizeChanger");
            this.lnkLblAppSizeChanger.DecreaseFontSizeAccordingToContent = true;
            this.lnkLblAppSizeChanger.MinimumFontSize = 7f;
            this.lnkLblAppSizeChanger.Name = "lnkLblAppSizeChanger";
            this.lnkLblAppSizeChanger.TabStop = true;
            this.lnkLblAppSizeChanger.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblApplicationSizeChanger_LinkClicked);
            // 
            // lblAppSizeFL
            // 
            this.lblAppSizeFL.AlternateFont = null;
            resources.ApplyResources(this.lblAppSizeFL, "lblAppSizeFL");
            this.lblAppSizeFL.MainFont = null;
            this.lblAppSizeFL.Name = "lblAppSizeFL";
            // 
            // lnkLblResolutionChanger
            // 
            resources.ApplyResources(this.lnkLblResolutionChanger, "lnkLblResolutionChanger");
            this.lnkLblResolutionChanger.DecreaseFontSizeAccordingToContent = true;
            this.lnkLblResolutionChanger.MinimumFontSize = 7f;
            this.lnkLblResolutionChanger.Name = "lnkLblResolutionChanger";
            this.lnkLblResolutionChanger.TabStop = true;
            this.lnkLblResolutionChanger.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLblResolutionChanger_LinkClicked);
            // 
            // aboutFooter
            // 
            this.aboutFooter.AlternateFont = null;
            resources.ApplyResources(this.aboutFooter, "aboutFooter");
            this.aboutFooter.ForeColor = Color.FromArgb(32, 32, 32);
            this.aboutFooter.MainFont = null;
            this.aboutFooter.Name = "aboutFooter";
            this.aboutFooter.UseCompatibleTextRendering = true;
            // 
            // lblAboutWebSite
            // 
            this.lblAboutWebSite.AlternateFont = null;
            resources.ApplyResources(this.lblAboutWebSite, "lblAboutWebSite");
            this.lblAboutWebSite.ForeColor = Color.FromArgb(32, 32, 32);
            this.lblAboutWebSite.MainFont = null;
            this.lblAboutWebSite.Name = "lblAboutWebSite";
            this.lblAboutWebSite.UseCompatibleTextRendering = true;
            // 
            // txtLblBuildNumber
            // 
            this.txtLblBuildNumber.AlternateFont = null;
            resources.ApplyResources(this.txtLblBuildNumber, "txtLblBuildNumber");
            this.txtLblBuildNumber.ForeColor = Color.Black;
            this.txtLblBuildNumber.MainFont = null;
            this.txtLblBuildNumber.Name = "txtLblBuildNumber";
            // 
            // aboutLblLevel
            // 
            this.aboutLblLevel.AlternateFont = null;
            resources.ApplyResources(this.aboutLblLevel, "aboutLblLevel");
            this.aboutLblLevel.ForeColor = Color.FromArgb(32, 32, 32);
            this.aboutLblLevel.MainFont = null;
            this.aboutLblLevel.Name = "aboutLblLevel";
            // 
            // aboutMainTitleLblDate
            // 
            this.aboutMainTitleLblDate.AlternateFont = null;
            resources.ApplyResources(this.aboutMainTitleLblDate, "aboutMainTitleLblDate");
            this.aboutMainTitleLblDate.ForeColor = Color.FromArgb(57, 58, 61);
            this.aboutMainTitleLblDate.MainFont = null;
            this.aboutMainTitleLblDate.Name = "aboutMainTitleLblDate";
            this.aboutMainTitleLblDate.Click += new EventHandler(this.aboutMainTitleLblCopyright_Click);
            // 
            // txtLblAboutContactUs
            // 
            this.txtLblAboutContactUs.AlternateFont = null;
            resources.ApplyResources(this.txtLblAboutContactUs, "txtLblAboutContactUs");
            this.txtLblAboutContactUs.ForeColor = Color.Black;
            this.txtLblAboutContactUs.MainFont = null;
            this.txtLblAboutContactUs.Name = "txtLblAboutContactUs";
            // 
            // aboutMainTitleLblCopyright
            // 
            this.aboutMainTitleLblCopyright.AlternateFont = null;
            resources.ApplyResources(this.aboutMainTitleLblCopyright, "aboutMainTitleLblCopyright");
            this.aboutMainTitleLblCopyright.BackColor = Color.Transparent;
            this.aboutMainTitleLblCopyright.ForeColor = Color.Black;
            this.aboutMainTitleLblCopyright.MainFont = null;
            this.aboutMainTitleLblCopyright.Name = "aboutMainTitleLblCopyright";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.FromArgb(252, 252, 252);
            this.pnlTitle.Controls.Add(this.aboutLabelCopyright);
            this.pnlTitle.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlTitle, "pnlTitle");
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.MouseDown += new MouseEventHandler(this.This_MouseDown);
            // 
            // aboutLabelCopyright
            // 
            this.aboutLabelCopyright.AlternateFont = null;
            resources.ApplyResources(this.aboutLabelCopyright, "aboutLabelCopyright");
            this.aboutLabelCopyright.BackColor = Color.Transparent;
            this.aboutLabelCopyright.ForeColor = Color.White;
            this.aboutLabelCopyright.MainFont = null;
            this.aboutLabelCopyright.Name = "aboutLabelCopyright";
            this.aboutLabelCopyright.MouseDown += new MouseEventHandler(this.This_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = DialogResult.None;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForeColor = Color.Empty;
            this.btnClose.DisabledIcon = null;
            this.btnClose.DisabledImage = null;
            this.btnClose.DownFont = null;
            this.btnClose.DownForeColor = Color.Empty;
            this.btnClose.DownIcon = null;
            this.btnClose.DownImage = Properties.Resources.btn_CloseWithMin_d;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = Properties.Resources.btn_CloseWithMin_h;
            this.btnClose.IconLeft = 0f;
            this.btnClose.IconTop = 0f;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.MinimumFontSize = 7f;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = Properties.Resources.close_btn;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0f;
            this.btnClose.TextTop = 0f;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.picCornerBottomRight);
            this.Controls.Add(this.picCornerBottomLeft);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.Paint += new PaintEventHandler(this.FrmTestForm_Paint);
            ((ISupportInitialize)this.picLogo).EndInit();
            ((ISupportInitialize)this.picCornerBottomRight).EndInit();
            ((ISupportInitialize)this.picCornerBottomLeft).EndInit();
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((ISupportInitialize)this.picBottomLine).EndInit();
            ((ISupportInitialize)this.uc_MultiResButton1).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlAbout.ResumeLayout(false);
            this.pnlAbout.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((ISupportInitialize)this.btnClose).EndInit();
            this.ResumeLayout(false);
        }
    }
}
