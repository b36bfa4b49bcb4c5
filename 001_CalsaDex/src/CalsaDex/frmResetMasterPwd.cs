/*
 * Runs a borderless modal dialog that checks the existing master password, sets a first one,
 * resets it, or, after a failed check, sends a forgot-password request for the e-mail address
 * stored in cPersonalInformationVault. The parameterless constructor picks a mode from
 * eFormDislpayType according to whether cMasterPwd already holds a password, and ArrangeLayout
 * shows, hides, moves and resizes the panels for that mode. btnOk_Click then branches on the same
 * mode and, on success, ends in ValidateVault, which copies the accepted text into
 * cGlobal.sMasterPassword and closes with DialogResult.OK, while cancel and close end with
 * DialogResult.Abort. The rest of the form edits personal-information records in dgvVault,
 * checking each row by category before SaveVault stores it, but that panel is filled only when
 * showVault is true.
 */
using System;
using ElreTia;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalsaDex
{
    /// <summary>
    /// Has no system border: frmResetMasterPwd_Paint draws the frame and SetFormRegion clips the
    /// corners. The fields below hold the current mode, the layout step and the validation flags
    /// that the handlers read and change in turn, so most methods depend on which ones ran before
    /// them.
    /// </summary>
    public class frmResetMasterPwd : Form
    {
        /// <summary>
        /// Win32 codes for a non-client left-button press on the caption area, the pair commonly
        /// sent with SendMessage after ReleaseCapture so that a window without a border can be
        /// dragged by a panel.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// One cMasterPwd instance serves every path: ValidatePassword for checking, SetPassword
        /// for storing, IsMasterPasswordSet for choosing the first mode and getOriginalPassword for
        /// the forgot-password request.
        /// </summary>
        private ElreTia.cMasterPwd masterPwd = new ElreTia.cMasterPwd();
        private ToolTip toolTip = new ToolTip();
        private bool bSetNewPassword = false;
        /// <summary>
        /// Mirrors chkSkipVault.Checked. ValidateVault reads it to decide between confirming a skip
        /// and saving the vault, and cmbVault_Validating reads it to leave the vault name
        /// unchecked.
        /// </summary>
        private bool skipVault = false;
        /// <summary>
        /// Starts true, but both constructors overwrite it with PromptForVault(), which returns
        /// false, and the parameterless one also forces it false when cGlobal.SkipVaultPrompt is
        /// set. ArrangeLayout fills the vault panel when it is true and shrinks the form by the
        /// panel's height when it is false.
        /// </summary>
        private bool showVault = true;
        /// <summary>
        /// Records the last layout step ArrangeLayout applied: 3 after the normal-password layout,
        /// 1 after set-new, 2 after a reset reached from any other state, and 0 after the reset
        /// layout has grown the form back from state 3. The final shrink in ArrangeLayout runs for
        /// every value except 0, so the grown reset layout is not cut again.
        /// </summary>
        private int layoutState = 0;
        /// <summary>
        /// Vault methods log through this instance, while the other handlers use cGlobal.Logger.
        /// </summary>
        private ElreTia.cLogger logger = new ElreTia.cLogger();
        /// <summary>
        /// Current mode. btnOk_Click branches on it, and ArrangeLayout, ValidateMasterPassword,
        /// ValidateEmailandSendPassword and lnkResetPassword_LinkClicked change it.
        /// </summary>
        private eFormDislpayType displayType = eFormDislpayType.NormalPassoword;
        /// <summary>
        /// Replaced with a fresh instance by every LoadVaults call. SaveVault creates one if it is
        /// still null, and LoadVaultDetails reads its tables, so LoadVaults must run before
        /// LoadVaultDetails.
        /// </summary>
        private ElreTia.cPersonalInformationVault vault;
        /// <summary>
        /// One-shot flag. dgvVault_Leave sets it after running the row check itself, and
        /// dgvVault_RowValidating clears it and returns at once, so the grid's own RowValidating
        /// that follows the focus change does not check the same row a second time.
        /// </summary>
        private bool skipRowValidation = false;
        /// <summary>
        /// Receives, by ref, the answer from the OK/Cancel prompts shown by the category
        /// validators. It stays None until one of them runs. Cancel means the user chose to drop
        /// the value, which dgvVault_RowValidating does by clearing column 3.
        /// </summary>
        private DialogResult validationResult = DialogResult.None;
        private IContainer components = null;

        private cMultiResButton btnCancel;
        private cLabel lblCopyright;
        private cTextBox txtPassword;
        private cButton btnClose;
        private cLabel lblPassword;
        private cLabel lblDescription;
        private cMultiResButton btnOk;
        private PictureBox picSeparator;
        private PictureBox picBorderLeft;
        private PictureBox picBorderRight;
        private cLabel lblProductName;
        private CustomPanel pnlButtons;
        private cTextBox txtNewPassword;
        private cLabel lblConfirmPassword;
        private cLabel lblNewPassword;
        private ErrorProvider errorProvider;
        private Panel pnlTitle;
        private Panel pnlNewPassword;
        private Panel pnlPassword;
        private CustomPanel pnlVault;
        private cLabel lblVaultInfo;
        private cCheckBox chkMask;
        private cLabel lblMask;
        private PictureBox picVault;
        private DataGridView dgvVault;
        private cCheckBox chkSkipVault;
        private PictureBox picVaultSeparator;
        private cComboBox cmbVault;
        private cButton btnDelete;
        private PictureBox picVaultIcon;
        private cLabel lblVaultName;
        private CustomPanel pnlBottom;
        private CustomPanel pnlMain;
        private cLinkLabel lnkResetPassword;
        private PictureBox picBorderBottom;
        private cTextBox txtConfirmPassword;
        private Label lblPasswordHint;
        private Label lblTitle;
        private PictureBox picIcon;

        /// <summary>
        /// Win32 SendMessage. Together with ReleaseCapture and the two constants above it forms the
        /// usual pattern for forwarding a mouse press to the window as a caption press.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Entry used when the dialog should decide for itself whether to ask for the existing
        /// password or for a new one. The whole body sits in a try block, so a failure is logged
        /// and the caller still gets the form in whatever state it reached.
        /// </summary>
        public frmResetMasterPwd()
        {
            try
            {
                // Must run first, because every later step reads or writes controls that it
                // creates.
                InitializeComponent();
                // Text is loaded before setFonts, and ArrangeLayout later overwrites lblPassword,
                // lblPasswordHint and btnOk.Text for the chosen mode, so the values set here for
                // those three controls are only defaults.
                LoadLanguageStrings();
                setFonts();
                lblProductName.Text = ElreTia.cGlobal.GetProductName();
                lblTitle.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118748979));
                lblCopyright.Text = string.Concat(ElreTia.cGlobal.GetCopyrightInformation(), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -970196792), string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751859315)), ElreTia.cGlobal.GetProductName()));
                // PromptForVault returns false, so the vault panel is hidden unless that method
                // changes. The SkipVaultPrompt check below can only turn it off, never on.
                showVault = PromptForVault();
                if (ElreTia.cGlobal.SkipVaultPrompt)
                {
                    showVault = false;
                }
                // A stored password leads to the check-existing layout; otherwise the user must
                // first create one, and ArrangeLayout puts pnlNewPassword where pnlPassword was.
                if (masterPwd.IsMasterPasswordSet())
                {
                    displayType = eFormDislpayType.NormalPassoword;
                }
                else
                {
                    displayType = eFormDislpayType.SetNewPassword;
                }
                // Must come after displayType and showVault are final, because it branches on both
                // and also sets layoutState, which a later reset layout depends on.
                ArrangeLayout();
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1265739397), ex.Message);
            }
        }

        /// <summary>
        /// Builds the controls and decides vault visibility, but unlike the parameterless
        /// constructor it loads no language strings or fonts, sets no title text, chooses no mode
        /// and arranges no layout, so the designer values stay in place and displayType keeps its
        /// NormalPassoword default.
        /// </summary>
        public frmResetMasterPwd(bool bSetNew)
        {
            try
            {
                bSetNewPassword = bSetNew;
                InitializeComponent();
                showVault = PromptForVault();
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546695328), ex.Message);
            }
        }

        /// <summary>
        /// Fills every caption from lang.cResourceManager. One exception aborts the remaining
        /// assignments, which then keep their designer text, and is logged.
        /// </summary>
        private void LoadLanguageStrings()
        {
            try
            {
                lnkResetPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75879107));
                lblPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364747898));
                btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148671592));
                btnCancel.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223758276));
                lblPasswordHint.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198850739));
                lblNewPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786301159));
                lblConfirmPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495188563));
                btnDelete.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017162296));
                chkMask.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156676972));
                lblVaultName.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735302258));
                lblMask.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1395029752));
                lblVaultInfo.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2120049666));
                lblDescription.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495342373));
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103373241), ex.Message);
            }
        }

        /// <summary>
        /// Applies the shared cGlobal fonts. The empty catch means a missing font leaves the
        /// remaining controls on their designer fonts without any log entry.
        /// </summary>
        public void setFonts()
        {
            try
            {
                btnCancel.SetButtonFont(ElreTia.cGlobal.AppFontBoldBig);
                btnOk.SetButtonFont(ElreTia.cGlobal.AppFontBoldBig);
                lblNewPassword.Font = ElreTia.cGlobal.AppFontBigBold;
                lblCopyright.Font = ElreTia.cGlobal.AppFontNormalRegular;
                lblPasswordHint.Font = ElreTia.cGlobal.AppFontBigRegular;
                lblDescription.Font = ElreTia.cGlobal.AppFontBigRegular;
                lblConfirmPassword.Font = ElreTia.cGlobal.AppFontBigBold;
                lblPassword.Font = ElreTia.cGlobal.AppFontMainBorderTitleBold;
                lblTitle.Font = ElreTia.cGlobal.AppFontMoreBigRegular;
                lnkResetPassword.Font = ElreTia.cGlobal.AppFontBigRegular;
                // In a non-English UI the title moves down by 2 pixels and the reset link takes
                // the smaller normal font.
                if (!ElreTia.cGlobal.IsEnglishUI())
                {
                    lblTitle.Location = new Point(lblTitle.Location.X, lblTitle.Location.Y + 2);
                    lnkResetPassword.Font = ElreTia.cGlobal.AppFontNormalRegular;
                }
                // This second assignment replaces the AppFontBigRegular set a few lines above, so
                // the hint always ends up in the small font.
                lblPasswordHint.Font = ElreTia.cGlobal.AppFontSmallRegular;
                txtPassword.Font = ElreTia.cGlobal.AppFontBigRegular;
                txtNewPassword.Font = ElreTia.cGlobal.AppFontBigRegular;
                txtConfirmPassword.Font = ElreTia.cGlobal.AppFontBigRegular;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a region with clipped corners for the borderless window: 3-pixel diagonals at the
        /// two top corners and 4-pixel diagonals at the two bottom corners. For a form 600 by 400,
        /// the top edge runs from x=3 to x=597 and the bottom edge from x=4 to x=596 at y=400. It
        /// must be called again after any size change, as ValidateMasterPassword does after
        /// ArrangeLayout.
        /// </summary>
        private void SetFormRegion()
        {
            try
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.StartFigure();
                path.AddLine(0, 3, 3, 0);
                path.AddLine(3, 0, Width - 3, 0);
                path.AddLine(Width - 3, 0, Width, 3);
                path.AddLine(Width, 3, Width, Height - 4);
                path.AddLine(Width, Height - 4, Width - 4, Height);
                path.AddLine(Width - 4, Height, 4, Height);
                path.AddLine(4, Height, 0, Height - 4);
                path.AddLine(0, Height - 4, 0, 3);
                path.CloseFigure();
                Region = new Region(path);
                path.Dispose();
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853502672), ex.Message);
            }
        }

        /// <summary>
        /// Checks txtPassword against the stored master password and returns true only when
        /// cMasterPwd reports both isValid and isRecovered. When both flags are false the user may
        /// switch to the forgot-password mode; when exactly one is true the form switches to the
        /// reset layout. Each false outcome leaves the dialog open for another OK click.
        /// </summary>
        public bool ValidateMasterPassword()
        {
            bool result = false;
            try
            {
                bool isValid = false;
                bool isRecovered = false;
                // The input is trimmed, so leading or trailing spaces typed by the user never take
                // part in the comparison.
                masterPwd.ValidatePassword(txtPassword.Text.Trim(), out isValid, out isRecovered);
                if (!isValid && !isRecovered)
                {
                    // A Yes answer turns the same text box into a plain, cleared field: in
                    // ForgotPassword mode the next OK click makes ValidateEmailandSendPassword
                    // read it as the e-mail address.
                    DialogResult answer = cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119005528)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, this);
                    if (answer == DialogResult.Yes)
                    {
                        lblPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90014327));
                        lblPasswordHint.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1248857304 ^ 537532375 ^ 1786505685));
                        // Cancel and the reset link are hidden, so from here the dialog can be
                        // left only through OK or the close button.
                        lnkResetPassword.Enabled = false;
                        lnkResetPassword.Visible = false;
                        btnCancel.Enabled = false;
                        btnCancel.Visible = false;
                        txtPassword.UseSystemPasswordChar = false;
                        txtPassword.Text = "";
                        btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002345867));
                        // For a language abbreviation that differs from the first looked-up value
                        // and equals the second, btnOk is widened to 381 by 35 at (150, 17),
                        // taking the room of the hidden Cancel button.
                        if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                        {
                            string language = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                            if (language != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964324155))
                            {
                                if (language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 522064013))
                                {
                                    btnOk.Size = new Size(381, 35);
                                    btnOk.Location = new Point(150, 17);
                                }
                            }
                        }
                        // Only the mode changes here; ArrangeLayout is not called, so the panels
                        // keep the normal layout.
                        displayType = eFormDislpayType.ForgotPassword;
                    }
                    result = false;
                }
                else if (isValid && isRecovered)
                {
                    // This is the only path that returns true, and it leads btnOk_Click into
                    // ValidateVault(false).
                    result = true;
                }
                else
                {
                    // The product name fills the message template, then the form switches to
                    // ResetNewPassword, ArrangeLayout grows it back by 70 pixels from layout state
                    // 3, and the region is rebuilt for the new height.
                    cMessageBox.Show(string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190895630)), ElreTia.cGlobal.GetProductName()), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    displayType = eFormDislpayType.ResetNewPassword;
                    ArrangeLayout();
                    SetFormRegion();
                    result = false;
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 199200875), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Handles OK in ForgotPassword mode. It returns true only after a forgot-password request
        /// has been passed to AIPClient.ForgotPassword, which requires the typed address to equal
        /// the one Fetch returns and an internet connection. Every other outcome shows a message
        /// and returns false so that the dialog stays open.
        /// </summary>
        public bool ValidateEmailandSendPassword()
        {
            bool result = false;
            try
            {
                // Re-applies the forgot-password captions and hides Cancel and the reset link, the
                // same changes ValidateMasterPassword makes on its Yes path.
                displayType = eFormDislpayType.ForgotPassword;
                string email = string.Empty;
                lblPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129144974));
                lnkResetPassword.Enabled = false;
                lnkResetPassword.Visible = false;
                btnCancel.Enabled = false;
                btnCancel.Visible = false;
                txtPassword.UseSystemPasswordChar = false;
                btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198834171));
                // The address is compared exactly as typed, with no trimming and no case folding,
                // so a trailing space or a different letter case makes it fail the match below.
                email = txtPassword.Text.ToString();
                int storedId;
                string storedEmail;
                ElreTia.cPersonalInformationVault.Fetch(out storedId, out storedEmail);
                // storedEmail comes from the first Fetch call and is the address placed into the
                // forgot-password request.
                if (email == storedEmail)
                {
                    if (ElreTia.cWin32APIs.IsInternetConnected())
                    {
                        int vaultId;
                        string vaultEmail;
                        // Fetch is called again; its return value is kept as a flag telling
                        // whether the e-mail address has already been sent, and while that flag is
                        // false and the address is not empty, the address is registered first.
                        bool alreadySent = ElreTia.cPersonalInformationVault.Fetch(out vaultId, out vaultEmail);
                        if (!alreadySent && vaultEmail.Length != 0)
                        {
                            frmPersonalInformationWizard.CallService callService = new frmPersonalInformationWizard.CallService(saveDataToTheService);
                            // The flag is set in memory and stored through UpdateFlag before the
                            // registration call starts, so a later request takes the shorter
                            // branch even if registration fails in the background.
                            ElreTia.cPersonalInformationVault.IsEmailSentToServer = true;
                            ElreTia.cPersonalInformationVault.UpdateFlag(vaultId, true);
                            AIPRegistration.cUser user = new AIPRegistration.cUser();
                            user.Email = vaultEmail;
                            // The device description has three lines: the OS name, then the
                            // edition and the version string, each behind a looked-up label.
                            StringBuilder device = new StringBuilder(string.Empty);
                            device.AppendLine(JCS.cOSVersionInfo.Name);
                            device.AppendLine(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589866672) + JCS.cOSVersionInfo.Edition);
                            device.AppendLine(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90148947) + JCS.cOSVersionInfo.VersionString);
                            user.Device = device.ToString();
                            // BeginInvoke runs saveDataToTheService on a thread-pool thread with
                            // no callback, and EndInvoke is never called. That method catches and
                            // logs its own exceptions, so a registration failure never reaches
                            // this dialog.
                            callService.BeginInvoke(user, null, null);
                            // Blocks the UI thread for one second between starting the
                            // registration call and sending the forgot-password request.
                            Thread.Sleep(1000);
                            AIPRegistration.cUserDetails details = new AIPRegistration.cUserDetails();
                            details.Email = storedEmail;
                            // The request carries the stored address and the value returned by
                            // masterPwd.getOriginalPassword().
                            details.Password = masterPwd.getOriginalPassword();
                            AIPRegistration.AIPClient client = new AIPRegistration.AIPClient();
                            client.ForgotPassword(details);
                            result = true;
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163802370)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                        else
                        {
                            // Taken when the address was already sent, or when the second Fetch
                            // gave an empty address: only the forgot-password request is made,
                            // followed by a different confirmation message.
                            AIPRegistration.cUserDetails details = new AIPRegistration.cUserDetails();
                            details.Email = storedEmail;
                            details.Password = masterPwd.getOriginalPassword();
                            AIPRegistration.AIPClient client = new AIPRegistration.AIPClient();
                            client.ForgotPassword(details);
                            result = true;
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119018564)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                    }
                    else
                    {
                        // The addresses match but the machine is offline: a message is shown and
                        // false is returned, so the user can retry from the same screen.
                        cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056029187)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    }
                }
                else if (email == string.Empty)
                {
                    // Reached only when the input differs from the stored address and is itself
                    // empty. The OK/Cancel answer is not read, so both buttons simply return to
                    // the dialog.
                    cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291375099)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
                else
                {
                    // Any other mismatch shows a different prompt; as above, its answer is not
                    // used.
                    cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918947436)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1915166476 ^ 1914913566), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Static target of the CallService delegate. It registers the user through
        /// AIPClient.RegisterUser and logs any exception instead of throwing, which matters because
        /// it runs on a background thread that nobody waits for.
        /// </summary>
        public static void saveDataToTheService(AIPRegistration.cUser cUserDetail)
        {
            try
            {
                AIPRegistration.AIPClient client = new AIPRegistration.AIPClient();
                client.RegisterUser(cUserDetail);
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24273129), ex.Message);
            }
        }

        /// <summary>
        /// Runs after the constructor has arranged the layout, so SetToolTips sees the final btnOk
        /// caption when it picks a tooltip.
        /// </summary>
        private void frmResetMasterPwd_Load(object sender, EventArgs e)
        {
            try
            {
                ActiveControl = txtPassword;
                SetToolTips();
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143651572), ex.Message);
            }
        }

        /// <summary>
        /// Shows the panels for the current displayType and resizes the form to match, then fills
        /// or removes the vault area and centres the dialog on its parent. The sizes are relative
        /// to the current ones, so the result depends on layoutState from the previous call. For
        /// example, with a 500-pixel form and a 200-pixel pnlVault, the normal layout ends at
        /// 500-200-70=230, and a later reset from state 3 adds 70 back to reach 300 without
        /// shrinking again.
        /// </summary>
        private void ArrangeLayout()
        {
            try
            {
                // Default amount removed together with the vault panel height at the end; each
                // branch below may replace it.
                int offset = 30;
                // Generic captions that every mode starts from; the NormalPassoword branch
                // replaces both.
                lblPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627842057));
                lblPasswordHint.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103133677));
                if (displayType == eFormDislpayType.NormalPassoword)
                {
                    lblPassword.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121605284));
                    lblPasswordHint.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75529375));
                    pnlPassword.Visible = true;
                    pnlNewPassword.Visible = false;
                    btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140768722));
                    // Normal mode hides pnlVault, moves it up 70 pixels and shortens pnlMain by
                    // 70, and records state 3 so that a later reset knows to put those 70 pixels
                    // back.
                    offset = 70;
                    Size = new Size(Width, Height);
                    pnlVault.Location = new Point(pnlVault.Location.X, pnlVault.Location.Y - offset);
                    pnlVault.Visible = false;
                    pnlMain.Size = new Size(pnlMain.Width, pnlMain.Height - offset);
                    layoutState = 3;
                }
                else if (displayType == eFormDislpayType.SetNewPassword)
                {
                    // Set-new mode reuses the slot of the hidden pnlPassword; offset stays 30, so
                    // without the vault panel the form loses its height plus 30.
                    pnlPassword.Visible = false;
                    pnlNewPassword.Visible = true;
                    pnlNewPassword.Location = pnlPassword.Location;
                    btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 357999891));
                    layoutState = 1;
                }
                else if (displayType == eFormDislpayType.ResetNewPassword)
                {
                    // Reset mode shows both password panels and hides the link; how much space it
                    // takes depends on the layout state reached before.
                    lblTitle.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964348737));
                    pnlPassword.Visible = true;
                    pnlNewPassword.Visible = true;
                    btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276371066));
                    lnkResetPassword.Visible = false;
                    // Coming from the normal layout, the form, the bottom panel, both side
                    // borders, the vault panel and pnlMain all grow or move by the 70 pixels
                    // removed earlier, and state 0 prevents the closing shrink.
                    if (layoutState == 3)
                    {
                        offset = 70;
                        Size = new Size(Width, Height + offset);
                        pnlBottom.Location = new Point(pnlBottom.Location.X, pnlBottom.Location.Y + offset);
                        picBorderRight.Size = new Size(picBorderRight.Width, picBorderRight.Height + offset);
                        picBorderLeft.Size = new Size(picBorderLeft.Width, picBorderLeft.Height + offset);
                        pnlVault.Location = new Point(pnlVault.Location.X, pnlVault.Location.Y + offset);
                        pnlMain.Size = new Size(pnlMain.Width, pnlMain.Height + offset);
                        layoutState = 0;
                        // Rotates the three captions: lblPassword takes the new-password text,
                        // lblNewPassword the confirm text, and lblConfirmPassword the old top
                        // caption. This matches btnOk_Click in reset mode, which checks
                        // txtNewPassword against the stored password and requires txtPassword and
                        // txtConfirmPassword to match.
                        string text = lblPassword.Text;
                        lblPassword.Text = lblNewPassword.Text;
                        lblNewPassword.Text = lblConfirmPassword.Text;
                        lblConfirmPassword.Text = text;
                        // Focus goes to the box that now holds the current password, and any error
                        // icon left on txtPassword by an earlier empty check is cleared.
                        txtNewPassword.Focus();
                        errorProvider.SetError(txtPassword, string.Empty);
                    }
                    else
                    {
                        // From any other state, nothing is grown and the closing shrink uses an
                        // offset of 20.
                        layoutState = 2;
                    }
                    offset = 20;
                }
                // With the vault shown, the grid and the list of vaults are loaded and the form
                // keeps its height. Otherwise the vault panel's height plus offset is removed from
                // the form, the bottom panel and both borders, unless layoutState is 0.
                if (showVault)
                {
                    frmPersonalInformation();
                }
                else if (layoutState != 0)
                {
                    Size = new Size(Width, Height - pnlVault.Height - offset);
                    pnlBottom.Location = new Point(pnlBottom.Location.X, pnlBottom.Location.Y - pnlVault.Height - offset);
                    picBorderRight.Size = new Size(picBorderRight.Width, picBorderRight.Height - pnlVault.Height - offset);
                    picBorderLeft.Size = new Size(picBorderLeft.Width, picBorderLeft.Height - pnlVault.Height - offset);
                }
                // Centring comes last, after the height change, so the dialog is centred at its
                // final size.
                CenterToParent();
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1265737831), ex.Message);
            }
        }

        /// <summary>
        /// Single OK handler for all four modes; it is also called directly for the Enter key in
        /// txtConfirmPassword and cmbVault. Checks that fail leave the dialog open with an error
        /// icon or a message, and each success path ends in ValidateVault or a close.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // A successful request closes the dialog and sets DialogResult to Abort. On
                // failure the mode stays ForgotPassword, so the user can correct the address and
                // click again.
                if (displayType == eFormDislpayType.ForgotPassword)
                {
                    if (ValidateEmailandSendPassword())
                    {
                        Close();
                        DialogResult = DialogResult.Abort;
                    }
                }
                // The empty-field check runs before the password check, so an empty box only shows
                // the error icon and never reaches cMasterPwd.
                if (displayType == eFormDislpayType.NormalPassoword)
                {
                    if (ValidateTextBox(txtPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 801041244))))
                    {
                        if (ValidateMasterPassword())
                        {
                            ValidateVault(false);
                        }
                    }
                }
                else if (displayType == eFormDislpayType.SetNewPassword)
                {
                    // Both boxes must be non-empty; && stops at the first empty one, so at most
                    // one error icon is set per click.
                    if (ValidateTextBox(txtNewPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103221806)))
                        && ValidateTextBox(txtConfirmPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653080390))))
                    {
                        // Raw text is compared here, but SetPassword receives the trimmed text, so
                        // "abc " and "abc" count as different here while only "abc" is stored.
                        if (txtNewPassword.Text != txtConfirmPassword.Text)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2113434697 ^ 2113555550)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            return;
                        }
                        // ValidateVault(true) also shows the password-set confirmation before
                        // closing.
                        if (masterPwd.SetPassword(txtNewPassword.Text.Trim()))
                        {
                            ValidateVault(true);
                        }
                        else
                        {
                            // If storing the password fails, the dialog still closes with
                            // DialogResult.OK but sets cGlobal.isTrialVersion, so callers must
                            // check that flag as well as the result.
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41046068)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            ElreTia.cGlobal.isTrialVersion = true;
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }
                else if (displayType == eFormDislpayType.ResetNewPassword)
                {
                    // In reset mode all three boxes must be filled; they are checked in the order
                    // new, confirm and then current, and the first empty one stops the chain.
                    if (ValidateTextBox(txtNewPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957018146)))
                        && ValidateTextBox(txtConfirmPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521691820)))
                        && ValidateTextBox(txtPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714326329))))
                    {
                        // After the label rotation in ArrangeLayout, txtPassword and
                        // txtConfirmPassword hold the new password typed twice; this message is
                        // shown with Owner rather than this as its parent.
                        if (txtConfirmPassword.Text != txtPassword.Text)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126703557)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, Owner);
                            return;
                        }
                        bool isValid = false;
                        bool isRecovered = false;
                        // The current password is read from txtNewPassword; it is accepted unless
                        // both flags come back false.
                        masterPwd.ValidatePassword(txtNewPassword.Text.Trim(), out isValid, out isRecovered);
                        if (!isValid && !isRecovered)
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12375309)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                        else if (masterPwd.SetPassword(txtConfirmPassword.Text.Trim()))
                        {
                            // On success the new password is stored from txtConfirmPassword, and
                            // ValidateVault(false) shows the reset-specific message in place of
                            // the password-set one.
                            ValidateVault(false);
                        }
                        else
                        {
                            // Closes without assigning DialogResult, so a modal caller sees
                            // Cancel, and isTrialVersion is set as in the set-new failure path.
                            cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364756456)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                            ElreTia.cGlobal.isTrialVersion = true;
                            Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294979601), ex.Message);
            }
        }

        /// <summary>
        /// Last step of every successful OK path: it publishes the trimmed text of txtPassword as
        /// cGlobal.sMasterPassword, clears isTrialVersion and closes with DialogResult.OK. With the
        /// vault shown, it either confirms the skip or requires a vault name and saves first.
        /// ShowPwdMessage adds the password-set message.
        /// </summary>
        public void ValidateVault(bool ShowPwdMessage)
        {
            try
            {
                if (showVault)
                {
                    if (skipVault)
                    {
                        // The dialog continues only when the answer is No; Yes or a closed prompt
                        // returns and leaves the form open on the vault panel.
                        if (cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575174927)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, this) != DialogResult.No)
                        {
                            return;
                        }
                        // The same three closing steps appear in all three branches; a change to
                        // one usually needs the same change in the other two.
                        ElreTia.cGlobal.sMasterPassword = txtPassword.Text.Trim();
                        ElreTia.cGlobal.isTrialVersion = false;
                        if (ShowPwdMessage)
                        {
                            cMessageBox.Show(string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1204955880)), ElreTia.cGlobal.GetProductName()), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else if (ValidateComboBox(cmbVault, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561646985))))
                    {
                        // SaveVaultInfo may return early or show a failure message, but the dialog
                        // closes with OK either way, so a vault that was not saved does not block
                        // the password.
                        SaveVaultInfo();
                        ElreTia.cGlobal.sMasterPassword = txtPassword.Text.Trim();
                        ElreTia.cGlobal.isTrialVersion = false;
                        if (ShowPwdMessage)
                        {
                            cMessageBox.Show(string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148561242)), ElreTia.cGlobal.GetProductName()), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                        }
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
                else
                {
                    // Vault hidden: the password is accepted directly.
                    ElreTia.cGlobal.sMasterPassword = txtPassword.Text.Trim();
                    ElreTia.cGlobal.isTrialVersion = false;
                    if (ShowPwdMessage)
                    {
                        cMessageBox.Show(string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710715449)), ElreTia.cGlobal.GetProductName()), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    }
                    // Only the reset path adds this second message, after the optional password
                    // message.
                    if (displayType == eFormDislpayType.ResetNewPassword)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827390282)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1063958894 ^ -1064232050), ex.Message);
            }
        }

        /// <summary>
        /// Saves the vault edited in the grid and reports the outcome, choosing the success message
        /// by comparing btnOk's current caption with a localized string. With an empty name it
        /// shows a message, focuses the combo box and saves nothing.
        /// </summary>
        public void SaveVaultInfo()
        {
            if (string.IsNullOrEmpty(cmbVault.Text))
            {
                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734244944)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                cmbVault.Focus();
                return;
            }
            // For an existing vault with rows in the grid, nothing is saved when column 2 of the
            // first three rows is empty. The non-short-circuit & evaluates all three cells, so the
            // grid needs at least three rows here.
            if (cmbVault.SelectedValue != null && dgvVault.RowCount > 0)
            {
                if (string.IsNullOrEmpty(Convert.ToString(dgvVault.Rows[0].Cells[2].Value))
                    & string.IsNullOrEmpty(Convert.ToString(dgvVault.Rows[1].Cells[2].Value))
                    & string.IsNullOrEmpty(Convert.ToString(dgvVault.Rows[2].Cells[2].Value)))
                {
                    return;
                }
            }
            // SaveVault returns false both when the store rejects the data and when an exception
            // was caught and logged; both show the same failure message.
            if (SaveVault())
            {
                if (btnOk.Text == lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166797622)))
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976942492)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                }
                else
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488764391)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                }
            }
            else
            {
                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213800763)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
            }
        }

        private void txtPassword_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Treats text that is empty after trimming as missing: it sets the given message as the
        /// ErrorProvider icon text and returns false. Otherwise it clears any earlier icon on that
        /// box. A whitespace-only entry therefore fails, for example "   " becomes "" and shows the
        /// icon.
        /// </summary>
        private bool ValidateTextBox(TextBox textBox, string message)
        {
            bool valid = true;
            try
            {
                string text = textBox.Text.Trim();
                if (text == string.Empty)
                {
                    errorProvider.SetError(textBox, message);
                    valid = false;
                }
                else
                {
                    errorProvider.SetError(textBox, string.Empty);
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187626564), ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Same rule as ValidateTextBox applied to a combo box's edit text, so a name typed but not
        /// picked from the list still counts as present.
        /// </summary>
        private bool ValidateComboBox(ComboBox comboBox, string message)
        {
            bool valid = true;
            try
            {
                string text = comboBox.Text.Trim();
                if (text == string.Empty)
                {
                    errorProvider.SetError(comboBox, message);
                    valid = false;
                }
                else
                {
                    errorProvider.SetError(comboBox, string.Empty);
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540217942), ex.Message);
            }
            return valid;
        }

        private void txtNewPassword_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txtConfirmPassword_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Compares trimmed txtPassword with trimmed txtConfirmPassword and keeps the ErrorProvider
        /// icon on the confirm box in step with the result.
        /// </summary>
        private bool ValidatePasswordsMatch()
        {
            bool match = true;
            try
            {
                if (!txtPassword.Text.Trim().Equals(txtConfirmPassword.Text.Trim()))
                {
                    errorProvider.SetError(txtConfirmPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712661508)));
                    match = false;
                }
                else
                {
                    errorProvider.SetError(txtConfirmPassword, string.Empty);
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253080331), ex.Message);
            }
            return match;
        }

        /// <summary>
        /// Assigning DialogResult on a form shown modally ends the dialog, so no Close call is
        /// needed; the caller receives Abort.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Abort;
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1829972454), ex.Message);
            }
        }

        /// <summary>
        /// The custom close button ends the dialog the same way as Cancel, with Abort.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Abort;
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1191027524), ex.Message);
            }
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Enter in the confirm box behaves like a click on OK, with the same mode dispatch.
        /// </summary>
        private void txtConfirmPassword_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    btnOk_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103092466), ex.Message);
            }
        }

        /// <summary>
        /// With FormBorderStyle.None the frame is drawn by cGlobal.DrawFormBorder on each paint.
        /// </summary>
        private void frmResetMasterPwd_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ElreTia.cGlobal.DrawFormBorder(this, e);
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223950530), ex.Message);
            }
        }

        /// <summary>
        /// Fills the vault panel: rebuilds the grid columns, binds the list of stored vaults and,
        /// when there is at least one, selects the first and loads its records; otherwise it shows
        /// the caption for creating a new vault. ArrangeLayout calls it only when showVault is
        /// true.
        /// </summary>
        public void frmPersonalInformation()
        {
            BuildVaultGrid();
            LoadVaults();
            if (cmbVault.Items.Count > 0)
            {
                btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266129469));
                btnDelete.Enabled = true;
                cmbVault.SelectedIndex = 0;
                string vaultName = string.Empty;
                if (cmbVault.DataSource != null)
                {
                    DataTable table = (DataTable)cmbVault.DataSource;
                    if (table.Rows.Count > 0)
                    {
                        // The name is read from column 1 of the first row of the bound DataTable,
                        // the same position cmbVault_SelectedIndexChanged and btnDelete_Click use.
                        vaultName = table.Rows[0].ItemArray[1].ToString();
                    }
                }
                LoadVaultDetails(vaultName);
            }
            else
            {
                btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751845661));
            }
        }

        /// <summary>
        /// Adds the type column, which becomes column 1 because AddButtonColumn runs first in
        /// BuildVaultGrid.
        /// </summary>
        private void AddTypeColumn()
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187341928);
            column.HeaderText = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-941877648 ^ -941874420);
            dgvVault.Columns.Add(column);
        }

        /// <summary>
        /// Rebuilds the grid with a fixed column order that the other grid code indexes by number:
        /// 0 the image button, 1 the type, 2 the real value, 3 a second value column. Column 2
        /// starts hidden and column 3 visible; chkMask swaps them, and the row checks copy values
        /// between the two.
        /// </summary>
        private void BuildVaultGrid()
        {
            // Clearing first keeps the indexes below valid when the grid is rebuilt more than
            // once.
            dgvVault.Columns.Clear();
            AddButtonColumn();
            AddTypeColumn();
            dgvVault.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964390805), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198891981));
            dgvVault.Columns.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166604308), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220807313));
            dgvVault.Columns[1].Width = 120;
            dgvVault.Columns[1].DefaultCellStyle.BackColor = Color.White;
            dgvVault.Columns[2].Visible = false;
            dgvVault.Columns[2].Width = 339;
            dgvVault.Columns[3].Width = 339;
            dgvVault.Columns[0].Visible = false;
            // Three starter rows with fixed types are added only when PromptForVault returns true;
            // their type cells are read-only so that only values can be typed.
            if (PromptForVault())
            {
                DataGridViewImageButtonAddCell addCell = new DataGridViewImageButtonAddCell();
                addCell.DeleteState = false;
                dgvVault.Rows.Add(addCell, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575177351)), string.Empty, string.Empty);
                dgvVault.Rows.Add(addCell, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -728287)), string.Empty, string.Empty);
                dgvVault.Rows.Add(addCell, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060708832)), string.Empty, string.Empty);
                dgvVault.Rows[0].Cells[1].ReadOnly = true;
                dgvVault.Rows[1].Cells[1].ReadOnly = true;
                dgvVault.Rows[2].Cells[1].ReadOnly = true;
                dgvVault.Invalidate();
            }
        }

        /// <summary>
        /// Adds the hidden image-button column. Its DataGridViewImageButtonAddColumn type is what
        /// SetButtonState and dgvVault_CellClick test to recognise clicks and hovers on the button
        /// column.
        /// </summary>
        private void AddButtonColumn()
        {
            DataGridViewImageButtonAddColumn column = new DataGridViewImageButtonAddColumn();
            column.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381991292);
            column.HeaderText = "";
            dgvVault.Columns.Add(column);
        }

        /// <summary>
        /// Collects the selected vault's stored records plus every grid row whose button cell is in
        /// the delete state, then writes the set with Update for an existing vault or Save for a
        /// new name. Returns false when the store rejects it or an exception is caught and logged.
        /// </summary>
        private bool SaveVault()
        {
            bool saved = false;
            try
            {
                // Reuses the instance loaded by LoadVaults when it exists, so values already added
                // to it by AddValues stay on it.
                if (vault == null)
                {
                    vault = new ElreTia.cPersonalInformationVault();
                }
                // Convert.ToInt32(null) gives 0, so a name typed without picking an item produces
                // masterId 0; that value is used only on the Update path, which requires
                // SelectedValue.
                int masterId = Convert.ToInt32(cmbVault.SelectedValue);
                vault.Name = cmbVault.Text.Trim();
                if (vault.Load())
                {
                    // Detail rows are filtered by the vault id, then every non-empty stored value
                    // is re-added with its type id from item 3 and its text from item 1, so a save
                    // rewrites existing data as well as new rows.
                    DataRow[] detailRows = vault.VaultDetailTable.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -521871828) + masterId);
                    if (detailRows != null && detailRows.Length > 0)
                    {
                        foreach (DataRow detailRow in detailRows)
                        {
                            int typeId = Convert.ToInt32(detailRow.ItemArray[3].ToString());
                            string value = detailRow.ItemArray[1].ToString();
                            if (!string.IsNullOrEmpty(value))
                            {
                                vault.AddValues(typeId, value);
                            }
                        }
                    }
                }
                foreach (DataGridViewRow row in dgvVault.Rows)
                {
                    // Only rows whose button cell is in the delete state are taken.
                    if (!((DataGridViewImageButtonAddCell)row.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1505078819)]).DeleteState)
                    {
                        continue;
                    }
                    // The presence test reads column 3, but the value stored comes from column 2,
                    // the column that RowValidating and FillVaultRows keep filled.
                    bool hasType = row.Cells[1].Value != null && !string.IsNullOrEmpty(row.Cells[1].Value.ToString());
                    bool hasValue = row.Cells[3].Value != null && !string.IsNullOrEmpty(row.Cells[3].Value.ToString());
                    if (hasType & hasValue)
                    {
                        string typeName = row.Cells[1].Value.ToString();
                        string value = row.Cells[2].Value.ToString();
                        ElreTia.cPersonalInformationType infoType = new ElreTia.cPersonalInformationType();
                        int typeId = infoType.GetPersonalInformationTypeId(typeName);
                        // CanAddValues is asked before each add, so values it rejects are skipped
                        // without a message.
                        if (!string.IsNullOrEmpty(value) && vault.CanAddValues(value))
                        {
                            vault.AddValues(typeId, value);
                        }
                    }
                }
                // A selected item means an existing vault whose id is written back before Update;
                // a typed name goes through Save.
                if (cmbVault.SelectedValue != null)
                {
                    vault.Id = masterId;
                    saved = vault.Update();
                }
                else
                {
                    saved = vault.Save();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1055970703), ex.Message);
            }
            return saved;
        }

        /// <summary>
        /// Resets cmbVault to the stored vault list. A fresh cPersonalInformationVault replaces the
        /// field, and its master table is bound with display and value members taken from localized
        /// lookups. Returns true whenever no exception occurs, even when Load finds nothing and the
        /// combo box is left unbound.
        /// </summary>
        private bool LoadVaults()
        {
            bool loaded = false;
            try
            {
                // Unbinding first keeps the combo box from showing the old list when Load fails or
                // returns no table.
                cmbVault.DataSource = null;
                vault = new ElreTia.cPersonalInformationVault();
                if (vault.Load() && vault.VaultMasterTable != null)
                {
                    cmbVault.DataSource = vault.VaultMasterTable;
                    cmbVault.DisplayMember = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121732430);
                    cmbVault.ValueMember = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414033596);
                }
                loaded = true;
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434949200), ex.Message);
            }
            return loaded;
        }

        /// <summary>
        /// Clears the grid, then fills it with the social security and credit card records of the
        /// vault with that name, in that order. When no vault matches or nothing is found, it adds
        /// three blank rows with read-only type cells so the user has places to type. Returns true
        /// unless an exception is caught.
        /// </summary>
        private bool LoadVaultDetails(string vaultName)
        {
            ClearVaultGrid();
            bool loaded = false;
            try
            {
                // GetMasterIdFromName returns -1 for an unknown name; the caption and delete
                // button then stay as ClearVaultGrid left them.
                int masterId = vault.GetMasterIdFromName(vaultName);
                if (masterId != -1)
                {
                    btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955067859));
                    btnDelete.Enabled = true;
                    if (vault != null && vault.VaultDetailTable != null)
                    {
                        FillVaultRows(vault.VaultDetailTable, masterId, ElreTia.ePersonalInformationCategory.enumSocialSecurityNo);
                        FillVaultRows(vault.VaultDetailTable, masterId, ElreTia.ePersonalInformationCategory.enumCreditCard);
                    }
                }
                if (dgvVault.Rows.Count == 0)
                {
                    DataGridViewImageButtonAddCell addCell = new DataGridViewImageButtonAddCell();
                    addCell.DeleteState = false;
                    dgvVault.Rows.Add(addCell, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830103254)), string.Empty, string.Empty);
                    dgvVault.Rows.Add(addCell, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751868635)), string.Empty, string.Empty);
                    dgvVault.Rows.Add(addCell, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190906428)), string.Empty, string.Empty);
                    dgvVault.Rows[0].Cells[1].ReadOnly = true;
                    dgvVault.Rows[1].Cells[1].ReadOnly = true;
                    dgvVault.Rows[2].Cells[1].ReadOnly = true;
                    dgvVault.Invalidate();
                }
                loaded = true;
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -272083098), ex.Message);
            }
            return loaded;
        }

        /// <summary>
        /// Appends one grid row for every detail record of the given vault and category: the value
        /// goes to column 2, the type text from item 4 to column 1, and column 3 gets either the
        /// value or, for the password category, a fixed looked-up text with the cell made read-only
        /// so the real value stays in column 2.
        /// </summary>
        private void FillVaultRows(DataTable table, int masterId, ElreTia.ePersonalInformationCategory category)
        {
            try
            {
                DataRow[] rows = table.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103152973) + masterId + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213405225) + (int)category);
                foreach (DataRow row in rows)
                {
                    // Raising RowCount by one adds an empty row at the end, which the following
                    // lines fill in.
                    dgvVault.RowCount = dgvVault.RowCount + 1;
                    DataGridViewRow gridRow = dgvVault.Rows[dgvVault.RowCount - 1];
                    gridRow.Cells[2].Value = row[1].ToString();
                    if (category == ElreTia.ePersonalInformationCategory.enumPassword)
                    {
                        gridRow.Cells[3].Value = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312707139);
                        gridRow.Cells[3].ReadOnly = true;
                    }
                    else
                    {
                        gridRow.Cells[3].Value = row[1].ToString();
                    }
                    gridRow.Cells[1].Value = row[4].ToString();
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223950400), ex.Message);
            }
        }

        /// <summary>
        /// Empties the grid whether or not it is bound: a bound DataTable loses its rows and is
        /// bound again, an unbound grid drops its rows. It also disables delete and resets the OK
        /// caption. Always returns true.
        /// </summary>
        private bool ClearVaultGrid()
        {
            DataTable table = (DataTable)dgvVault.DataSource;
            if (table != null)
            {
                table.Rows.Clear();
                dgvVault.DataSource = table;
            }
            else
            {
                dgvVault.Rows.Clear();
            }
            btnDelete.Enabled = false;
            btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121623948));
            return true;
        }

        /// <summary>
        /// Requires a name, saves through SaveVault, reloads the vault list and reports success
        /// with a message chosen by the current OK caption. It then reloads the saved vault's rows
        /// and tries to select it again by name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbVault.Text))
            {
                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1625875047 ^ -1625991919)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                cmbVault.Focus();
                return;
            }
            if (!SaveVault())
            {
                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521487318)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                return;
            }
            // The name is kept before LoadVaults rebinds the combo box, since rebinding replaces
            // its text.
            string vaultName = cmbVault.Text;
            LoadVaults();
            if (btnOk.Text == lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056019623)))
            {
                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002463169)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
            }
            else
            {
                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -616449)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
            }
            // After a successful save the list is expected to hold at least the saved vault; an
            // empty list resets the controls to the new-vault state.
            if (cmbVault.Items.Count > 0)
            {
                btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 90036369));
                btnDelete.Enabled = true;
                LoadVaultDetails(vaultName);
                int index = cmbVault.Items.IndexOf(vaultName);
                if (index != -1)
                {
                    cmbVault.SelectedIndex = index;
                }
            }
            else
            {
                btnDelete.Enabled = false;
                btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 357881775));
            }
        }

        /// <summary>
        /// Checks a card number in three steps: the pattern must match the whole input,
        /// cCreditcard.IsValidCreditCard must accept it, and HasValidSeparators must accept its
        /// layout. Any failure shows an OK/Cancel prompt whose answer goes to result, which
        /// otherwise stays OK. Returns false in every failing case.
        /// </summary>
        private bool ValidateCreditCard(string value, ref DialogResult result)
        {
            result = DialogResult.OK;
            bool valid = false;
            try
            {
                string pattern = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -970266688);
                Match match = Regex.Match(value, pattern, RegexOptions.IgnoreCase);
                if (string.IsNullOrEmpty(match.Value))
                {
                    result = cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623727259)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
                else if (match.Length != value.Length)
                {
                    // A match shorter than the input means extra characters around the number;
                    // this is reported with a separate prompt.
                    result = cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957434261)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
                else
                {
                    // The separator check runs only after the card check has passed, so one prompt
                    // covers both failures.
                    valid = ElreTia.cCreditcard.IsValidCreditCard(value);
                    if (valid)
                    {
                        valid = HasValidSeparators(value);
                    }
                    if (!valid)
                    {
                        result = cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236518930)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223759372), ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Accepts a card number whose separator repeats at a fixed spacing, or one with no
        /// separator at all. The first looked-up separator is tried, then the second. A first
        /// separator found at index 3 gives step 4, at index 4 step 5; any other index fails. With
        /// step 5 and a 19-character value, indices 4, 9 and 14 must all hold that separator.
        /// </summary>
        private bool HasValidSeparators(string value)
        {
            bool valid = false;
            try
            {
                string separator = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236558592);
                int position = value.IndexOf(separator);
                if (position == -1)
                {
                    separator = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 357979601);
                    position = value.IndexOf(separator);
                }
                // position still -1 here means neither separator occurs in the value.
                if (position != -1)
                {
                    int step = -1;
                    if (position == 3)
                    {
                        step = 4;
                    }
                    if (position == 4)
                    {
                        step = 5;
                    }
                    if (step != -1)
                    {
                        // The loop stops at the string's length, so a shorter value is checked
                        // only at the positions it has.
                        for (; position < value.Length; position += step)
                        {
                            if (value[position].ToString() != separator)
                            {
                                return valid;
                            }
                        }
                        valid = true;
                    }
                }
                else
                {
                    // With no separator, the value passes only if removing the looked-up pattern
                    // changes nothing, meaning no character matching that pattern is present.
                    string stripped = Regex.Replace(value, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294721363), string.Empty);
                    if (stripped == value)
                    {
                        valid = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236489136), ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Accepts exactly nine characters that long.TryParse can parse. For example "123456789"
        /// passes, "12345678" fails on length, and "1234 5678" has nine characters but fails the
        /// parse, each failure with its own message.
        /// </summary>
        private bool ValidateNineDigits(string value)
        {
            bool valid = false;
            try
            {
                if (value.Length == 9)
                {
                    long number;
                    if (long.TryParse(value, out number))
                    {
                        valid = true;
                    }
                    else
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140571912)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                    }
                }
                else
                {
                    cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291560613)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955122431), ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Checks a social security number: the looked-up pattern must match the whole input, the
        /// matched digits with the looked-up separator removed must not appear in the reject list
        /// built at the top, and cGlobal.GetSSNState must return a non-empty text for the first
        /// three characters of the match. Each failure shows an OK/Cancel prompt that sets result.
        /// </summary>
        private bool ValidateSsn(string value, ref DialogResult result)
        {
            bool valid = false;
            result = DialogResult.OK;
            // The reject list is built on every call, before the try block; IndexOf compares whole
            // strings, so only an exact digit string is rejected.
            ArrayList invalidNumbers = new ArrayList();
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271855912));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414076956));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121666202));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2103097069 ^ 2103150191));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701387871));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1593894189 ^ 1593955715));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976849408));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291575041));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220815903));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651347705));
            invalidNumbers.Add(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(451935042 - -1982775110) ^ -1860203628));
            try
            {
                string pattern = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653298060);
                Match match = Regex.Match(value, pattern, RegexOptions.IgnoreCase);
                if (string.IsNullOrEmpty(match.Value))
                {
                    result = cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712726062)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
                else if (match.Length != value.Length)
                {
                    result = cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121692406)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
                else
                {
                    string digits = match.Value.Replace(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616486753), "");
                    if (invalidNumbers.IndexOf(digits) != -1)
                    {
                        result = cMessageBox.Show(value + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575042635) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236715548)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                    }
                    else
                    {
                        // Uses the first three characters of the match before the separator is
                        // removed; a match shorter than three throws, which is logged and leaves
                        // valid false with result OK.
                        string area = match.Value.Substring(0, 3);
                        if (ElreTia.cGlobal.GetSSNState(area) != string.Empty)
                        {
                            valid = true;
                        }
                        else
                        {
                            result = cMessageBox.Show(value + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118706237) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546568706)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1265940117), ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Accepts anything DateTime.TryParse reads with the current culture and rewrites the
        /// caller's string in the looked-up format, so the row check validates the normalized text.
        /// An unreadable date shows an OK/Cancel prompt that sets result.
        /// </summary>
        private bool ValidateDate(ref string value, ref DialogResult result)
        {
            result = DialogResult.OK;
            bool valid = false;
            try
            {
                DateTime date;
                if (DateTime.TryParse(value, out date))
                {
                    // Only value changes here; the grid cell keeps the text the user typed.
                    value = date.ToString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902708201));
                    valid = true;
                }
                else
                {
                    result = cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929750377)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                    valid = false;
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772322200), ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Accepts a phone number only when the looked-up pattern matches the entire input; no
        /// match and a partial match each show an OK/Cancel prompt naming the value.
        /// </summary>
        private bool ValidatePhone(string value, ref DialogResult result)
        {
            result = DialogResult.OK;
            bool valid = false;
            try
            {
                string pattern = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838587324);
                Match match = Regex.Match(value, pattern, RegexOptions.IgnoreCase);
                if (string.IsNullOrEmpty(match.Value))
                {
                    result = cMessageBox.Show(value + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223717034) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166710632)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
                else if (match.Length == value.Length)
                {
                    valid = true;
                }
                else
                {
                    result = cMessageBox.Show(value + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118706237) + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1604555944 ^ -1604509306)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question, this);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434949542), ex.Message);
            }
            return valid;
        }

        /// <summary>
        /// Deletes the vault named in the combo box, then reloads the list and shows the first
        /// remaining vault, or clears the grid and the name when none remain. Nothing happens
        /// without a selection, and a failed delete gives no message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cmbVault.SelectedIndex == -1)
            {
                return;
            }
            ElreTia.cPersonalInformationVault selectedVault = new ElreTia.cPersonalInformationVault();
            // The id is resolved from the displayed name, so two vaults with the same name resolve
            // to the one GetMasterIdFromName returns.
            selectedVault.Id = selectedVault.GetMasterIdFromName(cmbVault.Text);
            if (selectedVault.Delete())
            {
                LoadVaults();
                if (cmbVault.Items.Count > 0)
                {
                    cmbVault.SelectedIndex = 0;
                    // The name for the first item is read from column 1 of its bound row, the same
                    // column as in frmPersonalInformation.
                    string vaultName = ((DataRowView)cmbVault.Items[0]).Row.ItemArray[1].ToString();
                    LoadVaultDetails(vaultName);
                }
                else
                {
                    ClearVaultGrid();
                    cmbVault.Text = string.Empty;
                }
                cMessageBox.Show(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 198934551)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
            }
        }

        /// <summary>
        /// Commits each change at once instead of waiting for the cell to lose focus, so
        /// CellValueChanged below fires while the user is still on the cell.
        /// </summary>
        private void dgvVault_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvVault.IsCurrentCellDirty)
            {
                dgvVault.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// For the one named column, an empty value disables the row's button cell and greys it
        /// out, and any value enables it again; the grid is then repainted to show the new state.
        /// </summary>
        private void dgvVault_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvVault.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827281192))
            {
                DataGridViewRow row = dgvVault.Rows[e.RowIndex];
                if (row.Cells[e.ColumnIndex].Value == null)
                {
                    ((DataGridViewImageButtonAddCell)row.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1166797958)]).Enabled = false;
                    ((DataGridViewImageButtonAddCell)row.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 40895714)]).ButtonState = PushButtonState.Disabled;
                }
                else
                {
                    ((DataGridViewImageButtonAddCell)row.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957362199)]).Enabled = true;
                    ((DataGridViewImageButtonAddCell)row.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-511828394 - 1222267166) ^ -1734083580)]).ButtonState = PushButtonState.Normal;
                }
                dgvVault.Invalidate();
            }
        }

        /// <summary>
        /// The four mouse handlers feed SetButtonState: press, enter and leave set their own state,
        /// and every mouse move sets Normal.
        /// </summary>
        private void dgvVault_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetButtonState(dgvVault, e.RowIndex, e.ColumnIndex, PushButtonState.Pressed);
        }

        private void dgvVault_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            SetButtonState(dgvVault, e.RowIndex, e.ColumnIndex, PushButtonState.Hot);
        }

        private void dgvVault_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            SetButtonState(dgvVault, e.RowIndex, e.ColumnIndex, PushButtonState.Normal);
        }

        private void dgvVault_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            SetButtonState(dgvVault, e.RowIndex, e.ColumnIndex, PushButtonState.Normal);
        }

        /// <summary>
        /// Changes the drawn state of a button cell under the pointer. Header and outside positions
        /// come with index -1 and are ignored; only cells in a DataGridViewImageButtonAddColumn are
        /// touched, and disabled buttons keep their state.
        /// </summary>
        private void SetButtonState(DataGridView grid, int rowIndex, int columnIndex, PushButtonState state)
        {
            if (rowIndex <= -1 || columnIndex <= -1)
            {
                return;
            }
            if (dgvVault.Columns[columnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)))
            {
                DataGridViewImageButtonCell buttonCell = (DataGridViewImageButtonCell)dgvVault.Rows[rowIndex].Cells[columnIndex];
                if (buttonCell.Enabled)
                {
                    buttonCell.ButtonState = state;
                }
            }
        }

        /// <summary>
        /// A click on the button column removes the row only when its button cell is in the delete
        /// state; rows still in the add state are left as they are.
        /// </summary>
        private void dgvVault_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex <= -1 || e.ColumnIndex <= -1)
            {
                return;
            }
            if (dgvVault.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn)))
            {
                if (((DataGridViewImageButtonAddCell)dgvVault.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838650568)]).DeleteState)
                {
                    dgvVault.Rows.RemoveAt(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// For a full four-column row, an ordinary row gets the delete icon in all three button
        /// states, while the new-row placeholder gets a localized type text in column 1.
        /// </summary>
        private void dgvVault_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvVault.Rows[e.RowIndex].Cells.Count == 4)
            {
                if (!dgvVault.Rows[e.RowIndex].IsNewRow)
                {
                    ((DataGridViewImageButtonAddCell)dgvVault.Rows[e.RowIndex].Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009280126)]).LoadOtherImages(Properties.Resources.icon_delete, Properties.Resources.icon_delete, Properties.Resources.icon_delete);
                }
                else
                {
                    dgvVault[1, e.RowIndex].Value = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772515268));
                }
            }
        }

        /// <summary>
        /// Checked shows column 2, the real value, and hides column 3; unchecked does the reverse,
        /// so only one value column is visible at a time.
        /// </summary>
        private void chkMask_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMask.Checked)
            {
                dgvVault.Columns[3].Visible = false;
                dgvVault.Columns[2].Visible = true;
            }
            else
            {
                dgvVault.Columns[3].Visible = true;
                dgvVault.Columns[2].Visible = false;
            }
        }

        /// <summary>
        /// Runs the row check when focus leaves the grid, since moving focus to another control
        /// does not by itself validate the current row. A failing check returns the user to editing
        /// the cell; otherwise, if a validator prompt has run, the grid's own check that follows is
        /// skipped once.
        /// </summary>
        private void dgvVault_Leave(object sender, EventArgs e)
        {
            try
            {
                if (dgvVault != null && dgvVault.CurrentCell != null)
                {
                    DataGridViewCellCancelEventArgs args = new DataGridViewCellCancelEventArgs(dgvVault.CurrentCell.ColumnIndex, dgvVault.CurrentCell.RowIndex);
                    // The current cell's indexes are passed as if the grid had raised
                    // RowValidating itself.
                    dgvVault_RowValidating(sender, args);
                    if (args.Cancel)
                    {
                        dgvVault.BeginEdit(true);
                        dgvVault.Focus();
                    }
                    else if (validationResult != DialogResult.None)
                    {
                        // Consumed by the next call to dgvVault_RowValidating, which clears it and
                        // returns before checking anything.
                        skipRowValidation = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1660295928 << 5 ^ -1589670566), ex.Message);
            }
        }

        /// <summary>
        /// Checks the edited value of a row by its category before the grid lets the user leave it,
        /// and keeps columns 2 and 3 in step. Setting e.Cancel keeps the user on the row: that
        /// happens for an invalid value the user did not cancel, and for a value that already
        /// occurs in another row. Empty values, read-only rows and other columns are accepted
        /// without checks.
        /// </summary>
        private void dgvVault_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (skipRowValidation)
            {
                skipRowValidation = false;
                return;
            }
            // Read-only rows are accepted without checks.
            if (dgvVault.Rows[e.RowIndex].ReadOnly)
            {
                return;
            }
            // Only edits in the three named columns are checked; any other column returns here.
            if (!(dgvVault.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149788916))
                && !(dgvVault.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-658146605 << 3 ^ -970394862))
                && !(dgvVault.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381992240)))
            {
                return;
            }
            DataGridViewRow currentRow = dgvVault.Rows[e.RowIndex];
            string typeName = Convert.ToString(currentRow.Cells[1].Value);
            string value = string.Empty;
            ElreTia.ePersonalInformationCategory category = ElreTia.ePersonalInformationCategory.enumOther;
            ElreTia.cPersonalInformationType infoType = new ElreTia.cPersonalInformationType();
            int typeId = infoType.GetPersonalInformationTypeId(typeName);
            // The category comes from column 2 of the matching row in the type table; if the type
            // is unknown or the table is missing, it stays enumOther and the value is accepted
            // unchecked.
            infoType.Load();
            if (infoType.PersonalInformationTypeTable != null)
            {
                DataRow[] typeRows = infoType.PersonalInformationTypeTable.Select(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999994245) + typeId);
                if (typeRows != null && typeRows.Length > 0)
                {
                    category = (ElreTia.ePersonalInformationCategory)Convert.ToInt32(typeRows[0].ItemArray[2]);
                }
            }
            // Whichever value column was edited, the editable one is copied into the other, so
            // column 2 always holds what SaveVault stores. A read-only column 3 is never
            // overwritten, which keeps its fixed text.
            if (dgvVault.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253508563))
            {
                if (!currentRow.Cells[e.ColumnIndex].ReadOnly)
                {
                    value = Convert.ToString(currentRow.Cells[3].Value);
                    currentRow.Cells[2].Value = value;
                }
                else
                {
                    value = Convert.ToString(currentRow.Cells[2].Value);
                }
            }
            else if (dgvVault.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827211722))
            {
                value = Convert.ToString(currentRow.Cells[2].Value);
                if (!currentRow.Cells[3].ReadOnly)
                {
                    currentRow.Cells[3].Value = value;
                }
            }
            else if (dgvVault.Columns[e.ColumnIndex].Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(2035691302)) ^ -2035685966))
            {
                if (!currentRow.Cells[3].ReadOnly)
                {
                    value = Convert.ToString(currentRow.Cells[3].Value);
                    currentRow.Cells[2].Value = value;
                }
                else
                {
                    value = Convert.ToString(currentRow.Cells[2].Value);
                }
            }
            // Blank input is accepted here, so a row may be left empty without any prompt.
            if (string.IsNullOrEmpty(value.Trim()))
            {
                return;
            }
            bool valid;
            // Each validator first sets validationResult to OK and replaces it with the prompt's
            // answer on failure; the default case assigns nothing, so it keeps the previous
            // answer.
            switch (category)
            {
                case ElreTia.ePersonalInformationCategory.enumSocialSecurityNo:
                    valid = ValidateSsn(value, ref validationResult);
                    break;
                case ElreTia.ePersonalInformationCategory.enumCreditCard:
                    valid = ValidateCreditCard(value, ref validationResult);
                    break;
                case ElreTia.ePersonalInformationCategory.enumTelephoneNo:
                    valid = ValidatePhone(value, ref validationResult);
                    break;
                case ElreTia.ePersonalInformationCategory.enumDate:
                    // ValidateDate receives value by ref, so the duplicate check below compares
                    // the normalized date text.
                    valid = ValidateDate(ref value, ref validationResult);
                    break;
                default:
                    valid = true;
                    break;
            }
            // Cancel on a prompt drops the value from column 3 and lets the row go, rather than
            // keeping the user on it.
            if (validationResult == DialogResult.Cancel)
            {
                currentRow.Cells[3].Value = string.Empty;
                return;
            }
            if (!valid)
            {
                e.Cancel = true;
                return;
            }
            // Compared without regard to case against every other row that has a type, whatever
            // that type is; a match anywhere marks a duplicate.
            bool duplicate = false;
            foreach (DataGridViewRow row in dgvVault.Rows)
            {
                if (row.Cells[1].Value == null || row.Index == e.RowIndex)
                {
                    continue;
                }
                string otherValue = string.Empty;
                // Reads the same value column the current edit came from, chosen by whether that
                // row's cell in the edited column is read-only.
                if (!row.Cells[e.ColumnIndex].ReadOnly)
                {
                    otherValue = Convert.ToString(row.Cells[3].Value);
                }
                else
                {
                    otherValue = Convert.ToString(row.Cells[2].Value);
                }
                if (otherValue != null && otherValue.ToLower() == value.ToLower())
                {
                    duplicate = true;
                }
            }
            if (!duplicate)
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    DataGridViewImageButtonCell buttonCell = (DataGridViewImageButtonCell)currentRow.Cells[0];
                    // A new valid row still in the add state gets the delete icon, so it is marked
                    // as holding data.
                    if (!((DataGridViewImageButtonAddCell)currentRow.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128395928)]).DeleteState && buttonCell.Enabled)
                    {
                        ((DataGridViewImageButtonAddCell)currentRow.Cells[cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1190776738)]).LoadOtherImages(Properties.Resources.icon_delete, Properties.Resources.icon_delete, Properties.Resources.icon_delete);
                        dgvVault.Invalidate();
                    }
                }
            }
            else
            {
                // The message names the type and the repeated value, and e.Cancel keeps the user
                // on the row until the value is changed.
                cMessageBox.Show(typeName + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561784571) + value + lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651408431)), ElreTia.cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hooks EditingControlShowing only while a value cell in column 2 or 3 is being edited, so
        /// the key filter is not attached to type or button cells; CellEndEdit unhooks it.
        /// </summary>
        private void dgvVault_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && (e.ColumnIndex == 2 || e.ColumnIndex == 3))
                {
                    dgvVault.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvVault_EditingControlShowing);
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253080731), ex.Message);
            }
        }

        private void dgvVault_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgvVault.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(dgvVault_EditingControlShowing);
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118956367), ex.Message);
            }
        }

        /// <summary>
        /// Attaches the key filter to the editing control the grid shows for the cell.
        /// </summary>
        private void dgvVault_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.KeyPress += new KeyPressEventHandler(EditingControl_KeyPress);
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236841458), ex.Message);
            }
        }

        /// <summary>
        /// Filters typed characters in value cells: backspace, Ctrl+C and Ctrl+V (codes 8, 3 and
        /// 22) always pass, and other characters are dropped when cGlobal.IsAllowedVaultChar
        /// rejects them. For an accepted character from the text editing control, the input is
        /// capped at 50 characters.
        /// </summary>
        private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar != '\b' && e.KeyChar != (char)3 && e.KeyChar != (char)22)
                {
                    if (!ElreTia.cGlobal.IsAllowedVaultChar(e.KeyChar))
                    {
                        e.Handled = true;
                        return;
                    }
                    // The type-name test guards the cast below; if the name matched another
                    // control type, the cast would throw and the error would be logged.
                    if (sender.GetType().Name == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-63998390 << 3 ^ -512188740))
                    {
                        DataGridViewTextBoxEditingControl editingControl = (DataGridViewTextBoxEditingControl)sender;
                        editingControl.MaxLength = 50;
                    }
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2052031651 ^ -2051791629), ex.Message);
            }
        }

        /// <summary>
        /// Returns false unconditionally, so showVault starts false in both constructors,
        /// BuildVaultGrid adds no starter rows and ArrangeLayout removes the vault panel's height
        /// from the form.
        /// </summary>
        public bool PromptForVault()
        {
            return false;
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Enter in the vault name box submits the form, but only after the password box passes the
        /// empty check, which marks it with an error icon otherwise.
        /// </summary>
        private void cmbVault_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (ValidateTextBox(txtPassword, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688390443 ^ -1688252177))))
                    {
                        btnOk_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964065731), ex.Message);
            }
        }

        /// <summary>
        /// Requires a vault name when the panel is in use; the result only sets or clears the error
        /// icon and never cancels the focus change.
        /// </summary>
        private void cmbVault_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (!skipVault)
                {
                    ValidateComboBox((ComboBox)sender, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236704286)));
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929416163), ex.Message);
            }
        }

        /// <summary>
        /// Skipping the vault disables the name box, the grid and the delete button together;
        /// ValidateVault then asks for confirmation instead of saving.
        /// </summary>
        private void chkSkipVault_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                skipVault = chkSkipVault.Checked;
                cmbVault.Enabled = !skipVault;
                dgvVault.Enabled = !skipVault;
                btnDelete.Enabled = !skipVault;
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187615554), ex.Message);
            }
        }

        /// <summary>
        /// Picking a vault loads its rows using the name in column 1 of the selected bound row;
        /// clearing the selection empties the grid.
        /// </summary>
        private void cmbVault_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbVault.SelectedIndex != -1)
                {
                    btnOk.Text = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294859379));
                    dgvVault.Enabled = true;
                    DataRowView selected = (DataRowView)cmbVault.Items[cmbVault.SelectedIndex];
                    LoadVaultDetails(selected[1].ToString());
                }
                else
                {
                    ClearVaultGrid();
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853496298), ex.Message);
            }
        }

        /// <summary>
        /// Sets balloon tooltips that appear after 100 ms and stay for 5 seconds, one for Cancel
        /// and one for OK. The OK tooltip is chosen by comparing the trimmed caption with three
        /// localized captions, so it depends on ArrangeLayout having set the caption first, which
        /// the constructor does before Load.
        /// </summary>
        private void SetToolTips()
        {
            try
            {
                toolTip.AutoPopDelay = 5000;
                toolTip.InitialDelay = 100;
                toolTip.ReshowDelay = 500;
                toolTip.IsBalloon = true;
                toolTip.ShowAlways = true;
                toolTip.SetToolTip(btnCancel, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78411632)));
                // Convert.ToString turns a null caption into an empty string, so the Equals calls
                // below never run on null.
                string buttonText = Convert.ToString(btnOk.Text);
                if (!string.IsNullOrEmpty(buttonText))
                {
                    buttonText = buttonText.Trim();
                }
                if (buttonText.Equals(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714327127))))
                {
                    toolTip.SetToolTip(btnOk, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009155808)));
                }
                else if (buttonText.Equals(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294847387))))
                {
                    toolTip.SetToolTip(btnOk, lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(651425791)) ^ -651272285)));
                }
                else if (buttonText.Equals(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1328104876 - -775271754) ^ 2103089680))))
                {
                    toolTip.SetToolTip(btnOk, string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672309332))));
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-986148490 ^ -985861950), ex.Message);
            }
        }

        /// <summary>
        /// Blocks characters that cGlobal.IsInvalidNameChar rejects while a vault name is typed;
        /// pasted text is not filtered here.
        /// </summary>
        private void cmbVault_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (ElreTia.cGlobal.IsInvalidNameChar(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 41178164), ex.Message);
            }
        }

        /// <summary>
        /// Switches from the normal layout to the reset layout when the user asks to change the
        /// password. pnlPassword moves out of pnlMain into pnlBottom, so it follows the bottom
        /// panel when ArrangeLayout moves that panel down by 70 pixels. pnlMain is also shortened
        /// by 32 pixels and labels and boxes are moved to fixed positions before ArrangeLayout
        /// rotates the captions and grows the form.
        /// </summary>
        private void lnkResetPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Coordinates are now relative to pnlBottom; y=-7 places the panel slightly above
                // its top edge, and BringToFront keeps it above the button panel.
                pnlPassword.Location = new Point(6, -7);
                pnlPassword.Size = new Size(573, 33);
                pnlMain.Controls.Remove(pnlPassword);
                pnlBottom.Controls.Add(pnlPassword);
                pnlPassword.BringToFront();
                lblPassword.Location = new Point(20, 11);
                lblPassword.Size = new Size(180, 40);
                lblPassword.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129269408), 13f, FontStyle.Bold, GraphicsUnit.Pixel);
                txtPassword.Location = new Point(220, 7);
                txtPassword.Size = new Size(290, 26);
                pnlNewPassword.Location = new Point(6, 80);
                pnlMain.Size = new Size(pnlMain.Width, pnlMain.Height - 32);
                lblConfirmPassword.Location = new Point(lblConfirmPassword.Location.X + 10, lblConfirmPassword.Location.Y - 5);
                lblNewPassword.Location = new Point(lblNewPassword.Location.X + 10, lblNewPassword.Location.Y - 15);
                // Both password boxes and any error icon on the new-password box are cleared so
                // that the three-box reset check starts from empty fields.
                txtConfirmPassword.Text = string.Empty;
                txtPassword.Text = string.Empty;
                errorProvider.SetError(txtNewPassword, string.Empty);
                displayType = eFormDislpayType.ResetNewPassword;
                // Runs after displayType is set and while layoutState is still 3 from the normal
                // layout, so the form grows and the captions rotate.
                ArrangeLayout();
                // Per-language font and position changes follow. For abbreviations other than the
                // first excluded one, the description label becomes 490 by 62; the other lists
                // pick smaller or bold fonts and move the labels to fit longer captions.
                if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string language = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    if (language != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236471029))
                    {
                        if (language != cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1460491776 >> 1 ^ 730235444))
                        {
                            lblPassword.Font = ElreTia.cGlobal.AppFont10pxRegular;
                            lblConfirmPassword.Font = ElreTia.cGlobal.AppFont10pxRegular;
                            lblNewPassword.Font = ElreTia.cGlobal.AppFont10pxRegular;
                        }
                        if (language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957361701))
                        {
                            lblConfirmPassword.Font = ElreTia.cGlobal.AppFont9pxRegular;
                            lblNewPassword.Font = ElreTia.cGlobal.AppFont9pxRegular;
                        }
                        if (language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1909981697))
                        {
                            lblPassword.Font = ElreTia.cGlobal.AppFontSmallRegular;
                            lblConfirmPassword.Font = ElreTia.cGlobal.AppFontSmallRegular;
                            lblNewPassword.Font = ElreTia.cGlobal.AppFontSmallRegular;
                            lblConfirmPassword.Location = new Point(lblConfirmPassword.Location.X, lblConfirmPassword.Location.Y + 6);
                            lblNewPassword.Location = new Point(lblNewPassword.Location.X, lblNewPassword.Location.Y + 10);
                        }
                        if (language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(788179915 + 964235362) ^ 1752404795)
                            || language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253312837)
                            || language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672591398)
                            || language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364882730)
                            || language == cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118706547))
                        {
                            lblPassword.Font = ElreTia.cGlobal.AppFontBigBold;
                            lblConfirmPassword.Font = ElreTia.cGlobal.AppFontBigBold;
                            lblNewPassword.Font = ElreTia.cGlobal.AppFontBigBold;
                            lblConfirmPassword.Location = new Point(lblConfirmPassword.Location.X, lblConfirmPassword.Location.Y + 6);
                            lblNewPassword.Location = new Point(lblNewPassword.Location.X, lblNewPassword.Location.Y + 10);
                            txtPassword.Location = new Point(218, 7);
                        }
                        lblDescription.Size = new Size(490, 62);
                    }
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1278178256), ex.Message);
            }
        }

        /// <summary>
        /// Disposing components also disposes errorProvider, which the designer code created with
        /// that container; the controls are disposed by the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: creates every control, suspends layout, gives each control its
        /// location and size from the form's resource file through ApplyResources, sets colours,
        /// images and fonts, nests the panels and wires all event handlers, then resumes layout.
        /// The position changes in ArrangeLayout and lnkResetPassword_LinkClicked are offsets from
        /// these resource values, so changing them in the resources shifts every computed layout.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmResetMasterPwd));
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            picBorderLeft = new PictureBox();
            picBorderRight = new PictureBox();
            errorProvider = new ErrorProvider(components);
            pnlTitle = new Panel();
            lblTitle = new Label();
            picIcon = new PictureBox();
            picBorderBottom = new PictureBox();
            btnClose = new cButton();
            pnlMain = new CustomPanel();
            pnlPassword = new Panel();
            lblPassword = new cLabel();
            txtPassword = new cTextBox();
            lblPasswordHint = new Label();
            lblProductName = new cLabel();
            lblDescription = new cLabel();
            pnlNewPassword = new Panel();
            lblConfirmPassword = new cLabel();
            lblNewPassword = new cLabel();
            txtNewPassword = new cTextBox();
            txtConfirmPassword = new cTextBox();
            pnlBottom = new CustomPanel();
            lblCopyright = new cLabel();
            pnlButtons = new CustomPanel();
            lnkResetPassword = new cLinkLabel();
            btnCancel = new cMultiResButton();
            picSeparator = new PictureBox();
            btnOk = new cMultiResButton();
            pnlVault = new CustomPanel();
            btnDelete = new cButton();
            picVaultIcon = new PictureBox();
            cmbVault = new cComboBox();
            lblVaultName = new cLabel();
            chkSkipVault = new cCheckBox();
            picVaultSeparator = new PictureBox();
            lblVaultInfo = new cLabel();
            chkMask = new cCheckBox();
            lblMask = new cLabel();
            picVault = new PictureBox();
            dgvVault = new DataGridView();
            ((ISupportInitialize)picBorderLeft).BeginInit();
            ((ISupportInitialize)picBorderRight).BeginInit();
            ((ISupportInitialize)errorProvider).BeginInit();
            pnlTitle.SuspendLayout();
            ((ISupportInitialize)picIcon).BeginInit();
            ((ISupportInitialize)picBorderBottom).BeginInit();
            ((ISupportInitialize)btnClose).BeginInit();
            pnlMain.SuspendLayout();
            pnlPassword.SuspendLayout();
            pnlNewPassword.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlButtons.SuspendLayout();
            ((ISupportInitialize)btnCancel).BeginInit();
            ((ISupportInitialize)picSeparator).BeginInit();
            ((ISupportInitialize)btnOk).BeginInit();
            pnlVault.SuspendLayout();
            ((ISupportInitialize)btnDelete).BeginInit();
            ((ISupportInitialize)picVaultIcon).BeginInit();
            ((ISupportInitialize)picVaultSeparator).BeginInit();
            ((ISupportInitialize)picVault).BeginInit();
            ((ISupportInitialize)dgvVault).BeginInit();
            SuspendLayout();
            // 
            // picBorderLeft
            // 
            picBorderLeft.BackColor = Color.Black;
            resources.ApplyResources(picBorderLeft, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1167048668));
            picBorderLeft.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381741606);
            picBorderLeft.TabStop = false;
            // 
            // picBorderRight
            // 
            picBorderRight.BackColor = Color.Black;
            resources.ApplyResources(picBorderRight, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148551732));
            picBorderRight.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1201068799);
            picBorderRight.TabStop = false;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // pnlTitle
            // 
            pnlTitle.BackColor = Color.FromArgb(20, 28, 38);
            pnlTitle.Controls.Add(lblTitle);
            pnlTitle.Controls.Add(picIcon);
            resources.ApplyResources(pnlTitle, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381943856));
            pnlTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126535611);
            pnlTitle.MouseDown += new MouseEventHandler(pnlTitle_MouseDown);
            // 
            // lblTitle
            // 
            resources.ApplyResources(lblTitle, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999949599));
            lblTitle.BackColor = Color.Transparent;
            lblTitle.ForeColor = Color.White;
            lblTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1658193960 << 2 ^ 1957123980);
            // 
            // picIcon
            // 
            picIcon.BackColor = Color.Transparent;
            resources.ApplyResources(picIcon, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1299031978));
            picIcon.Image = Properties.Resources.aip_icon_small;
            picIcon.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986910997);
            picIcon.TabStop = false;
            // 
            // picBorderBottom
            // 
            picBorderBottom.BackColor = Color.FromArgb(191, 191, 191);
            resources.ApplyResources(picBorderBottom, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187310546));
            picBorderBottom.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910023099);
            picBorderBottom.TabStop = false;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.FromArgb(20, 28, 38);
            btnClose.Cursor = Cursors.Hand;
            btnClose.DecreaseFontSizeAccordingToContent = true;
            btnClose.DialogResult = DialogResult.None;
            btnClose.DisabledFont = null;
            btnClose.DisabledForeColor = Color.Empty;
            btnClose.DisabledIcon = null;
            btnClose.DisabledImage = null;
            btnClose.DownFont = null;
            btnClose.DownForeColor = Color.Empty;
            btnClose.DownIcon = null;
            btnClose.DownImage = Properties.Resources.btn_CloseWithMin_d;
            btnClose.HoverFont = null;
            btnClose.HoverForeColor = Color.Empty;
            btnClose.HoverIcon = null;
            btnClose.HoverImage = Properties.Resources.btn_CloseWithMin_h;
            btnClose.IconLeft = 0f;
            btnClose.IconTop = 0f;
            resources.ApplyResources(btnClose, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220778959));
            btnClose.MinimumFontSize = 7f;
            btnClose.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827398710);
            btnClose.NormalFont = null;
            btnClose.NormalForeColor = Color.Empty;
            btnClose.NormalIcon = null;
            btnClose.NormalImage = Properties.Resources.btn_CloseWithMin_n;
            btnClose.TabStop = false;
            btnClose.TextLeft = 0f;
            btnClose.TextTop = 0f;
            btnClose.UseIconLeft = false;
            btnClose.UseIconTop = true;
            btnClose.UseTextLeft = false;
            btnClose.UseTextTop = false;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.White;
            pnlMain.BackColor2 = Color.White;
            resources.ApplyResources(pnlMain, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955211219));
            pnlMain.Controls.Add(pnlPassword);
            pnlMain.Controls.Add(lblProductName);
            pnlMain.Controls.Add(lblDescription);
            pnlMain.Controls.Add(pnlNewPassword);
            pnlMain.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271882046);
            // 
            // pnlPassword
            // 
            pnlPassword.Controls.Add(lblPassword);
            pnlPassword.Controls.Add(txtPassword);
            pnlPassword.Controls.Add(lblPasswordHint);
            resources.ApplyResources(pnlPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(479398716 ^ -517060739 ^ -38195487));
            pnlPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028433534);
            // 
            // lblPassword
            // 
            lblPassword.AlternateFont = null;
            lblPassword.AutoEllipsis = true;
            resources.ApplyResources(lblPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957637525));
            lblPassword.ForeColor = Color.FromArgb(25, 28, 32);
            lblPassword.MainFont = null;
            lblPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -828008751);
            lblPassword.UseCompatibleTextRendering = true;
            // 
            // txtPassword
            // 
            txtPassword.BackColor = Color.White;
            resources.ApplyResources(txtPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220999729));
            txtPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827718604);
            txtPassword.UseSystemPasswordChar = true;
            txtPassword.WatermarkBanner = Properties.Resources.str2;
            txtPassword.KeyDown += new KeyEventHandler(txtPassword_KeyDown);
            txtPassword.Validating += new CancelEventHandler(txtPassword_Validating);
            // 
            // lblPasswordHint
            // 
            lblPasswordHint.AutoEllipsis = true;
            resources.ApplyResources(lblPasswordHint, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495218399));
            lblPasswordHint.ForeColor = Color.FromArgb(84, 84, 84);
            lblPasswordHint.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78591016);
            lblPasswordHint.UseCompatibleTextRendering = true;
            // 
            // lblProductName
            // 
            lblProductName.AlternateFont = null;
            resources.ApplyResources(lblProductName, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143228262));
            lblProductName.BackColor = Color.Transparent;
            lblProductName.ForeColor = Color.Black;
            lblProductName.MainFont = null;
            lblProductName.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999841515);
            // 
            // lblDescription
            // 
            lblDescription.AlternateFont = null;
            lblDescription.AutoEllipsis = true;
            resources.ApplyResources(lblDescription, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413545201));
            lblDescription.ForeColor = Color.FromArgb(84, 84, 84);
            lblDescription.MainFont = null;
            lblDescription.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 955240737);
            lblDescription.UseCompatibleTextRendering = true;
            // 
            // pnlNewPassword
            // 
            pnlNewPassword.Controls.Add(lblConfirmPassword);
            pnlNewPassword.Controls.Add(lblNewPassword);
            pnlNewPassword.Controls.Add(txtNewPassword);
            pnlNewPassword.Controls.Add(txtConfirmPassword);
            resources.ApplyResources(pnlNewPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294881229));
            pnlNewPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -784207);
            // 
            // lblConfirmPassword
            // 
            lblConfirmPassword.AlternateFont = null;
            lblConfirmPassword.AutoEllipsis = true;
            resources.ApplyResources(lblConfirmPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712699752));
            lblConfirmPassword.ForeColor = Color.FromArgb(25, 28, 32);
            lblConfirmPassword.MainFont = null;
            lblConfirmPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 419148357);
            lblConfirmPassword.UseCompatibleTextRendering = true;
            // 
            // lblNewPassword
            // 
            lblNewPassword.AlternateFont = null;
            lblNewPassword.AutoEllipsis = true;
            resources.ApplyResources(lblNewPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(714187461)) ^ -714305967));
            lblNewPassword.ForeColor = Color.FromArgb(25, 28, 32);
            lblNewPassword.MainFont = null;
            lblNewPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-357990614 ^ 357847999);
            lblNewPassword.UseCompatibleTextRendering = true;
            // 
            // txtNewPassword
            // 
            txtNewPassword.BackColor = Color.White;
            resources.ApplyResources(txtNewPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 187106659));
            txtNewPassword.ForeColor = Color.FromArgb(70, 70, 70);
            txtNewPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 89906425);
            txtNewPassword.UseSystemPasswordChar = true;
            txtNewPassword.WatermarkBanner = Properties.Resources.str2;
            txtNewPassword.Validating += new CancelEventHandler(txtNewPassword_Validating);
            // 
            // txtConfirmPassword
            // 
            txtConfirmPassword.BackColor = Color.White;
            resources.ApplyResources(txtConfirmPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942317553));
            txtConfirmPassword.ForeColor = Color.FromArgb(70, 70, 70);
            txtConfirmPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1253318777)) ^ -1253065577);
            txtConfirmPassword.UseSystemPasswordChar = true;
            txtConfirmPassword.WatermarkBanner = Properties.Resources.str2;
            txtConfirmPassword.KeyDown += new KeyEventHandler(txtConfirmPassword_KeyDown);
            txtConfirmPassword.Validating += new CancelEventHandler(txtConfirmPassword_Validating);
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = Color.White;
            pnlBottom.BackColor2 = Color.White;
            pnlBottom.Controls.Add(lblCopyright);
            pnlBottom.Controls.Add(pnlButtons);
            resources.ApplyResources(pnlBottom, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897689857));
            pnlBottom.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1627715613 ^ -1627677103);
            // 
            // lblCopyright
            // 
            lblCopyright.AlternateFont = null;
            resources.ApplyResources(lblCopyright, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1827286080 ^ 1827208708));
            lblCopyright.ForeColor = Color.FromArgb(72, 81, 90);
            lblCopyright.MainFont = null;
            lblCopyright.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2136986629 ^ 2136802881);
            // 
            // pnlButtons
            // 
            pnlButtons.BackColor = Color.Transparent;
            pnlButtons.BackColor2 = Color.Transparent;
            pnlButtons.BackgroundImage = Properties.Resources.bottom_btn_bg;
            pnlButtons.BorderColor = Color.LightGray;
            pnlButtons.BorderWidth = 0;
            pnlButtons.Controls.Add(lnkResetPassword);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(picSeparator);
            pnlButtons.Controls.Add(btnOk);
            resources.ApplyResources(pnlButtons, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897806039));
            pnlButtons.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838512016);
            // 
            // lnkResetPassword
            // 
            lnkResetPassword.ActiveLinkColor = Color.Black;
            lnkResetPassword.AutoEllipsis = true;
            resources.ApplyResources(lnkResetPassword, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(579152714 + 221733856) ^ 800648192));
            lnkResetPassword.Cursor = Cursors.Hand;
            lnkResetPassword.DecreaseFontSizeAccordingToContent = true;
            lnkResetPassword.DisabledLinkColor = Color.Black;
            lnkResetPassword.LinkColor = Color.Black;
            lnkResetPassword.MinimumFontSize = 7f;
            lnkResetPassword.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75885491);
            ((Label)lnkResetPassword).TabStop = true;
            lnkResetPassword.VisitedLinkColor = Color.Black;
            lnkResetPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkResetPassword_LinkClicked);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.Transparent;
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.DecreaseFontSizeAccordingToContent = true;
            btnCancel.DialogResult = DialogResult.None;
            btnCancel.DisabledFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1798506936 + 1416528240) ^ -381979166), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnCancel.DisabledForeColor = Color.White;
            btnCancel.DisabledIcon = null;
            btnCancel.DownFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672580442), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnCancel.DownForeColor = Color.White;
            btnCancel.DownIcon = null;
            btnCancel.DownShiftToBottom = 0;
            btnCancel.DownShiftToRight = 0;
            resources.ApplyResources(btnCancel, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24440369));
            btnCancel.ForeColor = Color.White;
            btnCancel.HoverFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977930404), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnCancel.HoverForeColor = Color.White;
            btnCancel.HoverIcon = null;
            btnCancel.IconLeft = 0f;
            btnCancel.IconTop = 0f;
            btnCancel.ImageContainsDisableImage = false;
            btnCancel.LeftImage = Properties.Resources.back_main_left;
            btnCancel.MiddleImage = Properties.Resources.back_main_middle;
            btnCancel.MinimumFontSize = 7f;
            btnCancel.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009189826);
            btnCancel.NormalFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488881851), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnCancel.NormalForeColor = Color.White;
            btnCancel.NormalIcon = null;
            btnCancel.RightImage = Properties.Resources.back_main_right;
            btnCancel.TabStop = false;
            btnCancel.TextLeft = 0f;
            btnCancel.TextTop = 4f;
            btnCancel.ThreePartImage = true;
            btnCancel.UseIconLeft = false;
            btnCancel.UseIconTop = false;
            btnCancel.UseTextLeft = false;
            btnCancel.UseTextTop = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // picSeparator
            // 
            picSeparator.BackColor = Color.Black;
            resources.ApplyResources(picSeparator, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060539770));
            picSeparator.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638421424);
            picSeparator.TabStop = false;
            // 
            // btnOk
            // 
            btnOk.BackColor = Color.Transparent;
            btnOk.Cursor = Cursors.Hand;
            btnOk.DecreaseFontSizeAccordingToContent = true;
            btnOk.DialogResult = DialogResult.None;
            btnOk.DisabledFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638455790), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnOk.DisabledForeColor = Color.FromArgb(160, 160, 160);
            btnOk.DisabledIcon = null;
            btnOk.DownFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1353485956 ^ 1353485534), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnOk.DownForeColor = Color.White;
            btnOk.DownIcon = null;
            btnOk.DownShiftToBottom = 0;
            btnOk.DownShiftToRight = 0;
            resources.ApplyResources(btnOk, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162945647));
            btnOk.ForeColor = Color.White;
            btnOk.HoverFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1255159509 + 2039823160) ^ -999985065), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnOk.HoverForeColor = Color.White;
            btnOk.HoverIcon = null;
            btnOk.IconLeft = 0f;
            btnOk.IconTop = 0f;
            btnOk.ImageContainsDisableImage = false;
            btnOk.LeftImage = Properties.Resources.button_main_left;
            btnOk.MiddleImage = Properties.Resources.button_main_middle;
            btnOk.MinimumFontSize = 7f;
            btnOk.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2120047738);
            btnOk.NormalFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-672579841 ^ 672580442), 17f, FontStyle.Bold, GraphicsUnit.Pixel);
            btnOk.NormalForeColor = Color.White;
            btnOk.NormalIcon = null;
            btnOk.RightImage = Properties.Resources.button_main_right;
            btnOk.TabStop = false;
            btnOk.TextLeft = 0f;
            btnOk.TextTop = 4f;
            btnOk.ThreePartImage = true;
            btnOk.UseIconLeft = false;
            btnOk.UseIconTop = false;
            btnOk.UseTextLeft = false;
            btnOk.UseTextTop = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // pnlVault
            // 
            pnlVault.BackColor = Color.FromArgb(241, 248, 248);
            pnlVault.BackColor2 = Color.FromArgb(241, 248, 248);
            pnlVault.BorderColor = Color.DarkGray;
            pnlVault.BorderStyle = BorderStyle.FixedSingle;
            pnlVault.Controls.Add(btnDelete);
            pnlVault.Controls.Add(picVaultIcon);
            pnlVault.Controls.Add(cmbVault);
            pnlVault.Controls.Add(lblVaultName);
            pnlVault.Controls.Add(chkSkipVault);
            pnlVault.Controls.Add(picVaultSeparator);
            pnlVault.Controls.Add(lblVaultInfo);
            pnlVault.Controls.Add(chkMask);
            pnlVault.Controls.Add(lblMask);
            pnlVault.Controls.Add(picVault);
            pnlVault.Controls.Add(dgvVault);
            pnlVault.Curvature = 5;
            pnlVault.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            resources.ApplyResources(pnlVault, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75676827));
            pnlVault.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-140622897 ^ 140675122);
            // 
            // btnDelete
            // 
            btnDelete.DecreaseFontSizeAccordingToContent = true;
            btnDelete.DialogResult = DialogResult.None;
            btnDelete.DisabledFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24525037), 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnDelete.DisabledForeColor = Color.White;
            btnDelete.DisabledIcon = null;
            btnDelete.DisabledImage = null;
            btnDelete.DownFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1623807013 ^ -1623806073), 8.25f, FontStyle.Bold);
            btnDelete.DownForeColor = Color.White;
            btnDelete.DownIcon = null;
            btnDelete.DownImage = null;
            resources.ApplyResources(btnDelete, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394678774));
            btnDelete.ForeColor = Color.Black;
            btnDelete.HoverFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-853225846)) ^ 853226794), 9f, FontStyle.Bold);
            btnDelete.HoverForeColor = Color.Black;
            btnDelete.HoverIcon = null;
            btnDelete.HoverImage = null;
            btnDelete.IconLeft = 0f;
            btnDelete.IconTop = 0f;
            btnDelete.MinimumFontSize = 7f;
            btnDelete.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616379503);
            btnDelete.NormalFont = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964316739), 9f, FontStyle.Bold);
            btnDelete.NormalForeColor = Color.Black;
            btnDelete.NormalIcon = null;
            btnDelete.NormalImage = null;
            btnDelete.TabStop = false;
            btnDelete.TextLeft = 0f;
            btnDelete.TextTop = 0f;
            btnDelete.UseIconLeft = false;
            btnDelete.UseIconTop = false;
            btnDelete.UseTextLeft = false;
            btnDelete.UseTextTop = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // picVaultIcon
            // 
            resources.ApplyResources(picVaultIcon, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772460294));
            picVaultIcon.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002277789);
            picVaultIcon.TabStop = false;
            // 
            // cmbVault
            // 
            cmbVault.FormattingEnabled = true;
            resources.ApplyResources(cmbVault, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488671777));
            cmbVault.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1122589943 + 22347831) ^ -1100442240);
            cmbVault.SelectedIndexChanged += new EventHandler(cmbVault_SelectedIndexChanged);
            cmbVault.KeyDown += new KeyEventHandler(cmbVault_KeyDown);
            cmbVault.KeyPress += new KeyPressEventHandler(cmbVault_KeyPress);
            cmbVault.Validating += new CancelEventHandler(cmbVault_Validating);
            // 
            // lblVaultName
            // 
            lblVaultName.AlternateFont = null;
            resources.ApplyResources(lblVaultName, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-236566192 ^ -236618172));
            lblVaultName.MainFont = null;
            lblVaultName.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 976981456);
            // 
            // chkSkipVault
            // 
            resources.ApplyResources(chkSkipVault, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942317445));
            chkSkipVault.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 489152389);
            chkSkipVault.UseVisualStyleBackColor = true;
            chkSkipVault.CheckedChanged += new EventHandler(chkSkipVault_CheckedChanged);
            // 
            // picVaultSeparator
            // 
            picVaultSeparator.BackColor = Color.FromArgb(238, 238, 238);
            resources.ApplyResources(picVaultSeparator, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1205080690));
            picVaultSeparator.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2107889643);
            picVaultSeparator.TabStop = false;
            // 
            // lblVaultInfo
            // 
            lblVaultInfo.AlternateFont = null;
            resources.ApplyResources(lblVaultInfo, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579201834));
            lblVaultInfo.ForeColor = Color.Black;
            lblVaultInfo.MainFont = null;
            lblVaultInfo.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(405668878 ^ 405615344);
            // 
            // chkMask
            // 
            resources.ApplyResources(chkMask, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653168080));
            chkMask.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(543797298 << 2 ^ -2119830082);
            chkMask.UseVisualStyleBackColor = true;
            // 
            // lblMask
            // 
            lblMask.AlternateFont = null;
            resources.ApplyResources(lblMask, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1299001000 ^ 1299061656));
            lblMask.MainFont = null;
            lblMask.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -564992555);
            // 
            // picVault
            // 
            resources.ApplyResources(picVault, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957393217));
            picVault.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-216817929 + -1891324788) ^ -2108103703);
            picVault.TabStop = false;
            // 
            // dgvVault
            // 
            dgvVault.AllowUserToAddRows = false;
            dgvVault.AllowUserToDeleteRows = false;
            dgvVault.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(246, 247, 247);
            dgvVault.AlternatingRowsDefaultCellStyle = alternatingStyle;
            dgvVault.BackgroundColor = Color.White;
            dgvVault.BorderStyle = BorderStyle.Fixed3D;
            dgvVault.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvVault.ColumnHeadersVisible = false;
            dgvVault.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dgvVault.GridColor = Color.FromArgb(213, 213, 213);
            resources.ApplyResources(dgvVault, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-697374464 << 1 ^ -1394677870));
            dgvVault.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1223712506 ^ 1223912296);
            dgvVault.RowHeadersVisible = false;
            dgvVault.RowTemplate.Resizable = DataGridViewTriState.False;
            dgvVault.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvVault_CellBeginEdit);
            dgvVault.CellClick += new DataGridViewCellEventHandler(dgvVault_CellClick);
            dgvVault.CellEndEdit += new DataGridViewCellEventHandler(dgvVault_CellEndEdit);
            dgvVault.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvVault_CellMouseDown);
            dgvVault.CellMouseEnter += new DataGridViewCellEventHandler(dgvVault_CellMouseEnter);
            dgvVault.CellMouseLeave += new DataGridViewCellEventHandler(dgvVault_CellMouseLeave);
            dgvVault.CellMouseMove += new DataGridViewCellMouseEventHandler(dgvVault_CellMouseMove);
            dgvVault.CellValueChanged += new DataGridViewCellEventHandler(dgvVault_CellValueChanged);
            dgvVault.CurrentCellDirtyStateChanged += new EventHandler(dgvVault_CurrentCellDirtyStateChanged);
            dgvVault.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvVault_RowsAdded);
            dgvVault.RowValidating += new DataGridViewCellCancelEventHandler(dgvVault_RowValidating);
            dgvVault.Leave += new EventHandler(dgvVault_Leave);
            // 
            // frmResetMasterPwd
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            resources.ApplyResources(this, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271845520));
            Controls.Add(picBorderBottom);
            Controls.Add(pnlMain);
            Controls.Add(pnlBottom);
            Controls.Add(pnlVault);
            Controls.Add(btnClose);
            Controls.Add(picBorderLeft);
            Controls.Add(picBorderRight);
            Controls.Add(pnlTitle);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 977066344);
            ShowInTaskbar = false;
            Load += new EventHandler(frmResetMasterPwd_Load);
            Paint += new PaintEventHandler(frmResetMasterPwd_Paint);
            ((ISupportInitialize)picBorderLeft).EndInit();
            ((ISupportInitialize)picBorderRight).EndInit();
            ((ISupportInitialize)errorProvider).EndInit();
            pnlTitle.ResumeLayout(false);
            pnlTitle.PerformLayout();
            ((ISupportInitialize)picIcon).EndInit();
            ((ISupportInitialize)picBorderBottom).EndInit();
            ((ISupportInitialize)btnClose).EndInit();
            pnlMain.ResumeLayout(false);
            pnlMain.PerformLayout();
            pnlPassword.ResumeLayout(false);
            pnlPassword.PerformLayout();
            pnlNewPassword.ResumeLayout(false);
            pnlNewPassword.PerformLayout();
            pnlBottom.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            pnlButtons.PerformLayout();
            ((ISupportInitialize)btnCancel).EndInit();
            ((ISupportInitialize)picSeparator).EndInit();
            ((ISupportInitialize)btnOk).EndInit();
            pnlVault.ResumeLayout(false);
            pnlVault.PerformLayout();
            ((ISupportInitialize)btnDelete).EndInit();
            ((ISupportInitialize)picVaultIcon).EndInit();
            ((ISupportInitialize)picVaultSeparator).EndInit();
            ((ISupportInitialize)picVault).EndInit();
            ((ISupportInitialize)dgvVault).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Screen modes of the dialog. ArrangeLayout and btnOk_Click branch on these names, not on
        /// the numeric values.
        /// </summary>
        public enum eFormDislpayType : int
        {
            /// <summary>
            /// No stored password yet: enter and confirm a first one.
            /// </summary>
            SetNewPassword = 1,
            /// <summary>
            /// Current password plus a new one typed twice, reached from the reset link or from a
            /// check that returned one flag.
            /// </summary>
            ResetNewPassword = 2,
            /// <summary>
            /// Default mode: enter the existing password.
            /// </summary>
            NormalPassoword = 3,
            /// <summary>
            /// Set only by ValidateMasterPassword and ValidateEmailandSendPassword; the password
            /// box then takes an e-mail address.
            /// </summary>
            ForgotPassword = 4,
        }
    }
}
