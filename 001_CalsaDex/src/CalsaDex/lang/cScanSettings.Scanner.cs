namespace CalsaDex.lang
{
    /// <summary>
    /// The scan screen's state as the other screens read it.
    /// </summary>
    public partial class cScanSettings
    {
        public UserControls.ucScanner ucScanner;
        public bool bIsScanning, chkSelectAll;
        public string strScanPath, cTotalItemSelected, cCurrentItemSelected;

        /// <summary>
        /// Counts the ticked findings of the scan screen and returns the count as shown.
        /// </summary>
        public string UpdateSelectedItemsCount()
        {
            cTotalItemSelected = (ucScanner == null ? 0 : ucScanner.TickedCount()).ToString();
            return cTotalItemSelected;
        }
    }
}
