/*
 * Image column whose cell template is a ProgressCell, so new rows get that cell type.
 */
namespace CalsaDex
{
    using System.Windows.Forms;

    public class DataGridViewProgressColumn : DataGridViewImageColumn
    {
        public DataGridViewProgressColumn()
        {
            base.CellTemplate = new ProgressCell();
        }
    }
}
