namespace CalsaDex
{
    public partial class frmUnRegisteredNagDayOne : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            picBullet1 = new System.Windows.Forms.PictureBox();
            picBullet3 = new System.Windows.Forms.PictureBox();
            picBullet2 = new System.Windows.Forms.PictureBox();
            picCheck = new System.Windows.Forms.PictureBox();
            lblWarning4 = new System.Windows.Forms.cLabel();
            lblCannotUndo = new System.Windows.Forms.cLabel();
            lblWarning3 = new System.Windows.Forms.cLabel();
            lblWarning2 = new System.Windows.Forms.cLabel();
            lblWarning1 = new System.Windows.Forms.cLabel();
            lblHeader2 = new System.Windows.Forms.cLabel();
            lblHeader1 = new System.Windows.Forms.cLabel();
            btnClose = new System.Windows.Forms.cButton();
            chkDontAskAgain = new System.Windows.Forms.cCheckBox();
            btnContinue = new System.Windows.Forms.cButton();
            ((System.ComponentModel.ISupportInitialize)picBullet1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBullet3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBullet2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picCheck).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnClose).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnContinue).BeginInit();
            SuspendLayout();
            // 
            // picBullet1
            // 
            picBullet1.BackColor = System.Drawing.Color.Transparent;
            picBullet1.BackgroundImage = Properties.Resources.point_icon;
            picBullet1.Location = new System.Drawing.Point(80, 105);
            picBullet1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897900227);
            picBullet1.Size = new System.Drawing.Size(6, 6);
            picBullet1.TabIndex = 20;
            picBullet1.TabStop = false;
            // 
            // picBullet3
            // 
            picBullet3.BackColor = System.Drawing.Color.Transparent;
            picBullet3.BackgroundImage = Properties.Resources.point_icon;
            picBullet3.Location = new System.Drawing.Point(80, 159);
            picBullet3.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488882341);
            picBullet3.Size = new System.Drawing.Size(6, 6);
            picBullet3.TabIndex = 21;
            picBullet3.TabStop = false;
            // 
            // picBullet2
            // 
            picBullet2.BackColor = System.Drawing.Color.Transparent;
            picBullet2.BackgroundImage = Properties.Resources.point_icon;
            picBullet2.Location = new System.Drawing.Point(80, 133);
            picBullet2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735518934);
            picBullet2.Size = new System.Drawing.Size(6, 6);
            picBullet2.TabIndex = 22;
            picBullet2.TabStop = false;
            // 
            // picCheck
            // 
            picCheck.BackColor = System.Drawing.Color.Transparent;
            picCheck.BackgroundImage = Properties.Resources.check_icon_green;
            picCheck.Location = new System.Drawing.Point(15, 201);
            picCheck.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121766566);
            picCheck.Size = new System.Drawing.Size(23, 19);
            picCheck.TabIndex = 24;
            picCheck.TabStop = false;
            // 
            // lblWarning4
            // 
            lblWarning4.AlternateFont = null;
            lblWarning4.BackColor = System.Drawing.Color.Transparent;
            lblWarning4.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1638456244 ^ 1638456204), 13.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblWarning4.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            lblWarning4.Location = new System.Drawing.Point(16, 234);
            lblWarning4.MainFont = null;
            lblWarning4.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143191290);
            lblWarning4.Size = new System.Drawing.Size(305, 40);
            lblWarning4.TabIndex = 25;
            lblWarning4.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1028179166 ^ -1028151554);
            // 
            // lblCannotUndo
            // 
            lblCannotUndo.AlternateFont = null;
            lblCannotUndo.AutoSize = true;
            lblCannotUndo.BackColor = System.Drawing.Color.Transparent;
            lblCannotUndo.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-135938264 << 1 ^ -271877110), 15.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblCannotUndo.Location = new System.Drawing.Point(51, 200);
            lblCannotUndo.MainFont = null;
            lblCannotUndo.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986924733);
            lblCannotUndo.Size = new System.Drawing.Size(237, 20);
            lblCannotUndo.TabIndex = 23;
            lblCannotUndo.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772455322);
            // 
            // lblWarning3
            // 
            lblWarning3.AlternateFont = null;
            lblWarning3.AutoSize = true;
            lblWarning3.BackColor = System.Drawing.Color.Transparent;
            lblWarning3.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813913127), 13.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblWarning3.ForeColor = System.Drawing.Color.DimGray;
            lblWarning3.Location = new System.Drawing.Point(98, 152);
            lblWarning3.MainFont = null;
            lblWarning3.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416909738);
            lblWarning3.Size = new System.Drawing.Size(176, 17);
            lblWarning3.TabIndex = 19;
            lblWarning3.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-90160644 ^ 89980195);
            // 
            // lblWarning2
            // 
            lblWarning2.AlternateFont = null;
            lblWarning2.AutoSize = true;
            lblWarning2.BackColor = System.Drawing.Color.Transparent;
            lblWarning2.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(772405592 ^ 772405600), 13.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblWarning2.ForeColor = System.Drawing.Color.DimGray;
            lblWarning2.Location = new System.Drawing.Point(96, 126);
            lblWarning2.MainFont = null;
            lblWarning2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1156917186 ^ -1156998296);
            lblWarning2.Size = new System.Drawing.Size(116, 17);
            lblWarning2.TabIndex = 18;
            lblWarning2.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12442271);
            // 
            // lblWarning1
            // 
            lblWarning1.AlternateFont = null;
            lblWarning1.AutoSize = true;
            lblWarning1.BackColor = System.Drawing.Color.Transparent;
            lblWarning1.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1561768763 ^ -1561768707), 13.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            lblWarning1.ForeColor = System.Drawing.Color.DimGray;
            lblWarning1.Location = new System.Drawing.Point(97, 98);
            lblWarning1.MainFont = null;
            lblWarning1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24372985);
            lblWarning1.Size = new System.Drawing.Size(180, 17);
            lblWarning1.TabIndex = 17;
            lblWarning1.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2129268986 ^ 2129220420);
            // 
            // lblHeader2
            // 
            lblHeader2.AlternateFont = null;
            lblHeader2.AutoSize = true;
            lblHeader2.BackColor = System.Drawing.Color.Transparent;
            lblHeader2.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(488881377 ^ 488881851), 15.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblHeader2.Location = new System.Drawing.Point(160, 50);
            lblHeader2.MainFont = null;
            lblHeader2.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925458475);
            lblHeader2.Size = new System.Drawing.Size(115, 20);
            lblHeader2.TabIndex = 16;
            lblHeader2.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1266023599 ^ -1266123025);
            // 
            // lblHeader1
            // 
            lblHeader1.AlternateFont = null;
            lblHeader1.AutoSize = true;
            lblHeader1.BackColor = System.Drawing.Color.FromArgb(255, 93, 21);
            lblHeader1.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986875469), 15.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblHeader1.Location = new System.Drawing.Point(15, 50);
            lblHeader1.MainFont = null;
            lblHeader1.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925392477);
            lblHeader1.Size = new System.Drawing.Size(139, 20);
            lblHeader1.TabIndex = 15;
            lblHeader1.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-780992779 ^ -202104031 ^ 579117132);
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Gray;
            btnClose.DecreaseFontSizeAccordingToContent = true;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
            btnClose.DisabledFont = null;
            btnClose.DisabledForeColor = System.Drawing.Color.Empty;
            btnClose.DisabledIcon = null;
            btnClose.DisabledImage = null;
            btnClose.DownFont = null;
            btnClose.DownForeColor = System.Drawing.Color.Empty;
            btnClose.DownIcon = null;
            btnClose.DownImage = null;
            btnClose.HoverFont = null;
            btnClose.HoverForeColor = System.Drawing.Color.Empty;
            btnClose.HoverIcon = null;
            btnClose.HoverImage = Properties.Resources.close_icon;
            btnClose.IconLeft = 0F;
            btnClose.IconTop = 0F;
            btnClose.Location = new System.Drawing.Point(313, 10);
            btnClose.MinimumFontSize = 7F;
            btnClose.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(186869657 ^ 186901689);
            btnClose.NormalFont = null;
            btnClose.NormalForeColor = System.Drawing.Color.Empty;
            btnClose.NormalIcon = null;
            btnClose.NormalImage = Properties.Resources.close_icon2;
            btnClose.Size = new System.Drawing.Size(25, 17);
            btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            btnClose.TabIndex = 10;
            btnClose.TabStop = false;
            btnClose.TextLeft = 0F;
            btnClose.TextTop = 0F;
            btnClose.UseIconLeft = false;
            btnClose.UseIconTop = false;
            btnClose.UseTextLeft = false;
            btnClose.UseTextTop = false;
            btnClose.Click += btnClose_Click;
            // 
            // chkDontAskAgain
            // 
            chkDontAskAgain.BackColor = System.Drawing.Color.Transparent;
            chkDontAskAgain.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(418996495 ^ 418997587), 11.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            chkDontAskAgain.Location = new System.Drawing.Point(19, 348);
            chkDontAskAgain.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701496851);
            chkDontAskAgain.Size = new System.Drawing.Size(147, 30);
            chkDontAskAgain.TabIndex = 9;
            chkDontAskAgain.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312678145);
            chkDontAskAgain.UseCompatibleTextRendering = true;
            chkDontAskAgain.UseVisualStyleBackColor = false;
            chkDontAskAgain.Click += chkDontAskAgain_Click;
            // 
            // btnContinue
            // 
            btnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            btnContinue.DecreaseFontSizeAccordingToContent = true;
            btnContinue.DialogResult = System.Windows.Forms.DialogResult.None;
            btnContinue.DisabledFont = null;
            btnContinue.DisabledForeColor = System.Drawing.Color.White;
            btnContinue.DisabledIcon = null;
            btnContinue.DisabledImage = null;
            btnContinue.DownFont = null;
            btnContinue.DownForeColor = System.Drawing.Color.Empty;
            btnContinue.DownIcon = null;
            btnContinue.DownImage = Properties.Resources.btn_green_down;
            btnContinue.Font = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1688066277 << 1 ^ 918834284), 18.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnContinue.ForeColor = System.Drawing.Color.White;
            btnContinue.HoverFont = null;
            btnContinue.HoverForeColor = System.Drawing.Color.White;
            btnContinue.HoverIcon = null;
            btnContinue.HoverImage = Properties.Resources.btn_green_hover;
            btnContinue.IconLeft = 0F;
            btnContinue.IconTop = 0F;
            btnContinue.Location = new System.Drawing.Point(15, 283);
            btnContinue.MinimumFontSize = 7F;
            btnContinue.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929670731);
            btnContinue.NormalFont = new System.Drawing.Font(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75598531), 18.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            btnContinue.NormalForeColor = System.Drawing.Color.White;
            btnContinue.NormalIcon = null;
            btnContinue.NormalImage = Properties.Resources.btn_green;
            btnContinue.Size = new System.Drawing.Size(195, 50);
            btnContinue.TabIndex = 0;
            btnContinue.TabStop = false;
            btnContinue.Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364847024);
            btnContinue.TextLeft = 0F;
            btnContinue.TextTop = 0F;
            btnContinue.UseIconLeft = false;
            btnContinue.UseIconTop = false;
            btnContinue.UseTextLeft = false;
            btnContinue.UseTextTop = false;
            btnContinue.Click += btnContinue_Click;
            // 
            // frmUnRegisteredNagDayOne
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackgroundImage = Properties.Resources.nag_bg_nl;
            ClientSize = new System.Drawing.Size(350, 380);
            Controls.Add(lblWarning4);
            Controls.Add(picCheck);
            Controls.Add(lblCannotUndo);
            Controls.Add(picBullet2);
            Controls.Add(picBullet3);
            Controls.Add(picBullet1);
            Controls.Add(lblWarning3);
            Controls.Add(lblWarning2);
            Controls.Add(lblWarning1);
            Controls.Add(lblHeader2);
            Controls.Add(lblHeader1);
            Controls.Add(btnClose);
            Controls.Add(chkDontAskAgain);
            Controls.Add(btnContinue);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 954992973);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(976796356 ^ 977008840);
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)picBullet1).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBullet3).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBullet2).EndInit();
            ((System.ComponentModel.ISupportInitialize)picCheck).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnClose).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnContinue).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.cButton btnContinue;
        public System.Windows.Forms.cCheckBox chkDontAskAgain;
        private System.Windows.Forms.cButton btnClose;
        private System.Windows.Forms.cLabel lblHeader1;
        private System.Windows.Forms.cLabel lblHeader2;
        private System.Windows.Forms.cLabel lblWarning1;
        private System.Windows.Forms.cLabel lblWarning2;
        private System.Windows.Forms.cLabel lblWarning3;
        private System.Windows.Forms.PictureBox picBullet1;
        private System.Windows.Forms.PictureBox picBullet3;
        private System.Windows.Forms.PictureBox picBullet2;
        private System.Windows.Forms.cLabel lblCannotUndo;
        private System.Windows.Forms.PictureBox picCheck;
        private System.Windows.Forms.cLabel lblWarning4;
    }
}
