using System.Collections;
using System.Windows.Forms;

namespace CalsaDex
{
    /// <summary>
    /// Check-box header cell of a result grid's first column. It holds that grid's row selection:
    /// the all-selected flag, the selected count and the map of selected row indices. The grid's
    /// handlers tick the rows and paint the box from the flag.
    /// </summary>
    public class cDataGridViewCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool allSelected;
        private int selectedCount;
        private readonly Hashtable selectedRows = new Hashtable();

        public bool IsSelectAll()
        {
            return allSelected;
        }

        public void SetAllSelected(bool value)
        {
            allSelected = value;
        }

        public int GetSelectedCount()
        {
            return selectedCount;
        }

        public void SetSelectedCount(int count)
        {
            selectedCount = count;
        }

        public Hashtable GetSelectedRows()
        {
            return selectedRows;
        }
    }
}
