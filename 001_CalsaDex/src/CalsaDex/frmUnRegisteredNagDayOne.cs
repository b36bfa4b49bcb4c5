/*
 * A borderless, topmost popup that places itself in the bottom-right corner of the primary screen
 * and shows resource-loaded texts in fonts from cGlobal. The dialog can end in three ways:
 * Continue sets OK and closes, the close button just closes, and a one-minute timer sets Abort if
 * nobody acts first. Clicking the checkbox copies its state into neverShowDialog and writes it to
 * the registry at once, so callers can read NeverShowDialog after the dialog returns.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using ElreTia;


namespace CalsaDex
{
    public partial class frmUnRegisteredNagDayOne : Form
    {

        /// <summary>
        /// Configured by FillLoggingDetails; receives errors from setLanguage and the button
        /// handlers.
        /// </summary>
        private cLogger oLogger = new cLogger();

        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread and may touch the form
        /// directly.
        /// </summary>
        private Timer closeTimer = new Timer();

        /// <summary>
        /// Tracks the checkbox state after each click on chkDontAskAgain; stays false if the box is
        /// never clicked.
        /// </summary>
        private bool neverShowDialog = false;

        #region " Constructors "

        /// <summary>
        /// Parameter-less constructor.
        /// </summary>
        public frmUnRegisteredNagDayOne()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the resource strings and global fonts replace the
            // values the designer set.
            setLanguage();
            setFonts();
            FillLoggingDetails();

            // SET position
            System.Drawing.Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // Puts the form one pixel inside the bottom-right corner, e.g. working area at 0,0
            // sized 1920x1040 with a 350x380 form gives Top = 1040-380+0-1 = 659 and Left =
            // 1920-350+0-1 = 1569.
            this.Top = r.Height - this.Height + r.Top - 1;
            this.Left = r.Width - this.Width + r.Left - 1;
            this.TopMost = true;

            cUtility oUtil = new cUtility(this);

            // 60 * 1000 ms, so the popup ends itself after one minute.
            closeTimer.Interval = (60 * 1000);
            closeTimer.Tick += closeTimer_Tick;
            closeTimer.Start();
        }
        #endregion

        #region " Public Functions "
        /// <summary>
        /// Set the language(s) of the form.
        /// </summary>
        private void setLanguage()
        {
            // If any lookup throws, the error is logged and that label and every later one keep
            // their designer text.
            try
            {
                this.lblHeader1.Text = lang.cResourceManager.LoadString("lgSystrayNaggingBoxHeader1");
                this.lblHeader2.Text = lang.cResourceManager.LoadString("lgSystrayNaggingBoxHeader2");
                this.lblWarning1.Text = lang.cResourceManager.LoadString("lgNagWarningDayOne1");
                this.lblWarning2.Text = lang.cResourceManager.LoadString("lgNagWarningDayOne2");
                this.lblWarning3.Text = lang.cResourceManager.LoadString("lgNagWarningDayOne3");
                this.lblCannotUndo.Text = lang.cResourceManager.LoadString("lgCannotUndoThis");
                this.lblWarning4.Text = lang.cResourceManager.LoadString("lgNagWarningDayOne4");
                this.btnContinue.Text = lang.cResourceManager.LoadString("lgContinue");
                this.chkDontAskAgain.Text = lang.cResourceManager.LoadString("lgNaggingUnregisteredNeverShow");
            }
            catch (Exception oErr)
            {
                oLogger.WriteLog("setLanguage", oErr.Message);
            }
        }

        public void setFonts()
        {
            // Failures are ignored; fonts assigned before the failing line stay applied.
            try
            {
                this.btnContinue.Font = cGlobal.AppFontMoreBiggerBold;
                this.btnContinue.NormalFont = cGlobal.AppFontMoreBiggerBold;
                this.btnContinue.DownFont = cGlobal.AppFontMoreBiggerBold;
                this.btnContinue.HoverFont = cGlobal.AppFontMoreBiggerBold;
                this.btnContinue.Cursor = Cursors.Hand;

                this.chkDontAskAgain.Font = cGlobal.AppFontSmallRegular;

                this.lblCannotUndo.Font = cGlobal.AppFontMainBorderTitleBold;
                this.lblWarning4.Font = cGlobal.AppFontBigRegular;
                this.lblWarning1.Font = cGlobal.AppFontNormalBold;
                this.lblHeader1.Font = cGlobal.AppFontMainBorderTitleBold;
                this.lblHeader2.Font = cGlobal.AppFontMainBorderTitleBold;
                this.lblWarning2.Font = cGlobal.AppFontNormalBold;
                this.lblWarning3.Font = cGlobal.AppFontNormalBold;
            }
            catch (Exception)
            {

            }
        }


        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so it fires only once; for a form shown with ShowDialog, setting
            // DialogResult to Abort ends the dialog.
            closeTimer.Stop();
            base.DialogResult = DialogResult.Abort;
        }

        public void FillLoggingDetails()
        {
            oLogger.Logging = cGlobal.Logging;
            oLogger.Area = lang.cResourceManager.LoadString("lgSysIdSecure");
            oLogger.ClassName = "frmComputerAuthentication";
        }

        /// <summary>
        /// Get or set whether the form will show again.
        /// </summary>
        public bool NeverShowDialog
        {
            get { return neverShowDialog; }


            set { neverShowDialog = value; }

        }
        #endregion

        #region " Event Handlers "

        private void btnClose_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so a modal caller gets Cancel, which tells this apart
            // from Continue (OK) and the timeout (Abort).
            ControlExtensions.UIThread(this, new Action(CloseForm));
        }

        private void CloseForm()
        {
            this.Close();
        }

        private void chkDontAskAgain_Click(object sender, EventArgs e)
        {
            neverShowDialog = chkDontAskAgain.Checked;

            // The stored value is inverted: a checked box writes 0 and an unchecked box writes 1,
            // rewritten on every click.
            cGlobal.SetRegistryValue("NJfq4x3HYe_journalDialogState", (NeverShowDialog ? 0 : 1), RegistryValueKind.DWord);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // Set before Close so the caller sees OK rather than Cancel.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception oErr)
            {
                oLogger.WriteLog("btnContinue_Click", oErr.Message);
            }
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            try
            {
                // If the buyUrl value cannot be read or started, the error is logged and the form
                // stays open.
                Process.Start(Convert.ToString(cGlobal.GetRegistryValue("buyUrl")));
                DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch (Exception oErr)
            {
                oLogger.WriteLog("btnBuy_Click", oErr.Message);
            }
        }

        #endregion

        #region " Base Functions "

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (!(components == null)))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #endregion
    }
}
