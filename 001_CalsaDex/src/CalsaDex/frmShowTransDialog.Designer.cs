using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using ElreTia;


namespace CalsaDex
{
    public class frmShowTransDialog: Form
    {        
        private IContainer components = null;
        private cUtility oUtility = null;
        private cLogger Logger = new cLogger();
        private frmShowProgress oProgCtrl = new frmShowProgress();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalsaDex.frmShowTransDialog));
            this.SuspendLayout();
            // 
            // frmShowTransDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmShowTransDialog";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        private void InitLogger()
        {
            Logger.Logging = cGlobal.Logging;
            Logger.Area = cGlobal.Area;
            Logger.ClassName = "";
        }

        public frmShowTransDialog()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.Text = Properties.Resources.AppTitle;
            InitLogger();
        }

        public void Show(IWin32Window owner, string sMessage, bool ShowFixerAvi, Bitmap sFileType)
        {
            Owner = ((Control)owner).FindForm();
            oProgCtrl.StartPosition = FormStartPosition.CenterParent;
            CenterToParent();
            base.Show(owner);
            oProgCtrl.Owner = this;
            oProgCtrl.Show(this, sMessage, ShowFixerAvi, sFileType);
            Application.DoEvents();
        }

        public void Show(IWin32Window owner, string sMessage)
        {
            Show(owner, sMessage, false, null);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Environment.OSVersion.Version.Major == 5)
                {
                    cp.Style |= 0x20000;
                    cp.ClassStyle |= 0x8;
                }
                else
                {
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }

        public void Show(IWin32Window owner, ref Form oDisplayForm, bool ShowAsDialog)
        {
            try
            {
                oDisplayForm.Owner = this;
                oDisplayForm.StartPosition = FormStartPosition.CenterParent;
                base.Show(owner);
                Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
                if (!workingArea.Contains(new Rectangle(Owner.Location, Owner.Size)))
                {
                    Owner.Top = (workingArea.Height - this.Height) / 2 + workingArea.Top - 1;
                    Owner.Left = (workingArea.Width - this.Width) / 2 + workingArea.Left - 1;
                }
                CenterToParent();
                // Centred on this form and kept inside the working area, where Windows places a CenterParent form.
                oDisplayForm.StartPosition = FormStartPosition.Manual;
                oDisplayForm.Location = new Point(Math.Max(workingArea.Left, Math.Min(Left + (Width - oDisplayForm.Width) / 2, workingArea.Right - oDisplayForm.Width)),
                    Math.Max(workingArea.Top, Math.Min(Top + (Height - oDisplayForm.Height) / 2, workingArea.Bottom - oDisplayForm.Height)));
                if (ShowAsDialog)
                {
                    oDisplayForm.ShowDialog(this);
                }
                else
                {
                    oDisplayForm.Show(this);
                }
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                Logger.WriteLog("", ex.Message);
            }
        }

        public void CloseAll()
        {
            oProgCtrl.CloseAll();
            oProgCtrl.Hide();
            this.Hide();
            oProgCtrl.Close();
            Close();
        }

        public void CloseShowedForm(ref Form oDisplayForm)
        {
            oDisplayForm.Close();
            this.Hide();
        }

        public void UpdateProgressStatus(string sMessage)
        {
            UpdateProgressStatus(sMessage, null);
        }

        public void UpdateProgressStatus(string sMessage, Bitmap picboxImage)
        {
            oProgCtrl.UpdateStatus(sMessage, picboxImage);
        }
    }
}
