using System;
using System.Runtime.InteropServices;

namespace CalsaDex
{
    /// <summary>
    /// Simple class to enable an hourglass cursor while a process is running.
    /// Just instancetiate, do the action and then use
    /// </summary>
    public class HourGlass : IDisposable
    {
        // api function to send the message
        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr longhWnd, int msg, IntPtr wParam, IntPtr lParam);

        // the window handle we need to send the action
        private static IntPtr windowHandle = IntPtr.Zero;

        /// <summary>
        /// Constructor, will set the Windows Forms Application busy so Cursors.WaitCursor will be used
        /// </summary>
        public HourGlass()
        {
            // Enabled is static and application-wide, so disposing a nested HourGlass clears the
            // wait cursor for the outer one too.
            Enabled = true;
        }

        /// <summary>
        /// Optional Constructor, useful for user controls
        /// </summary>
        /// <param name="Handle">Handle to the window , eg this.Handle</param> 
        public HourGlass(ref IntPtr Handle)
        {
            // The handle is kept in a static field, so every later HourGlass, including
            // parameterless ones, keeps messaging this window.
            windowHandle = Handle;
            Enabled = true;
        }

        /// <summary>
        /// Call the Dispose, will restore the cursor back
        /// </summary>
        public void Dispose()
        {
            Enabled = false;
        }

        #region properties
        /// <summary>
        /// Sets the Waitcursor on or off, will also use the api call to send the message
        /// to the window
        /// </summary>
        public static bool Enabled
        {
            get
            {
                return System.Windows.Forms.Application.UseWaitCursor;
            }
            set
            {
                // When the state is unchanged this returns early, so no WM_SETCURSOR is sent.
                if (value == System.Windows.Forms.Application.UseWaitCursor)
                    return;

                System.Windows.Forms.Application.UseWaitCursor = value;

                if (windowHandle != IntPtr.Zero)
                {       // when used in a user control it may be we need to send the message
                    // specific to a window
                    const int WM_SETCURSOR = 32;
                    // WM_SETCURSOR makes the window refresh its cursor at once instead of on the
                    // next mouse move. The low word of lParam is the hit-test code, and 1 is
                    // HTCLIENT, the client area.
                    SendMessage(windowHandle, WM_SETCURSOR, windowHandle, (IntPtr)1);
                }
            }
        }
        #endregion
    }
}
