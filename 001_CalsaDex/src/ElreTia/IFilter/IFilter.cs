/*
 * Declares the interop types for the Windows IFilter COM interface. A caller calls Init, then
 * alternates GetChunk, to move to each chunk, with GetText or GetValue to read it, until a call
 * reports there is nothing left. Every method is PreserveSig, so failures come back as return
 * codes for the caller to check rather than as exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using Xceed.FileSystem;
using Xceed.Zip;

namespace ElreTia.IFilter
{ 
    public enum CHUNK_BREAKTYPE { CHUNK_NO_BREAK = 0, CHUNK_EOW = CHUNK_NO_BREAK + 1, CHUNK_EOS = CHUNK_EOW + 1, CHUNK_EOP = CHUNK_EOS + 1, CHUNK_EOC = CHUNK_EOP + 1 }
    public enum CHUNKSTATE { CHUNK_TEXT = 0x1, CHUNK_VALUE = 0x2, CHUNK_FILTER_OWNED_VALUE = 0x4 }
    public struct FULLPROPSPEC { public Guid guidPropSet; public PROPSPEC psProperty; }
    /// <summary>
    /// Explicit layout makes propid and lpwstr a union at offset 4, and ulKind says which of them
    /// holds the value.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct PROPSPEC { [FieldOffset(0)]
        public int ulKind; [FieldOffset(4)]
        public int propid; [FieldOffset(4)]
        public System.IntPtr lpwstr; }
    [ComImport, Guid("89BCB740-6119-101A-BCB7-00DD010655AF"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IFilter
    {
        [PreserveSig]
        IFilterReturnCode Init(IFILTER_INIT grfFlags,
            int cAttributes, nint aAttributes, out IFILTER_FLAGS pdwFlags);
        [PreserveSig]
        IFilterReturnCode GetChunk(out STAT_CHUNK pStat);
        /// <summary>
        /// pcwcBuffer goes in as the capacity of awcBuffer in characters and comes back as the
        /// count actually written.
        /// </summary>
        [PreserveSig]
        IFilterReturnCode GetText(ref uint pcwcBuffer, [Out, MarshalAs(UnmanagedType.LPArray)]
            char[] awcBuffer);
        [PreserveSig]
        int GetValue(ref nint PropVal);
        [PreserveSig]
        int BindRegion(ref FILTERREGION origPos, ref Guid riid, ref object ppunk);
    }
}
