/*
 * Runs the Internet Explorer part of a scan and feeds its results into dataGridView1, following
 * the same pattern as the Firefox handling in this control. LoadIExplorerInfo creates a
 * cInternetExplorer only when a forced scan, the InternetExplorer option or Everything is set. It
 * then passes the language code and shared search options, wires two handlers and calls Scan.
 * ShowProgress updates the progress bar, and ItemFoundProgress moves to the UI thread to append
 * rows to the DataTable bound to dataGridView1. LoadIEData builds that grid's columns once.
 */
using System;
using ElreTia;
using System.Data;
using System.Windows.Forms;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
    partial class ucScanner
    {
        /// <summary>
        /// Nothing is created when the browser is not selected. The instance is local, so it is not
        /// kept after the method returns, and any exception is logged and swallowed.
        /// </summary>
        private void LoadIExplorerInfo()
        {
            try
            {

                if (this.IsAllFroceScan
                    || cGlobal.oWhat2Search.ScanOptions.InternetExplorer
                    || cGlobal.oWhat2Search.ScanOptions.Everything)
                {
                    cInternetExplorer oIExplorer = new cInternetExplorer();

                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string currentLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        oIExplorer.strLanguageCode = currentLangAbbv;
                    }

                    // Handlers are wired before Scan so events raised during the scan reach this
                    // control.
                    oIExplorer.ShowProgress += new ElreTia.cInternetExplorer.delShowProgress(OIExplorer_ShowProgress);
                    oIExplorer.ItemFoundProgress += new cInternetExplorer.delItemFoundProgress(OIExplorer_ItemFoundProgress);

                    oIExplorer.What2Search = cGlobal.oWhat2Search;
                    oIExplorer.Scan();
                }

            }
            catch (Exception ex)
            {
                logger.WriteLog("UCScanner.LoadIExplorerInfo", ex.Message);
            }
        }

        //Show IExplorer progress
        private void OIExplorer_ShowProgress(ElreTia.cProgressEventArg oProgressEventArg)
        {
            // Maximum is set before Value because ProgressBar rejects a Value above the current
            // Maximum. For example, moving from Maximum 100 to MaxLimit 500 lets Progress 300 be
            // accepted.
            try
            {
                utility.SetControlPropertyValue(this.lblCurrentFile, "Text", string.Empty);
                utility.SetControlPropertyValue(this.pbScanProgress, "Maximum", (int)oProgressEventArg.MaxLimit);
                utility.SetControlPropertyValue(this.pbScanProgress, "Value", (int)oProgressEventArg.Progress);

                // Processes pending messages so the bar repaints during the scan.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("OIExplorer_ShowProgress", ex.Message);
            }

        }

        //Everytime a item is found this fuctions is invoked
        private void OIExplorer_ItemFoundProgress(int iIndex, object[] collItem)
        {
            // Calls itself through Invoke when raised off the UI thread; Invoke blocks until the
            // row has been handled on the control's thread.
            if (this.InvokeRequired)
            {
                ItemsFoundCallback d = new ItemsFoundCallback(OIExplorer_ItemFoundProgress);
                this.Invoke(d, new object[] { iIndex, collItem });
            }
            else
            {
                try
                {
                    // Brings results tab 0 forward when an item arrives.
                    if (this.tabResults.SelectedIndex != 0)
                    {
                        this.tabResults.SelectedIndex = 0;
                    }

                    // If the grid has no DataTable bound, Rows.Add throws and the outer catch logs
                    // it, so the subheading and icon stay unchanged for that item.
                    DataTable oDataTable = (DataTable)this.dataGridView1.DataSource;
                    oDataTable.Rows.Add(collItem);

                    // The localized format string receives iIndex, the count shown on the IE
                    // result button.
                    this.btnIEResult.SubHeading = string.Format(cResourceManager.LoadString("ReportDetailsLblTxt"), iIndex);

                    this.ItemFoundProgressSub(iIndex);

                    // A non-numeric subheading throws and is ignored by the empty catch. When it
                    // parses to 1, the IE icon is hidden.
                    try
                    {
                        if (Convert.ToInt32(this.btnIEResult.SubHeading) == 1)
                        {
                            this.ShowHideImage(this.ieIcon, false);
                        }
                    }
                    catch { }

                }
                catch (Exception ex)
                {
                    logger.WriteLog("OIExplorer_ItemFoundProgress", ex.Message);
                }
            }
        }

        /// <summary>
        /// Re-invokes itself on dataGridView1's thread when needed, so column changes always happen
        /// on the owning thread.
        /// </summary>
        private void LoadIEData()
        {
            try
            {
                if (this.dataGridView1.InvokeRequired)
                {
                    this.dataGridView1.Invoke(new MethodInvoker(LoadIEData));
                    return;
                }

                // gridHeader1 is created once with nothing selected. Its presence as column 0's
                // header marks the grid as already built.
                if (this.gridHeader1 == null)
                {
                    this.gridHeader1 = new cDataGridViewCheckBoxHeaderCell();
                    this.gridHeader1.SetAllSelected(false);
                }

                bool isGridHeaderSet = false;

                if (this.dataGridView1.ColumnCount > 0)
                {
                    if (this.dataGridView1.Columns[0].HeaderCell == this.gridHeader1)
                    {
                        isGridHeaderSet = true;
                    }
                }


                // Runs only when column 0 does not carry gridHeader1, so repeated calls do not
                // duplicate columns. Columns are inserted at fixed positions: checkbox, Caption,
                // Description, File, hidden Data, then Row. Both the checkbox and Row columns
                // cannot be resized.
                if (!isGridHeaderSet)
                {
                    this.dataGridView1.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                    this.dataGridView1.Columns[0].HeaderCell = this.gridHeader1;
                    this.dataGridView1.Columns[0].Width = 25;
                    this.dataGridView1.Columns[0].Resizable = DataGridViewTriState.False;


                    this.dataGridView1.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    this.dataGridView1.Columns[1].Name = "Caption";
                    this.dataGridView1.Columns[1].HeaderText = cResourceManager.LoadString("Caption");

                    this.dataGridView1.Columns[1].DataPropertyName = "Caption";

                    this.dataGridView1.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    this.dataGridView1.Columns[2].Name = "Description";
                    this.dataGridView1.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                    this.dataGridView1.Columns[2].DataPropertyName = "Description";

                    this.dataGridView1.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    this.dataGridView1.Columns[3].Name = "File";
                    this.dataGridView1.Columns[3].HeaderText = cResourceManager.LoadString("File");
                    this.dataGridView1.Columns[3].DataPropertyName = "File";
                    this.dataGridView1.Columns[3].Visible = true;

                    this.dataGridView1.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    this.dataGridView1.Columns[4].Name = "Data";
                    this.dataGridView1.Columns[4].HeaderText = cResourceManager.LoadString("Data");
                    this.dataGridView1.Columns[4].DataPropertyName = "Data";
                    this.dataGridView1.Columns[4].Visible = false;

                    this.dataGridView1.Columns.Insert(5, new DataGridViewTextBoxColumn());
                    this.dataGridView1.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                    this.dataGridView1.Columns[5].Width = 80;
                    this.dataGridView1.Columns[5].Resizable = DataGridViewTriState.False;
                }

                // Widths are reapplied on every call and depend on the column order above: Caption
                // gets 212, and Description, File and Data each get 150.
                if (this.dataGridView1.Columns.Count > 0)
                {
                    this.dataGridView1.Columns[2].Width = 150;
                    this.dataGridView1.Columns[4].Width =
                    this.dataGridView1.Columns[3].Width = 150;
                    this.dataGridView1.Columns[1].Width = 212;
                }

                // Making every column non-sortable keeps rows in the order they were found.
                foreach (DataGridViewColumn oDataGridCol in this.dataGridView1.Columns)
                {
                    oDataGridCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("LoadIEData", ex.Message);
            }
        }
    }
}
