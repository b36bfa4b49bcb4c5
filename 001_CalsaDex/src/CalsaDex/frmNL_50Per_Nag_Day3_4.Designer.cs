namespace CalsaDex
{
    partial class frmNL_50Per_Nag_Day3_4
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.Nag_50Per_Img = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Image3 = new System.Windows.Forms.PictureBox();
            this.Image2 = new System.Windows.Forms.PictureBox();
            this.btnProtectNow = new System.Windows.Forms.cButton();
            this.protectMyIdMightBeCompromisedLabel = new System.Windows.Forms.cLabel();
            this.secretDataNoteLabel = new System.Windows.Forms.cLabel();
            this.isCompromisedLabel = new System.Windows.Forms.cLabel();
            this.label10 = new System.Windows.Forms.cLabel();
            this.txtTelephones = new System.Windows.Forms.cLabel();
            this.txtSSN = new System.Windows.Forms.cLabel();
            this.txtCC = new System.Windows.Forms.cLabel();
            this.txtPasswords = new System.Windows.Forms.cLabel();
            this.lblAlreadyProtected = new System.Windows.Forms.cLabel();
            this.lblDescription = new System.Windows.Forms.cLabel();
            this.lblSubTitle = new System.Windows.Forms.cLabel();
            this.clblMainTitle = new System.Windows.Forms.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nag_50Per_Img)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Image3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProtectNow)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImage = global::CalsaDex.Properties.Resources.NL_close_1;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(539, 12);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(12, 12);
            this.pictureBox3.TabIndex = 130;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // Nag_50Per_Img
            // 
            this.Nag_50Per_Img.Image = global::CalsaDex.Properties.Resources.NL_50per_off;
            this.Nag_50Per_Img.Location = new System.Drawing.Point(359, 133);
            this.Nag_50Per_Img.Name = "Nag_50Per_Img";
            this.Nag_50Per_Img.Size = new System.Drawing.Size(136, 136);
            this.Nag_50Per_Img.TabIndex = 132;
            this.Nag_50Per_Img.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(25, 148);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(282, 120);
            this.tableLayoutPanel1.TabIndex = 136;
            // 
            // Image3
            // 
            this.Image3.BackColor = System.Drawing.Color.Transparent;
            this.Image3.Image = global::CalsaDex.Properties.Resources.NL_alert_icon_1;
            this.Image3.Location = new System.Drawing.Point(16, 12);
            this.Image3.Name = "Image3";
            this.Image3.Size = new System.Drawing.Size(39, 34);
            this.Image3.TabIndex = 137;
            this.Image3.TabStop = false;
            // 
            // Image2
            // 
            this.Image2.Image = global::CalsaDex.Properties.Resources.NL_aip_icon;
            this.Image2.Location = new System.Drawing.Point(12, 305);
            this.Image2.Name = "Image2";
            this.Image2.Size = new System.Drawing.Size(24, 24);
            this.Image2.TabIndex = 138;
            this.Image2.TabStop = false;
            // 
            // btnProtectNow
            // 
            this.btnProtectNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProtectNow.DecreaseFontSizeAccordingToContent = true;
            this.btnProtectNow.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnProtectNow.DisabledFont = null;
            this.btnProtectNow.DisabledForeColor = System.Drawing.Color.White;
            this.btnProtectNow.DisabledIcon = null;
            this.btnProtectNow.DisabledImage = null;
            this.btnProtectNow.DownFont = null;
            this.btnProtectNow.DownForeColor = System.Drawing.Color.Empty;
            this.btnProtectNow.DownIcon = null;
            this.btnProtectNow.DownImage = global::CalsaDex.Properties.Resources.NL_btn_green_n;
            this.btnProtectNow.Font = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnProtectNow.ForeColor = System.Drawing.Color.White;
            this.btnProtectNow.HoverFont = null;
            this.btnProtectNow.HoverForeColor = System.Drawing.Color.White;
            this.btnProtectNow.HoverIcon = null;
            this.btnProtectNow.HoverImage = global::CalsaDex.Properties.Resources.NL_btn_green_h;
            this.btnProtectNow.IconLeft = 0F;
            this.btnProtectNow.IconTop = 0F;
            this.btnProtectNow.Location = new System.Drawing.Point(309, 290);
            this.btnProtectNow.MinimumFontSize = 7F;
            this.btnProtectNow.Name = "btnProtectNow";
            this.btnProtectNow.NormalFont = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnProtectNow.NormalForeColor = System.Drawing.Color.White;
            this.btnProtectNow.NormalIcon = null;
            this.btnProtectNow.NormalImage = global::CalsaDex.Properties.Resources.NL_btn_green_n;
            this.btnProtectNow.Size = new System.Drawing.Size(243, 47);
            this.btnProtectNow.TabIndex = 131;
            this.btnProtectNow.TabStop = false;
            this.btnProtectNow.Text = "Protect Now";
            this.btnProtectNow.TextLeft = 0F;
            this.btnProtectNow.TextTop = 0F;
            this.btnProtectNow.UseIconLeft = false;
            this.btnProtectNow.UseIconTop = false;
            this.btnProtectNow.UseTextLeft = false;
            this.btnProtectNow.UseTextTop = false;
            this.btnProtectNow.Click += new System.EventHandler(this.btnProtectNow_Click);
            // 
            // protectMyIdMightBeCompromisedLabel
            // 
            this.protectMyIdMightBeCompromisedLabel.AlternateFont = null;
            this.protectMyIdMightBeCompromisedLabel.AutoSize = true;
            this.protectMyIdMightBeCompromisedLabel.BackColor = System.Drawing.Color.Transparent;
            this.protectMyIdMightBeCompromisedLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.protectMyIdMightBeCompromisedLabel.ForeColor = System.Drawing.Color.Black;
            this.protectMyIdMightBeCompromisedLabel.Location = new System.Drawing.Point(107, 236);
            this.protectMyIdMightBeCompromisedLabel.MainFont = null;
            this.protectMyIdMightBeCompromisedLabel.Name = "protectMyIdMightBeCompromisedLabel";
            this.protectMyIdMightBeCompromisedLabel.Size = new System.Drawing.Size(154, 21);
            this.protectMyIdMightBeCompromisedLabel.TabIndex = 87;
            this.protectMyIdMightBeCompromisedLabel.Text = "Telephone number";
            this.protectMyIdMightBeCompromisedLabel.Visible = false;
            // 
            // secretDataNoteLabel
            // 
            this.secretDataNoteLabel.AlternateFont = null;
            this.secretDataNoteLabel.AutoSize = true;
            this.secretDataNoteLabel.BackColor = System.Drawing.Color.Transparent;
            this.secretDataNoteLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.secretDataNoteLabel.ForeColor = System.Drawing.Color.Black;
            this.secretDataNoteLabel.Location = new System.Drawing.Point(107, 205);
            this.secretDataNoteLabel.MainFont = null;
            this.secretDataNoteLabel.Name = "secretDataNoteLabel";
            this.secretDataNoteLabel.Size = new System.Drawing.Size(187, 21);
            this.secretDataNoteLabel.TabIndex = 86;
            this.secretDataNoteLabel.Text = "Social Security Number";
            this.secretDataNoteLabel.Visible = false;
            // 
            // isCompromisedLabel
            // 
            this.isCompromisedLabel.AlternateFont = null;
            this.isCompromisedLabel.AutoSize = true;
            this.isCompromisedLabel.BackColor = System.Drawing.Color.Transparent;
            this.isCompromisedLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.isCompromisedLabel.ForeColor = System.Drawing.Color.Black;
            this.isCompromisedLabel.Location = new System.Drawing.Point(107, 178);
            this.isCompromisedLabel.MainFont = null;
            this.isCompromisedLabel.Name = "isCompromisedLabel";
            this.isCompromisedLabel.Size = new System.Drawing.Size(100, 21);
            this.isCompromisedLabel.TabIndex = 85;
            this.isCompromisedLabel.Text = "Credit Card";
            this.isCompromisedLabel.Visible = false;
            // 
            // label10
            // 
            this.label10.AlternateFont = null;
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(107, 149);
            this.label10.MainFont = null;
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 21);
            this.label10.TabIndex = 84;
            this.label10.Text = "Password";
            this.label10.Visible = false;
            // 
            // txtTelephones
            // 
            this.txtTelephones.AlternateFont = null;
            this.txtTelephones.BackColor = System.Drawing.Color.Transparent;
            this.txtTelephones.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelephones.ForeColor = System.Drawing.Color.Red;
            this.txtTelephones.Location = new System.Drawing.Point(56, 236);
            this.txtTelephones.MainFont = null;
            this.txtTelephones.Name = "txtTelephones";
            this.txtTelephones.Size = new System.Drawing.Size(44, 20);
            this.txtTelephones.TabIndex = 83;
            this.txtTelephones.Text = "-";
            this.txtTelephones.Visible = false;
            // 
            // txtSSN
            // 
            this.txtSSN.AlternateFont = null;
            this.txtSSN.BackColor = System.Drawing.Color.Transparent;
            this.txtSSN.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSSN.ForeColor = System.Drawing.Color.Red;
            this.txtSSN.Location = new System.Drawing.Point(56, 205);
            this.txtSSN.MainFont = null;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(44, 20);
            this.txtSSN.TabIndex = 82;
            this.txtSSN.Text = "";
            this.txtSSN.Visible = false;
            // 
            // txtCC
            // 
            this.txtCC.AlternateFont = null;
            this.txtCC.BackColor = System.Drawing.Color.Transparent;
            this.txtCC.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCC.ForeColor = System.Drawing.Color.Red;
            this.txtCC.Location = new System.Drawing.Point(56, 178);
            this.txtCC.MainFont = null;
            this.txtCC.Name = "txtCC";
            this.txtCC.Size = new System.Drawing.Size(44, 20);
            this.txtCC.TabIndex = 81;
            this.txtCC.Text = "";
            this.txtCC.Visible = false;
            // 
            // txtPasswords
            // 
            this.txtPasswords.AlternateFont = null;
            this.txtPasswords.BackColor = System.Drawing.Color.Transparent;
            this.txtPasswords.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasswords.ForeColor = System.Drawing.Color.Red;
            this.txtPasswords.Location = new System.Drawing.Point(56, 149);
            this.txtPasswords.MainFont = null;
            this.txtPasswords.Name = "txtPasswords";
            this.txtPasswords.Size = new System.Drawing.Size(44, 20);
            this.txtPasswords.TabIndex = 80;
            this.txtPasswords.Text = "";
            this.txtPasswords.Visible = false;
            // 
            // lblAlreadyProtected
            // 
            this.lblAlreadyProtected.AlternateFont = null;
            this.lblAlreadyProtected.BackColor = System.Drawing.Color.Transparent;
            this.lblAlreadyProtected.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlreadyProtected.ForeColor = System.Drawing.Color.Black;
            this.lblAlreadyProtected.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAlreadyProtected.Location = new System.Drawing.Point(40, 308);
            this.lblAlreadyProtected.MainFont = null;
            this.lblAlreadyProtected.Name = "lblAlreadyProtected";
            this.lblAlreadyProtected.Size = new System.Drawing.Size(220, 24);
            this.lblAlreadyProtected.TabIndex = 79;
            this.lblAlreadyProtected.Text = "Already protected with AIP";
            this.lblAlreadyProtected.UseCompatibleTextRendering = true;
            // 
            // lblDescription
            // 
            this.lblDescription.AlternateFont = null;
            this.lblDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblDescription.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Location = new System.Drawing.Point(22, 102);
            this.lblDescription.MainFont = null;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(481, 28);
            this.lblDescription.TabIndex = 78;
            this.lblDescription.Text = "";
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.AlternateFont = null;
            this.lblSubTitle.AutoSize = true;
            this.lblSubTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblSubTitle.Font = new System.Drawing.Font("Open Sans", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubTitle.ForeColor = System.Drawing.Color.Red;
            this.lblSubTitle.Location = new System.Drawing.Point(21, 76);
            this.lblSubTitle.MainFont = null;
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new System.Drawing.Size(298, 20);
            this.lblSubTitle.TabIndex = 77;
            this.lblSubTitle.Text = "Some of your identity data was breached";
            // 
            // clblMainTitle
            // 
            this.clblMainTitle.AlternateFont = null;
            this.clblMainTitle.AutoSize = true;
            this.clblMainTitle.BackColor = System.Drawing.Color.Transparent;
            this.clblMainTitle.Font = new System.Drawing.Font("Open Sans", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clblMainTitle.ForeColor = System.Drawing.Color.White;
            this.clblMainTitle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.clblMainTitle.Location = new System.Drawing.Point(70, 19);
            this.clblMainTitle.MainFont = null;
            this.clblMainTitle.Name = "clblMainTitle";
            this.clblMainTitle.Size = new System.Drawing.Size(196, 28);
            this.clblMainTitle.TabIndex = 5;
            this.clblMainTitle.Text = "TIME TO PROTECT MY ID";
            this.clblMainTitle.UseCompatibleTextRendering = true;
            // 
            // frmNL_50Per_Nag_Day3_4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.NL_aip_nag_bg1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(569, 351);
            this.Controls.Add(this.Image2);
            this.Controls.Add(this.Image3);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.Nag_50Per_Img);
            this.Controls.Add(this.btnProtectNow);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.protectMyIdMightBeCompromisedLabel);
            this.Controls.Add(this.secretDataNoteLabel);
            this.Controls.Add(this.isCompromisedLabel);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtTelephones);
            this.Controls.Add(this.txtSSN);
            this.Controls.Add(this.txtCC);
            this.Controls.Add(this.txtPasswords);
            this.Controls.Add(this.lblAlreadyProtected);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.clblMainTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Open Sans", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmNL_50Per_Nag_Day3_4";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Protect My ID";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNL_50Per_Nag_Day3_4_FormClosing);
            this.Load += new System.EventHandler(this.frmNL_50Per_Nag_Day3_4_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nag_50Per_Img)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Image3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProtectNow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.cLabel lblSubTitle;
        private System.Windows.Forms.cLabel lblDescription;
        private System.Windows.Forms.cLabel lblAlreadyProtected;
        private System.Windows.Forms.cLabel label10;
        private System.Windows.Forms.cLabel isCompromisedLabel;
        private System.Windows.Forms.cLabel secretDataNoteLabel;
        private System.Windows.Forms.cLabel protectMyIdMightBeCompromisedLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.cButton btnProtectNow;
        private System.Windows.Forms.PictureBox Nag_50Per_Img;
        public System.Windows.Forms.cLabel txtPasswords;
        public System.Windows.Forms.cLabel txtCC;
        public System.Windows.Forms.cLabel txtSSN;
        public System.Windows.Forms.cLabel txtTelephones;
        public System.Windows.Forms.cLabel clblMainTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox Image3;
        private System.Windows.Forms.PictureBox Image2;
    }
}
