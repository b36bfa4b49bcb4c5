using System.Windows.Forms;

namespace CalsaDex
{
    internal static partial class Program
    {
        /// <summary>
        /// A scheduled start runs the message loop inside the constructor; the loop runs here only
        /// when the form is still open afterwards.
        /// </summary>
        static partial void ShowMainForm(bool bShowSettings)
        {
            frmMains oMain = new frmMains();
            if (bShowSettings)
                oMain.Shown += delegate { oMain.ShowScreen(3, 3, 0); };
            if (!oMain.IsDisposed)
                Application.Run(oMain);
        }
    }
}
