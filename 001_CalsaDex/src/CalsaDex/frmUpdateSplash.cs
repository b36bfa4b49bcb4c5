/*
 * Borderless splash form showing a wait label. ShowSplashScreen runs the form's own message loop,
 * and CloseSplashScreen can be called from any thread because it re-posts itself onto the form's
 * thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalsaDex
{
    public partial class frmUpdateSplash : Form
    {
        private delegate void CloseSplashScreenCallback();
        public static bool mStop = false;
        private bool _isClosed = false;

        public frmUpdateSplash()
        {
            InitializeComponent();
            this.setFonts();
        }

        public void ShowSplashScreen()
        {
            if (this.InvokeRequired)
            {
                // From another thread, the call is queued onto the form's thread; the delegate
                // fits any parameterless void method.
                this.BeginInvoke(new CloseSplashScreenCallback(this.ShowSplashScreen));
            }
            else
            {
                lblWait.Text = "";
                this.Show();
               
                // Blocks this thread in a message loop until the form is closed.
                Application.Run(this);
            }
        }
        public void CloseSplashScreen()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CloseSplashScreenCallback(this.CloseSplashScreen));
            }
            else
            {
                mStop = true;
                _isClosed = true;
                this.Close();
            }
        }

        public void setFonts()
        {
            // If the shared font cannot be read, the designer font stays in place.
            try
            {
                lblWait.Font = ElreTia.cGlobal.AppFontUKTitleSmallBold;
            }
            catch (Exception Exc)
            {
            }
        }

    }
}
