using System;
using System.Runtime.InteropServices;

namespace ElreTia.IFilter
{
    // Windows SDK filter types (filter.h, filterr.h) that the IFilter interface names.
    [Flags]
    public enum IFILTER_INIT : uint { CANON_PARAGRAPHS = 1, HARD_LINE_BREAKS = 2, CANON_HYPHENS = 4, CANON_SPACES = 8, APPLY_INDEX_ATTRIBUTES = 16, APPLY_OTHER_ATTRIBUTES = 32, INDEXING_ONLY = 64, SEARCH_LINKS = 128, APPLY_CRAWL_ATTRIBUTES = 256, FILTER_OWNED_VALUE_OK = 512 }
    [Flags]
    public enum IFILTER_FLAGS : uint { OLE_PROPERTIES = 1 }
    public enum IFilterReturnCode : uint { S_OK = 0, FILTER_E_END_OF_CHUNKS = 0x80041700, FILTER_E_NO_MORE_TEXT = 0x80041701, FILTER_E_NO_MORE_VALUES = 0x80041702, FILTER_E_NO_TEXT = 0x80041705, FILTER_S_LAST_TEXT = 0x00041709 }
    public struct STAT_CHUNK { public uint idChunk; public CHUNK_BREAKTYPE breakType; public CHUNKSTATE flags; public uint locale; public FULLPROPSPEC attribute; public uint idChunkSource; public uint cwcStartSource; public uint cwcLenSource; }
    public struct FILTERREGION { public uint idChunk; public uint cwcStart; public uint cwcExtent; }

    internal static class IFilterTools
    {
        [DllImport("query.dll", CharSet = CharSet.Unicode, EntryPoint = "LoadIFilter")]
        private static extern int NativeLoadIFilter(string pwcsPath, IntPtr pUnkOuter, [MarshalAs(UnmanagedType.IUnknown)] out object ppIUnk);

        /// <summary>
        /// The filter registered in Windows for the file's type, or null when there is none.
        /// </summary>
        public static IFilter LoadIFilter(string fileName)
        {
            object oFilter;
            return NativeLoadIFilter(fileName, IntPtr.Zero, out oFilter) == 0 ? oFilter as IFilter : null;
        }
    }
}
