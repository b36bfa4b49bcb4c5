using System.Collections;
using System.Drawing;
using u9ZJQ2oQTfAA1eAo9w6;

namespace System.Windows.Forms
{
    public class cDataGridView : DataGridView
    {
        /// <summary>
        /// Colour of a one-pixel frame drawn round the grid; Empty draws none.
        /// </summary>
        public Color BorderColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!BorderColor.IsEmpty)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, BorderColor, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>
    /// Result grid that carries its own row selection.
    /// </summary>
    public class cResultDataGridView : DataGridView
    {
        private readonly hN68QnorjdpIK73RBlp selection = new hN68QnorjdpIK73RBlp();

        public bool IsSelectAll()
        {
            return selection.p4MojoRXdO();
        }

        public Hashtable GetSelectedRows()
        {
            return selection.sGkofT7mgO();
        }

        public int GetSelectedCount()
        {
            return selection.sA7XGV3jxt();
        }

        public void SetSelectedCount(int count)
        {
            selection.Q1RXTitkQZ(count);
        }
    }
}
