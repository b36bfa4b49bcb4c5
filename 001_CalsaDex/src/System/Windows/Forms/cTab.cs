namespace System.Windows.Forms
{
    public class cTab : TabControl
    {
    }

    public class cTreeView : TreeView
    {
    }

    /// <summary>
    /// Declared for the result grids' headers; nothing creates one.
    /// </summary>
    public class ResultGridHeader : Control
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
