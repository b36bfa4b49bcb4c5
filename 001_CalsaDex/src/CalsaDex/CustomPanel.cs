using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalsaDex
{
    public enum CornerCurveMode
    {
        All,
        None
    }

    /// <summary>
    /// Panel with a BackColor to BackColor2 gradient, rounded corners of radius Curvature and a
    /// BorderWidth frame in BorderColor. A BackgroundImage or a see-through BackColor is painted
    /// as a plain panel would.
    /// </summary>
    public class CustomPanel : Panel
    {
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public int Curvature { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public CornerCurveMode CurveMode { get; set; }

        public CustomPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (BackgroundImage != null || BackColor.A < 255 || Width < 2 || Height < 2)
            {
                base.OnPaintBackground(e);
            }
            else
            {
                // The corners outside the curve keep the parent's colour.
                if (Parent != null)
                    e.Graphics.Clear(Parent.BackColor);
                using (GraphicsPath path = GetPath())
                using (Brush brush = new LinearGradientBrush(ClientRectangle, BackColor, BackColor2.IsEmpty ? BackColor : BackColor2, GradientMode))
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.FillPath(brush, path);
                }
            }
            if (BorderWidth > 0)
                using (GraphicsPath path = GetPath())
                using (Pen pen = new Pen(BorderColor, BorderWidth))
                    e.Graphics.DrawPath(pen, path);
        }

        private GraphicsPath GetPath()
        {
            GraphicsPath path = new GraphicsPath();
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            int d = CurveMode == CornerCurveMode.None ? 0 : System.Math.Min(2 * Curvature, System.Math.Min(r.Width, r.Height));
            if (d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
