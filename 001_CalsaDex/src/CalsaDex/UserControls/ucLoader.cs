/*
 * Shows a loading panel with localized wait text and plays a looping AVI from the application
 * start folder inside a window handle supplied by the caller, using MCI command strings sent
 * through winmm. PlayScanningAvi sends open, window, put and play in that order, and each later
 * command refers to the alias created by open. StopScanningAvi sends stop and close only while
 * bMCIStringOpened is set. SendMCIString catches and logs every failure itself, so neither public
 * method sees an exception from an MCI command.
 */
namespace CalsaDex.UserControls
{
    using ElreTia;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using CalsaDex.lang;

    public class ucLoader : UserControl
    {
        /// <summary>
        /// Set once PlayScanningAvi has sent all four commands, whatever their results were, and
        /// cleared after close, so StopScanningAvi sends nothing unless a play has run.
        /// </summary>
        private bool bMCIStringOpened;

        private System.ComponentModel.IContainer components = null;

        public PictureBox pictureBoxAVI;

        public Label PlzWaitLbl;

        public cLabel lblScanningCurrent;

        /// <summary>
        /// Returns 0 on success or an MCI error code otherwise, and writes any reply text into the
        /// buffer up to the given length.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string mciString, StringBuilder pReturnString, int uReturnLength,
            IntPtr hWndCallback);

        /// <summary>
        /// Converts an MCI error code into readable text in the supplied buffer.
        /// </summary>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciGetErrorString(int ErrorCode, StringBuilder strMsg, int ErrorMsgLength);

        /// <summary>
        /// The localized texts and fonts replace the designer defaults; if loading them throws, the
        /// failure is logged and the remaining designer values stay in place.
        /// </summary>
        public ucLoader()
        {
            this.bMCIStringOpened = false;
            components = null;
            try
            {
                this.InitializeComponent();
                this.PlzWaitLbl.Text =
                    cResourceManager.LoadString("MUST_WAIT_DURING_DEVICE_SETUP");
                this.PlzWaitLbl.Font = cGlobal.AppFontRegular22px;
                this.lblScanningCurrent.Text = cResourceManager.LoadString("SCANNING_FILES_CURRENT_FILE_MESSAGE");
                this.lblScanningCurrent.Font = cGlobal.AppFontBigRegular;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("Loader" + ex.Message);
            }

        }

        /// <summary>
        /// Returns the reply text on success. On a nonzero code it swaps in a 256-character buffer
        /// holding the error text, throws it and catches it in the same method, so the caller gets
        /// the error message back as an ordinary string.
        /// </summary>
        private string SendMCIString(string mciString, IntPtr hWndCallback)
        {
            StringBuilder pReturnString = new StringBuilder(512);
            try
            {
                int returnCode = mciSendString(mciString, pReturnString, pReturnString.Capacity, hWndCallback);

                if (returnCode != 0)
                {
                    pReturnString = new StringBuilder(256);
                    mciGetErrorString(returnCode, pReturnString, pReturnString.Capacity);
                    throw new ApplicationException(pReturnString.ToString());
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("SendMCIString", ex.Message);
            }

            return pReturnString.ToString();
        }

        public void PlayScanningAvi(IntPtr PictureBoxHandle)
        {
            string mciString = string.Empty;
            try
            {
                // The path is quoted so a start folder with spaces still parses, and the alias
                // MoveAvi is the name every later command uses.
                mciString = string.Format("open \"{0}\" type AVIVideo alias MoveAvi", System.IO.Path.Combine(Application.StartupPath, "scan.avi"));
                SendMCIString(mciString, IntPtr.Zero);


                // The IntPtr is formatted as its numeric value, which tells MCI which window to
                // draw the video in.
                mciString = String.Format("window MoveAvi handle {0}", PictureBoxHandle);
                SendMCIString(mciString, IntPtr.Zero);

                // The rectangle is taken from pictureBoxAVI, whatever handle was passed; with the
                // designer size this sends "put MoveAvi destination at 0 0 254 11".
                mciString = String.Format("put MoveAvi destination at {0} {1} {2} {3}", 0, 0, pictureBoxAVI.Width,
                    pictureBoxAVI.Height);
                SendMCIString(mciString, IntPtr.Zero);

                // With repeat the clip loops until StopScanningAvi sends stop.
                mciString = "play MoveAvi repeat";
                SendMCIString(mciString, IntPtr.Zero);

                this.bMCIStringOpened = true;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("PlayScaningAVI", ex.Message);
            }
        }

        public void StopScanningAvi()
        {
            try
            {
                string mciString;

                if (bMCIStringOpened)
                {
                    mciString = "stop MoveAvi";
                    SendMCIString(mciString, IntPtr.Zero);

                    mciString = "close MoveAvi";
                    SendMCIString(mciString, IntPtr.Zero);
                    // Clearing the flag makes a second stop call do nothing and lets a later play
                    // open the alias again.
                    bMCIStringOpened = false;
                }
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog("StopScanningAvi", ex.Message);
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PlzWaitLbl = new System.Windows.Forms.Label();
            this.pictureBoxAVI = new System.Windows.Forms.PictureBox();
            this.lblScanningCurrent = new System.Windows.Forms.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAVI)).BeginInit();
            this.SuspendLayout();
            // 
            // PlzWaitLbl
            // 
            this.PlzWaitLbl.AutoSize = true;
            this.PlzWaitLbl.BackColor = System.Drawing.Color.Transparent;
            this.PlzWaitLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlzWaitLbl.ForeColor = System.Drawing.Color.Black;
            this.PlzWaitLbl.Location = new System.Drawing.Point(171, 132);
            this.PlzWaitLbl.Name = "PlzWaitLbl";
            this.PlzWaitLbl.Size = new System.Drawing.Size(125, 25);
            this.PlzWaitLbl.TabIndex = 147;
            this.PlzWaitLbl.Text = "Please wait ...";
            // 
            // pictureBoxAVI
            // 
            this.pictureBoxAVI.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxAVI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxAVI.Location = new System.Drawing.Point(104, 187);
            this.pictureBoxAVI.Name = "pictureBoxAVI";
            this.pictureBoxAVI.Size = new System.Drawing.Size(254, 11);
            this.pictureBoxAVI.TabIndex = 148;
            this.pictureBoxAVI.TabStop = false;
            // 
            // lblScanningCurrent
            // 
            this.lblScanningCurrent.AlternateFont = null;
            this.lblScanningCurrent.AutoSize = true;
            this.lblScanningCurrent.BackColor = System.Drawing.Color.Transparent;
            this.lblScanningCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanningCurrent.ForeColor = System.Drawing.Color.Black;
            this.lblScanningCurrent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblScanningCurrent.Location = new System.Drawing.Point(180, 162);
            this.lblScanningCurrent.MainFont = null;
            this.lblScanningCurrent.Name = "lblScanningCurrent";
            this.lblScanningCurrent.Size = new System.Drawing.Size(123, 22);
            this.lblScanningCurrent.TabIndex = 146;
            this.lblScanningCurrent.Text = "Scanning Files...";
            this.lblScanningCurrent.UseCompatibleTextRendering = true;
            // 
            // ucLoader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.loading_image;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pictureBoxAVI);
            this.Controls.Add(this.PlzWaitLbl);
            this.Controls.Add(this.lblScanningCurrent);
            this.DoubleBuffered = true;
            this.Name = "ucLoader";
            this.Size = new System.Drawing.Size(453, 250);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAVI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
