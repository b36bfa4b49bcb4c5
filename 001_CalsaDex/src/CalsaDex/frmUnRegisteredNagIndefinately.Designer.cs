using System.ComponentModel;
using System.Windows.Forms;
using ElreTia;
using System;
using CalsaDex.lang;
namespace CalsaDex
{
    partial class frmUnRegisteredNagIndefinately : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
       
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
            this.btnTryForFree = new cButton();
            this.chkDontAskAgain = new cCheckBox();
            this.closebtn = new cButton();
            this.label11 = new cLabel();
            this.label10 = new cLabel();
            this.label9 = new cLabel();
            this.picMBLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnTryForFree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closebtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMBLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTryForFree
            // 
            this.btnTryForFree.BackColor = System.Drawing.Color.Transparent;
            this.btnTryForFree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTryForFree.DecreaseFontSizeAccordingToContent = true;
            this.btnTryForFree.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTryForFree.DisabledFont = null;
            this.btnTryForFree.DisabledForeColor = System.Drawing.Color.Empty;
            this.btnTryForFree.DisabledIcon = null;
            this.btnTryForFree.DisabledImage = null;
            this.btnTryForFree.DownFont = null;
            this.btnTryForFree.DownForeColor = System.Drawing.Color.Empty;
            this.btnTryForFree.DownIcon = null;
            this.btnTryForFree.DownImage = global::CalsaDex.Properties.Resources.offer_button_d;
            this.btnTryForFree.Font = new System.Drawing.Font("Microsoft Sans Serif", 16, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnTryForFree.ForeColor = System.Drawing.Color.White;
            this.btnTryForFree.HoverFont = null;
            this.btnTryForFree.HoverForeColor = System.Drawing.Color.Empty;
            this.btnTryForFree.HoverIcon = null;
            this.btnTryForFree.HoverImage = global::CalsaDex.Properties.Resources.offer_button_h;
            this.btnTryForFree.IconLeft = 0F;
            this.btnTryForFree.IconTop = 0F;
            this.btnTryForFree.Location = new System.Drawing.Point(47, 183);
            this.btnTryForFree.MinimumFontSize = 7F;
            this.btnTryForFree.Name = "btnTryForFree";
            this.btnTryForFree.NormalFont = new System.Drawing.Font("Microsoft Sans Serif", 16, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnTryForFree.NormalForeColor = System.Drawing.Color.White;
            this.btnTryForFree.NormalIcon = null;
            this.btnTryForFree.NormalImage = global::CalsaDex.Properties.Resources.offer_button_n;
            this.btnTryForFree.Size = new System.Drawing.Size(309, 54);
            this.btnTryForFree.TabIndex = 12;
            this.btnTryForFree.TabStop = false;
            this.btnTryForFree.Text = "Try My Backup For Free!";
            this.btnTryForFree.TextLeft = 0F;
            this.btnTryForFree.TextTop = 0F;
            this.btnTryForFree.UseIconLeft = false;
            this.btnTryForFree.UseIconTop = false;
            this.btnTryForFree.UseTextLeft = false;
            this.btnTryForFree.UseTextTop = false;
            this.btnTryForFree.Click += new System.EventHandler(this.btnTryForFree_Click);
            // 
            // chkDontAskAgain
            // 
            this.chkDontAskAgain.BackColor = System.Drawing.Color.Transparent;
            this.chkDontAskAgain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkDontAskAgain.Location = new System.Drawing.Point(22, 254);
            this.chkDontAskAgain.Name = "chkDontAskAgain";
            this.chkDontAskAgain.Size = new System.Drawing.Size(147, 30);
            this.chkDontAskAgain.TabIndex = 20;
            this.chkDontAskAgain.Text = "Don\'t Show Again";
            this.chkDontAskAgain.UseCompatibleTextRendering = true;
            this.chkDontAskAgain.UseVisualStyleBackColor = false;
            this.chkDontAskAgain.Click += new System.EventHandler(this.chkDontAskAgain_Click);
            // 
            // closebtn
            // 
            this.closebtn.BackColor = System.Drawing.Color.Gray;
            this.closebtn.DecreaseFontSizeAccordingToContent = true;
            this.closebtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.closebtn.DisabledFont = null;
            this.closebtn.DisabledForeColor = System.Drawing.Color.Empty;
            this.closebtn.DisabledIcon = null;
            this.closebtn.DisabledImage = null;
            this.closebtn.DownFont = null;
            this.closebtn.DownForeColor = System.Drawing.Color.Empty;
            this.closebtn.DownIcon = null;
            this.closebtn.DownImage = null;
            this.closebtn.HoverFont = null;
            this.closebtn.HoverForeColor = System.Drawing.Color.Empty;
            this.closebtn.HoverIcon = null;
            this.closebtn.HoverImage = global::CalsaDex.Properties.Resources.close_icon;
            this.closebtn.IconLeft = 0F;
            this.closebtn.IconTop = 0F;
            this.closebtn.Location = new System.Drawing.Point(363, 9);
            this.closebtn.MinimumFontSize = 7F;
            this.closebtn.Name = "closebtn";
            this.closebtn.NormalFont = null;
            this.closebtn.NormalForeColor = System.Drawing.Color.Empty;
            this.closebtn.NormalIcon = null;
            this.closebtn.NormalImage = global::CalsaDex.Properties.Resources.close_icon;
            this.closebtn.Size = new System.Drawing.Size(25, 17);
            this.closebtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.closebtn.TabIndex = 21;
            this.closebtn.TabStop = false;
            this.closebtn.TextLeft = 0F;
            this.closebtn.TextTop = 0F;
            this.closebtn.UseIconLeft = false;
            this.closebtn.UseIconTop = false;
            this.closebtn.UseTextLeft = false;
            this.closebtn.UseTextTop = false;
            this.closebtn.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label11
            // 
            this.label11.AlternateFont = null;
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 35, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Maroon;
            this.label11.Location = new System.Drawing.Point(66, 90);
            this.label11.MainFont = null;
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 47);
            this.label11.TabIndex = 22;
            this.label11.Text = "100%";
            // 
            // label10
            // 
            this.label10.AlternateFont = null;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label10.Location = new System.Drawing.Point(162, 96);
            this.label10.MainFont = null;
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 22);
            this.label10.TabIndex = 23;
            this.label10.Text = "Risk Free";
            // 
            // label9
            // 
            this.label9.AlternateFont = null;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Location = new System.Drawing.Point(162, 118);
            this.label9.MainFont = null;
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 22);
            this.label9.TabIndex = 24;
            this.label9.Text = "Money Back Guarantee";
            // 
            // picMBLogo
            // 
            this.picMBLogo.BackColor = System.Drawing.Color.Transparent;
            this.picMBLogo.Image = global::CalsaDex.Properties.Resources.moneyback_logo;
            this.picMBLogo.ImeMode = ImeMode.NoControl;
            this.picMBLogo.Location = new System.Drawing.Point(303, 58);
            this.picMBLogo.Name = "picMBLogo";
            this.picMBLogo.Size = new System.Drawing.Size(60, 60);
            this.picMBLogo.TabIndex = 52;
            this.picMBLogo.TabStop = false;
            // 
            // frmUnRegisteredNagIndefinately
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CalsaDex.Properties.Resources.nag_frame;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.picMBLogo);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.closebtn);
            this.Controls.Add(this.chkDontAskAgain);
            this.Controls.Add(this.btnTryForFree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUnRegisteredNagIndefinately";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmUnRegisteredNagIndefinately";
            ((System.ComponentModel.ISupportInitialize)(this.btnTryForFree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closebtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMBLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    
        #region Fields
        private cButton btnTryForFree;
        public cCheckBox chkDontAskAgain;
        private cButton closebtn;
        private cLabel label11;
        private cLabel label10;
        private cLabel label9;
        private PictureBox picMBLogo;
        private cLogger logger = new cLogger();
        private Timer WaitTimer = new Timer();
        private bool neverShowDialog;
        #endregion
    }
}
