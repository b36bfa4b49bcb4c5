using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// TextBox that shows a watermark text over itself while it is empty. Clicking the watermark
    /// focuses the box.
    /// </summary>
    public class cTextBox : TextBox
    {
        private readonly Label watermark = new Label { Dock = DockStyle.Fill, Cursor = Cursors.IBeam };

        public cTextBox()
        {
            watermark.Click += (s, e) => Focus();
            Controls.Add(watermark);
        }

        public string WatermarkBanner
        {
            get { return watermark.Text; }
            set { watermark.Text = value; ShowWatermark(); }
        }

        public string WaterMark
        {
            get { return WatermarkBanner; }
            set { WatermarkBanner = value; }
        }

        /// <summary>
        /// Watermark colour; Empty uses the grey text colour.
        /// </summary>
        public Color WaterMarkForeColor { get; set; }

        public Color WaterMarkActiveForeColor { get; set; }

        /// <summary>
        /// Watermark font; null uses the box's font.
        /// </summary>
        public Font WaterMarkFont { get; set; }

        public string LangCode { get; set; }

        private void ShowWatermark()
        {
            watermark.ForeColor = WaterMarkForeColor.IsEmpty ? SystemColors.GrayText : WaterMarkForeColor;
            watermark.BackColor = BackColor;
            watermark.Font = WaterMarkFont ?? Font;
            watermark.Visible = TextLength == 0 && !string.IsNullOrEmpty(watermark.Text);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            ShowWatermark();
            base.OnTextChanged(e);
        }

        protected override void OnCreateControl()
        {
            ShowWatermark();
            base.OnCreateControl();
        }
    }
}
