/*
 * Custom painting for grid column headers, plus a sortable header cell.
 * DataGridViewCustomHeaderPainter keeps its separator color and header image in static fields
 * shared by every grid that calls it. Both Paint overloads take CellPainting event arguments and
 * act only on the header row (RowIndex -1). Each fills the cell white, draws the image, bottom and
 * right border lines and the cell content, then sets Handled so the default painting is skipped;
 * the second also draws a select-all checkbox. SortableHeaderCell holds a sort direction, a sort
 * order and a Hashtable of extra data.
 */
namespace CalsaDex
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public class DataGridViewCustomHeaderPainter
    {
        /// <summary>
        /// Transparent means no color was set, and both Paint overloads then use a light gray (213,
        /// 213, 213) pen.
        /// </summary>
        private static Color bottomBorder = Color.Transparent;
        private static Image headerImage = null;

        public static Color SeparatorColor
        {
            get
            {
                return bottomBorder;
            }
            set
            {
                bottomBorder = value;
            }
        }

        public static Image HeaderImage
        {
            get
            {
                return headerImage;
            }
            set
            {
                headerImage = value;
            }
        }

        /// <summary>
        /// Draws the image from the cell's origin at the clip bounds' width and the cell's height,
        /// so the image width follows the clip area rather than the cell.
        /// </summary>
        public static void Paint(DataGridViewCellPaintingEventArgs oDGVCellPaintEventArgs)
        {
            if (oDGVCellPaintEventArgs.RowIndex == -1)
            {
                Brush brush = new SolidBrush(Color.White);
                Pen pen = null;
                if (bottomBorder == Color.Transparent)
                {
                    pen = new Pen(Color.FromArgb(213, 213, 213));
                }
                else
                {
                    pen = new Pen(bottomBorder);
                }
                oDGVCellPaintEventArgs.Graphics.FillRectangle(brush, oDGVCellPaintEventArgs.CellBounds);
                if (headerImage != null)
                {
                    oDGVCellPaintEventArgs.Graphics.DrawImage(headerImage, oDGVCellPaintEventArgs.CellBounds.X, oDGVCellPaintEventArgs.CellBounds.Y, oDGVCellPaintEventArgs.ClipBounds.Width, oDGVCellPaintEventArgs.CellBounds.Height);
                }
                // Bottom - 1 and Right - 1 are used because Rectangle.Bottom and Right lie one
                // pixel outside the cell; for example, a cell at Y 0 with height 24 gets its
                // bottom line at y 23.
                oDGVCellPaintEventArgs.Graphics.DrawLine(pen, oDGVCellPaintEventArgs.CellBounds.Left, oDGVCellPaintEventArgs.CellBounds.Bottom - 1, oDGVCellPaintEventArgs.CellBounds.Right - 1, oDGVCellPaintEventArgs.CellBounds.Bottom - 1);
                oDGVCellPaintEventArgs.Graphics.DrawLine(pen, oDGVCellPaintEventArgs.CellBounds.Right - 1, oDGVCellPaintEventArgs.CellBounds.Top, oDGVCellPaintEventArgs.CellBounds.Right - 1, oDGVCellPaintEventArgs.CellBounds.Bottom);
                // Content is painted after the background and lines so text stays on top. Handled
                // then stops the grid from painting the cell again.
                oDGVCellPaintEventArgs.PaintContent(oDGVCellPaintEventArgs.ClipBounds);
                oDGVCellPaintEventArgs.Handled = true;
            }
        }

      
        /// <summary>
        /// Checkbox rectangle set by the second Paint overload on every header cell it paints;
        /// being static, it holds the most recently painted cell's value.
        /// </summary>
        private static Rectangle rectSelectAll;
        public static void Paint(DataGridViewCellPaintingEventArgs oDGVCellPaintEventArgs, bool bChecked, bool bIsVault = false)
        {
            if (oDGVCellPaintEventArgs.RowIndex == -1)
            {
                // The box is 22 pixels wide, 2 pixels in from the left and 3 down from the top,
                // with 6 pixels taken off the height; for example, a 24-pixel header gives an
                // 18-pixel box.
                rectSelectAll = new Rectangle(oDGVCellPaintEventArgs.CellBounds.Location.X + 2, oDGVCellPaintEventArgs.CellBounds.Location.Y + 3, 0x16, oDGVCellPaintEventArgs.CellBounds.Size.Height - 6);
                Brush brush = new SolidBrush(Color.White);
                Pen pen = null;
                if (bottomBorder == Color.Transparent)
                {
                    pen = new Pen(Color.FromArgb(213, 213, 213));
                }
                else
                {
                    pen = new Pen(bottomBorder);
                }
                oDGVCellPaintEventArgs.Graphics.FillRectangle(brush, oDGVCellPaintEventArgs.CellBounds);
                if (headerImage != null)
                {
                    ImageAttributes imageAttributes = new ImageAttributes();
                    // The full source image is scaled into the cell bounds, and tile wrap mode
                    // sets how pixels past the image edge are sampled during scaling.
                    imageAttributes.SetWrapMode(WrapMode.Tile);
                    oDGVCellPaintEventArgs.Graphics.DrawImage(headerImage, new Rectangle(oDGVCellPaintEventArgs.CellBounds.X, oDGVCellPaintEventArgs.CellBounds.Y, oDGVCellPaintEventArgs.CellBounds.Width, oDGVCellPaintEventArgs.CellBounds.Height), 0, 0, headerImage.Width, headerImage.Height, GraphicsUnit.Pixel, imageAttributes);
                }
                oDGVCellPaintEventArgs.Graphics.DrawLine(pen, oDGVCellPaintEventArgs.CellBounds.Left, oDGVCellPaintEventArgs.CellBounds.Bottom - 1, oDGVCellPaintEventArgs.CellBounds.Right - 1, oDGVCellPaintEventArgs.CellBounds.Bottom - 1);
                oDGVCellPaintEventArgs.Graphics.DrawLine(pen, oDGVCellPaintEventArgs.CellBounds.Right - 1, oDGVCellPaintEventArgs.CellBounds.Top, oDGVCellPaintEventArgs.CellBounds.Right - 1, oDGVCellPaintEventArgs.CellBounds.Bottom);
                oDGVCellPaintEventArgs.PaintContent(oDGVCellPaintEventArgs.ClipBounds);
                 // The checkbox appears only in column 0, or in column 1 when bIsVault is true,
                 // and bChecked chooses the checked or normal state.
                 if (oDGVCellPaintEventArgs.ColumnIndex == 0 || (oDGVCellPaintEventArgs.ColumnIndex == 1 && bIsVault))
                {
                    if (bChecked)
                    {
                        ControlPaint.DrawCheckBox(oDGVCellPaintEventArgs.Graphics, rectSelectAll, ButtonState.Checked);
                    }
                    else
                    {
                        ControlPaint.DrawCheckBox(oDGVCellPaintEventArgs.Graphics, rectSelectAll, ButtonState.Normal);
                    }
                }
                oDGVCellPaintEventArgs.Handled = true;
            }
        }
	}
}

namespace RowTracking
{
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

	internal class SortableHeaderCell : DataGridViewColumnHeaderCell
	{
		private Rectangle glyphBounds;

		private bool isAscending;

		private int sortOrder;

		private Hashtable customData;

		/// <summary>
		/// Every click on the header flips isAscending, wherever it lands. The grid is invalidated
		/// only for clicks inside a glyphBounds-sized rectangle at (0, 0), because e.Location is
		/// relative to the cell.
		/// </summary>
		protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
		{
			Rectangle rectangle = new Rectangle(new Point(0, 0), glyphBounds.Size);
			isAscending = !isAscending;
			if (rectangle.Contains(e.Location))
			{
				DataGridView.Invalidate();
			}
			base.OnMouseClick(e);
		}

		public Hashtable GetCustomData()
		{
			return customData;
		}

		public void SetCustomData(Hashtable value)
		{
			customData = value;
		}

		public bool GetIsAscending()
		{
			return isAscending;
		}

		public void SetIsAscending(bool value)
		{
			isAscending = value;
		}

		public int GetSortOrder()
		{
			return sortOrder;
		}

		public void SetSortOrder(int value)
		{
			sortOrder = value;
		}

		/// <summary>
		/// New cells start with isAscending false, sort order 0 and an empty Hashtable, so
		/// GetCustomData returns a table until SetCustomData replaces it.
		/// </summary>
		public SortableHeaderCell()
		{
			isAscending = false;
			sortOrder = 0;
			customData = new Hashtable();
		}
	}
}
