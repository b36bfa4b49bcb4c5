/*
 * Button column whose new cells are DataGridViewImageButtonAddCell instances, at a fixed width of
 * 22 pixels (0x16) that the user cannot resize.
 */
namespace CalsaDex
{
    using System.Windows.Forms;

    public class DataGridViewImageButtonAddColumn : DataGridViewButtonColumn
    {
        public DataGridViewImageButtonAddColumn()
        {
            base.CellTemplate = new DataGridViewImageButtonAddCell();
            base.Width = 0x16;
            base.Resizable = DataGridViewTriState.False;
        }
    }
}
