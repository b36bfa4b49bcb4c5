/*
 * Exposes a file's text through TextReader by wrapping a COM IFilter loaded for that file, so this
 * reader owns that COM object. The constructor gets the filter from IFilterTools.LoadIFilter and
 * throws when none exists; Close and the finalizer both go through Dispose, which releases the COM
 * reference.
 */
using System;
using System.Runtime.InteropServices;

namespace ElreTia.IFilter
{
	public class FilterReader : System.IO.TextReader
	{
        private IFilter _filter;

        private bool _done;

        private STAT_CHUNK _currentChunk;

        private bool _currentChunkValid;

        private char[] _charsLeftFromLastRead;

        public override void Close()
        {
            this.Dispose(true);
            // Close has already released the filter, so the finalizer is suppressed and does not
            // run Dispose a second time.
            GC.SuppressFinalize(this);
        }

        ~FilterReader()
        {
            this.Dispose(false);
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = this._filter == null;
            if (!flag)
            {
                Marshal.ReleaseComObject(this._filter);
            }
        }

        public FilterReader(string fileName)
        {
            this._filter = IFilterTools.LoadIFilter(fileName);
            bool flag = this._filter == null;
            if (flag)
            {
                // A null result means no filter could be loaded for this file, and it fails here
                // rather than leaving a reader that cannot read.
                throw new ArgumentException("IFilter doesn't exist for file " + fileName);
            }
        }
    }
}
