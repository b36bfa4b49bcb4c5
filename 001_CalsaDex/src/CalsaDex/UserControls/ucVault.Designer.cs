using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucVault
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CustomPanel pnlVault;
        private CustomPanel pnlHeader;
        private cLabel lblVault;
        private cLabel Label13;
        private ucPersonalVault oVault;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlVault = new CustomPanel();
            this.oVault = new ucPersonalVault();
            this.pnlHeader = new CustomPanel();
            this.lblVault = new cLabel();
            this.Label13 = new cLabel();
            this.pnlVault.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlVault
            // 
            this.pnlVault.Controls.Add(this.oVault);
            this.pnlVault.Controls.Add(this.pnlHeader);
            this.pnlVault.Location = new System.Drawing.Point(0, 0);
            this.pnlVault.Name = "pnlVault";
            this.pnlVault.Size = new System.Drawing.Size(803, 511);
            this.pnlVault.TabIndex = 86;
            // 
            // oVault
            // 
            this.oVault.BackColor = System.Drawing.Color.White;
            this.oVault.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.oVault.Location = new System.Drawing.Point(0, 104);
            this.oVault.Name = "oVault";
            this.oVault.ShowVaultControls = true;
            this.oVault.Size = new System.Drawing.Size(803, 352);
            this.oVault.TabIndex = 50;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.BackColor2 = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.lblVault);
            this.pnlHeader.Controls.Add(this.Label13);
            this.pnlHeader.Location = new System.Drawing.Point(0, 9);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(803, 86);
            this.pnlHeader.TabIndex = 49;
            // 
            // lblVault
            // 
            this.lblVault.AlternateFont = null;
            this.lblVault.AutoEllipsis = true;
            this.lblVault.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVault.ForeColor = System.Drawing.Color.FromArgb(53, 53, 53);
            this.lblVault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVault.Location = new System.Drawing.Point(30, 31);
            this.lblVault.MainFont = null;
            this.lblVault.Name = "lblVault";
            this.lblVault.Size = new System.Drawing.Size(745, 55);
            this.lblVault.TabIndex = 45;
            this.lblVault.Text = "Keep your personal details safe in your vault.";
            // 
            // Label13
            // 
            this.Label13.AlternateFont = null;
            this.Label13.AutoSize = true;
            this.Label13.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Label13.ForeColor = System.Drawing.Color.FromArgb(33, 33, 33);
            this.Label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label13.Location = new System.Drawing.Point(29, 11);
            this.Label13.MainFont = null;
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(105, 21);
            this.Label13.TabIndex = 44;
            this.Label13.Text = "Identity Vault";
            // 
            // ucVault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlVault);
            this.Name = "ucVault";
            this.Size = new System.Drawing.Size(803, 411);
            this.pnlVault.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
