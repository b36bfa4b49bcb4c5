/*
 * A CheckBox that paints double-buffered and draws its label with ClearType grid-fitted text
 * hinting.
 */
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    public class cCheckBox : CheckBox
    {
        private IContainer components;
        public cCheckBox()
        {
            this.components = null;
            this.DoubleBuffered = true;
            // Painting everything during WM_PAINT with the optimized buffer skips a separate
            // background erase that would flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Set before base.OnPaint so the base drawing of the label uses this hinting.
            pevent.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(pevent);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
