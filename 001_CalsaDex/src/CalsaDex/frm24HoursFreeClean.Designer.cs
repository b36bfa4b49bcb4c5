using System.Drawing.Drawing2D;

namespace CalsaDex
{
    partial class frm24HoursFreeClean
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.cLabel lblMsg;
        private CustomPanel pnlMain;
        private System.Windows.Forms.cLabel lblContext;
        private System.Windows.Forms.cLabel label3;
        private System.Windows.Forms.cLabel label2;
        private System.Windows.Forms.cLabel lblTracesLeft;
        private System.Windows.Forms.cLabel lblTracesCleaned;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.cMultiResButton btnViewPurchasePage;
        private System.Windows.Forms.cMultiResButton btnClose;
        private CustomPanel pnlRedStrip;
        private System.Windows.Forms.cLabel label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.cLabel label5;
        private System.Windows.Forms.cLabel lblTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.cButton btnCloseX;
        private System.Windows.Forms.cLabel lblHeader;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Panel pnlAlertContent;
        private System.Windows.Forms.cLabel label6;
        private System.Windows.Forms.cLabel lblDescription;
        private System.Windows.Forms.PictureBox pnlSalesAlert;
        private CustomPanel pnlAlert;
        private System.Windows.Forms.cLabel label4;
        private System.Windows.Forms.PictureBox picAlertIcon;
        private System.Windows.Forms.cLabel lblNote;
        private System.Windows.Forms.cLabel label7;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm24HoursFreeClean));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.cLabel();
            this.btnCloseX = new System.Windows.Forms.cButton();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnViewPurchasePage = new System.Windows.Forms.cMultiResButton();
            this.btnClose = new System.Windows.Forms.cMultiResButton();
            this.pnlRedStrip = new CustomPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.cLabel();
            this.lblTracesLeft = new System.Windows.Forms.cLabel();
            this.lblTracesCleaned = new System.Windows.Forms.cLabel();
            this.label2 = new System.Windows.Forms.cLabel();
            this.label3 = new System.Windows.Forms.cLabel();
            this.pnlMain = new CustomPanel();
            this.lblNote = new System.Windows.Forms.cLabel();
            this.pnlAlert = new CustomPanel();
            this.pnlAlertContent = new System.Windows.Forms.Panel();
            this.picAlertIcon = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.cLabel();
            this.label4 = new System.Windows.Forms.cLabel();
            this.pnlSalesAlert = new System.Windows.Forms.PictureBox();
            this.lblDescription = new System.Windows.Forms.cLabel();
            this.label5 = new System.Windows.Forms.cLabel();
            this.lblMsg = new System.Windows.Forms.cLabel();
            this.lblContext = new System.Windows.Forms.cLabel();
            this.lblTitle = new System.Windows.Forms.cLabel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseX)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnViewPurchasePage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlRedStrip.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlAlert.SuspendLayout();
            this.pnlAlertContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlertIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSalesAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(29, 34, 42);
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Controls.Add(this.btnCloseX);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // lblHeader
            // 
            this.lblHeader.AlternateFont = null;
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.MainFont = null;
            this.lblHeader.Name = "lblHeader";
            // 
            // btnCloseX
            // 
            this.btnCloseX.BackColor = System.Drawing.Color.White;
            this.btnCloseX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloseX.DecreaseFontSizeAccordingToContent = true;
            this.btnCloseX.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCloseX.DisabledFont = null;
            this.btnCloseX.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnCloseX.DisabledIcon = null;
            this.btnCloseX.DisabledImage = null;
            this.btnCloseX.DownFont = null;
            this.btnCloseX.DownForeColor = System.Drawing.Color.Empty;
            this.btnCloseX.DownIcon = null;
            this.btnCloseX.DownImage = CalsaDex.Properties.Resources.btn_CloseWithMin_d;
            this.btnCloseX.HoverFont = null;
            this.btnCloseX.HoverForeColor = System.Drawing.Color.Empty;
            this.btnCloseX.HoverIcon = null;
            this.btnCloseX.HoverImage = CalsaDex.Properties.Resources.btn_CloseWithMin_h;
            this.btnCloseX.IconLeft = 0F;
            this.btnCloseX.IconTop = 0F;
            resources.ApplyResources(this.btnCloseX, "btnCloseX");
            this.btnCloseX.MinimumFontSize = 7F;
            this.btnCloseX.Name = "btnCloseX";
            this.btnCloseX.NormalFont = null;
            this.btnCloseX.NormalForeColor = System.Drawing.Color.Empty;
            this.btnCloseX.NormalIcon = null;
            this.btnCloseX.NormalImage = CalsaDex.Properties.Resources.close_btn;
            this.btnCloseX.TabStop = false;
            this.btnCloseX.TextLeft = 0F;
            this.btnCloseX.TextTop = 0F;
            this.btnCloseX.UseIconLeft = false;
            this.btnCloseX.UseIconTop = false;
            this.btnCloseX.UseTextLeft = false;
            this.btnCloseX.UseTextTop = false;
            this.btnCloseX.Click += new System.EventHandler(this.btnCloseX_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.FromArgb(25, 32, 45);
            this.pnlButtons.Controls.Add(this.btnViewPurchasePage);
            this.pnlButtons.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // btnViewPurchasePage
            // 
            this.btnViewPurchasePage.BackColor = System.Drawing.Color.Transparent;
            this.btnViewPurchasePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewPurchasePage.DecreaseFontSizeAccordingToContent = true;
            this.btnViewPurchasePage.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnViewPurchasePage.DisabledFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnViewPurchasePage.DisabledForeColor = System.Drawing.Color.Black;
            this.btnViewPurchasePage.DisabledIcon = null;
            this.btnViewPurchasePage.DownFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnViewPurchasePage.DownForeColor = System.Drawing.Color.Black;
            this.btnViewPurchasePage.DownIcon = null;
            this.btnViewPurchasePage.DownShiftToBottom = 0;
            this.btnViewPurchasePage.DownShiftToRight = 0;
            resources.ApplyResources(this.btnViewPurchasePage, "btnViewPurchasePage");
            this.btnViewPurchasePage.ForeColor = System.Drawing.Color.Black;
            this.btnViewPurchasePage.HoverFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnViewPurchasePage.HoverForeColor = System.Drawing.Color.Black;
            this.btnViewPurchasePage.HoverIcon = null;
            this.btnViewPurchasePage.IconLeft = 0F;
            this.btnViewPurchasePage.IconTop = 0F;
            this.btnViewPurchasePage.ImageContainsDisableImage = false;
            this.btnViewPurchasePage.LeftImage = CalsaDex.Properties.Resources.gray_btn_left;
            this.btnViewPurchasePage.MiddleImage = CalsaDex.Properties.Resources.gray_btn_middle;
            this.btnViewPurchasePage.MinimumFontSize = 7F;
            this.btnViewPurchasePage.Name = "btnViewPurchasePage";
            this.btnViewPurchasePage.NormalFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnViewPurchasePage.NormalForeColor = System.Drawing.Color.Black;
            this.btnViewPurchasePage.NormalIcon = null;
            this.btnViewPurchasePage.RightImage = CalsaDex.Properties.Resources.gray_btn_right;
            this.btnViewPurchasePage.TabStop = false;
            this.btnViewPurchasePage.TextLeft = 16F;
            this.btnViewPurchasePage.TextTop = 0F;
            this.btnViewPurchasePage.ThreePartImage = true;
            this.btnViewPurchasePage.UseIconLeft = false;
            this.btnViewPurchasePage.UseIconTop = false;
            this.btnViewPurchasePage.UseTextLeft = false;
            this.btnViewPurchasePage.UseTextTop = false;
            this.btnViewPurchasePage.Click += new System.EventHandler(this.btnViewPurchasePage_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.DecreaseFontSizeAccordingToContent = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClose.DisabledFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.DisabledForeColor = System.Drawing.Color.Black;
            this.btnClose.DisabledIcon = null;
            this.btnClose.DownFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.DownForeColor = System.Drawing.Color.Black;
            this.btnClose.DownIcon = null;
            this.btnClose.DownShiftToBottom = 0;
            this.btnClose.DownShiftToRight = 0;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.HoverFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.HoverForeColor = System.Drawing.Color.Black;
            this.btnClose.HoverIcon = null;
            this.btnClose.IconLeft = 0F;
            this.btnClose.IconTop = 0F;
            this.btnClose.ImageContainsDisableImage = false;
            this.btnClose.LeftImage = CalsaDex.Properties.Resources.gray_btn_left;
            this.btnClose.MiddleImage = CalsaDex.Properties.Resources.gray_btn_middle;
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = new System.Drawing.Font("Lato", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.NormalForeColor = System.Drawing.Color.Black;
            this.btnClose.NormalIcon = null;
            this.btnClose.RightImage = CalsaDex.Properties.Resources.gray_btn_right;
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
            // pnlRedStrip
            // 
            this.pnlRedStrip.BackColor = System.Drawing.Color.Empty;
            this.pnlRedStrip.BackColor2 = System.Drawing.Color.Empty;
            this.pnlRedStrip.BackgroundImage = CalsaDex.Properties.Resources.Nag_redStrip;
            resources.ApplyResources(this.pnlRedStrip, "pnlRedStrip");
            this.pnlRedStrip.Controls.Add(this.flowLayoutPanel1);
            this.pnlRedStrip.Controls.Add(this.label1);
            this.pnlRedStrip.Name = "pnlRedStrip";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.ForeColor = System.Drawing.Color.White;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label1
            // 
            this.label1.AlternateFont = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.MainFont = null;
            this.label1.Name = "label1";
            // 
            // lblTracesLeft
            // 
            this.lblTracesLeft.AlternateFont = null;
            resources.ApplyResources(this.lblTracesLeft, "lblTracesLeft");
            this.lblTracesLeft.ForeColor = System.Drawing.Color.Black;
            this.lblTracesLeft.MainFont = new System.Drawing.Font("Lato Medium", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTracesLeft.Name = "lblTracesLeft";
            // 
            // lblTracesCleaned
            // 
            this.lblTracesCleaned.AlternateFont = null;
            resources.ApplyResources(this.lblTracesCleaned, "lblTracesCleaned");
            this.lblTracesCleaned.ForeColor = System.Drawing.Color.Black;
            this.lblTracesCleaned.MainFont = new System.Drawing.Font("Lato Medium", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTracesCleaned.Name = "lblTracesCleaned";
            // 
            // label2
            // 
            this.label2.AlternateFont = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.MainFont = new System.Drawing.Font("Lato Medium", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AlternateFont = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.MainFont = new System.Drawing.Font("Lato Medium", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Name = "label3";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BackColor2 = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BorderColor = System.Drawing.Color.Transparent;
            this.pnlMain.BorderWidth = 0;
            this.pnlMain.Controls.Add(this.lblNote);
            this.pnlMain.Controls.Add(this.pnlAlert);
            this.pnlMain.Controls.Add(this.pnlSalesAlert);
            this.pnlMain.Controls.Add(this.lblDescription);
            this.pnlMain.Controls.Add(this.label5);
            this.pnlMain.Controls.Add(this.lblMsg);
            this.pnlMain.Controls.Add(this.lblContext);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.flowLayoutPanel2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.frm24HoursFreeClean_Paint);
            // 
            // lblNote
            // 
            this.lblNote.AlternateFont = null;
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.ForeColor = System.Drawing.Color.Black;
            this.lblNote.MainFont = null;
            this.lblNote.Name = "lblNote";
            // 
            // pnlAlert
            // 
            this.pnlAlert.BackColor = System.Drawing.Color.Transparent;
            this.pnlAlert.BackColor2 = System.Drawing.Color.Transparent;
            this.pnlAlert.BackgroundImage = CalsaDex.Properties.Resources.alert_bg;
            resources.ApplyResources(this.pnlAlert, "pnlAlert");
            this.pnlAlert.Controls.Add(this.pnlAlertContent);
            this.pnlAlert.Controls.Add(this.label4);
            this.pnlAlert.GradientMode = LinearGradientMode.Horizontal;
            this.pnlAlert.Name = "pnlAlert";
            // 
            // pnlAlertContent
            // 
            this.pnlAlertContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlAlertContent.Controls.Add(this.picAlertIcon);
            this.pnlAlertContent.Controls.Add(this.label7);
            this.pnlAlertContent.Controls.Add(this.label6);
            resources.ApplyResources(this.pnlAlertContent, "pnlAlertContent");
            this.pnlAlertContent.Name = "pnlAlertContent";
            // 
            // picAlertIcon
            // 
            this.picAlertIcon.Image = CalsaDex.Properties.Resources.alert_icon_Black;
            resources.ApplyResources(this.picAlertIcon, "picAlertIcon");
            this.picAlertIcon.Name = "picAlertIcon";
            this.picAlertIcon.TabStop = false;
            // 
            // label6
            // 
            this.label6.AlternateFont = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.MainFont = null;
            this.label6.Name = "label6";
            // 
            // label4
            // 
            this.label4.AlternateFont = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.MainFont = null;
            this.label4.Name = "label4";
            // 
            // pnlSalesAlert
            // 
            this.pnlSalesAlert.Image = CalsaDex.Properties.Resources.moneyback_logo;
            resources.ApplyResources(this.pnlSalesAlert, "pnlSalesAlert");
            this.pnlSalesAlert.Name = "pnlSalesAlert";
            this.pnlSalesAlert.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.AlternateFont = null;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.MainFont = null;
            this.lblDescription.Name = "lblDescription";
            // 
            // label5
            // 
            this.label5.AlternateFont = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.MainFont = new System.Drawing.Font("Lato Medium", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Name = "label5";
            // 
            // lblMsg
            // 
            this.lblMsg.AlternateFont = null;
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(201, 49, 49);
            this.lblMsg.MainFont = new System.Drawing.Font("Lato", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMsg.Name = "lblMsg";
            // 
            // lblContext
            // 
            this.lblContext.AlternateFont = null;
            this.lblContext.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblContext, "lblContext");
            this.lblContext.ForeColor = System.Drawing.Color.Black;
            this.lblContext.MainFont = new System.Drawing.Font("Lato Medium", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblContext.Name = "lblContext";
            // 
            // lblTitle
            // 
            this.lblTitle.AlternateFont = null;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.MainFont = null;
            this.lblTitle.Name = "lblTitle";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label7
            // 
            this.label7.AlternateFont = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.MainFont = null;
            this.label7.Name = "label7";
            // 
            // frm24HoursFreeClean
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(251, 251, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlRedStrip);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTracesLeft);
            this.Controls.Add(this.lblTracesCleaned);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnlMain);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frm24HoursFreeClean";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frm24HoursFreeClean_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCloseX)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnViewPurchasePage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlRedStrip.ResumeLayout(false);
            this.pnlRedStrip.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlAlert.ResumeLayout(false);
            this.pnlAlert.PerformLayout();
            this.pnlAlertContent.ResumeLayout(false);
            this.pnlAlertContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlertIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSalesAlert)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
