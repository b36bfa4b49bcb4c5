/*
 * Shows a borderless dialog where the user types an email address and a key code, then activates
 * either a free trial or a full key. The constructor fills every label from localized resources,
 * and setFonts picks fonts and a footer logo per UI culture. On Activate, btnActivate_Click checks
 * the inputs and asks cArmadilloHelper.IsValidKey about the key. When that returns false, it tries
 * the free-trial path through ValidateFreeKey on the UI thread. Otherwise it hands the name and
 * key to the bgwActivate worker, whose DoWork handler activates online, installs the key and keeps
 * the inputs disabled through DisableEnableFrom while it runs. Both paths set RestartApplication
 * when activation succeeds and close the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;



namespace CalsaDex
{
    /// <summary>
    /// Holds the designer controls, the logger and helper objects the constructor creates, and the
    /// restart flag that callers read once the dialog has closed.
    /// </summary>
    public class  frmRegistration_NL : System.Windows.Forms.Form
    {
        #region Win32
        /// <summary>
        /// Win32 message and hit-test values which, sent with SendMessage after ReleaseCapture,
        /// make Windows treat a mouse press as a press on a window caption.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        [DllImportAttribute("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("User32.dll")]
        public static extern bool ReleaseCapture();
        #endregion
        /// <summary>
        /// The constructor resets this to false. It becomes true in btnActivate_Click after a
        /// successful free-trial validation that returned a message, and in bgwActivate_DoWork
        /// after InstallKey succeeds.
        /// </summary>
        public bool RestartApplication
        {
            get
            {
                return bRestartApplication;
            }
            set
            {
                bRestartApplication = value;
            }
        }
        private bool bRestartApplication;
        /// <summary>
        /// InitLogger configures it from the global logging switch. btnActivate_Click and
        /// SaveTrialInfoToRegistry write their caught exceptions here.
        /// </summary>
        private ElreTia.cLogger oLogger = new ElreTia.cLogger();
        private cUtility oUtility = null;
        /// <summary>
        /// Created in the constructor and replaced on every Activate click, so the worker uses the
        /// instance made by the click that started it.
        /// </summary>
        private ElreTia.cArmadilloHelper oArmadilloHelper = null;
        public bool bIiClickedFromProtectNow = false;
        /// <summary>
        /// Set only by the ref constructor. DisableEnableFrom casts it to frmMains, so any form
        /// passed in must be of that type.
        /// </summary>
        private System.Windows.Forms.Form oParentForm = null;

        /// <summary>
        /// Must run before oLogger writes anything; the constructor calls it only after the
        /// controls and cUtility exist.
        /// </summary>
        private void InitLogger()
        {
            oLogger.Logging = ElreTia.cGlobal.Logging;
            oLogger.Area = cGlobal.GetProductName();
            oLogger.ClassName = "frmRegistration_NL";
        }

        /// <summary>
        /// InitializeComponent has to run first because setFonts and every text assignment below
        /// touch the controls it creates.
        /// </summary>
        public frmRegistration_NL(bool isClickedFromProtectNow = false)
        {
            InitializeComponent();
            setFonts();

            bIiClickedFromProtectNow = isClickedFromProtectNow;
            if (lblTitle != null)
            {
                lblTitle.Text = lang.cResourceManager.LoadString("NL_FREE_APP_TRIAL");
            }
            // The resource string is a format pattern whose {0} receives the product name.
            this.Text = string.Format(lang.cResourceManager.LoadString("CLB_KEYCODE_REGD"), cGlobal.GetProductName());
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            if (lblCopyright != null)
            {
                lblCopyright.Text = string.Concat(cGlobal.GetCopyrightInformation(), " ", string.Format(lang.cResourceManager.LoadString("NL_FREE_APP_TRIAL_USE_NOW"), cGlobal.GetProductName()));
            }
            if (lblHeading != null)
            {
                lblHeading.Text = lang.cResourceManager.LoadString("CLB_ACTIVATEPROTECTOR");
            }
            if (lblSubHeading != null)
            {
                lblSubHeading.Text = lang.cResourceManager.LoadString("NL_REGISTRATION_PROCESS");
            }
            if (lblMoneyBack != null)
            {
                lblMoneyBack.Text = lang.cResourceManager.LoadString("NL_LINK_LABEL_ALWAYS_CONNECTED");
            }
            if (btnActivate != null)
            {
                btnActivate.Text = lang.cResourceManager.LoadString("CLB_PURCHASE_ACTIVATE_BUTTON");
            }
            if (lnkPasteKey != null)
            {
                lnkPasteKey.Text = lang.cResourceManager.LoadString("CLB_NL_BUY_NOW");
            }
            if (lblKeyCode != null)
            {
                lblKeyCode.Text = lang.cResourceManager.LoadString("NL_LBL_KEYCODE_REQ_FOR");
            }
            if (lblEmail != null)
            {
                lblEmail.Text = lang.cResourceManager.LoadString("CLB_EMAIL_ADDRESS");
            }
            if (lnkPasteEmail != null)
            {
                lnkPasteEmail.Text = lang.cResourceManager.LoadString("NL_LBL_YOUR_NAME_REGD");
            }
            System.Windows.Forms.Form oOwnerForm = this;
            oUtility = new cUtility(oOwnerForm);
            InitLogger();
            // The dialog is hidden from the taskbar only while a live main form exists; otherwise
            // ShowInTaskbar keeps whatever InitializeComponent gave it.
            if (cGlobal.MainForm != null)
            {
                if (!cGlobal.MainForm.IsDisposed)
                {
                    this.ShowInTaskbar = false;
                }
            }

            oArmadilloHelper = new ElreTia.cArmadilloHelper();
            RestartApplication = false;
        }

        /// <summary>
        /// Runs the main constructor with false first, then records the parent whose tray menu
        /// DisableEnableFrom toggles.
        /// </summary>
        public frmRegistration_NL(ref Form ParentForm)
            : this(false)
        {
            oParentForm = ParentForm;
        }
        ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Assigns the default fonts first, then overrides title or subheading fonts and swaps the
        /// footer logo for some cultures. Any exception is swallowed, so a failure partway leaves
        /// the form with the fonts set up to that point.
        /// </summary>
        public void setFonts()
        {
            try
            {
                lblHeading.Font = cGlobal.AppFontMainBorderTitleBold;
                lblSubHeading.Font = cGlobal.gfntSegoeUI11;
                lblKeyCode.Font = cGlobal.AppFontNormalBold;
                txtKey.Font = cGlobal.AppFontMoreBiggerRegular;
                lblEmail.Font = cGlobal.AppFontNormalBold;
                txtEmail.Font = cGlobal.AppFontMoreBiggerRegular;
                lnkPasteEmail.Font = cGlobal.AppFontSmallRegular;
                lblTitle.Font = cGlobal.AppFontUKTitleSemiBold;
                btnActivate.SetButtonFont(cGlobal.AppFontMoreBiggerBold);
                lnkPasteKey.Font = cGlobal.AppFontSmallRegular;
                lblMoneyBack.Font = cGlobal.AppFontSmallRegular;
                # region localization string
                // With no current language settings, the default fonts above and the
                // moneyback_logo_48 image from InitializeComponent stay in place.
                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {

                    // Lowercased so that, for example, "pt-BR" becomes "pt-br" and matches the
                    // lowercase literals below.
                    string sCultureCode = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    if (sCultureCode != "en")
                    {
                        if (sCultureCode == "fr")
                        {
                            // French changes the subheading font only on a non-standard DPI; at
                            // standard DPI it keeps the default.
                            if (cGlobal.IsStandardDpi() == false)
                            {
                                lblSubHeading.Font = cGlobal.AppFont10pxRegular;
                            }
                        }
                        if (sCultureCode == "pt-br")
                        {
                            lblTitle.Font = cGlobal.AppFontMainBorderTitleBold;
                        }
                        if (sCultureCode == "ru")
                        {
                            lblTitle.Font = cGlobal.AppFontMoreBiggerBold;
                        }
                        if (sCultureCode == "th")
                        {
                            lblTitle.Font = cGlobal.AppFontBigBold;
                        }
                        if (sCultureCode == "zh-chs")
                        {
                            lblTitle.Font = cGlobal.AppFontMoreBigBold;
                        }
                        if (sCultureCode == "it")
                        {
                            lblTitle.Font = cGlobal.AppFontBigBold;
                        }
                        // This switch runs after the if chain, so for "da", "de" and "ja" its
                        // title font is the one that sticks. "it", "pt-br" and "ru" take their
                        // font from the chain above and only their logo from here. "th" and
                        // "zh-chs" get a font from the chain but no case here.
                        switch (sCultureCode)
                        {
                            case "da":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_danish;
                                lblTitle.Font = cGlobal.AppFont12pxSemibold;
                                break;
                            case "nl":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_nl;
                                break;
                            case "it":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_italian;
                                break;
                            case "fr":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_fr;
                                break;
                            case "de":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_german;
                                lblTitle.Font = cGlobal.AppFont14pxSemibold;
                                break;
                            case "nb-no":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_Norweign;
                                break;
                            case "pt-br":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_pt_br;
                                break;
                            case "ja":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_japanese;
                                lblTitle.Font = cGlobal.AppFont14pxSemibold;
                                break;
                            case "es":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_spanish;
                                break;
                            case "sv":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_swedish;
                                break;
                            case "fi":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_finnish;
                                break;
                            case "ru":
                                picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48_russian;
                                break;

                            // Cultures without a case keep the default footer logo set in
                            // InitializeComponent.
                            default:
                                break;
                        }
                    }
                }

                #endregion
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Builds a closed path of four 8-pixel corner arcs joined by edge lines and makes it the
        /// window region, which clips the form's corners. For a 400×300 form, the top-right arc
        /// sits in rectangle (392,0,8,8) and the bottom edge runs from x=390 back to x=8 at y=300.
        /// </summary>
        void SetRoundedRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath oPath = new System.Drawing.Drawing2D.GraphicsPath();
            oPath.StartFigure();
            oPath.AddArc(new Rectangle(0, 0, 8, 8), 180, 90);
            oPath.AddLine(35, 0, this.Width - 8, 0);
            oPath.AddArc(new Rectangle(this.Width - 8, 0, 8, 8), -90, 90);
            oPath.AddLine(this.Width, 10, this.Width, this.Height - 8);
            oPath.AddArc(new Rectangle(this.Width - 9, this.Height - 8, 8, 8), 1, 90);
            oPath.AddLine(this.Width - 10, this.Height, 8, this.Height);
            oPath.AddArc(new Rectangle(1, this.Height - 8, 8, 8), 90, 90);
            oPath.CloseFigure();
            this.Region = new Region(oPath);
            System.Drawing.SolidBrush whiteBrush = new System.Drawing.SolidBrush(Color.Black);
            System.Drawing.Pen alphaPixelsOnlyPen = new System.Drawing.Pen(whiteBrush, 4);
            alphaPixelsOnlyPen.Dispose();
            oPath.Dispose();
        }

        /// <summary>
        /// Setting DialogResult on a dialog shown with ShowDialog hides it and returns Abort to the
        /// caller, the same result btnCancel_Click gives.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }
        public bool IsEmailAddressValid(string sEmailAddress)
        {
            string sEmailRegex = @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
            return Regex.IsMatch(sEmailAddress, sEmailRegex);
        }
        /// <summary>
        /// Shared by btnActivate, btnRegister and Enter in txtKey. The checks run in order: empty
        /// email, malformed email, empty key, and only then the key lookup. Each failure shows one
        /// message and stops, and any exception is only logged.
        /// </summary>
        private void btnActivate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // bgwActivate_DoWork reads this field, so a fresh helper per click is the one the
                // started worker uses.
                oArmadilloHelper = new cArmadilloHelper();                

                // Both fields are trimmed, so text made only of spaces counts as empty.
                string strRegdName = System.Convert.ToString(txtEmail.Text).Trim();
                string strRegdKey = System.Convert.ToString(txtKey.Text).Trim();
                if (string.IsNullOrEmpty(strRegdName))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString("NL_VALIDATE_YOUR_NAME"), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

                }
                else
                {
                    if (IsEmailAddressValid(strRegdName))
                    {
                        
                        if (string.IsNullOrEmpty(strRegdKey))
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("NL_VALIDATE_YOUR_KEY_4TRIAL"), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                        else
                        {
                            // A false result leads to the free-trial path on this thread; true
                            // leads to online activation on the background worker.
                            bool isKeyInHistroy = oArmadilloHelper.IsValidKey(string.Empty, strRegdKey, false);
                            if (isKeyInHistroy == false)
                            {
                                // Refuses to reuse the key of an expired registration, compared
                                // case-insensitively, so a stored "AB-12" blocks a typed "ab-12".
                                if (cGlobal.cRegDetails.IsExpired == true && cGlobal.cRegDetails.Key.ToLower() == strRegdKey.ToLower())
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("NL_IS_ALREADY_UTILIZED_REGKEY"), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                }
                                else
                                {
                                    string sMsg = string.Empty;
                                    bool res = false;
                                    if ((false == string.IsNullOrEmpty(strRegdKey)) && IsEmailAddressValid(strRegdName))
                                    {

                                        // ValidateFreeKey returns success and fills sMsg with text
                                        // to show.
                                        res = AIP.FreeTrail.FreeAppTrialProtection.ValidateFreeKey(strRegdName, strRegdKey, out sMsg);
                                    }
                                    else
                                    {
                                        sMsg = lang.cResourceManager.LoadString("CLB_FILL_VALID_INFO_REGD");
                                        if (string.IsNullOrEmpty(strRegdKey))
                                        {
                                            sMsg = lang.cResourceManager.LoadString("NL_VALIDATE_YOUR_KEY");
                                        }
                                    }
                                    // On success the fixed activation message is shown only when
                                    // ValidateFreeKey also returned a non-empty sMsg; on failure
                                    // sMsg itself is shown. With success and an empty sMsg, no box
                                    // appears and RestartApplication stays false, yet the
                                    // registration is still recorded below.
                                    if (!string.IsNullOrEmpty(sMsg))
                                    {
                                        if (res == true)
                                        {
                                            this.UIThread(delegate
                                            {
                                                cMessageBox.Show(lang.cResourceManager.LoadString("NL_FREE_TRAIL_ACTIVATED"), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                                cGlobal.bRegistrationChanged = true;
                                            });
                                            RestartApplication = true;
                                        }
                                        else
                                        {
                                            cMessageBox.Show(sMsg, cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                                        }
                                    }
                                    // Stores the registered flag as 1 through SetFreeAppRegistered
                                    // before closing the form.
                                    if (res == true)
                                    {
                                        cGlobal.oSQLiteDB.SetFreeAppRegistered(1);
                                        this.Close();
                                    }
                                }
                            }
                            else
                            {
                                // Index 0 carries the name and index 1 the key, the order
                                // bgwActivate_DoWork unpacks. Calling RunWorkerAsync while the
                                // worker is busy throws InvalidOperationException, which the catch
                                // below logs; DisableEnableFrom disables the button and both text
                                // boxes while work runs.
                                bgwActivate.RunWorkerAsync(new string[] { strRegdName, strRegdKey });
                            }
                        }
                    }
                    else
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("NL_REGISTRATION_EMAIL_VALIDATE"), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the form name and exception message are logged; the user sees nothing.
                oLogger.WriteLog(string.Format("Error in {0}: Message:{1}", this.Name, ex.Message));
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }

        private void lblTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        /// <summary>
        /// Enter moves focus to the Activate button and runs the same handler as a click, passing
        /// the key arguments as plain EventArgs.
        /// </summary>
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnActivate.Focus();
                btnActivate_Click(sender, e);
            }
        }

        /// <summary>
        /// Attached to txtUserName in InitializeComponent; Enter there moves focus to the key box.
        /// </summary>
        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtKey.Focus();
            }
        }

        /// <summary>
        /// Writes an encrypted "Date:&lt;short date&gt;,&lt;days left&gt;" value under HKCU
        /// Software\&lt;company&gt;\&lt;product&gt;, using the value name as the password. It then
        /// sets a second value to 1. Nothing is written when the subkey does not exist, because
        /// both steps need OpenSubKey to return a key. Exceptions are logged with a fixed text.
        /// </summary>
        private void SaveTrialInfoToRegistry(ref cArmadilloHelper armH)
        {
            try
            {                
                string regkey = string.Format("Software\\{0}\\{1}", cGlobal.GetCompanyName(), cGlobal.GetProductName());
                string regentry = "BmnDmk8U";
                string strregval = string.Empty;

                ElreTia.cEncrypt enc = new ElreTia.cEncrypt();
                // ToShortDateString follows the current culture, so the plain text differs between
                // locales; with 5 days left it reads "Date:<short date>,5".
                enc.Data = string.Format("Date:{0},{1}", DateTime.Now.ToShortDateString(), (cGlobal.cRegDetails.DaysLeft).ToString());
                enc.Password = regentry;
                strregval = enc.Encrypt();

                Microsoft.Win32.RegistryKey k1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regkey);
                if (k1 != null)
                {
                    if (k1.GetValue(regentry) != null)
                    {
                        k1.SetValue(regentry, strregval);
                    }
                    else
                    {
                        Microsoft.Win32.RegistryKey k2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regkey);
                        if (k2 != null)
                        {
                            k2.SetValue(regentry, strregval);
                            k2.Close();
                        }
                        k2 = null;
                    }
                    k1.Close();
                }
                k1 = null;

                Microsoft.Win32.RegistryKey registryKeyMoneyBack = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regkey, true);
                if (registryKeyMoneyBack != null)
                {
                    // The second value is only updated when it already exists; this code never
                    // creates it.
                    if (registryKeyMoneyBack.GetValue("JNkU515") != null)
                    {
                        registryKeyMoneyBack.SetValue("JNkU515", 1);

                    }
                }
                registryKeyMoneyBack = null;
            }
            catch (System.Exception ex)
            {
                oLogger.WriteLog("Free trial key is expire", ex.Message);
            }
        }
        /// <summary>
        /// Draws the border through cGlobal.DrawFormBorder on each repaint.
        /// </summary>
        private void frmRegistration_NL_Paint(object sender, PaintEventArgs e)
        {
            cGlobal.DrawFormBorder(this, e);
        }
        private void txtUserName_Validating(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// The result of ValidateRequiredField is not used and e.Cancel is never set, so focus can
        /// always leave the key box.
        /// </summary>
        private void txtKey_Validating(object sender, CancelEventArgs e)
        {            
            ValidateRequiredField((TextBox)(sender), lang.cResourceManager.LoadString("CLB_INVALID_KEYCODE_REGD"));

        }
        /// <summary>
        /// Text made only of whitespace trims to "" and returns false. Non-empty text clears any
        /// error icon errorProvider shows for the box and returns true.
        /// </summary>
        private bool ValidateRequiredField(TextBox txtObj, string sMsgCode)
        {
            bool isValidationSucess = true;
            #region Required Validation
            string strTemp = txtObj.Text.Trim();
            if (string.IsNullOrEmpty(strTemp))
            {

                isValidationSucess = false;

            }
            else
            {
                errorProvider.SetError((Control)txtObj, string.Empty);                
            }
            #endregion



            return isValidationSucess;
        }

        #region did in many frm forms
        /// <summary>
        /// Setting Handled drops characters that cGlobal.IsInvalidKeyChar rejects before they reach
        /// the box. Text pasted through lnkPasteKey or lnkPasteEmail is assigned directly and does
        /// not pass through this filter.
        /// </summary>
        private void txtUserName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (cGlobal.IsInvalidKeyChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtKey_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (cGlobal.IsInvalidKeyChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion
        /// <summary>
        /// Puts initial focus on the Activate button; any exception from that is ignored.
        /// </summary>
        private void frmRegistration_NL_Load(object sender, System.EventArgs e)
        {
            if (cGlobal.MainForm != null)
            {

            }
            try
            {
                this.ActiveControl = btnActivate;
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// Runs on the worker thread. A result of 1 goes through IsKeyAllowedToRegister before the
        /// key is installed, and 0 installs directly. Any other result, or a failed install on the
        /// 0 path, only re-enables the inputs without a message. Each dialog and the Close call go
        /// through UIThread.
        /// </summary>
        private void bgwActivate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The handle is fetched through UIThread rather than read directly on the worker
                // thread; HourGlass and ActivateOnline both receive it.
                IntPtr hWnd = IntPtr.Zero;
                this.UIThread(delegate
                {
                    hWnd = this.Handle;
                });
                // The using block disposes HourGlass on every exit, including the early return
                // after success and thrown exceptions, so the wait cursor is turned off.
                using (HourGlass hourGlass = new HourGlass(ref hWnd))
                {
                    // Disables both text boxes, the button and the parent's tray item until one of
                    // the branches below re-enables them.
                    DisableEnableFrom(true);
                    int ipDays = 0, ipHours = 0;

                    string[] args = (string[])e.Argument;
                    string sUserName = args[0];
                    string sRegdKey = args[1];
                    cEnums.ACTIVATION_MESSAGES eActivationValue;
                    cEnums.eKeyActionToTake eActionToTake = cEnums.eKeyActionToTake.KEY_RESERVED;
                    int res = oArmadilloHelper.ActivateOnline(sRegdKey, hWnd, 33, cEnums.eVerificationTime.Register, out eActionToTake, out ipDays, out ipHours);

                    if (res == 1)
                    {
                        if (oArmadilloHelper.IsKeyAllowedToRegister(eActionToTake))
                        {
                            if (oArmadilloHelper.InstallKey(string.Empty, sRegdKey, true, false))
                            {
                                RestartApplication = true;
                                this.UIThread(delegate
                                {
                                    this.Close();
                                });
                                // Returning here skips DisableEnableFrom(false), so the inputs
                                // stay disabled while the form closes.
                                return;
                            }
                            else
                            {
                                this.UIThread(delegate
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("ERR_REGD_KEY_NOT_VALID"), cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);

                                });
                            }
                            DisableEnableFrom(false);
                        }
                        else
                        {
                            // Enum.Parse on the integer string yields the ACTIVATION_MESSAGES
                            // member with the same numeric value. When no member has that value,
                            // GetActivationMessege matches no case and returns an empty string.
                            eActivationValue = (cEnums.ACTIVATION_MESSAGES)Enum.Parse(typeof(cEnums.ACTIVATION_MESSAGES), ((int)eActionToTake).ToString()); // Stores the error msg enum value.
                            string sActivationMsg = GetActivationMessege(eActivationValue);

                            this.UIThread(delegate
                            {
                                cMessageBox.Show(sActivationMsg, cGlobal.DATABASE_DIR_APP_NAME, cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            });
                            DisableEnableFrom(false);
                        }
                    }
                    else
                    {
                        // Result 0 installs without the IsKeyAllowedToRegister check that result 1
                        // gets.
                        if ((res == 0) && oArmadilloHelper.InstallKey(string.Empty, sRegdKey, true, false))
                        {

                            RestartApplication = true;
                            this.UIThread(delegate
                            {
                                this.Close();
                            });
                        }
                        else
                        {

                            DisableEnableFrom(false);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the worker re-enables the inputs and is otherwise ignored.
                DisableEnableFrom(false);
            }
        }

        /// <summary>
        /// Returns the localized text for the given code. Unmatched values and
        /// KEY_HAS_NOT_BEEN_PURCHASED_DETAIL return an empty string, and exceptions are swallowed
        /// with the same result.
        /// </summary>
        public string GetActivationMessege(ElreTia.cEnums.ACTIVATION_MESSAGES oMsg)
        {
            string strMsg = string.Empty;
            string strMessege = string.Empty;
            bool showTimerInTitle = true;

            try
            {
                switch (oMsg)
                {                    
                    // Leaves the returned text empty, so bgwActivate_DoWork shows an empty message
                    // box for this code.
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_HAS_NOT_BEEN_PURCHASED_DETAIL:
                        {
                            strMsg = string.Empty;
                            showTimerInTitle = true;
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_INVALID_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_KEYCODE_NOT_ACTIVATE");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_NOT_PRE_PAID_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_PURCHSE_NOW_BUT_YET_NOT_USED");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_REDEEMED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MANR_KEYCODE_IS_REDEEME");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_CANCELED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_KEYCODE_IS_CANCELED");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_SALES_NOT_APPROVED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_MONEYBACK_NOT_APPROVED");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_NO_NUMBER_OF_REGISTRATIONS_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERROR_REG_KEY_VALIDATION_01");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_NUMBER_OF_FAILED_ACTIVATION_ATTEMPTS_EXCEEDED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_KEYCODE_EXCEEDED_NO_FAILED_ATTEMPTS");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_APP_NUMBER_MISMATCH_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_KEYCODE_MISMATCH_01");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_CONTRACT_HAS_EXPIRED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_CONTRACT_HAS_EXPIRED");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_IS_EXPIRED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_KEYCODE_IS_EXPIRED");
                            break;
                        }                    
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_LICENSE_HAS_BEEN_SUSPENDED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_LICENSE_HAS_SUSPENDED_01");
                            break;
                        }
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_LICENSE_MAX_DELETE_LIMIT_EXCEEDED_DETAIL:
                        {
                            strMessege = lang.cResourceManager.LoadString("ERR_MGR_MAX_DELETE_LIMIT_EXCEEDED");
                            break;
                        }                    
                    // KEY_RESERVED, the worker's initial action value, maps to a generic error
                    // string.
                    case ElreTia.cEnums.ACTIVATION_MESSAGES.KEY_RESERVED:
                        {
                            strMessege = lang.cResourceManager.LoadString("E_CLB_ERROR_MSG_CODE_101");
                            break;
                        }
                }

            }
            catch (System.Exception)
            {

            }

            return strMessege;
        }
        /// <summary>
        /// True disables the key box, email box and Activate button, and false re-enables them.
        /// When a parent is set, item index 1 of its tray context menu gets the opposite state.
        /// Exceptions are logged through cGlobal.Logger.
        /// </summary>
        public void DisableEnableFrom(bool bDisable)
        {
            try
            {
                if (oParentForm != null)
                {
                    this.oParentForm.UIThread(delegate
                    {
                        ((frmMains)this.oParentForm).contextMenuForSystray.Items[1].Enabled = !bDisable;
                    });
                }
                if (bDisable == true)
                {
                    this.UIThread(delegate
                    {
                        txtKey.Enabled = false;
                        txtEmail.Enabled = false;
                        btnActivate.Enabled = false;
                    });
                }
                else
                {
                    this.UIThread(delegate
                    {
                        txtKey.Enabled = true;
                        txtEmail.Enabled = true;
                        btnActivate.Enabled = true;
                    });
                }
            }
            catch (Exception ex3)
            {
                cGlobal.Logger.WriteLog(string.Format("Error in {0}: Message:{1}", this.Name, ex3.Message));
            }
        }
        private void lblSubHeading_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Clipboard.GetText returns an empty string when the clipboard holds no text, so clicking
        /// then clears the key box.
        /// </summary>
        private void lnkPasteKey_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            txtKey.Text =  System.Windows.Forms.Clipboard.GetText();
        }

        /// <summary>
        /// Hooked to Click rather than LinkClicked, unlike lnkPasteKey.
        /// </summary>
        private void lnkPasteEmail_Click(object sender, System.EventArgs e)
        {
            txtEmail.Text = System.Windows.Forms.Clipboard.GetText();
        }

        /// <summary>
        /// Shows the application-wide wait cursor from construction until Dispose. Because the
        /// state is static, disposing any instance turns the cursor off even while another instance
        /// is still alive.
        /// </summary>
        public class HourGlass : IDisposable
        {
            /// <summary>
            /// Shared by all instances; each handle-taking constructor overwrites it, and the
            /// parameterless constructor keeps the previous one.
            /// </summary>
            private static IntPtr hWndCursor = IntPtr.Zero;

            [DllImportAttribute("User32.dll")]
            private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

            public HourGlass()
            {
                Enabled = true;
            }

            public HourGlass(ref IntPtr Handle)
            {
                hWndCursor = Handle;
                Enabled = true;
            }

            public void Dispose()
            {
                Enabled = false;
            }

            public static bool Enabled
            {
                get
                {
                    return System.Windows.Forms.Application.UseWaitCursor;
                }
                set
                {
                    // Returning when the state is unchanged skips both the assignment and the
                    // message.
                    if (value == System.Windows.Forms.Application.UseWaitCursor)
                    {
                        return;
                    }
                    System.Windows.Forms.Application.UseWaitCursor = value;
                    // The message goes to the window stored by the last handle-taking constructor,
                    // or to IntPtr.Zero if none has run.
                    SendMessage(hWndCursor, 0x20, hWndCursor, (IntPtr)1);
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Owns errorProvider and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.cLabel lblTitle;
        private System.Windows.Forms.cButton btnClose;
        private System.Windows.Forms.cLabel lblKeyCode;
        private System.Windows.Forms.cMultiResButton btnRegister;
        private System.Windows.Forms.PictureBox picBorderLeft;
        private System.Windows.Forms.PictureBox picBorderRight;
        private System.Windows.Forms.cLabel lblHeading;
        private System.Windows.Forms.cLabel lblCopyright;
        private System.Windows.Forms.cButton btnCancel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel pnlEmail;
        private System.Windows.Forms.cTextBox txtKey;
        /// <summary>
        /// Sits in pnlEmail with the txtUserName handlers attached; btnActivate_Click reads
        /// txtEmail, not this box.
        /// </summary>
        private System.Windows.Forms.cTextBox txtUserName;
        private System.Windows.Forms.cLabel lblUserName;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFooter;
        private CustomPanel pnlHeader;
        /// <summary>
        /// Only DoWork is wired, so all follow-up on the UI happens inside DoWork through UIThread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwActivate;
        private System.Windows.Forms.PictureBox picMoneyBack;
        private System.Windows.Forms.cLabel lblMoneyBack;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.cLabel lblSubHeading;
        private System.Windows.Forms.PictureBox picGuarantee;
        private System.Windows.Forms.PictureBox picBorderTop;
        private System.Windows.Forms.LinkLabel lnkPasteKey;
        private System.Windows.Forms.LinkLabel lnkPasteEmail;
        private System.Windows.Forms.cTextBox txtEmail;
        private System.Windows.Forms.cLabel lblEmail;
        private System.Windows.Forms.cMultiResButton btnActivate;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each control, applies its layout and text from the form's resources, and wires
        /// handlers. btnRegister and btnActivate share btnActivate_Click, and txtUserName and
        /// txtKey get KeyDown, KeyPress and Validating, while txtEmail gets none.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegistration_NL));
            this.picBorderLeft = new System.Windows.Forms.PictureBox();
            this.picBorderRight = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlEmail = new System.Windows.Forms.Panel();
            this.lnkPasteEmail = new System.Windows.Forms.LinkLabel();
            this.txtEmail = new System.Windows.Forms.cTextBox();
            this.lblEmail = new System.Windows.Forms.cLabel();
            this.txtUserName = new System.Windows.Forms.cTextBox();
            this.lblUserName = new System.Windows.Forms.cLabel();
            this.lnkPasteKey = new System.Windows.Forms.LinkLabel();
            this.txtKey = new System.Windows.Forms.cTextBox();
            this.btnRegister = new System.Windows.Forms.cMultiResButton();
            this.lblKeyCode = new System.Windows.Forms.cLabel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnActivate = new System.Windows.Forms.cMultiResButton();
            this.pnlHeader = new CustomPanel();
            this.picGuarantee = new System.Windows.Forms.PictureBox();
            this.lblSubHeading = new System.Windows.Forms.cLabel();
            this.lblHeading = new System.Windows.Forms.cLabel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblMoneyBack = new System.Windows.Forms.cLabel();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.picMoneyBack = new System.Windows.Forms.PictureBox();
            this.bgwActivate = new System.ComponentModel.BackgroundWorker();
            this.picBorderTop = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.cButton();
            this.btnCancel = new System.Windows.Forms.cButton();
            this.lblTitle = new System.Windows.Forms.cLabel();
            this.lblCopyright = new System.Windows.Forms.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnActivate)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGuarantee)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMoneyBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // picBorderLeft
            // 
            this.picBorderLeft.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picBorderLeft, "picBorderLeft");
            this.picBorderLeft.Name = "picBorderLeft";
            this.picBorderLeft.TabStop = false;
            // 
            // picBorderRight
            // 
            this.picBorderRight.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picBorderRight, "picBorderRight");
            this.picBorderRight.Name = "picBorderRight";
            this.picBorderRight.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // pnlEmail
            // 
            this.pnlEmail.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.pnlEmail.Controls.Add(this.lnkPasteEmail);
            this.pnlEmail.Controls.Add(this.txtEmail);
            this.pnlEmail.Controls.Add(this.lblEmail);
            this.pnlEmail.Controls.Add(this.txtUserName);
            this.pnlEmail.Controls.Add(this.lblUserName);
            resources.ApplyResources(this.pnlEmail, "pnlEmail");
            this.pnlEmail.Name = "pnlEmail";
            // 
            // lnkPasteEmail
            // 
            this.lnkPasteEmail.AutoEllipsis = true;
            resources.ApplyResources(this.lnkPasteEmail, "lnkPasteEmail");
            this.lnkPasteEmail.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkPasteEmail.Name = "lnkPasteEmail";
            this.lnkPasteEmail.TabStop = true;
            this.lnkPasteEmail.Click += new System.EventHandler(this.lnkPasteEmail_Click);
            // 
            // txtEmail
            // 
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.ForeColor = System.Drawing.Color.Black;
            this.txtEmail.LangCode = "en";
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.WaterMark = CalsaDex.Properties.Resources.str2;
            this.txtEmail.WaterMarkActiveForeColor = System.Drawing.Color.Empty;
            this.txtEmail.WatermarkBanner = CalsaDex.Properties.Resources.str2;
            this.txtEmail.WaterMarkFont = null;
            this.txtEmail.WaterMarkForeColor = System.Drawing.Color.Empty;
            // 
            // lblEmail
            // 
            this.lblEmail.AlternateFont = null;
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.BackColor = System.Drawing.Color.Transparent;
            this.lblEmail.ForeColor = System.Drawing.Color.Black;
            this.lblEmail.MainFont = null;
            this.lblEmail.Name = "lblEmail";
            // 
            // txtUserName
            // 
            this.txtUserName.LangCode = "en";
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.WaterMark = CalsaDex.Properties.Resources.str2;
            this.txtUserName.WaterMarkActiveForeColor = System.Drawing.Color.Empty;
            this.txtUserName.WatermarkBanner = CalsaDex.Properties.Resources.str2;
            this.txtUserName.WaterMarkFont = null;
            this.txtUserName.WaterMarkForeColor = System.Drawing.Color.Empty;
            this.txtUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserName_KeyDown);
            this.txtUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserName_KeyPress);
            this.txtUserName.Validating += new System.ComponentModel.CancelEventHandler(this.txtUserName_Validating);
            // 
            // lblUserName
            // 
            this.lblUserName.AlternateFont = null;
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.MainFont = null;
            this.lblUserName.Name = "lblUserName";
            // 
            // lnkPasteKey
            // 
            resources.ApplyResources(this.lnkPasteKey, "lnkPasteKey");
            this.lnkPasteKey.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkPasteKey.Name = "lnkPasteKey";
            this.lnkPasteKey.TabStop = true;
            this.lnkPasteKey.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPasteKey_LinkClicked);
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.ForeColor = System.Drawing.Color.Black;
            this.txtKey.LangCode = "en";
            this.txtKey.Name = "txtKey";
            this.txtKey.WaterMark = CalsaDex.Properties.Resources.str2;
            this.txtKey.WaterMarkActiveForeColor = System.Drawing.Color.Empty;
            this.txtKey.WatermarkBanner = CalsaDex.Properties.Resources.str2;
            this.txtKey.WaterMarkFont = null;
            this.txtKey.WaterMarkForeColor = System.Drawing.Color.Empty;
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            this.txtKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKey_KeyPress);
            this.txtKey.Validating += new System.ComponentModel.CancelEventHandler(this.txtKey_Validating);
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.Transparent;
            this.btnRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegister.DecreaseFontSizeAccordingToContent = true;
            this.btnRegister.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRegister.DisabledFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegister.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnRegister.DisabledIcon = null;
            this.btnRegister.DownFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegister.DownForeColor = System.Drawing.Color.Black;
            this.btnRegister.DownIcon = null;
            this.btnRegister.DownShiftToBottom = 0;
            this.btnRegister.DownShiftToRight = 0;
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.ForeColor = System.Drawing.Color.Black;
            this.btnRegister.HoverFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegister.HoverForeColor = System.Drawing.Color.Black;
            this.btnRegister.HoverIcon = null;
            this.btnRegister.IconLeft = 0F;
            this.btnRegister.IconTop = 0F;
            this.btnRegister.ImageContainsDisableImage = false;
            this.btnRegister.LeftImage = CalsaDex.Properties.Resources.gray_btn_left;
            this.btnRegister.MiddleImage = CalsaDex.Properties.Resources.gray_btn_middle;
            this.btnRegister.MinimumFontSize = 7F;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.NormalFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRegister.NormalForeColor = System.Drawing.Color.Black;
            this.btnRegister.NormalIcon = null;
            this.btnRegister.RightImage = CalsaDex.Properties.Resources.gray_btn_right;
            this.btnRegister.TabStop = false;
            this.btnRegister.TextLeft = 0F;
            this.btnRegister.TextTop = 2F;
            this.btnRegister.ThreePartImage = true;
            this.btnRegister.UseIconLeft = false;
            this.btnRegister.UseIconTop = false;
            this.btnRegister.UseTextLeft = false;
            this.btnRegister.UseTextTop = false;
            this.btnRegister.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lblKeyCode
            // 
            this.lblKeyCode.AlternateFont = null;
            resources.ApplyResources(this.lblKeyCode, "lblKeyCode");
            this.lblKeyCode.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyCode.ForeColor = System.Drawing.Color.Black;
            this.lblKeyCode.MainFont = null;
            this.lblKeyCode.Name = "lblKeyCode";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Controls.Add(this.btnActivate);
            this.pnlMain.Controls.Add(this.lnkPasteKey);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Controls.Add(this.btnRegister);
            this.pnlMain.Controls.Add(this.pnlEmail);
            this.pnlMain.Controls.Add(this.lblKeyCode);
            this.pnlMain.Controls.Add(this.txtKey);
            this.pnlMain.Name = "pnlMain";
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.Color.Transparent;
            this.btnActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivate.DecreaseFontSizeAccordingToContent = true;
            this.btnActivate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnActivate.DisabledFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnActivate.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnActivate.DisabledIcon = null;
            this.btnActivate.DownFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnActivate.DownForeColor = System.Drawing.Color.White;
            this.btnActivate.DownIcon = null;
            this.btnActivate.DownShiftToBottom = 0;
            this.btnActivate.DownShiftToRight = 0;
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.ForeColor = System.Drawing.Color.White;
            this.btnActivate.HoverFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnActivate.HoverForeColor = System.Drawing.Color.White;
            this.btnActivate.HoverIcon = null;
            this.btnActivate.IconLeft = 12F;
            this.btnActivate.IconTop = 0F;
            this.btnActivate.ImageContainsDisableImage = false;
            this.btnActivate.LeftImage = CalsaDex.Properties.Resources.purchse_btn_left;
            this.btnActivate.MiddleImage = CalsaDex.Properties.Resources.purchse_btn_middle;
            this.btnActivate.MinimumFontSize = 7F;
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.NormalFont = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnActivate.NormalForeColor = System.Drawing.Color.White;
            this.btnActivate.NormalIcon = null;
            this.btnActivate.RightImage = CalsaDex.Properties.Resources.purchse_btn_right;
            this.btnActivate.TabStop = false;
            this.btnActivate.TextLeft = 26F;
            this.btnActivate.TextTop = 2F;
            this.btnActivate.ThreePartImage = true;
            this.btnActivate.UseIconLeft = false;
            this.btnActivate.UseIconTop = false;
            this.btnActivate.UseTextLeft = false;
            this.btnActivate.UseTextTop = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.pnlHeader.BackColor2 = System.Drawing.Color.Empty;
            this.pnlHeader.Controls.Add(this.picGuarantee);
            this.pnlHeader.Controls.Add(this.lblSubHeading);
            this.pnlHeader.Controls.Add(this.lblHeading);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // picGuarantee
            // 
            this.picGuarantee.BackgroundImage = CalsaDex.Properties.Resources._30daysguarenty;
            resources.ApplyResources(this.picGuarantee, "picGuarantee");
            this.picGuarantee.Name = "picGuarantee";
            this.picGuarantee.TabStop = false;
            // 
            // lblSubHeading
            // 
            this.lblSubHeading.AlternateFont = null;
            this.lblSubHeading.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSubHeading, "lblSubHeading");
            this.lblSubHeading.ForeColor = System.Drawing.Color.Black;
            this.lblSubHeading.MainFont = null;
            this.lblSubHeading.Name = "lblSubHeading";
            this.lblSubHeading.Click += new System.EventHandler(this.lblSubHeading_Click);
            // 
            // lblHeading
            // 
            this.lblHeading.AlternateFont = null;
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(235, 81, 0);
            this.lblHeading.MainFont = null;
            this.lblHeading.Name = "lblHeading";
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(26, 31, 44);
            this.pnlFooter.Controls.Add(this.lblMoneyBack);
            this.pnlFooter.Controls.Add(this.lblSeparator);
            this.pnlFooter.Controls.Add(this.picMoneyBack);
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.Name = "pnlFooter";
            // 
            // lblMoneyBack
            // 
            this.lblMoneyBack.AlternateFont = null;
            this.lblMoneyBack.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblMoneyBack, "lblMoneyBack");
            this.lblMoneyBack.ForeColor = System.Drawing.Color.FromArgb(166, 170, 181);
            this.lblMoneyBack.MainFont = null;
            this.lblMoneyBack.Name = "lblMoneyBack";
            // 
            // lblSeparator
            // 
            resources.ApplyResources(this.lblSeparator, "lblSeparator");
            this.lblSeparator.ForeColor = System.Drawing.Color.FromArgb(57, 58, 61);
            this.lblSeparator.Name = "lblSeparator";
            // 
            // picMoneyBack
            // 
            this.picMoneyBack.Image = CalsaDex.Properties.Resources.moneyback_logo_48;
            resources.ApplyResources(this.picMoneyBack, "picMoneyBack");
            this.picMoneyBack.Name = "picMoneyBack";
            this.picMoneyBack.TabStop = false;
            // 
            // bgwActivate
            // 
            this.bgwActivate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwActivate_DoWork);
            // 
            // picBorderTop
            // 
            this.picBorderTop.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.picBorderTop, "picBorderTop");
            this.picBorderTop.Name = "picBorderTop";
            this.picBorderTop.TabStop = false;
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
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = CalsaDex.Properties.Resources.close_btn;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DecreaseFontSizeAccordingToContent = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisabledFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.DisabledForeColor = System.Drawing.Color.FromArgb(160, 160, 160);
            this.btnCancel.DisabledIcon = null;
            this.btnCancel.DisabledImage = CalsaDex.Properties.Resources.btn_bigblue_dis;
            this.btnCancel.DownFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.DownForeColor = System.Drawing.Color.Black;
            this.btnCancel.DownIcon = null;
            this.btnCancel.DownImage = CalsaDex.Properties.Resources.btn_gray_d;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.HoverFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.HoverForeColor = System.Drawing.Color.Black;
            this.btnCancel.HoverIcon = null;
            this.btnCancel.HoverImage = CalsaDex.Properties.Resources.btn_gray_h;
            this.btnCancel.IconLeft = 0F;
            this.btnCancel.IconTop = 0F;
            this.btnCancel.MinimumFontSize = 7F;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalFont = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.NormalForeColor = System.Drawing.Color.Black;
            this.btnCancel.NormalIcon = null;
            this.btnCancel.NormalImage = CalsaDex.Properties.Resources.btn_gray_n;
            this.btnCancel.TabStop = false;
            this.btnCancel.TextLeft = 0F;
            this.btnCancel.TextTop = 0F;
            this.btnCancel.UseIconLeft = false;
            this.btnCancel.UseIconTop = false;
            this.btnCancel.UseTextLeft = false;
            this.btnCancel.UseTextTop = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AlternateFont = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.MainFont = null;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // lblCopyright
            // 
            this.lblCopyright.AlternateFont = null;
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.ForeColor = System.Drawing.Color.FromArgb(72, 81, 90);
            this.lblCopyright.MainFont = null;
            this.lblCopyright.Name = "lblCopyright";
            // 
            // frmRegistration_NL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.picBorderTop);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.picBorderLeft);
            this.Controls.Add(this.picBorderRight);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmRegistration_NL";
            this.Load += new System.EventHandler(this.frmRegistration_NL_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmRegistration_NL_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.picBorderLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlEmail.ResumeLayout(false);
            this.pnlEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnActivate)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGuarantee)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMoneyBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorderTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
