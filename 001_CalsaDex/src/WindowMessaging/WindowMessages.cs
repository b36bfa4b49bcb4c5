/*
 * Declares user32 functions for posting window messages and registers eight named message ids when
 * the type is first used. RegisterWindowMessage returns the same id for the same name to every
 * process in the session. That shared id lets separate processes exchange these messages with
 * PostMessage.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WindowMessaging
{
    class WindowMessages
    {
        /// <summary>
        /// PostMessage queues the message and returns without waiting for the target window to
        /// handle it.
        /// </summary>
        [DllImport("user32", EntryPoint = "PostMessage")]
        public static extern bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
        /// <summary>
        /// A registered id is in the range 0xC000 to 0xFFFF. A return of 0 means the registration
        /// failed, and that 0 would be stored here.
        /// </summary>
        public static readonly int MessageId1 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121522796));
        public static readonly int MessageId2 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-521799284 ^ -522118836));
        public static readonly int MessageId3 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1505074975 ^ 1504804383));
        public static readonly int MessageId4 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(-1200797821)) ^ 1201035577));
        public static readonly int MessageId5 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -221033375));
        public static readonly int MessageId6 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1639440134 + 1692548677) ^ 53395085));
        public static readonly int MessageId7 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1277891020 ^ 1278210102));
        public static readonly int MessageId8 = RegisterWindowMessage(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213447277));
        [DllImport("user32", EntryPoint = "RegisterWindowMessage")]
        public static extern int RegisterWindowMessage(string message);
        /// <summary>
        /// Lets a message pass the filter that blocks messages from lower-integrity processes. In
        /// the Win32 API, flag 1 adds the message and 2 removes it.
        /// </summary>
        [DllImport("user32", EntryPoint = "ChangeWindowMessageFilter")]
        public static extern bool ChangeWindowMessageFilter(int msg, int flag);
    }
}
