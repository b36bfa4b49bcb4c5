using ElreTia;
using ElreTia.cButton;
using ElreTia.cDatagridView;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        #region private methods
        private void UpdateResultGridView()
        {
            try
            {
                if (this.gvwResult.InvokeRequired)
                {
                    // Called from the scan thread as well. Re-entering on the grid's UI thread
                    // keeps every column change on the thread that owns the control.
                    this.gvwResult.Invoke(new MethodInvoker(this.UpdateResultGridView));
                }
                else
                {
                    // The select-all header is created once and kept in a field. The identity
                    // check below depends on it being the same object on every call.
                    if (zGridViewSelectAllFilesHeader == null)
                    {
                        zGridViewSelectAllFilesHeader = new u9ZJQ2oQTfAA1eAo9w6.hN68QnorjdpIK73RBlp();
                        zGridViewSelectAllFilesHeader.yjLozWvOWG(false);
                    }

                    bool columnIsNew = false;
                    if (this.gvwResult.ColumnCount > 0)
                    {
                        // The shared header instance marks the checkbox column as already added,
                        // so repeated calls do not insert a second set of seventeen columns.
                        if (this.gvwResult.Columns[0].HeaderCell == zGridViewSelectAllFilesHeader)
                        {
                            columnIsNew = true;
                        }
                    }
                    if (columnIsNew == false)
                    {
                        this.gvwResult.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                        this.gvwResult.Columns[0].HeaderCell = zGridViewSelectAllFilesHeader;
                        this.gvwResult.Columns[0].Width = 25;
                        this.gvwResult.Columns[0].Resizable = DataGridViewTriState.False;

                        this.gvwResult.Columns.Insert(1, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[1].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.file);
                        this.gvwResult.Columns[1].Width = 80;
                        this.gvwResult.Columns[1].Resizable = DataGridViewTriState.False;

                        this.gvwResult.Columns.Insert(2, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[2].Name = "Risk Level";
                        this.gvwResult.Columns[2].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnRiskLevel);
                        this.gvwResult.Columns[2].DataPropertyName = "RiskLevel";
                        this.gvwResult.Columns[2].Width = 40;

                        this.gvwResult.Columns.Insert(3, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[3].Name = "ExDate";
                        this.gvwResult.Columns[3].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dtExpiration);
                        this.gvwResult.Columns[3].DataPropertyName = "ExDate";
                        this.gvwResult.Columns[3].Visible = true;

                        this.gvwResult.Columns.Insert(4, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[4].Name = "msolut";
                        this.gvwResult.Columns[4].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnmsolut);
                        // A null NullValue makes empty cells show nothing instead of a
                        // placeholder. This column is hidden and has no DataPropertyName.
                        this.gvwResult.Columns[4].DefaultCellStyle.NullValue = null;
                        this.gvwResult.Columns[4].Visible = false;

                        this.gvwResult.Columns.Insert(5, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[5].Name = "HMailId";
                        this.gvwResult.Columns[5].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnHMailId);
                        this.gvwResult.Columns[5].DataPropertyName = "HMailId";

                        this.gvwResult.Columns.Insert(6, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[6].Name = "Message ID";
                        this.gvwResult.Columns[6].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.reportMessageID);
                        this.gvwResult.Columns[6].DataPropertyName = "Message ID";

                        this.gvwResult.Columns.Insert(7, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[7].Name = "From";
                        this.gvwResult.Columns[7].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.network_from);
                        this.gvwResult.Columns[7].DataPropertyName = "From";

                        this.gvwResult.Columns.Insert(8, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[8].Name = "To";
                        this.gvwResult.Columns[8].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnTo);
                        this.gvwResult.Columns[8].DataPropertyName = "To";

                        this.gvwResult.Columns.Insert(9, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[9].Name = "Subject";
                        this.gvwResult.Columns[9].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.network_subject);
                        this.gvwResult.Columns[9].DataPropertyName = "Subject";

                        this.gvwResult.Columns.Insert(10, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[10].Name = "ModDate";
                        this.gvwResult.Columns[10].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnModDate);
                        this.gvwResult.Columns[10].DataPropertyName = "ModDate";

                        this.gvwResult.Columns.Insert(11, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[11].Name = "Content Type";
                        this.gvwResult.Columns[11].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnContentType);
                        this.gvwResult.Columns[11].DataPropertyName = "Content Type";

                        this.gvwResult.Columns.Insert(12, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[12].Name = "Content Sub";
                        this.gvwResult.Columns[12].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnContentSubType);
                        this.gvwResult.Columns[12].DataPropertyName = "Content Sub";

                        this.gvwResult.Columns.Insert(13, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[13].Name = "Created";
                        this.gvwResult.Columns[13].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvDisplayCreated);
                        this.gvwResult.Columns[13].DataPropertyName = "Created";

                        this.gvwResult.Columns.Insert(14, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[14].Name = "Storage Path";
                        this.gvwResult.Columns[14].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.storagePath);
                        this.gvwResult.Columns[14].DataPropertyName = "StoragePath";

                        this.gvwResult.Columns.Insert(15, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[15].Name = "Has Attachment";
                        this.gvwResult.Columns[15].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnHasAttachments);
                        this.gvwResult.Columns[15].DataPropertyName = "Has Attachment";

                        this.gvwResult.Columns.Insert(16, new DataGridViewTextBoxColumn());
                        this.gvwResult.Columns[16].Name = "Email Client";
                        this.gvwResult.Columns[16].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.emailClient);
                        this.gvwResult.Columns[16].DataPropertyName = "Email Client";
                    }

                    // The column indices below assume the fixed order inserted above: 5 HMailId, 6
                    // Message ID, 7 From, 12 Content Sub, 13 Created, 14 Storage Path, 15 Has
                    // Attachment. Inserting or reordering a column shifts which one gets hidden.
                    if (this.gvwResult.Columns.Count > 0)
                    {
                        this.gvwResult.Columns[7].Visible = false;//from
                        this.gvwResult.Columns[13].Visible = false;//created
                        this.gvwResult.Columns[14].Visible = false;//storage path
                        this.gvwResult.Columns[15].Visible = false;//has attachment
                        this.gvwResult.Columns[5].Visible = false;//hmailid

                        // Admin users have two more columns hidden on top of the ones hidden for
                        // everyone.
                        if (cGlobal.CurUser.IsAdmin)
                        {
                            this.gvwResult.Columns[6].Visible = false;//message-id
                            this.gvwResult.Columns[12].Visible = false;//content type
                        }
                    }

                    foreach (DataGridViewColumn col in this.gvwResult.Columns)
                    {
                        // Sorting is turned off on every column, including those bound later, so a
                        // user click cannot reorder rows while the scan is still appending to the
                        // table.
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged with the method name, so a half-built column set can
                // remain on the grid.
                mlogger.WriteLog("UpdateResultGridView", ex.Message);
            }
        }
        #endregion

        #region Email Client Searching
        /// <summary>
        /// Searching in OutlookExpress
        /// </summary>
        private void SearchOutlookExpress()
        {
            try
            {
                coOutlookExpress = new cOutlookExpress();
                coOutlookExpress.What2Search = cGlobal.oWhat2Search;
                coOutlookExpress.ScanProgress += new cOutlookExpress.delScanProgress(OutlookExpress_ScanProgress);
                coOutlookExpress.ItemFoundProgress += new cOutlookExpress.delItemFoundProgress(coOutlookExpress_ItemFoundProgress);

                // The object and its handlers are set up even when no scan runs. It is disposed
                // below on every path that does not throw.
                if ((m_WindowsMail == true) || (cGlobal.oWhat2Search.ScanOptions.OutlookExpress) || (cGlobal.oWhat2Search.ScanOptions.Everything))
                {
                    // Nothing is scanned when the client is not installed. That is not treated as
                    // an error.
                    if (coOutlookExpress.IsOutlookExpressInstalled)
                    {
                        coOutlookExpress.Scan();
                    }
                }
                // Disposing and clearing the field after the scan means a later call builds a
                // fresh instance with fresh handlers attached.
                coOutlookExpress.Dispose();
                coOutlookExpress = null;
                // Lets pending UI messages run, such as queued row additions and progress
                // repaints, before the method returns.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                mlogger.WriteLog("SearchOutlookExpress", ex.Message);
            }
        }

        private void coOutlookExpress_ItemFoundProgress(int count, object[] dataset)
        {
            // The scanner raises this event off the UI thread. Invoke blocks the scanner until the
            // row is added, so rows arrive in the order they were found.
            if (this.InvokeRequired)
            {
                ItemsFoundCallback d = new ItemsFoundCallback(coOutlookExpress_ItemFoundProgress);
                this.Invoke(d, new object[] { count, dataset });
            }
            else
            {
                try
                {
                    // Any hit switches the results tab to index 2, which is taken here as the tab
                    // holding this mail client's results.
                    if (this.tbResult.SelectedIndex != 2)
                    {
                        this.tbResult.SelectedIndex = 2;
                    }

                    // Rows are appended to the bound DataTable, not to the grid. The object array
                    // must match that table's column count and order, or Add throws and the hit is
                    // only logged.
                    DataTable dt = (DataTable)this.gvwResult.DataSource;
                    dt.Rows.Add(dataset);

                    // The sub-heading is rebuilt from the resource format string with the running
                    // hit count, for example 3 becomes the text for three items.
                    btnOEWinMailResult.SubHeading = string.Format(lang.cResourceManager.LoadString(lang.ucScannersResource.lblOESubHeading), count);

                    gvwResult_SetColumnWidth(count);

                    try
                    {
                        // This only takes effect when the sub-heading text converts to the integer
                        // 1. Any other text throws, and the empty catch swallows it, so the
                        // picture stays as it was.
                        if (Convert.ToInt32(this.btnOEWinMailResult.SubHeading) == 1)
                        {
                            SetControlVisibility(picGrabing, false);
                        }
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    mlogger.WriteLog("coOutlookExpress_ItemFoundProgress", ex.Message);
                }
            }
        }

        void OutlookExpress_ScanProgress(object sender, cProgressEventArg e)
        {
            try
            {
                mUtility.SetControlPropertyValue(lblFileSystemInfo, "Text", e.Path);
                // Maximum is set before Value so that the new value is checked against the updated
                // limit. Both come from casts, so they are truncated to int.
                mUtility.SetControlPropertyValue(cPBar, "Maximum", (int)e.MaxLimit);
                mUtility.SetControlPropertyValue(cPBar, "Value", (int)e.Progress);
                // Pumps messages so that the path label and the progress bar repaint during a long
                // scan.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                mlogger.WriteLog("OutlookExpress_ScanProgress", ex.Message);
            }
        }
        #endregion
    }
}
