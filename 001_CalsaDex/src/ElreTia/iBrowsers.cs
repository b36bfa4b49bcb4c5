/*
 * Contract for a stoppable scan whose results come back as a DataTable.
 */
using System;
using System.Data;

namespace ElreTia
{
    public interface iBrowsers
    {
        Boolean Scan();
        Boolean Stop { get; set; }
        System.Data.DataTable ScanResult { get;  }
    }
}
