using System.Windows.Forms;

namespace CalsaDex
{
    /// <summary>
    /// Only frmMains' fullPriceNag field names it; the code never shows it.
    /// </summary>
    public class frmNL_FullPriceNag_Day1_2 : Form
    {
    }
}
