using System;
using System.Runtime.InteropServices;
using NativeInterop;


namespace UrlHistory
{
    /// <summary>
    /// This struct is passed by ref to native history calls, so field order and types must keep
    /// matching the native layout.
    /// </summary>
    internal struct StatUrlData
    {
        public Int32 Attributes;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Location;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Title;
        public System.Runtime.InteropServices.ComTypes.FILETIME CreationTime;
        public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
        public System.Runtime.InteropServices.ComTypes.FILETIME LastModifiedTime;

        public ElreTia.cEnums.UrlFilterFlags Flags;

        public string URL
        {
            get
            {
                return this.Location;
            }
        }

        public string GetLocalPath()
        {
            string path;


            if( this.Location.StartsWith( "file:///" ) )
            {
                path = NativeMethods.CanonicalizeUrl( this.Location, NativeMethods.UrlCanonicalizeFlags.Unescape ).Substring( 8 ).Replace( '/', '\\' );
            }
            else
            {
                // Entries that are not files fall back to the title, which may be null.
                path = this.Title;
            }



            return path;
        }

        public DateTime GetCreationTime()
        {
            return NativeMethods.FromFileTime( this.CreationTime ).ToLocalTime();
        }

        public DateTime GetLastAccessTime(){
            return NativeMethods.FromFileTime( this.LastAccessTime ).ToLocalTime();
        }


        public DateTime GetLastModifiedTime()
        {
            DateTime LastHitDate;
            try
            {
                LastHitDate = NativeMethods.FromFileTime( this.LastModifiedTime ).ToLocalTime();
            }
            catch( Exception )
            {
                // Unlike the other two getters, an unconvertible time does not throw; it reports
                // the current time instead.
                LastHitDate = DateTime.Now;
            }
            return LastHitDate;
        }
    }
}
