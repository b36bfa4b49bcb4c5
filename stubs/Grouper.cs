// Stands in for CodeVendor.Controls.Grouper, a group-box control library; the tree only declares fields of it.
namespace CodeVendor.Controls
{
    public class Grouper : System.Windows.Forms.GroupBox
    {
    }
}
