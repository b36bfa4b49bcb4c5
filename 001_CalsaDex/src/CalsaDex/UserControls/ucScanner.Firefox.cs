/*
 * Runs the Firefox part of a scan in the scanner control and turns its events into progress-bar
 * updates and grid rows. LoadFirefoxInfo builds a cFireFox, passes it the current language code
 * and the shared search options, and wires two handlers. It scans only when a forced scan, the
 * Firefox option or the Everything option is set and the browser reports itself installed. While
 * scanning, ShowProgress drives the progress bar, and ItemFoundProgress moves to the UI thread to
 * append each found row to the DataTable bound to dataGridView2. LoadFireFoxData builds that
 * grid's six columns once and reapplies widths and sort mode on every call.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex.UserControls
{
    partial class ucScanner
    {
        /// <summary>
        /// On a normal run the instance is disposed and the field cleared before returning; an
        /// exception skips both and is only logged, so a failing Firefox scan does not propagate to
        /// the caller.
        /// </summary>
        private void LoadFirefoxInfo()
        {
            try
            {
                this.fireFox = new cFireFox();

                // Without current language settings, strLanguageCode keeps whatever value cFireFox
                // starts with.
                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    string currentLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    fireFox.strLanguageCode = currentLangAbbv;
                }
                // Both handlers are attached before Scan so that progress and found-item events
                // raised during the scan reach this control.
                fireFox.ShowProgress += new ElreTia.cFireFox.delShowProgress(m_oFirefoxTab_ShowProgress);
                fireFox.ItemFoundProgress += new cFireFox.delItemFoundProgress(m_oFirefoxTab_ItemFoundProgress);

                fireFox.What2Search = cGlobal.oWhat2Search;

                if (this.IsAllFroceScan
                    || fireFox.What2Search.ScanOptions.Firefox
                    || cGlobal.oWhat2Search.ScanOptions.Everything)
                {

                    // Installed is read only inside the option test, so Firefox is not checked at
                    // all when it was not selected.
                    if (fireFox.Installed)
                    {
                        fireFox.Scan();
                    }
                }

                // Dispose runs whether or not a scan happened, so an unselected or uninstalled
                // browser still releases the instance.
                fireFox.Dispose();
                fireFox = null;
                // Lets pending window messages, such as repaints from the progress updates, be
                // processed before control returns.
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                logger.WriteLog("Fireox.Scan", ex.Message);
            }
        }

        /// <summary>
        /// Clears the current-file label, then sets Maximum before Value, because ProgressBar
        /// throws when Value lies outside Minimum..Maximum. For example, after an old Maximum of
        /// 100, MaxLimit 200 then Progress 150 succeeds. Both values are cast to int, and errors
        /// are only logged.
        /// </summary>
        private void m_oFirefoxTab_ShowProgress(ElreTia.cProgressEventArg oProgressEventArg)
        {
            try
            {
                utility.SetControlPropertyValue(this.lblCurrentFile, "Text", string.Empty);
                utility.SetControlPropertyValue(this.pbScanProgress, "Maximum", (int)oProgressEventArg.MaxLimit);
                utility.SetControlPropertyValue(this.pbScanProgress, "Value", (int)oProgressEventArg.Progress);

                // Keeps the window responsive when this handler runs on the UI thread during a
                // long scan.
                System.Windows.Forms.Application.DoEvents();

            }
            catch (Exception ex)
            {
                logger.WriteLog("LoadFireFoxInfo_ShowProgress", ex.Message);
            }

        }

        /// <summary>
        /// Off the UI thread, the method re-invokes itself on the grid's thread and returns, so all
        /// column work happens on the thread that owns dataGridView2.
        /// </summary>
        private void LoadFireFoxData()
        {
            try
            {
                bool isGridHeaderSet = false;

                if (this.dataGridView2.InvokeRequired)
                {
                    this.dataGridView2.Invoke(new MethodInvoker(LoadFireFoxData));
                    return;
                }

                // gridHeader2 is created once and kept with nothing selected. Its presence as
                // column 0's header is what marks the grid as already built.
                if (this.gridHeader2 == null)
                {
                    this.gridHeader2 = new cDataGridViewCheckBoxHeaderCell();
                    this.gridHeader2.SetAllSelected(false);
                }

                // Comparing header-cell identity makes the setup run once: on a later call column
                // 0 already carries gridHeader2, so no duplicate columns are inserted.
                if (this.dataGridView2.ColumnCount > 0)
                {
                    if (this.dataGridView2.Columns[0].HeaderCell == this.gridHeader2)
                    {
                        isGridHeaderSet = true;
                    }
                }

                if (!isGridHeaderSet)
                {
                    // Columns go in at fixed positions: 0 checkbox, 1 Caption, 2 Description, 3
                    // File, 4 Data (hidden), 5 Row. The text columns bind through DataPropertyName
                    // to DataTable columns of the same names.
                    this.dataGridView2.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                    this.dataGridView2.Columns[0].HeaderCell = this.gridHeader2;

                    this.dataGridView2.Columns[0].Width = 25;

                    this.dataGridView2.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    this.dataGridView2.Columns[1].Name = "Caption";
                    this.dataGridView2.Columns[1].HeaderText = cResourceManager.LoadString("Caption");
                    this.dataGridView2.Columns[1].DataPropertyName = "Caption";

                    this.dataGridView2.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    this.dataGridView2.Columns[2].Name = "Description";
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string currentLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (currentLangAbbv != "fra")
                        {
                            this.dataGridView2.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                        }
                        else
                        {
                            this.dataGridView2.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                        }
                    }
                    else
                    {
                        this.dataGridView2.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                    }

                    this.dataGridView2.Columns[2].DataPropertyName = "Description";


                    this.dataGridView2.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    this.dataGridView2.Columns[3].Name = "File";
                    this.dataGridView2.Columns[3].HeaderText = cResourceManager.LoadString("File");
                    this.dataGridView2.Columns[3].DataPropertyName = "File";
                    this.dataGridView2.Columns[3].Visible = true;

                    this.dataGridView2.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    this.dataGridView2.Columns[4].Name = "Data";
                    this.dataGridView2.Columns[4].HeaderText = cResourceManager.LoadString("Data");
                    this.dataGridView2.Columns[4].DataPropertyName = "Data";
                    this.dataGridView2.Columns[4].Visible = false;

                    this.dataGridView2.Columns.Insert(5, new DataGridViewTextBoxColumn());
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string currentLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (currentLangAbbv != "fra")
                        {
                            this.dataGridView2.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                        }
                        else
                        {
                            this.dataGridView2.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                        }
                    }
                    else
                    {
                        this.dataGridView2.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                    }
                    // The Row column is fixed at 80 pixels and cannot be resized by the user.
                    this.dataGridView2.Columns[5].Width = 80;
                    this.dataGridView2.Columns[5].Resizable = DataGridViewTriState.False;
                }

                // Widths are reapplied on every call, including calls that skipped the setup;
                // indexes 1 to 4 rely on the column order built above. The chained assignment
                // gives columns 3 and 4 both 150.
                if (this.dataGridView2.Columns.Count > 0)
                {
                    this.dataGridView2.Columns[2].Width = 145;

                    this.dataGridView2.Columns[4].Width =
                    this.dataGridView2.Columns[3].Width = 150;

                    this.dataGridView2.Columns[1].Width = 217;
                }

                // Every column is made non-sortable, so rows stay in the order the scan added
                // them.
                foreach (DataGridViewColumn oDataGridCol in this.dataGridView2.Columns)
                {
                    oDataGridCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                }


            }
            catch (Exception ex)
            {
                logger.WriteLog("LoadFireFoxData", ex.Message);
            }
        }

        /// <summary>
        /// Raised for each item cFireFox finds; iIndex is the number shown on the result button and
        /// collItem is one row's values. Off the UI thread it calls itself through Invoke, which
        /// blocks the scanning thread until the row is added.
        /// </summary>
        private void m_oFirefoxTab_ItemFoundProgress(int iIndex, object[] collItem)
        {
            if (this.InvokeRequired)
            {
                ItemsFoundCallback d = new ItemsFoundCallback(m_oFirefoxTab_ItemFoundProgress);
                this.Invoke(d, new object[] { iIndex, collItem });
            }
            else
            {
                try
                {
                    // Brings results tab 1 forward so items are visible as they arrive.
                    if (this.tabResults.SelectedIndex != 1)
                    {
                        this.tabResults.SelectedIndex = 1;
                    }

                    // If no DataTable is bound, the row is skipped, but the subheading and
                    // progress still update. The values in collItem fill the table's columns in
                    // order.
                    DataTable oDataTable = (DataTable)this.dataGridView2.DataSource;

                    if (!object.ReferenceEquals(oDataTable, null))
                    {
                        oDataTable.Rows.Add(collItem);
                    }

                    // The localized ReportDetailsLblTxt format string receives iIndex as its
                    // argument.
                    this.btnFirefoxResult.SubHeading = string.Format(cResourceManager.LoadString("ReportDetailsLblTxt"), iIndex);

                    this.ItemFoundProgressSub(iIndex);

                    // A subheading that does not parse as an integer throws here, and the empty
                    // catch ignores it so the outer handler is not aborted. When it parses to 1,
                    // the Firefox icon is hidden.
                    try
                    {
                        if (Convert.ToInt32(this.btnFirefoxResult.SubHeading) == 1)
                        {
                            this.ShowHideImage(this.firefoxIcon, false);
                        }
                    }
                    catch { }

                }
                catch (Exception ex)
                {
                    logger.WriteLog("Firefox.ItemFoundProgress", ex.Message);
                }
            }

        }
    }
}
