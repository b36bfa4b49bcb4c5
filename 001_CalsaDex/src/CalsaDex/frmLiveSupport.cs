/*
 * Shows a borderless support panel that docks to the right edge of another open form and follows
 * it. The constructor builds the controls, then fills the labels from language resources, a
 * registry value and frmMains.getPhoneNo. OnLoad places the panel, slides it in with
 * AnimateWindow, and subscribes to the owner's move, resize and close events so the panel
 * repositions or closes along with it. updatePhoneNumber replaces the shown number by passing a
 * small PhoneNumberUpdate object to UIThread. Most methods catch exceptions and log them through
 * cGlobal.Logger rather than rethrowing them.
 */
namespace CalsaDex
{
    using ElreTia;
    using CalsaDex.lang;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmLiveSupport : Form
    {
        private IContainer components;
        private Label lblCallUs;
        private Label lblPhoneNumber;
        private Label lblDescription;
        private Label lblSupportInfo;
        private Label lblPhoneNumberBottom;
        private Label lblSubHeading;
        private Label lblNote;
        private Label lblTitle;
        private cMultiResButton btnClose;
        public string phoneNumber;
        /// <summary>
        /// Set only by the three-argument constructor; OnLoad hooks this form's events only when it
        /// is non-null, so a panel built with the parameterless constructor does not follow any
        /// form.
        /// </summary>
        protected Form _oOwner;
        /// <summary>
        /// Static flag shared by all instances; this class only ever sets it to false, in the
        /// static constructor and in btnClose_Click.
        /// </summary>
        public static bool IsOpen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the labels in one column at x=2, most of them 220 wide inside the 228-pixel
        /// client area. Every label starts with the same resource lookup as its text until
        /// loadStrings replaces it. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the
        /// property setting, so the button and the form apply it in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmLiveSupport));
            this.lblCallUs = new Label();
            this.lblPhoneNumber = new Label();
            this.lblDescription = new Label();
            this.lblSupportInfo = new Label();
            this.lblPhoneNumberBottom = new Label();
            this.lblSubHeading = new Label();
            this.lblNote = new Label();
            this.lblTitle = new Label();
            this.btnClose = new cMultiResButton();
            this.btnClose.BeginInit();
            base.SuspendLayout();
            this.lblCallUs.BackColor = Color.White;
            this.lblCallUs.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblCallUs.Location = new Point(2, 0xf1);
            this.lblCallUs.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41266);
            this.lblCallUs.Size = new Size(0xce, 0x17);
            this.lblCallUs.TabIndex = 0;
            this.lblCallUs.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblCallUs.TextAlign = ContentAlignment.BottomCenter;
            this.lblPhoneNumber.BackColor = Color.White;
            this.lblPhoneNumber.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPhoneNumber.ForeColor = Color.FromArgb(0xb6, 0x52, 6);
            this.lblPhoneNumber.Location = new Point(2, 0x10f);
            this.lblPhoneNumber.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41304);
            this.lblPhoneNumber.Size = new Size(220, 0x1e);
            this.lblPhoneNumber.TabIndex = 1;
            this.lblPhoneNumber.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblPhoneNumber.TextAlign = ContentAlignment.TopCenter;
            this.lblDescription.BackColor = Color.White;
            this.lblDescription.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDescription.Location = new Point(2, 0x13b);
            this.lblDescription.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41328);
            this.lblDescription.Size = new Size(220, 0x35);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblDescription.TextAlign = ContentAlignment.TopCenter;
            this.lblSupportInfo.BackColor = Color.White;
            this.lblSupportInfo.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSupportInfo.Location = new Point(2, 0x173);
            this.lblSupportInfo.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41346);
            this.lblSupportInfo.Size = new Size(220, 0x17);
            this.lblSupportInfo.TabIndex = 3;
            this.lblSupportInfo.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblSupportInfo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPhoneNumberBottom.BackColor = Color.FromArgb(0xed, 0xed, 0xed);
            this.lblPhoneNumberBottom.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 18f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPhoneNumberBottom.ForeColor = Color.FromArgb(0xb6, 0x52, 6);
            this.lblPhoneNumberBottom.Location = new Point(2, 0x1bf);
            this.lblPhoneNumberBottom.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41364);
            this.lblPhoneNumberBottom.Size = new Size(220, 0x24);
            this.lblPhoneNumberBottom.TabIndex = 4;
            this.lblPhoneNumberBottom.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblPhoneNumberBottom.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSubHeading.BackColor = Color.FromArgb(0xed, 0xed, 0xed);
            this.lblSubHeading.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSubHeading.ForeColor = Color.FromArgb(0x74, 0x74, 0x74);
            this.lblSubHeading.Location = new Point(2, 0x1e8);
            this.lblSubHeading.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41390);
            this.lblSubHeading.Size = new Size(220, 0x17);
            this.lblSubHeading.TabIndex = 5;
            this.lblSubHeading.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblSubHeading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNote.BackColor = Color.FromArgb(0xed, 0xed, 0xed);
            this.lblNote.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNote.Location = new Point(2, 0x209);
            this.lblNote.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41416);
            this.lblNote.Size = new Size(220, 0x10);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblNote.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1116), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(0x37, 9);
            this.lblTitle.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41456);
            this.lblTitle.Size = new Size(0xa8, 0x1f);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41288);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.btnClose.BackColor = Color.Gray;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = DialogResult.None;
            this.btnClose.DisabledFont = null;
            this.btnClose.DisabledForeColor = Color.Empty;
            this.btnClose.DisabledIcon = null;
            this.btnClose.DownFont = null;
            this.btnClose.DownForeColor = Color.Empty;
            this.btnClose.DownIcon = null;
            this.btnClose.DownShiftToBottom = 0;
            this.btnClose.DownShiftToRight = 0;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.IconLeft = 0f;
            this.btnClose.IconTop = 0f;
            this.btnClose.ImageContainsDisableImage = false;
            this.btnClose.LeftImage = null;
            this.btnClose.Location = new Point(6, 0x10);
            this.btnClose.MiddleImage = null;
            this.btnClose.MinimumFontSize = 7f;
            this.btnClose.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41488);
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = Color.Empty;
            this.btnClose.NormalIcon = (Image) manager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41518));
            this.btnClose.RightImage = null;
            this.btnClose.Size = new Size(0x12, 15);
            this.btnClose.TabIndex = 8;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0f;
            this.btnClose.TextTop = 0f;
            this.btnClose.ThreePartImage = false;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = (Image) manager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41570));
            this.ClientSize = new Size(0xe4, 0x227);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.lblNote);
            base.Controls.Add(this.lblSubHeading);
            base.Controls.Add(this.lblPhoneNumberBottom);
            base.Controls.Add(this.lblSupportInfo);
            base.Controls.Add(this.lblDescription);
            base.Controls.Add(this.lblPhoneNumber);
            base.Controls.Add(this.lblCallUs);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon) manager.GetObject(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41616));
            base.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41640);
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41672);
            this.btnClose.EndInit();
            base.ResumeLayout(false);
        }

        public frmLiveSupport()
        {
            this.components = null;
            this.phoneNumber = "";
            try
            {
                this.InitializeComponent();
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41712), this.Name, exception.ToString()));
            }
        }

        public frmLiveSupport(Form poOwner, float pfStep, string strPhoneNo)
        {
            this.components = null;
            this.phoneNumber = "";
            try
            {
                // The controls must exist before loadStrings writes their Text. A failure at any
                // step skips all the later ones, including storing the owner.
                this.InitializeComponent();
                this.phoneNumber = strPhoneNo;
                this.loadStrings();
                this.setFonts();
                this._oOwner = poOwner;
                // If poOwner is null, _oOwner has just been set to null, and the
                // NullReferenceException raised here is logged.
                poOwner.Focus();
                poOwner.Activate();
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41804) + exception.Message);
            }
        }

        public void setFonts()
        {
            try
            {
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41866) + exception.Message);
            }
        }

        public void loadStrings()
        {
            try
            {
                this.lblTitle.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41926));
                this.lblCallUs.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41962));
                // Both phone labels take frmMains.getPhoneNo() rather than the phoneNumber field
                // set by the constructor; updatePhoneNumber later overwrites both of them.
                this.lblPhoneNumber.Text = frmMains.getPhoneNo();
                this.lblDescription.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41980));
                // Convert.ToString returns an empty string for a null value, so a missing value
                // blanks the label instead of throwing.
                this.lblSupportInfo.Text = Convert.ToString(cGlobal.GetRegistryValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(41998), cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42028)));
                this.lblPhoneNumberBottom.Text = frmMains.getPhoneNo();
                this.lblSubHeading.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42072));
                this.lblNote.Text = CalsaDex.lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42090));
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42108) + exception.Message);
            }
        }

        public void updatePhoneNumber(string sPhoneNo)
        {
            PhoneNumberUpdate update = new PhoneNumberUpdate {
                PhoneNumber = sPhoneNo,
                Target = this
            };
            try
            {
                // The number and the target form are packed into PhoneNumberUpdate because
                // UIThread takes a parameterless Action.
                this.UIThread(new Action(update.Apply));
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42162) + exception.Message);
            }
        }

        /// <summary>
        /// Puts this form's left edge on the right edge of the named open form and centres it
        /// vertically. For example, with that form at (100, 50) and 600 high, and this form 551
        /// high: X = 100 + width, and Y = 50 + (600 - 551) / 2 = 74, because integer division drops
        /// the half pixel. If no open form has that name, the indexer returns null, and the
        /// resulting exception is logged with the location unchanged.
        /// </summary>
        private void PositionBesideMainForm()
        {
            try
            {
                string key = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42230);
                int width = Application.OpenForms[key].Width;
                int height = Application.OpenForms[key].Height;
                base.Location = new Point(Application.OpenForms[key].Location.X + width, Application.OpenForms[key].Location.Y + Convert.ToInt32((height - base.Height) / 2));
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42250) + exception.Message);
            }
        }

        private void Owner_LocationChanged(object sender, EventArgs e)
        {
            this.PositionBesideMainForm();
        }

        private void Owner_Resize(object sender, EventArgs e)
        {
            this.PositionBesideMainForm();
        }

        /// <summary>
        /// Closes the panel whenever the owner closes.
        /// </summary>
        private void Owner_Closed(object sender, EventArgs e)
        {
            try
            {
                base.Close();
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42344) + exception.Message);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Positioning comes before the 512 ms horizontal slide, so the window animates in
                // at its final docked spot.
                this.PositionBesideMainForm();
                cWin32APIs.AnimateWindow(base.Handle, 0x200, cEnums.AnimateWindowFlags.AW_HOR_POSITIVE | cEnums.AnimateWindowFlags.AW_ACTIVATE | cEnums.AnimateWindowFlags.AW_SLIDE);
                if (this._oOwner != null)
                {
                    this._oOwner.LocationChanged += new EventHandler(this.Owner_LocationChanged);
                    this._oOwner.Resize += new EventHandler(this.Owner_Resize);
                    this._oOwner.Closed += new EventHandler(this.Owner_Closed);
                }
            }
            catch (Exception exception)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(42452) + exception.Message);
            }
        }

        /// <summary>
        /// Clears the shared IsOpen flag, then closes the form. Since the form has no border, this
        /// button is its own close control.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            IsOpen = false;
            base.Close();
        }

        static frmLiveSupport()
        {
            IsOpen = false;
        }

        /// <summary>
        /// Holds the target form and the new number so that a parameterless Apply can use them.
        /// Apply updates the field and both phone labels together, so all three stay in sync.
        /// </summary>
        private sealed class PhoneNumberUpdate
        {
            public frmLiveSupport Target;
            public string PhoneNumber;

            public void Apply()
            {
                this.Target.phoneNumber = this.PhoneNumber;
                this.Target.lblPhoneNumber.Text = this.PhoneNumber;
                this.Target.lblPhoneNumberBottom.Text = this.PhoneNumber;
            }
        }
    }
}
