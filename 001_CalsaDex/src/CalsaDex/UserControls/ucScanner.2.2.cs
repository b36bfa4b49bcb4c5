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
        /// Creates and runs an Internet Explorer scan when forced, when Internet Explorer is
        /// selected or when everything is selected. Unlike the Firefox path there is no installed
        /// check and the scanner is not disposed.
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

                    oIExplorer.ShowProgress += new ElreTia.cInternetExplorer.delShowProgress(OIExplorer_ShowProgress);
                    oIExplorer.ItemFoundProgress += new cInternetExplorer.delItemFoundProgress(OIExplorer_ItemFoundProgress);

                    oIExplorer.What2Search = cGlobal.oWhat2Search;
                    // Blocks until the scan ends; the handlers below receive its events meanwhile.
                    oIExplorer.Scan();
                }

            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog("UCScanner.LoadIExplorerInfo", ex.Message);
            }
        }

        //Show IExplorer progress
        private void OIExplorer_ShowProgress(ElreTia.cProgressEventArg oProgressEventArg)
        {
            try
            {
                UtilityBox.SetControlPropertyValue(this.label4, "Text", string.Empty);
                UtilityBox.SetControlPropertyValue(this.progressBar3, "Maximum", (int)oProgressEventArg.MaxLimit);
                UtilityBox.SetControlPropertyValue(this.progressBar3, "Value", (int)oProgressEventArg.Progress);

                // Pumps messages so progress repaints while the scan runs on this thread.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog("OIExplorer_ShowProgress", ex.Message);
            }

        }

        //Everytime a item is found this fuctions is invoked
        private void OIExplorer_ItemFoundProgress(int iIndex, object[] collItem)
        {
            // Re-invokes itself on the UI thread with the same arguments when called from another
            // thread.
            if (this.InvokeRequired)
            {
                ItemsFoundCallback d = new ItemsFoundCallback(OIExplorer_ItemFoundProgress);
                this.Invoke(d, new object[] { iIndex, collItem });
            }
            else
            {
                try
                {
                    // Switches to tab 0 so the Internet Explorer results are visible.
                    if (this.mainTab.SelectedIndex != 0)
                    {
                        this.mainTab.SelectedIndex = 0;
                    }

                    // Reads the DataSource of ieDataGridView, not ieResultDataGridView, and adds
                    // without a null check; a missing source throws and is logged, so the count
                    // and icon are not updated.
                    DataTable oDataTable = (DataTable)this.ieDataGridView.DataSource;
                    oDataTable.Rows.Add(collItem);

                    this.btnIEResult.SubHeading = string.Format(cResourceManager.LoadString("ReportDetailsLblTxt"), iIndex);

                    this.UpdateAlertTabControl(iIndex);

                    try
                    {
                        // Succeeds only if the localized subheading is purely numeric; any parse
                        // failure is ignored.
                        if (Convert.ToInt32(this.btnIEResult.SubHeading) == 1)
                        {
                            this.SetIEImageProperty(this.ieIcon, false);
                        }
                    }
                    catch { }

                }
                catch (Exception ex)
                {
                    m_oLogger.WriteLog("OIExplorer_ItemFoundProgress", ex.Message);
                }
            }
        }

        /// <summary>
        /// Same six-column layout as the Firefox grid, built once per grid. Here column 0 is also
        /// not resizable, and the widths differ: 150 and 212.
        /// </summary>
        private void LoadIEData()
        {
            try
            {
                if (this.ieResultDataGridView.InvokeRequired)
                {
                    // Runs the setup on the grid's owning thread and stops the current call.
                    this.ieResultDataGridView.Invoke(new MethodInvoker(LoadIEData));
                    return;
                }

                if (this.m_oSelectAllIECheckBoxCell == null)
                {
                    this.m_oSelectAllIECheckBoxCell = new u9ZJQ2oQTfAA1eAo9w6.hN68QnorjdpIK73RBlp();
                    this.m_oSelectAllIECheckBoxCell.yjLozWvOWG(false);
                }

                bool isGridHeaderSet = false;

                // The grid counts as set up only if column 0 holds this exact header cell
                // instance.
                if (this.ieResultDataGridView.ColumnCount > 0)
                {
                    if (this.ieResultDataGridView.Columns[0].HeaderCell == this.m_oSelectAllIECheckBoxCell)
                    {
                        isGridHeaderSet = true;
                    }
                }


                if (!isGridHeaderSet)
                {
                    this.ieResultDataGridView.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                    this.ieResultDataGridView.Columns[0].HeaderCell = this.m_oSelectAllIECheckBoxCell;
                    this.ieResultDataGridView.Columns[0].Width = 25;
                    this.ieResultDataGridView.Columns[0].Resizable = DataGridViewTriState.False;


                    this.ieResultDataGridView.Columns.Insert(1, new DataGridViewTextBoxColumn());
                    this.ieResultDataGridView.Columns[1].Name = "Caption";
                    this.ieResultDataGridView.Columns[1].HeaderText = cResourceManager.LoadString("Caption");

                    this.ieResultDataGridView.Columns[1].DataPropertyName = "Caption";

                    this.ieResultDataGridView.Columns.Insert(2, new DataGridViewTextBoxColumn());
                    this.ieResultDataGridView.Columns[2].Name = "Description";
                    this.ieResultDataGridView.Columns[2].HeaderText = cResourceManager.LoadString("Description");
                    this.ieResultDataGridView.Columns[2].DataPropertyName = "Description";

                    this.ieResultDataGridView.Columns.Insert(3, new DataGridViewTextBoxColumn());
                    this.ieResultDataGridView.Columns[3].Name = "File";
                    this.ieResultDataGridView.Columns[3].HeaderText = cResourceManager.LoadString("File");
                    this.ieResultDataGridView.Columns[3].DataPropertyName = "File";
                    this.ieResultDataGridView.Columns[3].Visible = true;

                    this.ieResultDataGridView.Columns.Insert(4, new DataGridViewTextBoxColumn());
                    this.ieResultDataGridView.Columns[4].Name = "Data";
                    this.ieResultDataGridView.Columns[4].HeaderText = cResourceManager.LoadString("Data");
                    this.ieResultDataGridView.Columns[4].DataPropertyName = "Data";
                    this.ieResultDataGridView.Columns[4].Visible = false;

                    this.ieResultDataGridView.Columns.Insert(5, new DataGridViewTextBoxColumn());
                    this.ieResultDataGridView.Columns[5].HeaderText = cResourceManager.LoadString("Row");
                    this.ieResultDataGridView.Columns[5].Width = 80;
                    this.ieResultDataGridView.Columns[5].Resizable = DataGridViewTriState.False;
                }

                // Fixed indexes assume the layout above; a grid with fewer than five columns
                // throws here and the error is logged.
                if (this.ieResultDataGridView.Columns.Count > 0)
                {
                    this.ieResultDataGridView.Columns[2].Width = 150;
                    this.ieResultDataGridView.Columns[4].Width =
                    this.ieResultDataGridView.Columns[3].Width = 150;
                    this.ieResultDataGridView.Columns[1].Width = 212;
                }

                foreach (DataGridViewColumn oDataGridCol in this.ieResultDataGridView.Columns)
                {
                    oDataGridCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                m_oLogger.WriteLog("LoadIEData", ex.Message);
            }
        }
    }
}
