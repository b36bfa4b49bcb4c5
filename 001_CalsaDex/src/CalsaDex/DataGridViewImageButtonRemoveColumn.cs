/*
 * Button column whose new cells are DataGridViewImageButtonRemoveCell instances, at a fixed width
 * of 22 pixels (0x16) that the user cannot resize.
 */
namespace CalsaDex
{
    using System.Windows.Forms;

    public class DataGridViewImageButtonRemoveColumn : DataGridViewButtonColumn
    {
        public DataGridViewImageButtonRemoveColumn()
        {
            base.CellTemplate = new DataGridViewImageButtonRemoveCell();
            base.Width = 0x16;
            base.Resizable = DataGridViewTriState.False;
        }
    }
}
