/*
 * Shows a borderless, taskbar-hidden progress window with a status label and, unless the caller
 * asks otherwise, plays a looping video from the startup folder inside the animation picture box.
 * Playback is driven by MCI string commands sent to winmm. Every MCI error is logged and
 * swallowed, never thrown. A flag set after the play sequence makes CleanUp send stop and close at
 * most once, whether it is reached from FormClosing or from CloseAll. The UpdateStatus calls pump
 * messages with Application.DoEvents, so the label repaints while the caller keeps the UI thread
 * busy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex
{
    public class frmShowProgress : Form
    {
        IContainer components = null;
        /// <summary>
        /// Alias the video device is opened under; the other commands spell the same text directly,
        /// so both must stay equal.
        /// </summary>
        public const string VideoAlias = "myVideo";
        private Panel pnlMain;
        private Label lblStatus;
        private PictureBox picAnimation;
        private PictureBox picLogo;
        private cLogger oLogger = new cLogger();

        /// <summary>
        /// Set after the open/window/put/play sequence and cleared by CleanUp, so a second CleanUp
        /// sends no further MCI commands.
        /// </summary>
        private bool bVideoPlaying = false;

        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string mciCommand, StringBuilder lpszReturnString, int ucReturnLength, IntPtr hWndCallback);

        [DllImport("winmm.dll", EntryPoint = "mciGetErrorString", CharSet = CharSet.Auto)]
        private static extern int mciGetErrorString(int mciError, StringBuilder lpszErrorMessage, int ucErrorMessageLength);

        public frmShowProgress()
        {
            InitializeComponent();
            setFonts();
            this.Text = cGlobal.GetProductName();
        }

        public void setFonts()
        {
            try
            {
                lblStatus.Font = cGlobal.AppFontRegular;
            }
            catch (Exception)
            { }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(frmShowProgress));
            pnlMain = new Panel();
            picLogo = new PictureBox();
            picAnimation = new PictureBox();
            lblStatus = new Label();
            pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.picLogo);
            this.pnlMain.Controls.Add(this.picAnimation);
            this.pnlMain.Controls.Add(this.lblStatus);
            resources.ApplyResources(this.pnlMain, "Vv9BkcJDoT");
            this.pnlMain.Name = "Vv9BkcJDoT";
            // 
            // picLogo
            // 
            resources.ApplyResources(this.picLogo, "VsvBZeaZ7q");
            this.picLogo.Name = "VsvBZeaZ7q";
            this.picLogo.TabStop = false;
            // 
            // picAnimation
            // 
            resources.ApplyResources(this.picAnimation, "WIJBcc3YBV");
            this.picAnimation.Name = "WIJBcc3YBV";
            this.picAnimation.TabStop = false;
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "z0tBtxNByB");
            this.lblStatus.Name = "z0tBtxNByB";
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmShowProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += frmShowProgress_Load;
            this.FormClosing += frmShowProgress_FormClosing;
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// With ShowFixingAvi true no video is started and the picture box keeps its designer
        /// image; otherwise the video is attached before the form appears.
        /// </summary>
        public void Show(IWin32Window owner, string sMessage, bool ShowFixingAvi, Bitmap sFileType)
        {
            CenterToParent();
            StartPosition = FormStartPosition.CenterParent;

            lblStatus.Text = sMessage;

            if (ShowFixingAvi)
            {
                Application.DoEvents();
                base.Show(owner);
            }
            else
            {
                // Reading Handle creates the picture box's window if needed, so MCI gets a valid
                // render target before the form is visible.
                PlayScanningAvi(picAnimation.Handle);
                Application.DoEvents();
                base.Show(owner);
            }
        }

        /// <summary>
        /// Always takes the video path.
        /// </summary>
        public void Show(IWin32Window owner, string sMessage)
        {
            Show(owner, sMessage, false, null);
        }
        /// <summary>
        /// DoEvents lets the new text paint when this is called from a long-running loop on the UI
        /// thread.
        /// </summary>
        public void UpdateStatus(string sMessage)
        {
            lblStatus.Text = sMessage;
            Application.DoEvents();
        }
        public void UpdateStatus(string sMessage, System.Drawing.Bitmap oImagetoDisplay)
        {
            picAnimation.Image = oImagetoDisplay;
            lblStatus.Text = sMessage;
            Application.DoEvents();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Uses a 512-character reply buffer. On a nonzero code it swaps in a 256-character buffer
        /// holding MCI's error text and throws, and the throw is caught and logged at once. The
        /// caller then gets that error text instead of a reply and never sees an exception.
        /// </summary>
        private string SendMCIString(string mciString, IntPtr hWndCallback)
        {
            StringBuilder sbReturn = new StringBuilder(512);
            try
            {
                int iErrCode = mciSendString(mciString, sbReturn, sbReturn.Capacity, hWndCallback);

                if (iErrCode != 0)
                {
                    sbReturn = new StringBuilder(256);
                    mciGetErrorString(iErrCode, sbReturn, sbReturn.Capacity);
                    throw (new ApplicationException(sbReturn.ToString()));
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("SendMCIString", ex.Message);
            }

            return sbReturn.ToString();
        }

        private void PlayScanningAvi(IntPtr PictureBoxHandle)
        {
            string mciCommand = String.Empty;
            try
            {
                // The path is quoted so a startup folder containing spaces still parses as one
                // argument.
                mciCommand = String.Format(@"open ""{0}"" type mpegvideo alias {1}", Path.Combine(Application.StartupPath, "sta.mp4"), "myVideo");
                SendMCIString(mciCommand, IntPtr.Zero);

                // Renders the video into the picture box's window rather than a separate one.
                mciCommand = String.Format(@"window {0} handle {1}", "myVideo", PictureBoxHandle);
                SendMCIString(mciCommand, IntPtr.Zero);

                // Sizes the picture to the box as it is now, e.g. 120x90 gives "put myVideo
                // destination at 0 0 120 90"; a later resize is not applied.
                mciCommand = String.Format(@"put {0} destination at {1} {2} {3} {4}", VideoAlias, 0, 0, picAnimation.Width, picAnimation.Height);
                SendMCIString(mciCommand, IntPtr.Zero);

                // "repeat" loops playback until CleanUp sends stop.
                mciCommand = String.Format(@"play {0} repeat", "myVideo");
                SendMCIString(mciCommand, IntPtr.Zero);

                // Reached even when earlier commands failed, because SendMCIString logs errors
                // instead of throwing.
                bVideoPlaying = true;
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("PlayScanningAvi", ex.Message);
            }
        }

        private void CleanUp()
        {
            try
            {
                if (bVideoPlaying)
                {
                    string mciCommand = String.Format(@"stop {0}", "myVideo");
                    SendMCIString(mciCommand, IntPtr.Zero);

                    mciCommand = String.Format(@"close {0}", "myVideo");
                    SendMCIString(mciCommand, IntPtr.Zero);

                    bVideoPlaying = false;
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("CleanUp", ex.Message);
            }
        }

        private void frmShowProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            CleanUp();
        }
        /// <summary>
        /// Only stops and closes the video; the form itself stays open.
        /// </summary>
        public void CloseAll()
        {
            CleanUp();
        }

        private void frmShowProgress_Load(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
