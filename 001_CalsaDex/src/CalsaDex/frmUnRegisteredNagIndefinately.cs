/*
 * Shows a borderless, always-on-top offer form in the bottom-right corner of the primary screen's
 * working area. On construction it replaces the designer text with localized strings, applies the
 * shared fonts, configures its logger and starts a one-minute timer. The form ends one of three
 * ways: the timer expires, the close button is clicked, or the offer button opens a purchase page.
 * The "don't show" checkbox saves its state to the registry as soon as it is clicked.
 */
using System;
using System.Windows.Forms;
using ElreTia;
using Microsoft.Win32;
using CalsaDex.lang;

namespace CalsaDex
{
  public partial class frmUnRegisteredNagIndefinately : Form
  {
    public frmUnRegisteredNagIndefinately()
        {
            // call designer generated initialisation
            InitializeComponent();
        
            // load resources
            this.LoadResources();
        
            // set fonts
            this.setFonts();
        
            // set up logging
            this.FillLoggingDetails();

            // move window to systray area
            System.Drawing.Rectangle r = Screen.PrimaryScreen.WorkingArea;
            // Example: a working area of 1920x1040 at origin 0,0 and a 400x300 form give Top =
            // 1040-300+0-1 = 739 and Left = 1920-400+0-1 = 1519.
            Top = r.Height - Height + r.Top - 1;
            Left = r.Width - Width + r.Left - 1;
            TopMost = true;

            // make form movable by mouse
            cUtility f = new cUtility( this );

             // start a one minute timer
            WaitTimer.Interval = 60000;
            // If the user does nothing, the tick handler ends the dialog after 60000 ms.
            WaitTimer.Tick += tmr_Tick;
            WaitTimer.Start();
        }

        /// <summary>
        /// loads the resource strings into labels etc.
        /// </summary>
        private void LoadResources()
    { 
            // The strings are assigned in order, so an exception leaves the labels after the
            // failing one with their designer text; the exception is logged.
            try
        {
                label11.Text = cResourceManager.LoadString("REGISTER_GUARANTEE_AMOUNT");
                label10.Text = cResourceManager.LoadString("REGISTER_GUARANTEE_RISK_FREE");
                label9.Text = cResourceManager.LoadString("REGISTER_GUARANTEE_TITLE");
                btnTryForFree.Text = cResourceManager.LoadString("REGISTER_GUARANTEE_TRY");
                chkDontAskAgain.Text = cResourceManager.LoadString("LNK_DONT_SHOW");
            }
        catch (Exception ex)
        {
                logger.WriteLog("LoadResources", ex.Message);
            }
        }

        public void setFonts()
    {
            // An exception here leaves the remaining controls with their designer fonts and is not
            // reported.
            try
        {
          btnTryForFree.Font = cGlobal.AppFontMoreBigBold;
          chkDontAskAgain.Font = cGlobal.AppFontSmallRegular;
          label10.Font = cGlobal.AppFontMainBorderTitleBold;
          label11.Font = cGlobal.AppFontNumberBold;
          label9.Font = cGlobal.AppFontUKTitleSmallBold;
        }
        catch (Exception)
        {
        }
    }

        private void tmr_Tick(Object sender, EventArgs e)
    {
            WaitTimer.Stop();
            // On a modal form, a DialogResult other than None closes it, and Abort tells the
            // caller the form timed out rather than being accepted.
            DialogResult = DialogResult.Abort;
    }

        public void FillLoggingDetails()
    {
            logger.Logging = cGlobal.Logging;
            logger.Area = cResourceManager.LoadString("LOGGING_AREA_APPLICATION_COMMAND");
            logger.ClassName = "frmUnRegisteredNagIndefinately";
        }

        public bool NeverShowDialog
    {
            get { return neverShowDialog; }
            set { neverShowDialog = value; }
        }

        private void btnClose_Click(object sender, System.EventArgs e)
    {
            this.UIThread(delegate { closeH(); });
        }

        private void chkDontAskAgain_Click(object sender, System.EventArgs e)
    {
            this.NeverShowDialog = chkDontAskAgain.Checked;

            // record this preference to registry
            int show = (!this.NeverShowDialog) ? 1 : 0;
            cGlobal.SetRegistryValue("NAG_STARTUP", show, RegistryValueKind.DWord);
        }

        private void btnTryForFree_Click(object sender, System.EventArgs e)
    {
            try
        {
                // A registry value overrides the URL; otherwise the purchase path is appended to
                // the built base URL.
                System.Diagnostics.Process.Start(Convert.ToString(cGlobal.GetRegistryValue("REG_URL_REGISTER_GUARANTEE", cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "/purchase.php"))));
          this.DialogResult = DialogResult.OK;
          this.Close();
        }
        catch (Exception ex)
        {
                logger.WriteLog("btnTryForFree_Click", ex.Message);
            }
        }

        private void closeH()
    {
          this.Close();
    }
  }
}
