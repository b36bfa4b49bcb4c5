using System.Collections;
using System.Windows.Forms;

namespace u9ZJQ2oQTfAA1eAo9w6
{
    /// <summary>
    /// Check-box header cell of a result grid's first column. It holds that grid's row selection:
    /// the all-selected flag, the selected count and the map of selected row indices. The grid's
    /// handlers tick the rows and paint the box from the flag.
    /// </summary>
    public class hN68QnorjdpIK73RBlp : DataGridViewColumnHeaderCell
    {
        private bool allSelected;
        private int selectedCount;
        private readonly Hashtable selectedRows = new Hashtable();

        public bool p4MojoRXdO()
        {
            return allSelected;
        }

        public void yjLozWvOWG(bool value)
        {
            allSelected = value;
        }

        public int sA7XGV3jxt()
        {
            return selectedCount;
        }

        public void Q1RXTitkQZ(int count)
        {
            selectedCount = count;
        }

        public Hashtable sGkofT7mgO()
        {
            return selectedRows;
        }
    }
}
