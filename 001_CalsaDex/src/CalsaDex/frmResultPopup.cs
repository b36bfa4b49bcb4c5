/*
 * Shows a small borderless, always-on-top notification in the bottom-right corner of the primary
 * screen that reports a count of identities with localized text. Callers set IdentityCount after
 * construction and before the form loads, because the constructor fills in text for a count of
 * zero and the Load handler rewrites it from the real count. The form ends either when the link
 * label is clicked, giving DialogResult.OK, or when a one-minute timer fires, giving
 * DialogResult.Abort, so a caller using ShowDialog can tell an acknowledgement from a timeout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElreTia;
using System.Threading;

namespace CalsaDex
{
  public  class frmResultPopup : Form
    {
        int _IdentityCount;
        
        cLogger MipComponentLogging;
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();

        private System.ComponentModel.IContainer components = null;
        private CustomPanel cCustomPanel1;
        private System.Windows.Forms.cLinkLabel llBtnAccept;
        private System.Windows.Forms.cLabel lblTitle;
        private System.Windows.Forms.cLabel cTitleBold;

        public frmResultPopup()
        {
            this._IdentityCount = 0;
            this.MipComponentLogging = new cLogger();
            this.timer1 = new System.Windows.Forms.Timer();
            this.components = null;
            InitializeComponent();
             setFonts();
            llBtnAccept.Text = lang.cResourceManager.LoadString("Popup_btnOk");            
            lblTitle.Text = String.Format( String.Empty + Environment.NewLine + Environment.NewLine +
                                           lang.cResourceManager.LoadString("PopupNotification_content3")
                                           , 0);
            cTitleBold.Text = String.Empty;
            FillLoggingDetails();
            // Places the form against the bottom and right edges of the working area, just above
            // the taskbar; with a working area starting at top 0 and 1040 high and a form 200
            // high, Top is 1040 - 200 + 0 - 1 = 839.
            this.Top = Screen.PrimaryScreen.WorkingArea.Height - this.Height + Screen.PrimaryScreen.WorkingArea.Top - 1;
            this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width + Screen.PrimaryScreen.WorkingArea.Left - 1;
            this.TopMost = true;
            cUtility uiSync = new cUtility(this);

            // 60000 ms is one minute, after which the popup dismisses itself.
            this.timer1.Interval = 60000;
            this.timer1.Tick += new EventHandler(timer1_Tick);
            this.timer1.Start();
        }
        public void setFonts()
        {
            try
            {
                lblTitle.Font = ElreTia.cGlobal.AppFontBigRegular;
                llBtnAccept.Font = ElreTia.cGlobal.AppFontBigRegular;
                cTitleBold.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
            }
            catch (Exception ex)
            {

            }

           
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps the tick from firing again, and Abort marks the close as a
            // timeout rather than an acceptance.
            timer1.Stop();
            DialogResult = DialogResult.Abort;
        }
        public void FillLoggingDetails()
        {
            MipComponentLogging.Logging = ElreTia.cGlobal.Logging;
            MipComponentLogging.Area = lang.cResourceManager.LoadString("Popup_Area");
            MipComponentLogging.ClassName = "frmResultPopup";
        }
        public int IdentityCount
        {
            get { return _IdentityCount; }
            set { _IdentityCount = value; }
        }
        private void frmResultPopup_Load(object sender, EventArgs e)
        {
            try
            {
                cTitleBold.Text = String.Empty;
                // A count of 1 uses the content2 string and any other count, including 0, uses
                // content3; the count fills the {0} placeholder after two blank lines.
                if (_IdentityCount == 1)
                {
                    lblTitle.Text = String.Format(String.Empty + Environment.NewLine + Environment.NewLine 
                                                + lang.cResourceManager.LoadString("PopupNotification_content2"), _IdentityCount);
                }
                else
                {
                    lblTitle.Text = String.Format(String.Empty + Environment.NewLine + Environment.NewLine
                                                + lang.cResourceManager.LoadString("PopupNotification_content3"), _IdentityCount);
                }
                // For zero, the button text is also replaced, with a line break passed as its
                // placeholder.
                if (_IdentityCount == 0)
                {
                    llBtnAccept.Text = string.Format(lang.cResourceManager.LoadString("PopupNotification_Message"), Environment.NewLine + String.Empty);
                }
            }

            catch (Exception ex)
            {
                // Errors here are logged through the logger that FillLoggingDetails set up in the
                // constructor.
                MipComponentLogging.WriteLog("form_load", ex.Message);
            }
        }


        private void llBtnPlease_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MipComponentLogging.WriteLog("llBtnPlease_LinkClicked", ex.Message);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmResultPopup));
            this.cTitleBold = new System.Windows.Forms.cLabel();
            this.cCustomPanel1 = new CalsaDex.CustomPanel();
            this.llBtnAccept = new System.Windows.Forms.cLinkLabel();
            this.lblTitle = new System.Windows.Forms.cLabel();
            this.cCustomPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cTitleBold
            // 
            this.cTitleBold.AlternateFont = null;
            resources.ApplyResources(this.cTitleBold, "Bring_quaratin_file");
            this.cTitleBold.BackColor = System.Drawing.Color.Transparent;
            this.cTitleBold.ForeColor = System.Drawing.Color.Black;
            this.cTitleBold.MainFont = null;
            this.cTitleBold.Name = "Bring_quaratin_file";
            // 
            // cCustomPanel1
            // 
            this.cCustomPanel1.BackColor = System.Drawing.Color.Transparent;
            this.cCustomPanel1.BackColor2 = System.Drawing.Color.Transparent;
            this.cCustomPanel1.Controls.Add(this.llBtnAccept);
            this.cCustomPanel1.Controls.Add(this.lblTitle);
            resources.ApplyResources(this.cCustomPanel1, "cCustomPanel1");
            this.cCustomPanel1.Name = "cCustomPanel1";
            // 
            // llBtnAccept
            // 
            this.llBtnAccept.DecreaseFontSizeAccordingToContent = true;
            resources.ApplyResources(this.llBtnAccept, "llBtnAccept");
            this.llBtnAccept.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llBtnAccept.MinimumFontSize = 7F;
            this.llBtnAccept.Name = "llBtnAccept";
            this.llBtnAccept.TabStop = true;
            this.llBtnAccept.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llBtnPlease_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.AlternateFont = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))));
            this.lblTitle.MainFont = null;
            this.lblTitle.Name = "lblTitle";
            // 
            // frmResultPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.Popup_ASO;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cTitleBold);
            this.Controls.Add(this.cCustomPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmResultPopup";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmResultPopup_Load);
            this.cCustomPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
