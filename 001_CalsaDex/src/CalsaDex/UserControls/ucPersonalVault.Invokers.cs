using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        private cDataGridViewCheckBoxHeaderCell PvGvDetailsHeader;
        private bool sQxipZ2ufQ, LdPiKLYd9B, D2yiycekRZ, FSXiYOgZoI, m_bRemovingEditRow;

        private delegate bool delPvBeginEdit(bool selectAll);

        private void BeginInvoke_PVRemoveRow()
        {
            DeleteConfirmationStateChanged(m_nEditRowIndex);
        }

        // Column 3 holds the plain value, column 4 the masked one.
        private void ShowHidePasswordText(bool bShow)
        {
            if (PvGvDetails.ColumnCount > 4)
            {
                PvGvDetails.Columns[3].Visible = bShow;
                PvGvDetails.Columns[4].Visible = !bShow;
            }
        }

        private void ViewData_Invoke(bool bIsUpdate)
        {
            UseWaitCursor = bIsUpdate;
        }
    }
}

namespace CalsaDex
{
    public static class GeneratePassword
    {
        public static string UnmaskStringValue() => new string('*', 8);
    }
}
