using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Reflection.Emit;
using System.Resources;
using Microsoft.Win32.TaskScheduler;
using Microsoft.VisualBasic.FileIO;
using CalsaDex;
namespace CalsaDex
{
    public partial class frmLanguages : Form
    {
        protected override void Dispose( bool disposing )
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLanguages));
            this.cPictureBox1 = new System.Windows.Forms.PictureBox();
            this.cNavigateButton1 = new System.Windows.Forms.cNavigateButton();
            this.cNavigateButton2 = new System.Windows.Forms.cNavigateButton();
            ((System.ComponentModel.ISupportInitialize)(this.cPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNavigateButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNavigateButton2)).BeginInit();
            this.SuspendLayout();
            // 
            // cPictureBox1
            // 
            this.cPictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cPictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cPictureBox1.Location = new System.Drawing.Point(172, 1);
            this.cPictureBox1.Name = "½ÑÔ\u07C8\u05D2\u065D\u0613Þ";
            this.cPictureBox1.Size = new System.Drawing.Size(1, 134);
            this.cPictureBox1.TabIndex = 115;
            this.cPictureBox1.TabStop = false;
            // 
            // cNavigateButton1
            // 
            this.cNavigateButton1.BackColor = System.Drawing.Color.Transparent;
            this.cNavigateButton1.CaptionLeft = 50;
            this.cNavigateButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cNavigateButton1.DecreaseFontSizeAccordingToContent = true;
            this.cNavigateButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cNavigateButton1.DisabledForeColor = System.Drawing.Color.Empty;
            this.cNavigateButton1.DisabledImage = null;
            this.cNavigateButton1.DownForeColor = System.Drawing.Color.Empty;
            this.cNavigateButton1.DownImage = null;
            this.cNavigateButton1.Font = new System.Drawing.Font("¾¬°¯¦§®¡¬ÇÇÇÇ©ºÛ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNavigateButton1.ForeColor = System.Drawing.Color.Black;
            this.cNavigateButton1.GroupName = "\u07CBÎÝí\u007FÑîßÖ";
            this.cNavigateButton1.HoverForeColor = System.Drawing.Color.Empty;
            this.cNavigateButton1.HoverImage = ((System.Drawing.Image)(resources.GetObject("½ÑÔçÕÑ\u037Fàí×é\u061Dã\u07CCêì")));
            this.cNavigateButton1.IconImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.cNavigateButton1.IconLeft = 15;
            this.cNavigateButton1.IconNormalImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.cNavigateButton1.IconSelectedImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.cNavigateButton1.IconTop = 3;
            this.cNavigateButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cNavigateButton1.Location = new System.Drawing.Point(0, 0);
            this.cNavigateButton1.MinimumFontSize = 7F;
            this.cNavigateButton1.Name = "íÝðîâßà£à·";
            this.cNavigateButton1.NormalFont = new System.Drawing.Font("\u07CBÏÕ\u03C9\u03C9\u03C9\u0558ÙÎ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNavigateButton1.NormalForeColor = System.Drawing.Color.Black;
            this.cNavigateButton1.NormalImage = null;
            this.cNavigateButton1.Selected = false;
            this.cNavigateButton1.SelectedFont = new System.Drawing.Font("\u07CB\u03C9Ï×Ý", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNavigateButton1.SelectedForeColor = System.Drawing.Color.Black;
            this.cNavigateButton1.SelectedImage = global::CalsaDex.Properties.Resources.Help_hover;
            this.cNavigateButton1.Size = new System.Drawing.Size(168, 25);
            this.cNavigateButton1.TabIndex = 116;
            this.cNavigateButton1.TabStop = false;
            this.cNavigateButton1.Text = "ÐÎ× Ù¡ÞÎ×\u058B";
            this.cNavigateButton1.UseCaptionLeft = true;
            this.cNavigateButton1.UseIcon = true;
            // 
            // cNavigateButton2
            // 
            this.cNavigateButton2.BackColor = System.Drawing.Color.Transparent;
            this.cNavigateButton2.CaptionLeft = 50;
            this.cNavigateButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cNavigateButton2.DecreaseFontSizeAccordingToContent = true;
            this.cNavigateButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cNavigateButton2.DisabledForeColor = System.Drawing.Color.Empty;
            this.cNavigateButton2.DisabledImage = null;
            this.cNavigateButton2.DownForeColor = System.Drawing.Color.Empty;
            this.cNavigateButton2.DownImage = null;
            this.cNavigateButton2.Font = new System.Drawing.Font("ÜÖÍÜÚÝ×ÐÍ\u0394\u0394\u0394\u0394ß¶×", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNavigateButton2.ForeColor = System.Drawing.Color.Black;
            this.cNavigateButton2.GroupName = "ÏÝÞÔÝ¢¡àÝàÝàÝ";
            this.cNavigateButton2.HoverForeColor = System.Drawing.Color.Empty;
            this.cNavigateButton2.HoverImage = ((System.Drawing.Image)(resources.GetObject("Ý¢¡àÝàÝàÝâÝÞÔÝ¢¡ÚáÛß¢Ø²²ÝÞÔÝ¢¡àÝàÝà\u0383\u0384\u0383\u037F\u0383\u0383\u0383\u0380Ý¢¡àÝàÝàÝÞÔÝ¢¡ÚáÛß¢¥áÝ¥¢£¤ÜáÚÙ\u037Cæà×ÙÚÛ×Ö")));
            this.cNavigateButton2.IconImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.cNavigateButton2.IconLeft = 15;
            this.cNavigateButton2.IconNormalImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.cNavigateButton2.IconSelectedImage = global::CalsaDex.Properties.Resources.Help_icon;
            this.cNavigateButton2.IconTop = 3;
            this.cNavigateButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cNavigateButton2.Location = new System.Drawing.Point(0, 22);
            this.cNavigateButton2.MinimumFontSize = 7F;
            this.cNavigateButton2.Name = "¢àÝàÝàÝÞÔÝ¢¡ÚáÛß¢àÝà";
            this.cNavigateButton2.NormalFont = new System.Drawing.Font("¦àÝàÝàÝÞÔÝ¢¡ÚáÛÞØàá", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNavigateButton2.NormalForeColor = System.Drawing.Color.Black;
            this.cNavigateButton2.NormalImage = null;
            this.cNavigateButton2.Selected = false;
            this.cNavigateButton2.SelectedFont = new System.Drawing.Font("àÝàÝàÝÞÔÝ¢¡ÚáÛÞØàÝà", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cNavigateButton2.SelectedForeColor = System.Drawing.Color.Black;
            this.cNavigateButton2.SelectedImage = global::CalsaDex.Properties.Resources.Help_hover;
            this.cNavigateButton2.Size = new System.Drawing.Size(168, 25);
            this.cNavigateButton2.TabIndex = 117;
            this.cNavigateButton2.TabStop = false;
            this.cNavigateButton2.Text = "àÝàÝàÝÞÔÝ¢¡ÚáÛÞØàÝà\u0411\u0380\u0382\u0383\u0384\u0384\u0384è£í¦ ç¢\u0383\u0382\u0383\u0380\u0382\u0382æ¢¢¦";
            this.cNavigateButton2.UseCaptionLeft = true;
            this.cNavigateButton2.UseIcon = true;
            // 
            // frmLanguages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(175, 153);
            this.Controls.Add(this.cNavigateButton2);
            this.Controls.Add(this.cNavigateButton1);
            this.Controls.Add(this.cPictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "~äîñÒÜßÝ«Ý¤ÚÎìÒÓÑ×Þ£ÜÙÚÑÿ¨ÿ·ÿÎÿÙÿïÿÿ";
            this.Text = "ÐÛÒ·ÚÜÝ×¨ÞÛ×Ï\u037Fíì¦ÒÕÛÑÖ£êÛÜÚ·";
            ((System.ComponentModel.ISupportInitialize)(this.cPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNavigateButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cNavigateButton2)).EndInit();
            this.ResumeLayout(false);

        }
        public frmLanguages()
        {
            this.InitializeComponent();
        }

        private PictureBox cPictureBox1;
        private cNavigateButton cNavigateButton1;
        private cNavigateButton cNavigateButton2;
        private System.ComponentModel.IContainer components;
    }
}
