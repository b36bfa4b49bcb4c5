#region Namespace Using

using System;
using System.Windows.Forms;
using System.Reflection;

#endregion 
namespace CalsaDex
{
    /// <summary>
    /// ControlExtension class.
    /// Extending Control Behavior.
    /// </summary>
    public static class ControlExtensions
    {
        #region Public Function
        /// <summary>
        /// for Reducing Flickering in UI
        /// </summary>
        /// <param name="c">Control object whom we would like to DoubleBuffered</param>
        public static void SetDoubleBuffered(this Control c)
        {
            // Double buffering is skipped in remote desktop sessions, where drawing to an
            // off-screen buffer can make painting slower.
            if (SystemInformation.TerminalServerSession)

                return;
            // Sets a non-public instance property of Control through reflection, because it cannot
            // be set from outside the class. If the name lookup fails, nothing is set.
            PropertyInfo b = typeof(Control).GetProperty(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~692158463 ^ -692428172), BindingFlags.Instance | BindingFlags.NonPublic);
            b?.SetValue(c, true, null);

        }

        /// <summary>
        /// Runs the code on the control's UI thread, waiting for it when called from another thread.
        /// </summary>
        public static void UIThread(this Control c, Action code)
        {
            if (c.InvokeRequired)
                c.Invoke(code);
            else
                code();
        }
        #endregion 

    }
}
