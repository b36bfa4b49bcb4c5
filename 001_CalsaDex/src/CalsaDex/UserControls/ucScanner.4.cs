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
        /// Runs one Firefox scan on the calling thread when forced, when Firefox is selected or
        /// when everything is selected, then releases the scanner; any failure is logged, not
        /// rethrown.
        /// </summary>
        private void LoadFirefoxInfo()
        {
            try
            {
                this.m_oFirefoxTab = new cFireFox();

                if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                {
                    // The language code is passed only when language settings exist; otherwise the
                    // scanner keeps its own default.
                    string currentLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                    m_oFirefoxTab.strLanguageCode = currentLangAbbv;
                }
                m_oFirefoxTab.ShowProgress += new ElreTia.cFireFox.delShowProgress(m_oFirefoxTab_ShowProgress);
                m_oFirefoxTab.ItemFoundProgress += new cFireFox.delItemFoundProgress(m_oFirefoxTab_ItemFoundProgress);

                m_oFirefoxTab.What2Search = cGlobal.oWhat2Search;

                // Only the Firefox check reads What2Search through the scanner, which was just
                // given the same global object, so both flags come from
                // cGlobalOptions.oWhat2Search.
                if (this.IsAllFroceScan
                    || m_oFirefoxTab.What2Search.ScanOptions.Firefox
                    || cGlobal.oWhat2Search.ScanOptions.Everything)
                {

                    // A forced scan still does nothing when Firefox is not installed.
                    if (m_oFirefoxTab.Installed)
                    {
                        m_oFirefoxTab.Scan();
                    }
                }

                // Disposal and clearing of the field run whether or not a scan happened; an
                // exception before this point skips them and leaves m_oFirefoxTab set.
                m_oFirefoxTab.Dispose();
                m_oFirefoxTab = null;
                // Lets queued UI messages, such as rows marshalled by the handlers, be processed
                // before the next step.
                Application.DoEvents();

            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog("Fireox.Scan", ex.Message);
            }
        }

        /// <summary>
        /// Progress values are cast to int for the progress bar; SetControlPropertyValue is used so
        /// the call works from any thread.
        /// </summary>
        private void m_oFirefoxTab_ShowProgress(ElreTia.cProgressEventArg oProgressEventArg)
        {
            try
            {
                UtilityBox.SetControlPropertyValue(this.label4, "Text", string.Empty);
                UtilityBox.SetControlPropertyValue(this.progressBar3, "Maximum", (int)oProgressEventArg.MaxLimit);
                UtilityBox.SetControlPropertyValue(this.progressBar3, "Value", (int)oProgressEventArg.Progress);

                // Pumps the message loop so the bar repaints while the scan blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();

            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog("LoadFireFoxInfo_ShowProgress", ex.Message);
            }

        }

        /// <summary>
        /// Builds the Firefox result grid columns once and reapplies widths and sort mode on every
        /// call; marshals itself to the grid's thread first.
        /// </summary>
        private void LoadFireFoxData()
        {
            try
            {
                bool isGridHeaderSet = false;

                if (this.firefoxResultDataGridView.InvokeRequired)
                {
                    // Re-enters on the UI thread and returns so the column setup runs there once.
                    this.firefoxResultDataGridView.Invoke(new MethodInvoker(LoadFireFoxData));
                    return;
                }

                // The header cell is created once and reused; recognising it in column 0 is what
                // marks the grid as already set up.
                if (this.m_oSelectAllFireFoxCheckBoxCell == null)
                {
                    this.m_oSelectAllFireFoxCheckBoxCell = new u9ZJQ2oQTfAA1eAo9w6.hN68QnorjdpIK73RBlp();
                    this.m_oSelectAllFireFoxCheckBoxCell.yjLozWvOWG(false);
                }

                if (this.firefoxResultDataGridView.ColumnCount > 0)
                {
                    if (this.firefoxResultDataGridView.Columns[0].HeaderCell == this.m_oSelectAllFireFoxCheckBoxCell)
                    {
                        isGridHeaderSet = true;
                    }
                }

                // Column order is fixed: 0 select-all checkbox, 1 Caption, 2 Description, 3 File,
                // 4 Data (hidden), 5 Row. The width code below indexes by these positions.
                if (!isGridHeaderSet)
                {
                    this.firefoxResultDataGridView.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                    this.firefoxResultDataGridView.Columns[0].HeaderCell = this.m_oSelectAllFireFoxCheckBoxCell;

                    this.firefoxResultDataGridView.Columns[0].Width = 25;

                    this.firefoxResultDataGridView.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    this.firefoxResultDataGridView.Columns[1].Name = "Caption";
                    this.firefoxResultDataGridView.Columns[1].HeaderText = cResourceManager.LoadString("Caption");
                    // DataPropertyName binds the column to the DataTable column of the same name,
                    // so rows added to the source fill these cells.
                    this.firefoxResultDataGridView.Columns[1].DataPropertyName = "Caption";

                    this.firefoxResultDataGridView.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    this.firefoxResultDataGridView.Columns[2].Name = "Description";
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string currentLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (currentLangAbbv != "fra")
                        {
                            this.firefoxResultDataGridView.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                        }
                        else
                        {
                            this.firefoxResultDataGridView.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                        }
                    }
                    else
                    {
                        this.firefoxResultDataGridView.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                    }

                    this.firefoxResultDataGridView.Columns[2].DataPropertyName = "Description";


                    this.firefoxResultDataGridView.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    this.firefoxResultDataGridView.Columns[3].Name = "File";
                    this.firefoxResultDataGridView.Columns[3].HeaderText = cResourceManager.LoadString("File");
                    this.firefoxResultDataGridView.Columns[3].DataPropertyName = "File";
                    this.firefoxResultDataGridView.Columns[3].Visible = true;

                    this.firefoxResultDataGridView.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    this.firefoxResultDataGridView.Columns[4].Name = "Data";
                    this.firefoxResultDataGridView.Columns[4].HeaderText = cResourceManager.LoadString("Data");
                    this.firefoxResultDataGridView.Columns[4].DataPropertyName = "Data";
                    this.firefoxResultDataGridView.Columns[4].Visible = false;

                    // Column 5 has no name or DataPropertyName, so it is not bound to a source
                    // column.
                    this.firefoxResultDataGridView.Columns.Insert(5, new DataGridViewTextBoxColumn());
                    if (cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string currentLangAbbv = cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        if (currentLangAbbv != "fra")
                        {
                            this.firefoxResultDataGridView.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                        }
                        else
                        {
                            this.firefoxResultDataGridView.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                        }
                    }
                    else
                    {
                        this.firefoxResultDataGridView.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                    }
                    this.firefoxResultDataGridView.Columns[5].Width = 80;
                    this.firefoxResultDataGridView.Columns[5].Resizable = DataGridViewTriState.False;
                }

                // Uses fixed indexes 1 to 4, so it assumes the six-column layout above whenever
                // any column exists.
                if (this.firefoxResultDataGridView.Columns.Count > 0)
                {
                    this.firefoxResultDataGridView.Columns[2].Width = 145;

                    // Chained assignment: Data and File both get 150.
                    this.firefoxResultDataGridView.Columns[4].Width =
                    this.firefoxResultDataGridView.Columns[3].Width = 150;

                    this.firefoxResultDataGridView.Columns[1].Width = 217;
                }

                // Sorting is turned off on every column, including ones added by data binding.
                foreach (DataGridViewColumn oDataGridCol in this.firefoxResultDataGridView.Columns)
                {
                    oDataGridCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                }


            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog("LoadFireFoxData", ex.Message);
            }
        }

        /// <summary>
        /// Called for each finding with the running count; invoked back onto the UI thread when
        /// raised elsewhere.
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
                    // Switches to tab 1 so the Firefox results are visible as findings arrive.
                    if (this.mainTab.SelectedIndex != 1)
                    {
                        this.mainTab.SelectedIndex = 1;
                    }

                    DataTable oDataTable = (DataTable)this.firefoxResultDataGridView.DataSource;

                    // Rows are added only when the grid is bound to a DataTable; otherwise the
                    // finding is not shown but the count still updates.
                    if (!object.ReferenceEquals(oDataTable, null))
                    {
                        oDataTable.Rows.Add(collItem);
                    }

                    // The count is shown through a localized format string.
                    this.btnFirefoxResult.SubHeading = string.Format(cResourceManager.LoadString("ReportDetailsLblTxt"), iIndex);

                    this.UpdateAlertTabControl(iIndex);

                    try
                    {
                        // The conversion succeeds only if the formatted text is a bare number;
                        // otherwise the exception is swallowed and the icon stays unchanged. When
                        // it equals 1 the icon is switched once, on the first finding.
                        if (Convert.ToInt32(this.btnFirefoxResult.SubHeading) == 1)
                        {
                            this.SetFireFoxImageProperty(this.firefoxIcon, false);
                        }
                    }
                    catch { }

                }
                catch (Exception ex)
                {
                    m_oLogger.WriteLog("Firefox.ItemFoundProgress", ex.Message);
                }
            }

        }
    }
}
