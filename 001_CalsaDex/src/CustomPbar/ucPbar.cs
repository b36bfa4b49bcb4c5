/*
 * Progress bar control: Value clamps a percentage to 0 through 100, updates the percent label and
 * invalidates, and OnPaint fills a left strip whose width is proportional to that percentage.
 * Resizing moves the label near the center.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;


namespace CustomPbar
{
    public class ucPbar : UserControl
    {
        #region Original props

        protected float percent; // progress bars current position
        private Label lblPercent;

        public ucPbar()
        {
            percent = 0.0F;
            InitializeComponent();
            lblPercent.ForeColor = Color.White;
            ForeColor = SystemColors.Highlight;
        }

        public float Value
        {
            get { return percent; }
            set
            {
                // Example: setting 150 stores 100 and shows "100%", and -5 stores 0.
                if (value < 0.0F) value = 0.0F;
                if (value > 100.0F) value = 100.0F;

                percent = value;
                lblPercent.Text = value.ToString()+"%";
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Brush partBrush = new SolidBrush(ForeColor);
            LinearGradientBrush bgBrush = new LinearGradientBrush(new Rectangle(0, 0, Width, Height),
            Color.FromArgb(255, Color.DarkGray), Color.FromArgb(255, Color.DarkGray), LinearGradientMode.ForwardDiagonal);
            // Example: 40 percent of a 235-pixel width gives 94.0, cast to 94; the cast truncates.
            int designatedWidth = (int)(((float)percent / 100) * Width);

            //
            // Paint "loaded" part
            //

            e.Graphics.FillRectangle(partBrush, 0,0, designatedWidth, Height);
            // The dark gray brush paints over the same rectangle as partBrush, so the filled part
            // shows dark gray rather than ForeColor.
            e.Graphics.FillRectangle(bgBrush, 0, 0, designatedWidth, Height);

            // Brushes are created on each paint and disposed here to release their GDI handles.
            partBrush.Dispose();
            bgBrush.Dispose();
        }

        #endregion

        #region Designer-generated code

        private System.ComponentModel.IContainer components = null;

        private void UserControl1_Resize(object sender, System.EventArgs e)
        {
            // Moves the label 14 pixels left and 7 up from the center so its short text sits
            // roughly centered.
            lblPercent.Location = new Point(Width / 2 - 10-4, Height / 2 -7);
        }
          
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPercent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.BackColor = System.Drawing.Color.Transparent;
            this.lblPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercent.ForeColor = System.Drawing.Color.White;
            this.lblPercent.Location = new System.Drawing.Point(66, 4);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(21, 15);
            this.lblPercent.TabIndex = 0;
            this.lblPercent.Text = "0 %";
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblPercent);
            this.DoubleBuffered = true;
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(235, 37);
            this.SizeChanged += new System.EventHandler(this.UserControl1_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
