namespace CalsaDex
{
    partial class frmLimitReminder
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLimitReminder));
            this.leftPctBox = new System.Windows.Forms.PictureBox();
            this.btmPctBox = new System.Windows.Forms.PictureBox();
            this.rightPctBox = new System.Windows.Forms.PictureBox();
            this.topPanel = new System.Windows.Forms.Panel();
            this.lblMainTitle = new System.Windows.Forms.cLabel();
            this.picClose = new System.Windows.Forms.cButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cButton1 = new System.Windows.Forms.cMultiResButton();
            this.btnClose = new System.Windows.Forms.cMultiResButton();
            this.Panel0 = new CustomPanel();
            this.flowlPnlTraces = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLastScan = new System.Windows.Forms.cLabel();
            this.lblMainLimitsAvailablePn0 = new System.Windows.Forms.cLabel();
            this.lblLastScanSession = new System.Windows.Forms.cLabel();
            this.cLabel8 = new System.Windows.Forms.cLabel();
            this.cLabel7 = new System.Windows.Forms.cLabel();
            this.panel1 = new CustomPanel();
            this.LimitNagPanelGradient = new CustomPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.mbPictureBox = new System.Windows.Forms.PictureBox();
            this.cLabel4 = new System.Windows.Forms.cLabel();
            this.cLabel3 = new System.Windows.Forms.cLabel();
            this.cLabel2 = new System.Windows.Forms.cLabel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.cLabel1 = new System.Windows.Forms.cLabel();
            this.lblLimitBreachTitle = new System.Windows.Forms.cLabel();
            this.lblLimitBreachDetails = new System.Windows.Forms.cLabel();
            this.lblLimitBreachTimeoutDetails = new System.Windows.Forms.cLabel();
            this.lblMainLimitsAvailablePn1 = new System.Windows.Forms.cLabel();
            this.flowlPnlTitleContain = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.leftPctBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btmPctBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPctBox)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.Panel0.SuspendLayout();
            this.panel1.SuspendLayout();
            this.LimitNagPanelGradient.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mbPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // leftPctBox
            // 
            this.leftPctBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(34)))), ((int)(((byte)(42)))));
            resources.ApplyResources(this.leftPctBox, "leftPctBox");
            this.leftPctBox.Name = "leftPctBox";
            this.leftPctBox.TabStop = false;
            // 
            // btmPctBox
            // 
            this.btmPctBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(34)))), ((int)(((byte)(42)))));
            resources.ApplyResources(this.btmPctBox, "btmPctBox");
            this.btmPctBox.Name = "btmPctBox";
            this.btmPctBox.TabStop = false;
            // 
            // rightPctBox
            // 
            this.rightPctBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(34)))), ((int)(((byte)(42)))));
            resources.ApplyResources(this.rightPctBox, "rightPctBox");
            this.rightPctBox.Name = "rightPctBox";
            this.rightPctBox.TabStop = false;
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.White;
            this.topPanel.Controls.Add(this.lblMainTitle);
            this.topPanel.Controls.Add(this.picClose);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.AlternateFont = null;
            resources.ApplyResources(this.lblMainTitle, "lblMainTitle");
            this.lblMainTitle.ForeColor = System.Drawing.Color.Black;
            this.lblMainTitle.MainFont = null;
            this.lblMainTitle.Name = "lblMainTitle";
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.White;
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.DecreaseFontSizeAccordingToContent = true;
            this.picClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.picClose.DisabledFont = null;
            this.picClose.DisabledForeColor = System.Drawing.Color.Empty;
            this.picClose.DisabledIcon = null;
            this.picClose.DisabledImage = null;
            this.picClose.DownFont = null;
            this.picClose.DownForeColor = System.Drawing.Color.Empty;
            this.picClose.DownIcon = null;
            this.picClose.DownImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.picClose.HoverFont = null;
            this.picClose.HoverForeColor = System.Drawing.Color.Empty;
            this.picClose.HoverIcon = null;
            this.picClose.HoverImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.picClose.IconLeft = 0F;
            this.picClose.IconTop = 0F;
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.MinimumFontSize = 7F;
            this.picClose.Name = "picClose";
            this.picClose.NormalFont = null;
            this.picClose.NormalForeColor = System.Drawing.Color.Empty;
            this.picClose.NormalIcon = null;
            this.picClose.NormalImage = global::CalsaDex.Properties.Resources.close_btn;
            this.picClose.TabStop = false;
            this.picClose.TextLeft = 0F;
            this.picClose.TextTop = 0F;
            this.picClose.UseIconLeft = false;
            this.picClose.UseIconTop = false;
            this.picClose.UseTextLeft = false;
            this.picClose.UseTextTop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(32)))), ((int)(((byte)(45)))));
            this.panel3.Controls.Add(this.cButton1);
            this.panel3.Controls.Add(this.btnClose);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // cButton1
            // 
            this.cButton1.BackColor = System.Drawing.Color.Transparent;
            this.cButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cButton1.DecreaseFontSizeAccordingToContent = true;
            this.cButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cButton1.DisabledFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.DisabledForeColor = System.Drawing.Color.Black;
            this.cButton1.DisabledIcon = null;
            this.cButton1.DownFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.DownForeColor = System.Drawing.Color.Black;
            this.cButton1.DownIcon = null;
            this.cButton1.DownShiftToBottom = 0;
            this.cButton1.DownShiftToRight = 0;
            resources.ApplyResources(this.cButton1, "cButton1");
            this.cButton1.ForeColor = System.Drawing.Color.Black;
            this.cButton1.HoverFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.HoverForeColor = System.Drawing.Color.Black;
            this.cButton1.HoverIcon = null;
            this.cButton1.IconLeft = 0F;
            this.cButton1.IconTop = 0F;
            this.cButton1.ImageContainsDisableImage = false;
            this.cButton1.LeftImage = global::CalsaDex.Properties.Resources.gray_btn_left;
            this.cButton1.MiddleImage = global::CalsaDex.Properties.Resources.gray_btn_middle;
            this.cButton1.MinimumFontSize = 7F;
            this.cButton1.Name = "cButton1";
            this.cButton1.NormalFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cButton1.NormalForeColor = System.Drawing.Color.Black;
            this.cButton1.NormalIcon = null;
            this.cButton1.RightImage = global::CalsaDex.Properties.Resources.gray_btn_right;
            this.cButton1.TabStop = false;
            this.cButton1.TextLeft = 16F;
            this.cButton1.TextTop = 0F;
            this.cButton1.ThreePartImage = true;
            this.cButton1.UseIconLeft = false;
            this.cButton1.UseIconTop = false;
            this.cButton1.UseTextLeft = false;
            this.cButton1.UseTextTop = false;
            this.cButton1.Click += new System.EventHandler(this.picClose_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.DisabledForeColor = System.Drawing.Color.Black;
            this.btnClose.DisabledIcon = null;
            this.btnClose.DownFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.DownForeColor = System.Drawing.Color.Black;
            this.btnClose.DownIcon = null;
            this.btnClose.DownShiftToBottom = 0;
            this.btnClose.DownShiftToRight = 0;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.HoverFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.HoverForeColor = System.Drawing.Color.Black;
            this.btnClose.HoverIcon = null;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            this.btnClose.ImageContainsDisableImage = false;
            this.btnClose.LeftImage = global::CalsaDex.Properties.Resources.gray_btn_left;
            this.btnClose.MiddleImage = global::CalsaDex.Properties.Resources.gray_btn_middle;
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.NormalForeColor = System.Drawing.Color.Black;
            this.btnClose.NormalIcon = null;
            this.btnClose.RightImage = global::CalsaDex.Properties.Resources.gray_btn_right;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 16F;
            this.btnClose.TextTop = 0F;
            this.btnClose.ThreePartImage = true;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Panel0
            // 
            this.Panel0.BackColor = System.Drawing.Color.Empty;
            this.Panel0.BackColor2 = System.Drawing.Color.Empty;
            this.Panel0.BackgroundImage = global::CalsaDex.Properties.Resources.Nag_redStrip;
            resources.ApplyResources(this.Panel0, "Panel0");
            this.Panel0.Controls.Add(this.flowlPnlTraces);
            this.Panel0.Controls.Add(this.lblLastScan);
            this.Panel0.Name = "Panel0";
            // 
            // flowlPnlTraces
            // 
            resources.ApplyResources(this.flowlPnlTraces, "flowlPnlTraces");
            this.flowlPnlTraces.ForeColor = System.Drawing.Color.White;
            this.flowlPnlTraces.Name = "flowlPnlTraces";
            // 
            // lblLastScan
            // 
            this.lblLastScan.AlternateFont = null;
            resources.ApplyResources(this.lblLastScan, "lblLastScan");
            this.lblLastScan.ForeColor = System.Drawing.Color.Black;
            this.lblLastScan.MainFont = null;
            this.lblLastScan.Name = "lblLastScan";
            // 
            // lblMainLimitsAvailablePn0
            // 
            this.lblMainLimitsAvailablePn0.AlternateFont = null;
            resources.ApplyResources(this.lblMainLimitsAvailablePn0, "lblMainLimitsAvailablePn0");
            this.lblMainLimitsAvailablePn0.ForeColor = System.Drawing.Color.Black;
            this.lblMainLimitsAvailablePn0.MainFont = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainLimitsAvailablePn0.Name = "lblMainLimitsAvailablePn0";
            // 
            // lblLastScanSession
            // 
            this.lblLastScanSession.AlternateFont = null;
            resources.ApplyResources(this.lblLastScanSession, "lblLastScanSession");
            this.lblLastScanSession.ForeColor = System.Drawing.Color.Black;
            this.lblLastScanSession.MainFont = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastScanSession.Name = "lblLastScanSession";
            // 
            // cLabel8
            // 
            this.cLabel8.AlternateFont = null;
            resources.ApplyResources(this.cLabel8, "cLabel8");
            this.cLabel8.ForeColor = System.Drawing.Color.Black;
            this.cLabel8.MainFont = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel8.Name = "cLabel8";
            // 
            // cLabel7
            // 
            this.cLabel7.AlternateFont = null;
            resources.ApplyResources(this.cLabel7, "cLabel7");
            this.cLabel7.ForeColor = System.Drawing.Color.Black;
            this.cLabel7.MainFont = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel7.Name = "cLabel7";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackColor2 = System.Drawing.Color.White;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderColor = System.Drawing.Color.Transparent;
            this.panel1.BorderWidth = 0;
            this.panel1.Controls.Add(this.LimitNagPanelGradient);
            this.panel1.Controls.Add(this.logoPictureBox);
            this.panel1.Controls.Add(this.cLabel1);
            this.panel1.Controls.Add(this.lblLimitBreachTitle);
            this.panel1.Controls.Add(this.lblLimitBreachDetails);
            this.panel1.Controls.Add(this.lblLimitBreachTimeoutDetails);
            this.panel1.Controls.Add(this.lblMainLimitsAvailablePn1);
            this.panel1.Controls.Add(this.flowlPnlTitleContain);
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // LimitNagPanelGradient
            // 
            this.LimitNagPanelGradient.BackColor = System.Drawing.Color.Transparent;
            this.LimitNagPanelGradient.BackColor2 = System.Drawing.Color.Transparent;
            this.LimitNagPanelGradient.BackgroundImage = global::CalsaDex.Properties.Resources.alert_bg;
            resources.ApplyResources(this.LimitNagPanelGradient, "LimitNagPanelGradient");
            this.LimitNagPanelGradient.Controls.Add(this.panel4);
            this.LimitNagPanelGradient.Controls.Add(this.cLabel4);
            this.LimitNagPanelGradient.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.LimitNagPanelGradient.Name = "LimitNagPanelGradient";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.mbPictureBox);
            this.panel4.Controls.Add(this.cLabel3);
            this.panel4.Controls.Add(this.cLabel2);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // mbPictureBox
            // 
            this.mbPictureBox.Image = global::CalsaDex.Properties.Resources.alert_icon_Black;
            resources.ApplyResources(this.mbPictureBox, "mbPictureBox");
            this.mbPictureBox.Name = "mbPictureBox";
            this.mbPictureBox.TabStop = false;
            // 
            // cLabel3
            // 
            this.cLabel3.AlternateFont = null;
            resources.ApplyResources(this.cLabel3, "cLabel3");
            this.cLabel3.ForeColor = System.Drawing.Color.Black;
            this.cLabel3.MainFont = null;
            this.cLabel3.Name = "cLabel3";
            // 
            // cLabel2
            // 
            this.cLabel2.AlternateFont = null;
            this.cLabel2.AutoEllipsis = true;
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.ForeColor = System.Drawing.Color.Black;
            this.cLabel2.MainFont = null;
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.UseCompatibleTextRendering = true;
            // 
            // cLabel4
            // 
            this.cLabel4.AlternateFont = null;
            resources.ApplyResources(this.cLabel4, "cLabel4");
            this.cLabel4.ForeColor = System.Drawing.Color.Black;
            this.cLabel4.MainFont = null;
            this.cLabel4.Name = "cLabel4";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::CalsaDex.Properties.Resources.moneyback_logo;
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.TabStop = false;
            // 
            // cLabel1
            // 
            this.cLabel1.AlternateFont = null;
            this.cLabel1.AutoEllipsis = true;
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.Black;
            this.cLabel1.MainFont = null;
            this.cLabel1.Name = "cLabel1";
            // 
            // lblLimitBreachTitle
            // 
            this.lblLimitBreachTitle.AlternateFont = null;
            resources.ApplyResources(this.lblLimitBreachTitle, "lblLimitBreachTitle");
            this.lblLimitBreachTitle.ForeColor = System.Drawing.Color.Black;
            this.lblLimitBreachTitle.MainFont = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLimitBreachTitle.Name = "lblLimitBreachTitle";
            // 
            // lblLimitBreachDetails
            // 
            this.lblLimitBreachDetails.AlternateFont = null;
            resources.ApplyResources(this.lblLimitBreachDetails, "lblLimitBreachDetails");
            this.lblLimitBreachDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(49)))), ((int)(((byte)(49)))));
            this.lblLimitBreachDetails.MainFont = new System.Drawing.Font("Open Sans", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLimitBreachDetails.Name = "lblLimitBreachDetails";
            // 
            // lblLimitBreachTimeoutDetails
            // 
            this.lblLimitBreachTimeoutDetails.AlternateFont = null;
            this.lblLimitBreachTimeoutDetails.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblLimitBreachTimeoutDetails, "lblLimitBreachTimeoutDetails");
            this.lblLimitBreachTimeoutDetails.ForeColor = System.Drawing.Color.Black;
            this.lblLimitBreachTimeoutDetails.MainFont = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLimitBreachTimeoutDetails.Name = "lblLimitBreachTimeoutDetails";
            // 
            // lblMainLimitsAvailablePn1
            // 
            this.lblMainLimitsAvailablePn1.AlternateFont = null;
            this.lblMainLimitsAvailablePn1.AutoEllipsis = true;
            resources.ApplyResources(this.lblMainLimitsAvailablePn1, "lblMainLimitsAvailablePn1");
            this.lblMainLimitsAvailablePn1.ForeColor = System.Drawing.Color.Black;
            this.lblMainLimitsAvailablePn1.MainFont = null;
            this.lblMainLimitsAvailablePn1.Name = "lblMainLimitsAvailablePn1";
            // 
            // flowlPnlTitleContain
            // 
            resources.ApplyResources(this.flowlPnlTitleContain, "flowlPnlTitleContain");
            this.flowlPnlTitleContain.Name = "flowlPnlTitleContain";
            // 
            // frmLimitReminder
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(251)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.rightPctBox);
            this.Controls.Add(this.btmPctBox);
            this.Controls.Add(this.leftPctBox);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.Panel0);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblMainLimitsAvailablePn0);
            this.Controls.Add(this.lblLastScanSession);
            this.Controls.Add(this.cLabel8);
            this.Controls.Add(this.cLabel7);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLimitReminder";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmLimitReminder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.leftPctBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btmPctBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPctBox)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.Panel0.ResumeLayout(false);
            this.Panel0.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.LimitNagPanelGradient.ResumeLayout(false);
            this.LimitNagPanelGradient.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mbPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.cLabel lblMainTitle;
        private CustomPanel Panel0;
        private System.Windows.Forms.cLabel lblLastScan;
        private System.Windows.Forms.cLabel lblMainLimitsAvailablePn0;
        private System.Windows.Forms.cLabel lblLastScanSession;
        private System.Windows.Forms.cLabel cLabel8;
        private System.Windows.Forms.cLabel cLabel7;
        private CustomPanel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.cMultiResButton cButton1;
        private System.Windows.Forms.cMultiResButton btnClose;
        private System.Windows.Forms.cLabel lblLimitBreachTitle;
        private System.Windows.Forms.cLabel lblLimitBreachDetails;
        private System.Windows.Forms.cLabel lblLimitBreachTimeoutDetails;
        private System.Windows.Forms.cLabel lblMainLimitsAvailablePn1;
        private System.Windows.Forms.FlowLayoutPanel flowlPnlTraces;
        private System.Windows.Forms.cLabel cLabel1;
        private System.Windows.Forms.FlowLayoutPanel flowlPnlTitleContain;
        private System.Windows.Forms.cButton picClose;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.PictureBox leftPctBox;
        private System.Windows.Forms.PictureBox btmPctBox;
        private System.Windows.Forms.PictureBox rightPctBox;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.cLabel cLabel4;
        private CustomPanel LimitNagPanelGradient;
        private System.Windows.Forms.cLabel cLabel3;
        private System.Windows.Forms.cLabel cLabel2;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.PictureBox mbPictureBox;
    }
}
