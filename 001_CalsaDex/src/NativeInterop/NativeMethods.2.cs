using System;

namespace NativeInterop
{
    internal partial class NativeMethods
    {
        [Flags]
        public enum UrlCanonicalizeFlags
        {
            Unescape = 0x10000000
        }
    }
}
