/*
 * Lays out a fixed 544 by 352 pixel white panel with two bold headings, each with an icon, thin
 * grey dividers, four check boxes that start checked, two link labels and a grid without row
 * headers.
 */
namespace CalsaDex.UserControls
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucWhat2SearchType : UserControl
    {
        private IContainer components;
        private PictureBox pictureBox22;
        private PictureBox pictureBox25;
        private cLabel cLabel27;
        private cLinkLabel cLinkLabel1;
        private cLinkLabel cLinkLabel2;
        private cDataGridView cDataGridView4;
        private cCheckBox cCheckBox5;
        private cCheckBox cCheckBox4;
        private cCheckBox cCheckBox3;
        private PictureBox pictureBox7;
        private cCheckBox cCheckBox1;
        private PictureBox pictureBox1;
        private cLabel cLabel15;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Images come from the control's resource file, and layout stays suspended until every
        /// child is configured and added, avoiding repeated relayout.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucWhat2SearchType));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.pictureBox22 = new PictureBox();
            this.pictureBox25 = new PictureBox();
            this.cLabel27 = new cLabel();
            this.cLinkLabel1 = new cLinkLabel();
            this.cLinkLabel2 = new cLinkLabel();
            this.cDataGridView4 = new cDataGridView();
            this.cCheckBox5 = new cCheckBox();
            this.cCheckBox4 = new cCheckBox();
            this.cCheckBox3 = new cCheckBox();
            this.pictureBox7 = new PictureBox();
            this.cCheckBox1 = new cCheckBox();
            this.pictureBox1 = new PictureBox();
            this.cLabel15 = new cLabel();
            ((ISupportInitialize)this.pictureBox22).BeginInit();
            ((ISupportInitialize)this.pictureBox25).BeginInit();
            ((ISupportInitialize)this.cDataGridView4).BeginInit();
            ((ISupportInitialize)this.pictureBox7).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox22.Image = (Image)resources.GetObject("pictureBox22.Image");
            this.pictureBox22.Location = new Point(7, 0x4e);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new Size(0x10, 0x10);
            this.pictureBox22.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox22.TabIndex = 0x5d;
            this.pictureBox22.TabStop = false;
            this.pictureBox25.BackColor = Color.FromArgb(0xee, 0xee, 0xee);
            this.pictureBox25.Location = new Point(10, 0x63);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new Size(0x203, 1);
            this.pictureBox25.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox25.TabIndex = 0x5c;
            this.pictureBox25.TabStop = false;
            this.cLabel27.AlternateFont = null;
            this.cLabel27.AutoSize = true;
            this.cLabel27.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.cLabel27.Location = new Point(0x19, 0x4f);
            this.cLabel27.MainFont = null;
            this.cLabel27.Name = "cLabel27";
            this.cLabel27.Size = new Size(0x89, 15);
            this.cLabel27.TabIndex = 0x5b;
            this.cLabel27.Text = "Information not found for:";
            this.cLinkLabel1.AutoSize = true;
            this.cLinkLabel1.DecreaseFontSizeAccordingToContent = true;
            this.cLinkLabel1.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cLinkLabel1.Location = new Point(0x1d, 0x137);
            this.cLinkLabel1.MinimumFontSize = 7f;
            this.cLinkLabel1.Name = "cLinkLabel1";
            this.cLinkLabel1.Size = new Size(0x4f, 15);
            this.cLinkLabel1.TabIndex = 90;
            ((Label)this.cLinkLabel1).TabStop = true;
            this.cLinkLabel1.Text = "Learn more";
            this.cLinkLabel2.AutoSize = true;
            this.cLinkLabel2.DecreaseFontSizeAccordingToContent = true;
            this.cLinkLabel2.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cLinkLabel2.Location = new Point(0x151, 0x18);
            this.cLinkLabel2.MinimumFontSize = 7f;
            this.cLinkLabel2.Name = "cLinkLabel2";
            this.cLinkLabel2.Size = new Size(180, 15);
            this.cLinkLabel2.TabIndex = 0x59;
            ((Label)this.cLinkLabel2).TabStop = true;
            this.cLinkLabel2.Text = "Edit title/description information";
            this.cDataGridView4.AllowUserToAddRows = false;
            this.cDataGridView4.AllowUserToResizeRows = false;
            dataGridViewCellStyle.BackColor = Color.FromArgb(0xf6, 0xf7, 0xf7);
            this.cDataGridView4.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.cDataGridView4.BackgroundColor = Color.White;
            this.cDataGridView4.BorderColor = Color.Black;
            this.cDataGridView4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cDataGridView4.GridColor = Color.FromArgb(0xd5, 0xd5, 0xd5);
            this.cDataGridView4.Location = new Point(0x1b, 0x7e);
            this.cDataGridView4.Name = "cDataGridView4";
            this.cDataGridView4.RowHeadersVisible = false;
            this.cDataGridView4.RowTemplate.Height = 0x15;
            this.cDataGridView4.Size = new Size(490, 0xb3);
            this.cDataGridView4.StandardTab = true;
            this.cDataGridView4.TabIndex = 0x58;
            this.cCheckBox5.AutoSize = true;
            this.cCheckBox5.Checked = true;
            this.cCheckBox5.CheckState = CheckState.Checked;
            this.cCheckBox5.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cCheckBox5.ForeColor = Color.Black;
            this.cCheckBox5.Location = new Point(0x178, 0x37);
            this.cCheckBox5.Name = "cCheckBox5";
            this.cCheckBox5.Size = new Size(0x75, 0x13);
            this.cCheckBox5.TabIndex = 0x57;
            this.cCheckBox5.Text = "Status: Cancel";
            this.cCheckBox5.UseVisualStyleBackColor = true;
            this.cCheckBox4.AutoSize = true;
            this.cCheckBox4.Checked = true;
            this.cCheckBox4.CheckState = CheckState.Checked;
            this.cCheckBox4.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cCheckBox4.ForeColor = Color.Black;
            this.cCheckBox4.Location = new Point(0x1b, 0x36);
            this.cCheckBox4.Name = "cCheckBox4";
            this.cCheckBox4.Size = new Size(0x90, 0x13);
            this.cCheckBox4.TabIndex = 0x56;
            this.cCheckBox4.Text = "Age Rating: R-18+";
            this.cCheckBox4.UseVisualStyleBackColor = true;
            this.cCheckBox3.AutoSize = true;
            this.cCheckBox3.Checked = true;
            this.cCheckBox3.CheckState = CheckState.Checked;
            this.cCheckBox3.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cCheckBox3.ForeColor = Color.Black;
            this.cCheckBox3.Location = new Point(199, 0x37);
            this.cCheckBox3.Name = "cCheckBox3";
            this.cCheckBox3.Size = new Size(0xa1, 0x13);
            this.cCheckBox3.TabIndex = 0x55;
            this.cCheckBox3.Text = "Cast: Original Only";
            this.cCheckBox3.UseVisualStyleBackColor = true;
            this.pictureBox7.BackColor = Color.FromArgb(0xee, 0xee, 0xee);
            this.pictureBox7.Location = new Point(12, 0x2e);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(0x203, 1);
            this.pictureBox7.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 0x54;
            this.pictureBox7.TabStop = false;
            this.cCheckBox1.AutoSize = true;
            this.cCheckBox1.Checked = true;
            this.cCheckBox1.CheckState = CheckState.Checked;
            this.cCheckBox1.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cCheckBox1.ForeColor = Color.Black;
            this.cCheckBox1.Location = new Point(0x1b, 0x69);
            this.cCheckBox1.Name = "cCheckBox1";
            this.cCheckBox1.Size = new Size(0xba, 0x13);
            this.cCheckBox1.TabIndex = 0x53;
            this.cCheckBox1.Text = "Schedule: Animation TV";
            this.cCheckBox1.UseVisualStyleBackColor = true;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(7, 0x19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x10, 0x10);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0x52;
            this.pictureBox1.TabStop = false;
            this.cLabel15.AlternateFont = null;
            this.cLabel15.AutoSize = true;
            this.cLabel15.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.cLabel15.Location = new Point(0x19, 0x19);
            this.cLabel15.MainFont = null;
            this.cLabel15.Name = "cLabel15";
            this.cLabel15.Size = new Size(0x96, 15);
            this.cLabel15.TabIndex = 0x51;
            this.cLabel15.Text = "Proceed your search with:";
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            base.Controls.Add(this.pictureBox22);
            base.Controls.Add(this.pictureBox25);
            base.Controls.Add(this.cLabel27);
            base.Controls.Add(this.cLinkLabel1);
            base.Controls.Add(this.cLinkLabel2);
            base.Controls.Add(this.cDataGridView4);
            base.Controls.Add(this.cCheckBox5);
            base.Controls.Add(this.cCheckBox4);
            base.Controls.Add(this.cCheckBox3);
            base.Controls.Add(this.pictureBox7);
            base.Controls.Add(this.cCheckBox1);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.cLabel15);
            base.Name = "ucWhat2SearchType";
            base.Size = new Size(0x220, 0x160);
            ((ISupportInitialize)this.pictureBox22).EndInit();
            ((ISupportInitialize)this.pictureBox25).EndInit();
            ((ISupportInitialize)this.cDataGridView4).EndInit();
            ((ISupportInitialize)this.pictureBox7).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public ucWhat2SearchType()
        {
            this.components = null;
            this.InitializeComponent();
        }
    }
}
