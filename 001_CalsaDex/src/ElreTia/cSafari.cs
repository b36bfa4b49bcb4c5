/*
 * Exposes a browser scan behind the iBrowsers interface: a Stop flag that callers can set, a Scan
 * method reporting success as a bool, and a read-only ScanResult table that only this class can
 * assign.
 */
using System.Data;

namespace ElreTia
{
    public class cSafari : iBrowsers
    {
        #region Constructor

        public cSafari()
        {
            // A new scanner begins with Stop false until a caller sets it.
            this.Stop = false;
        }

        #endregion

        #region Public

        // Public Methods
        public bool Stop
        {
            get { return this.fStop; }
            set { this.fStop = value; }
        }

        public bool Scan()
        {
            bool boolReturn = true;

            try
            {

            }
            catch
            {
                // Any exception caught during the scan turns the result to false instead of
                // reaching the caller.
                boolReturn = false;
            }

            return boolReturn;
        }

        // Private Variables
        private bool fStop;

        // Public Readonly
        public DataTable ScanResult { get { return this.dtScanResult; } }
        #endregion

        #region Private

        // Private Variables
        private DataTable dtScanResult;

        #endregion
    }
}
