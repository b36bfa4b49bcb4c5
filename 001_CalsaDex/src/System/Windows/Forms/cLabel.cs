/*
 * Extends the standard label so it paints double-buffered with ClearType grid-fitted text, and
 * adds two font properties that only store a value; no shown code reads them.
 */
using System.Drawing.Text;
using System.ComponentModel;

namespace System.Windows.Forms
{
    public class cLabel : System.Windows.Forms.Label
    {
        private System.ComponentModel.IContainer components;
        private System.Drawing.Font _AlternateFont;
        private System.Drawing.Font _MainFont;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public System.Drawing.Font AlternateFont
        {
            get
            {
                return this._AlternateFont;
            }
            set
            {
                this._AlternateFont = value;
            }
        }

        public System.Drawing.Font MainFont
        {
            get
            {
                return this._MainFont;
            }
            set
            {
                this._MainFont = value;
            }
        }

        public cLabel()
        {
            components = null;
            // Double buffering together with AllPaintingInWmPaint draws background and text in one
            // buffered pass, which avoids flicker when the label repaints.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The hint is set on the paint Graphics before the base paint runs, so the label's own
            // text drawing uses ClearType grid-fitting.
            e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(e);
        }
    }
}
