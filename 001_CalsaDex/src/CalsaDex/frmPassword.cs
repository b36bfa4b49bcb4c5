/*
 * A modal dialog that asks for a new password twice and hands it back to the caller through the
 * Password and ApplyForAll properties. A caller sets ShowApplyForAll before showing the form, and
 * the Load handler reads it to decide whether the checkbox appears. Pressing Done runs
 * CheckPassword, which flags at most one field through the error provider. Only when the check
 * passes does it copy the typed text and checkbox state and set DialogResult to OK. Cancel and the
 * close button set Abort instead, and dragging the header moves the borderless window.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ElreTia;
using System;
using System.Runtime.InteropServices;

namespace CalsaDex {
    public class frmPassword : Form {
        /// <summary>
        /// Holds the new-password text exactly as typed, untrimmed, once Done succeeds; otherwise
        /// it stays at its constructor value of string.Empty.
        /// </summary>
        string password;
        bool applyForAll;
        bool showApplyForAll;
        Point parentLocation;
        Size parentSize;
        private cUtility cUtility;

        public Point ParentLocation {
            get { return parentLocation; }
            set { parentLocation = value; }
        }

        public Size ParentSize {
            get { return parentSize; }
            set { parentSize = value; }
        }

        public string Password {
            get { return password; }
            set { password = value; }
        }

        public bool ApplyForAll {
            get { return applyForAll; }
            set { applyForAll = value; }
        }

        public bool ShowApplyForAll {
            get { return showApplyForAll; }
            set { showApplyForAll = value; }
        }

        /// <summary>
        /// With this constructor the start position is Manual but no Location is computed, so the
        /// caller places the form. It calls setFonts before setControlsTexts, and then overwrites
        /// the title label with the product name, replacing the localized password title set
        /// moments before.
        /// </summary>
        public frmPassword() {
            Password = string.Empty;
            ApplyForAll = false;
            this.showApplyForAll = false;
            this.cUtility = null;
            this.components = null;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            InitializeComponent();
            setFonts();
            setControlsTexts();
            // Sets the window caption and the header label to the same product name.
            lblProductName.Text = this.Text = cGlobal.GetProductName();
            lblTitle.Text = cGlobal.GetProductName();
            lblCopyright.Text = ElreTia.cGlobal.GetCopyrightInformation() +
                Environment.NewLine +
                string.Format(lang.cResourceManager.LoadString("key_not_for_resell"), cGlobal.GetProductName());
            this.cUtility = new cUtility(this);
        }

        void setControlsTexts() {
            // Any failure while loading a string is swallowed, so a missing resource leaves the
            // designer text in place rather than stopping construction.
            try {
                lblHeading.Text = lang.cResourceManager.LoadString("lblNewPassword");
                lblConfirmPassword.Text = lang.cResourceManager.LoadString("lblConfirmPassword");
                btnDone.Text = lang.cResourceManager.LoadString("_BTN_DONE");
                btnCancel.Text = lang.cResourceManager.LoadString("_BTN_CANCEL");
                lblTitle.Text = lang.cResourceManager.LoadString("title_password");
            }
            catch (Exception ) {
            }
        }

        public void setFonts() {
            try {
                btnDone.SetButtonFont(global::ElreTia.cGlobal.AppFontBoldBig);
                btnCancel.SetButtonFont(global::ElreTia.cGlobal.AppFontBoldBig);
                chkApplyForAll.Font = global::ElreTia.cGlobal.AppFontBigRegular;
                lblConfirmPassword.Font = global::ElreTia.cGlobal.AppFontBigBold;
                lblCopyright.Font = global::ElreTia.cGlobal.AppFontNormalRegular;
                lblTitle.Font = global::ElreTia.cGlobal.AppFont13pxSemibold;
                lblHeading.Font = global::ElreTia.cGlobal.AppFontBigBold;
                lblProductName.Font = global::ElreTia.cGlobal.AppFontMoreBigRegular;
                txtNewPassword.Font = global::ElreTia.cGlobal.AppFontUKTitleSmallReg;
                txtConfirmPassword.Font = global::ElreTia.cGlobal.AppFontUKTitleSmallReg;
            }
            catch (Exception ) {
            }
        }

        /// <summary>
        /// Centers the dialog over a parent rectangle. Unlike the other constructor, the title
        /// label keeps its localized password title here.
        /// </summary>
        public frmPassword(Point Parentpoint, Size parentSize) {
            Password = string.Empty;
            this.ApplyForAll = false;
            this.showApplyForAll = false;
            this.cUtility = null;
            this.components = null;
            InitializeComponent();
            setControlsTexts();
            setFonts();
            lblProductName.Text = cGlobal.GetProductName();
            lblCopyright.Text = ElreTia.cGlobal.GetCopyrightInformation() +
                                Environment.NewLine +
                                              string.Format(lang.cResourceManager.LoadString("key_not_for_resell"), cGlobal.GetProductName());
            // Manual start position makes the form honour the Location assigned below instead of
            // letting Windows choose one.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Width and Height are read only after InitializeComponent has applied the resource
            // sizes, so this must follow it. For example, a parent at (100,50) sized 800x600 and a
            // form of 400x300 give X = 100 + 200 = 300 and Y = 50 + 150 = 200. Integer division
            // drops half-pixels, and a form larger than its parent gets a negative offset,
            // extending up and left.
            Point Location = Parentpoint;
            Location.X += ((parentSize.Width - this.Width) / 2);
            Location.Y += ((parentSize.Height - this.Height) / 2);
            this.Location = Location;
            this.cUtility = new cUtility(this);
        }

        #region event handlers

        /// <summary>
        /// Builds a closed path from 8x8 corner arcs joined by straight edges. It then sets it as
        /// the form Region, so everything outside the rounded outline is neither drawn nor
        /// clickable.
        /// </summary>
        void MakeRoundCornerForm() {
            GraphicsPath Ring1Path = new GraphicsPath();
            Ring1Path.StartFigure();
            Ring1Path.AddArc(new Rectangle(0, 0, 8, 8), 180, 90);

            Ring1Path.AddLine(35, 0, this.Width - 8, 0);
            Ring1Path.AddArc(new Rectangle((this.Width - 8), 0, 8, 8), -90, 90);

            Ring1Path.AddLine(this.Width, 10, (this.Width), (this.Height - 8));
            Ring1Path.AddArc(new Rectangle((this.Width - 9), (this.Height - 8), 8, 8), 1, 90);

            Ring1Path.AddLine((this.Width - 10), this.Height, 8, (this.Height));
            Ring1Path.AddArc(new Rectangle(1, (this.Height - 8), 8, 8), 90, 90);

            Ring1Path.CloseFigure();
            this.Region = new Region(Ring1Path);

            SolidBrush br = new SolidBrush(Color.Black);
            Pen P1 = new Pen(br, 4);
            P1.Dispose();
            Ring1Path.Dispose();
        }

        /// <summary>
        /// Close and Cancel both report Abort, so callers must test for Abort, not Cancel. Setting
        /// DialogResult on a modal form closes it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }

        private void cButton2_Click(object b, EventArgs c) {
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
        }

        /// <summary>
        /// The form has no system border, so the border is painted here on every Paint.
        /// </summary>
        private void AppMain_Paint(object b, PaintEventArgs c) {
            cGlobal.DrawFormBorder(this, c);
        }

        /// <summary>
        /// Also wired to the product-name label. ReleaseCapture drops the mouse capture taken on
        /// button-down. The posted non-client button-down with a caption hit-test then makes
        /// Windows begin a normal window drag.
        /// </summary>
        private void pnlheading_MouseDown(object b, MouseEventArgs c) {
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
        }

        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Win32 non-client left-button-down message and the caption hit-test code it is paired
        /// with.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// The Done button has DialogResult None, so the form stays open whenever the check fails
        /// and the user can correct the fields.
        /// </summary>
        private void cButton4_Click(object b, EventArgs c) {
            bool b1 = CheckPassword();
            if (b1) {
                Password = txtNewPassword.Text;
                this.ApplyForAll = chkApplyForAll.Checked;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. An empty or whitespace-only entry
        /// flags the new-password box, and a mismatch flags the confirm box. Clear runs first in
        /// every branch so only one error icon shows. Comparison is exact and case-sensitive, so
        /// "Abc" and "abc" fail. Any exception yields false.
        /// </summary>
        bool CheckPassword() {
            bool b = false;
            try {
                if (string.IsNullOrEmpty(txtNewPassword.Text)) {
                    this.error_provider.Clear();
                    this.error_provider.SetError(this.txtNewPassword, lang.cResourceManager.LoadString("key_enter_password"));
                }
                else if (string.IsNullOrEmpty(txtNewPassword.Text.Trim())) {
                    this.error_provider.Clear();
                    this.error_provider.SetError(this.txtNewPassword, lang.cResourceManager.LoadString("key_enter_password"));
                }
                else if (!txtNewPassword.Text.Equals(txtConfirmPassword.Text)) {
                    this.error_provider.Clear();
                    this.error_provider.SetError(this.txtConfirmPassword, lang.cResourceManager.LoadString("key_passwordconfirm"));
                }
                else {
                    this.error_provider.Clear();
                    b = true;
                }
            }
            catch {
            }
            return b;
        }

        private void txtConfirmPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e) {}

        private void txtNewPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e) {}

        /// <summary>
        /// Focus goes to the new-password box. The checkbox is shown only if ShowApplyForAll was
        /// true when Load fired, so changing the property after showing the form has no effect
        /// here.
        /// </summary>
        private void AppMain_Load(object b, EventArgs c) {
            this.ActiveControl = this.txtNewPassword;
            if (this.showApplyForAll) {
                this.chkApplyForAll.Visible = true;
            }
            else {
                this.chkApplyForAll.Visible = false;
            }
            ElreTia.cArmadilloHelper arm = new ElreTia.cArmadilloHelper();
        }

        private void txtNewPassword_TextChanged(object sender, EventArgs e) {
        }
        #endregion

        #region Designer Declarations
        /// <summary>
        /// The components container owns the error provider, so disposing it releases that provider
        /// too.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. Sizes and positions come from ApplyResources, and the error provider is
        /// created inside components so Dispose reaches it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPassword));
            this.error_provider = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblCopyright = new System.Windows.Forms.Label();
            this.ptr_top_img = new System.Windows.Forms.PictureBox();
            this.point_down = new System.Windows.Forms.PictureBox();
            this.logo_img = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.cMultiResButton();
            this.btnDone = new System.Windows.Forms.cMultiResButton();
            this.pnlheading = new System.Windows.Forms.Panel();
            this.lblProductName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.cButton();
            this.panel1 = new CustomPanel();
            this.panel2 = new CustomPanel();
            this.chkApplyForAll = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.txtNewPassword = new System.Windows.Forms.TextBox();
            this.txtConfirmPassword = new System.Windows.Forms.TextBox();
            this.point_up = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.error_provider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptr_top_img)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.point_down)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_img)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
            this.pnlheading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.point_up)).BeginInit();
            this.SuspendLayout();
            // 
            // error_provider
            // 
            this.error_provider.ContainerControl = this;
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(81)))), ((int)(((byte)(90)))));
            this.lblCopyright.Name = "lblCopyright";
            // 
            // ptr_top_img
            // 
            this.ptr_top_img.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.ptr_top_img, "ptr_top_img");
            this.ptr_top_img.Name = "ptr_top_img";
            this.ptr_top_img.TabStop = false;
            // 
            // point_down
            // 
            this.point_down.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.point_down, "point_down");
            this.point_down.Name = "point_down";
            this.point_down.TabStop = false;
            // 
            // logo_img
            // 
            this.logo_img.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.logo_img, "logo_img");
            this.logo_img.Name = "logo_img";
            this.logo_img.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel5.BackgroundImage = global::CalsaDex.Properties.Resources.bottom_btn_bg;
            this.panel5.Controls.Add(this.logo_img);
            this.panel5.Controls.Add(this.btnCancel);
            this.panel5.Controls.Add(this.btnDone);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.DecreaseFontSizeAccordingToContent = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.DisabledForeColor = System.Drawing.Color.White;
            this.btnCancel.DisabledIcon = null;
            this.btnCancel.DownFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.DownForeColor = System.Drawing.Color.White;
            this.btnCancel.DownIcon = null;
            this.btnCancel.DownShiftToBottom = 0;
            this.btnCancel.DownShiftToRight = 0;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.HoverForeColor = System.Drawing.Color.White;
            this.btnCancel.HoverIcon = null;
            this.btnCancel.IconLeft = 0F;
            this.btnCancel.IconTop = 0F;
            this.btnCancel.ImageContainsDisableImage = false;
            this.btnCancel.LeftImage = global::CalsaDex.Properties.Resources.back_main_left;
            this.btnCancel.MiddleImage = global::CalsaDex.Properties.Resources.back_main_middle;
            this.btnCancel.MinimumFontSize = 7F;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.NormalForeColor = System.Drawing.Color.White;
            this.btnCancel.NormalIcon = null;
            this.btnCancel.RightImage = global::CalsaDex.Properties.Resources.back_main_right;
            this.btnCancel.TabStop = false;
            this.btnCancel.TextLeft = 0F;
            this.btnCancel.TextTop = 0F;
            this.btnCancel.ThreePartImage = true;
            this.btnCancel.UseIconLeft = false;
            this.btnCancel.UseIconTop = false;
            this.btnCancel.UseTextLeft = false;
            this.btnCancel.UseTextTop = false;
            this.btnCancel.Click += new System.EventHandler(this.cButton2_Click);
            // 
            // btnDone
            // 
            this.btnDone.BackColor = System.Drawing.Color.Transparent;
            this.btnDone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDone.DecreaseFontSizeAccordingToContent = true;
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDone.DisabledFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.DisabledForeColor = System.Drawing.Color.White;
            this.btnDone.DisabledIcon = null;
            this.btnDone.DownFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.DownForeColor = System.Drawing.Color.White;
            this.btnDone.DownIcon = null;
            this.btnDone.DownShiftToBottom = 0;
            this.btnDone.DownShiftToRight = 0;
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.ForeColor = System.Drawing.Color.White;
            this.btnDone.HoverFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.HoverForeColor = System.Drawing.Color.White;
            this.btnDone.HoverIcon = null;
            this.btnDone.IconLeft = 0F;
            this.btnDone.IconTop = 0F;
            this.btnDone.ImageContainsDisableImage = false;
            this.btnDone.LeftImage = global::CalsaDex.Properties.Resources.button_main_left;
            this.btnDone.MiddleImage = global::CalsaDex.Properties.Resources.button_main_middle;
            this.btnDone.MinimumFontSize = 7F;
            this.btnDone.Name = "btnDone";
            this.btnDone.NormalFont = new System.Drawing.Font("Arial", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDone.NormalForeColor = System.Drawing.Color.White;
            this.btnDone.NormalIcon = null;
            this.btnDone.RightImage = global::CalsaDex.Properties.Resources.button_main_right;
            this.btnDone.TabStop = false;
            this.btnDone.TextLeft = 0F;
            this.btnDone.TextTop = 0F;
            this.btnDone.ThreePartImage = true;
            this.btnDone.UseIconLeft = false;
            this.btnDone.UseIconTop = false;
            this.btnDone.UseTextLeft = false;
            this.btnDone.UseTextTop = false;
            this.btnDone.Click += new System.EventHandler(this.cButton4_Click);
            // 
            // pnlheading
            // 
            this.pnlheading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.pnlheading.Controls.Add(this.lblProductName);
            this.pnlheading.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlheading, "pnlheading");
            this.pnlheading.Name = "pnlheading";
            this.pnlheading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlheading_MouseDown);
            // 
            // lblProductName
            // 
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.BackColor = System.Drawing.Color.Transparent;
            this.lblProductName.ForeColor = System.Drawing.Color.White;
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlheading_MouseDown);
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
            this.btnClose.DownImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnClose.HoverFont = null;
            this.btnClose.HoverForeColor = System.Drawing.Color.Empty;
            this.btnClose.HoverIcon = null;
            this.btnClose.HoverImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_n;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackColor2 = System.Drawing.Color.White;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.chkApplyForAll);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Name = "panel2";
            // 
            // chkApplyForAll
            // 
            resources.ApplyResources(this.chkApplyForAll, "chkApplyForAll");
            this.chkApplyForAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.chkApplyForAll.Name = "chkApplyForAll";
            this.chkApplyForAll.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Name = "lblTitle";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblHeading);
            this.panel3.Controls.Add(this.lblConfirmPassword);
            this.panel3.Controls.Add(this.txtNewPassword);
            this.panel3.Controls.Add(this.txtConfirmPassword);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // lblHeading
            // 
            this.lblHeading.AutoEllipsis = true;
            resources.ApplyResources(this.lblHeading, "lblHeading");
            this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))));
            this.lblHeading.Name = "lblHeading";
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoEllipsis = true;
            resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(28)))), ((int)(((byte)(32)))));
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.UseSystemPasswordChar = true;
            this.txtNewPassword.TextChanged += new System.EventHandler(this.txtNewPassword_TextChanged);
            this.txtNewPassword.Validating += new System.ComponentModel.CancelEventHandler(this.txtNewPassword_Validating);
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            resources.ApplyResources(this.txtConfirmPassword, "txtConfirmPassword");
            this.txtConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.UseSystemPasswordChar = true;
            this.txtConfirmPassword.Validating += new System.ComponentModel.CancelEventHandler(this.txtConfirmPassword_Validating);
            // 
            // point_up
            // 
            this.point_up.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.point_up, "point_up");
            this.point_up.Name = "point_up";
            this.point_up.TabStop = false;
            // 
            // frmPassword
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.ptr_top_img);
            this.Controls.Add(this.point_up);
            this.Controls.Add(this.point_down);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlheading);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPassword";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AppMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AppMain_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.error_provider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptr_top_img)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.point_down)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logo_img)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
            this.pnlheading.ResumeLayout(false);
            this.pnlheading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.point_up)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Created only in InitializeComponent; both constructors set it to null first, so it is
        /// null until that call runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.TextBox txtConfirmPassword;
        private System.Windows.Forms.TextBox txtNewPassword;
        private System.Windows.Forms.ErrorProvider error_provider;
        private System.Windows.Forms.cMultiResButton btnDone;
        private System.Windows.Forms.Panel pnlheading;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.cMultiResButton btnCancel;
        private System.Windows.Forms.cButton btnClose;
        private System.Windows.Forms.PictureBox ptr_top_img;
        private System.Windows.Forms.PictureBox point_down;
        private CustomPanel panel1;
        private CustomPanel panel2;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Its Checked value is copied to ApplyForAll only on a successful Done, whether or not the
        /// box was visible.
        /// </summary>
        private System.Windows.Forms.CheckBox chkApplyForAll;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox logo_img;
        private System.Windows.Forms.PictureBox point_up;
        #endregion
    }
}
