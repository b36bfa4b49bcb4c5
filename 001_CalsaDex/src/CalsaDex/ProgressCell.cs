namespace CalsaDex
{
    using System.Windows.Forms;

    public class ProgressCell : DataGridViewImageCell
    {
    }
}
