namespace System.Windows.Forms
{
    public class cTab : TabControl
    {
    }

    public class cTreeView : TreeView
    {
    }
}

namespace ElreTia.cButton
{
    using System.Windows.Forms;

    public class ColorProgressBar : ProgressBar
    {
    }
}
