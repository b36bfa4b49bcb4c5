// Stand-in for the JCS OSVersionInfo helper library: the OS name, edition and version read from Environment.
using System;

namespace JCS
{
    public static class cOSVersionInfo
    {
        public static string Name => Environment.OSVersion.Platform.ToString();
        public static string Edition => Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
        public static string VersionString => Environment.OSVersion.VersionString;
    }
}
