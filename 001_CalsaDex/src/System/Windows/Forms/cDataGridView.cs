using System.Collections;
using System.Drawing;
using CalsaDex;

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
        private readonly cDataGridViewCheckBoxHeaderCell selection = new cDataGridViewCheckBoxHeaderCell();

        public bool IsSelectAll()
        {
            return selection.IsSelectAll();
        }

        public Hashtable GetSelectedRows()
        {
            return selection.GetSelectedRows();
        }

        public int GetSelectedCount()
        {
            return selection.GetSelectedCount();
        }

        public void SetSelectedCount(int count)
        {
            selection.SetSelectedCount(count);
        }
    }
}
