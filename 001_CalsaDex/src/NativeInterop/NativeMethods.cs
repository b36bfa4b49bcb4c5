/*
 * Wraps Win32 calls from kernel32, shell32 and shlwapi for URL canonicalization, file-time
 * conversion and comparison, and shell file information. CanonicalizeUrl retries with a buffer
 * sized from the length the first call reports. ToFileTime and FromFileTime convert between
 * DateTime and FILETIME through the SystemTime structure. FileTimeComparer orders StatUrlData
 * entries by creation time, and the two structs mirror native layouts passed by reference.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using System.Text;
using UrlHistory;

namespace NativeInterop
{
    internal partial class NativeMethods
    {
        [DllImport("kernel32.dll", EntryPoint="CompareFileTime")]
        public static extern int CompareFileTime(ref FILETIME first, ref FILETIME second);

        [DllImport("kernel32.dll", EntryPoint="FileTimeToSystemTime", CharSet=CharSet.Auto)]
        public static extern bool FileTimeToSystemTime(ref FILETIME fileTime, ref NativeMethods.SystemTime systemTime);

        [DllImport("shell32.dll", EntryPoint="SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(string path, uint fileAttributes, ref NativeMethods.ShellFileInfo fileInfo, uint fileInfoSize, uint flags);

        [DllImport("kernel32.dll", EntryPoint="SystemTimeToFileTime", CharSet=CharSet.Auto)]
        public static extern bool SystemTimeToFileTime(ref NativeMethods.SystemTime systemTime, ref FILETIME fileTime);

        [DllImport("shlwapi.dll", EntryPoint="UrlCanonicalize", CharSet=CharSet.Ansi, SetLastError=true, ExactSpelling=false)]
        public static extern int UrlCanonicalize([MarshalAs(UnmanagedType.VBByRefStr)] ref string url, StringBuilder canonicalized, ref int length, NativeMethods.UrlCanonicalizeFlags flags);

        /// <summary>
        /// Unescape is the only flag defined here, and its value is passed straight to
        /// UrlCanonicalize.
        /// </summary>
        [Flags]
        public enum UrlCanonicalizeFlags : uint { Unescape = 0x10000000 }

        public static string CanonicalizeUrl(string path, NativeMethods.UrlCanonicalizeFlags flags)
        {
            // Starts with a 260-character buffer. When the call returns non-zero, the length it
            // wrote back becomes the new capacity and the call is made once more.
            StringBuilder stringBuilder = new StringBuilder(260);
            int length = stringBuilder.Capacity;
            if (NativeMethods.UrlCanonicalize(ref path, stringBuilder, ref length, flags) != 0)
            {
                stringBuilder.Capacity = length;
                NativeMethods.UrlCanonicalize(ref path, stringBuilder, ref length, flags);
            }
            return stringBuilder.ToString();
        }

        public static FILETIME ToFileTime(DateTime dt)
        {
            FILETIME result = default(FILETIME);
            // DayOfWeek stays 0, and the DateTime fields are copied as they are, so Kind plays no
            // part. For example, 2:30 local and 2:30 UTC give the same FILETIME.
            NativeMethods.SystemTime systemTime = default(NativeMethods.SystemTime);
            systemTime.Year = (short)dt.Year;
            systemTime.Month = (short)dt.Month;
            systemTime.Day = (short)dt.Day;
            systemTime.Hour = (short)dt.Hour;
            systemTime.Minute = (short)dt.Minute;
            systemTime.Second = (short)dt.Second;
            systemTime.Milliseconds = (short)dt.Millisecond;
            NativeMethods.SystemTimeToFileTime(ref systemTime, ref result);
            return result;
        }

        public static DateTime FromFileTime(FILETIME ft)
        {
            NativeMethods.SystemTime systemTime = default(NativeMethods.SystemTime);
            // The DayOfWeek filled in by the native call is ignored, and the DateTime built here
            // has Unspecified kind.
            NativeMethods.FileTimeToSystemTime(ref ft, ref systemTime);
            return new DateTime((int)systemTime.Year, (int)systemTime.Month, (int)systemTime.Day, (int)systemTime.Hour, (int)systemTime.Minute, (int)systemTime.Second, (int)systemTime.Milliseconds);
        }

        public class FileTimeComparer : IComparer
        {
            [DllImport("kernel32.dll", EntryPoint="CompareFileTime")]
            public static extern int CompareFileTime([In] ref FILETIME first, [In] ref FILETIME second);

            /// <summary>
            /// Casts both arguments to StatUrlData, so any other type throws InvalidCastException.
            /// The result is CompareFileTime's -1, 0 or 1 for an earlier, equal or later creation
            /// time.
            /// </summary>
            public int Compare(object a, object b)
            {
                StatUrlData first = (StatUrlData)a;
                StatUrlData second = (StatUrlData)b;
                return NativeMethods.FileTimeComparer.CompareFileTime(ref first.CreationTime, ref second.CreationTime);
            }

            public static IComparer Create()
            {
                return new NativeMethods.FileTimeComparer();
            }
        }

        /// <summary>
        /// Field order and the fixed 260 and 80 character sizes follow the native SHFILEINFO layout
        /// that SHGetFileInfo fills.
        /// </summary>
        public struct ShellFileInfo
        {
            public IntPtr hIcon;

            public int iIcon;

            public uint attributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
            public string displayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
            public string typeName;
        }

        /// <summary>
        /// Eight 16-bit fields in the native SYSTEMTIME order. Reordering them would move values
        /// into the wrong fields when the struct is marshaled.
        /// </summary>
        public struct SystemTime
        {
            public short Year;

            public short Month;

            public short DayOfWeek;

            public short Day;

            public short Hour;

            public short Minute;

            public short Second;

            public short Milliseconds;
        }
    }
}
