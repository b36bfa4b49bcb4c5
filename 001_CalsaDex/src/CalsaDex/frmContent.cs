/*
 * Shows a borderless dialog with a header title and a body text, both loaded as localized strings.
 * The constructor builds the controls, applies the app fonts through setFonts, and then fills the
 * two labels. The body string is split on '#', each piece is trimmed, and the pieces are joined
 * with blank lines before the product name is inserted. Any error in the constructor is logged and
 * the form stays open with whatever text was set before the error.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using CalsaDex.lang;
using ElreTia;


namespace CalsaDex
{
    /// <summary>
    /// Generic form to display Release Notes & EULA
    /// </summary>
    public class frmContent : Form
    {
        private IContainer components = null;

        public frmContent()
        {
            try
            {
                InitializeComponent();
                setFonts();
                string[] lines;
                string content = string.Empty;
                lblUpdateTitle.Text = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118855518));
                content = cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118653791));
                // Splitting on '#' gives one piece per paragraph, so a resource value like "A # B"
                // becomes the pieces "A " and " B".
                lines = content.Split('#');
                content = "";
                foreach (string line in lines)
                {
                    // Each trimmed piece is followed by two line breaks, so "A # B" gives "A",
                    // blank line, "B", blank line. The last paragraph also gets the trailing blank
                    // line.
                    content = string.Concat(content, line.Trim(), Environment.NewLine, Environment.NewLine);
                }
                // string.Format puts the product name wherever "{0}" appears in the text. A stray
                // '{' or '}' in the text throws FormatException, and the catch below logs it,
                // leaving the body label empty.
                lblEULAContent.Text = string.Format(content, cGlobal.GetProductName());
                content = null;
                lines = null;
            }
            catch (Exception ex)
            {
                cGlobal.Logger.WriteLog(string.Concat(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276466268), ex.Message));
            }
        }

        /// <summary>
        /// Applies the application fonts to the labels.
        /// </summary>
        public void setFonts()
        {
            try
            {
                lblUpdateTitle.Font = cGlobal.AppFontMoreBigRegular;
                lblEULAContent.Font = cGlobal.AppFontBigRegular;
                // On non-standard DPI the larger title font sits slightly high, so the title is
                // moved down 2 pixels. Any exception here is swallowed, and the label keeps the
                // designer font or position.
                if (!cGlobal.IsStandardDpi())
                {
                    lblUpdateTitle.Location = new Point(lblUpdateTitle.Location.X, lblUpdateTitle.Location.Y + 2);
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Header_MouseDown(object sender, EventArgs e)
        {
        }

        private void frmContent_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The child controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picHeaderTopLine = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.cButton();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblUpdateTitle = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblEULAContent = new System.Windows.Forms.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderTopLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picHeaderTopLine
            // 
            this.picHeaderTopLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.picHeaderTopLine.Location = new System.Drawing.Point(0, 31);
            this.picHeaderTopLine.Name = "picHeaderTopLine";
            this.picHeaderTopLine.Size = new System.Drawing.Size(609, 1);
            this.picHeaderTopLine.TabIndex = 21;
            this.picHeaderTopLine.TabStop = false;
            // 
            // btnClose
            // 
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
            this.btnClose.Location = new System.Drawing.Point(572, 0);
            this.btnClose.MinimumFontSize = 7F;
            this.btnClose.Name = "btnClose";
            this.btnClose.NormalFont = null;
            this.btnClose.NormalForeColor = System.Drawing.Color.Empty;
            this.btnClose.NormalIcon = null;
            this.btnClose.NormalImage = global::CalsaDex.Properties.Resources.btn_CloseWithMin_n;
            this.btnClose.Size = new System.Drawing.Size(37, 31);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.btnClose.TabIndex = 1;
            this.btnClose.TabStop = false;
            this.btnClose.TextLeft = 0F;
            this.btnClose.TextTop = 0F;
            this.btnClose.UseIconLeft = false;
            this.btnClose.UseIconTop = false;
            this.btnClose.UseTextLeft = false;
            this.btnClose.UseTextTop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.pnlTitle.Controls.Add(this.lblUpdateTitle);
            this.pnlTitle.Controls.Add(this.picLogo);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(609, 31);
            this.pnlTitle.TabIndex = 2;
            this.pnlTitle.Click += new System.EventHandler(this.Header_MouseDown);
            // 
            // lblUpdateTitle
            // 
            this.lblUpdateTitle.AutoSize = true;
            this.lblUpdateTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdateTitle.Font = new System.Drawing.Font("'Open Sans'", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpdateTitle.ForeColor = System.Drawing.Color.White;
            this.lblUpdateTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUpdateTitle.Location = new System.Drawing.Point(28, 5);
            this.lblUpdateTitle.Name = "lblUpdateTitle";
            this.lblUpdateTitle.Size = new System.Drawing.Size(202, 21);
            this.lblUpdateTitle.TabIndex = 67;
            this.lblUpdateTitle.Text = "Default whitelist";
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picLogo.Image = global::CalsaDex.Properties.Resources.aip_icon_small;
            this.picLogo.Location = new System.Drawing.Point(9, 8);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(15, 18);
            this.picLogo.TabIndex = 66;
            this.picLogo.TabStop = false;
            // 
            // lblEULAContent
            // 
            this.lblEULAContent.AlternateFont = null;
            this.lblEULAContent.Font = new System.Drawing.Font("'Open Sans'", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEULAContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.lblEULAContent.Location = new System.Drawing.Point(15, 46);
            this.lblEULAContent.MainFont = null;
            this.lblEULAContent.Name = "lblEULAContent";
            this.lblEULAContent.Size = new System.Drawing.Size(579, 251);
            this.lblEULAContent.TabIndex = 20;
            this.lblEULAContent.UseCompatibleTextRendering = true;
            // 
            // frmContent
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(609, 300);
            this.ControlBox = false;
            this.Controls.Add(this.picHeaderTopLine);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.lblEULAContent);
            this.Font = new System.Drawing.Font("'Open Sans'", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContent";
            this.ShowInTaskbar = false;
            this.Text = "frmRelease";
            this.Load += new System.EventHandler(this.frmContent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderTopLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }
        private cButton btnClose;
        private Panel pnlTitle;
        private PictureBox picHeaderTopLine;
        private Label lblUpdateTitle;
        private PictureBox picLogo;
        private cLabel lblEULAContent;

        #endregion
    }
}
