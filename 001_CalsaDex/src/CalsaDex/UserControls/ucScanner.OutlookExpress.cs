/*
 * Runs the Outlook Express part of a scan and shows the mail it finds in dataGridView3.
 * SearchOutlookExpress creates a cOutlookExpress scanner and hooks its two events to this
 * control's handlers. It scans only when the scan is forced or the search options ask for it, and
 * only if the client is installed. Each found item reaches coOutlookExpress_ItemFoundProgress,
 * which moves to the UI thread, switches to the third results tab and appends the item's values to
 * the DataTable bound to the grid. Progress events update the current-file label and the progress
 * bar. UpdateResultGridView inserts the grid's columns when the shared gridHeader3 header cell is
 * not yet on column 0.
 */
using ElreTia;
using ElreTia.cButton;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        #region private methods
        /// <summary>
        /// Lays out dataGridView3's columns and hides the ones not meant to be shown. It may be
        /// called from any thread.
        /// </summary>
        private void UpdateResultGridView()
        {
            try
            {
                // Off the UI thread, Invoke reruns this same method on the UI thread and blocks
                // until it ends, so every grid change below happens on the thread that owns the
                // grid.
                if (this.dataGridView3.InvokeRequired)
                {
                    this.dataGridView3.Invoke(new MethodInvoker(this.UpdateResultGridView));
                }
                else
                {
                    // gridHeader3 is kept in a field so that the check below can tell, by
                    // reference, whether the columns were already inserted. It is created with
                    // nothing selected.
                    if (gridHeader3 == null)
                    {
                        gridHeader3 = new cDataGridViewCheckBoxHeaderCell();
                        gridHeader3.SetAllSelected(false);
                    }

                    // columnIsNew becomes true when column 0 already carries gridHeader3, and then
                    // the insert block is skipped. An empty grid, or a different first header,
                    // leads to the insert.
                    bool columnIsNew = false;
                    if (this.dataGridView3.ColumnCount > 0)
                    {
                        if (this.dataGridView3.Columns[0].HeaderCell == gridHeader3)
                        {
                            columnIsNew = true;
                        }
                    }
                    if (columnIsNew == false)
                    {
                        // Columns go in at fixed indexes 0 to 16, in order. Any columns already in
                        // the grid shift to the right, so the numeric indexes used later still
                        // point at these inserted columns.
                        this.dataGridView3.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                        this.dataGridView3.Columns[0].HeaderCell = gridHeader3;
                        this.dataGridView3.Columns[0].Width = 25;
                        this.dataGridView3.Columns[0].Resizable = DataGridViewTriState.False;

                        this.dataGridView3.Columns.Insert(1, new DataGridViewTextBoxColumn());
                        // Columns 1 and 4 get no DataPropertyName, so binding fills neither of
                        // them from the DataTable.
                        this.dataGridView3.Columns[1].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.file);
                        this.dataGridView3.Columns[1].Width = 80;
                        this.dataGridView3.Columns[1].Resizable = DataGridViewTriState.False;

                        this.dataGridView3.Columns.Insert(2, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[2].Name = "Risk Level";
                        this.dataGridView3.Columns[2].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnRiskLevel);
                        // DataPropertyName links a column to the bound table column of that name.
                        // For column 14, the Name "Storage Path" differs from the DataPropertyName
                        // "StoragePath", and binding uses "StoragePath".
                        this.dataGridView3.Columns[2].DataPropertyName = "RiskLevel";
                        this.dataGridView3.Columns[2].Width = 40;

                        this.dataGridView3.Columns.Insert(3, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[3].Name = "ExDate";
                        this.dataGridView3.Columns[3].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dtExpiration);
                        this.dataGridView3.Columns[3].DataPropertyName = "ExDate";
                        this.dataGridView3.Columns[3].Visible = true;

                        this.dataGridView3.Columns.Insert(4, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[4].Name = "msolut";
                        this.dataGridView3.Columns[4].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnmsolut);
                        // A null NullValue leaves empty cells blank. This column also starts
                        // hidden.
                        this.dataGridView3.Columns[4].DefaultCellStyle.NullValue = null;
                        this.dataGridView3.Columns[4].Visible = false;

                        this.dataGridView3.Columns.Insert(5, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[5].Name = "HMailId";
                        this.dataGridView3.Columns[5].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnHMailId);
                        this.dataGridView3.Columns[5].DataPropertyName = "HMailId";

                        this.dataGridView3.Columns.Insert(6, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[6].Name = "Message ID";
                        this.dataGridView3.Columns[6].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.reportMessageID);
                        this.dataGridView3.Columns[6].DataPropertyName = "Message ID";

                        this.dataGridView3.Columns.Insert(7, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[7].Name = "From";
                        this.dataGridView3.Columns[7].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.network_from);
                        this.dataGridView3.Columns[7].DataPropertyName = "From";

                        this.dataGridView3.Columns.Insert(8, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[8].Name = "To";
                        this.dataGridView3.Columns[8].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnTo);
                        this.dataGridView3.Columns[8].DataPropertyName = "To";

                        this.dataGridView3.Columns.Insert(9, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[9].Name = "Subject";
                        this.dataGridView3.Columns[9].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.network_subject);
                        this.dataGridView3.Columns[9].DataPropertyName = "Subject";

                        this.dataGridView3.Columns.Insert(10, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[10].Name = "ModDate";
                        this.dataGridView3.Columns[10].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnModDate);
                        this.dataGridView3.Columns[10].DataPropertyName = "ModDate";

                        this.dataGridView3.Columns.Insert(11, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[11].Name = "Content Type";
                        this.dataGridView3.Columns[11].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnContentType);
                        this.dataGridView3.Columns[11].DataPropertyName = "Content Type";

                        this.dataGridView3.Columns.Insert(12, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[12].Name = "Content Sub";
                        this.dataGridView3.Columns[12].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnContentSubType);
                        this.dataGridView3.Columns[12].DataPropertyName = "Content Sub";

                        this.dataGridView3.Columns.Insert(13, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[13].Name = "Created";
                        this.dataGridView3.Columns[13].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvDisplayCreated);
                        this.dataGridView3.Columns[13].DataPropertyName = "Created";

                        this.dataGridView3.Columns.Insert(14, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[14].Name = "Storage Path";
                        this.dataGridView3.Columns[14].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.storagePath);
                        this.dataGridView3.Columns[14].DataPropertyName = "StoragePath";

                        this.dataGridView3.Columns.Insert(15, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[15].Name = "Has Attachment";
                        this.dataGridView3.Columns[15].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.dgvclmnHasAttachments);
                        this.dataGridView3.Columns[15].DataPropertyName = "Has Attachment";

                        this.dataGridView3.Columns.Insert(16, new DataGridViewTextBoxColumn());
                        this.dataGridView3.Columns[16].Name = "Email Client";
                        this.dataGridView3.Columns[16].HeaderText = lang.cResourceManager.LoadString(lang.ucScannersResource.emailClient);
                        this.dataGridView3.Columns[16].DataPropertyName = "Email Client";
                    }

                    // These hides run on every call, including calls where the insert block was
                    // skipped. They assume at least 16 columns; with fewer, the exception goes to
                    // the catch below, and the sort-mode loop is skipped.
                    if (this.dataGridView3.Columns.Count > 0)
                    {
                        this.dataGridView3.Columns[7].Visible = false;//from
                        this.dataGridView3.Columns[13].Visible = false;//created
                        this.dataGridView3.Columns[14].Visible = false;//storage path
                        this.dataGridView3.Columns[15].Visible = false;//has attachment
                        this.dataGridView3.Columns[5].Visible = false;//hmailid

                        // For admins, columns 6 and 12 are hidden as well. Other users keep seeing
                        // them.
                        if (cGlobal.CurUser.IsAdmin)
                        {
                            this.dataGridView3.Columns[6].Visible = false;//message-id
                            this.dataGridView3.Columns[12].Visible = false;//content type
                        }
                    }

                    // Sorting is switched off for every column, inserted or already present, so a
                    // header click never reorders rows.
                    foreach (DataGridViewColumn col in this.dataGridView3.Columns)
                    {
                        col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the grid may be left partly laid out.
                logger.WriteLog("UpdateResultGridView", ex.Message);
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
                // The handlers are attached to this new instance only. It is disposed and the
                // outlookExpress field is cleared once the scan step finishes.
                outlookExpress = new cOutlookExpress();
                outlookExpress.What2Search = cGlobal.oWhat2Search;
                outlookExpress.ScanProgress += new cOutlookExpress.delScanProgress(OutlookExpress_ScanProgress);
                outlookExpress.ItemFoundProgress += new cOutlookExpress.delItemFoundProgress(coOutlookExpress_ItemFoundProgress);

                // The scan is skipped when none of the three flags is set, or when the client is
                // not reported installed. In that case the scanner is created and disposed without
                // scanning.
                if ((IsAllFroceScan == true) || (cGlobal.oWhat2Search.ScanOptions.OutlookExpress) || (cGlobal.oWhat2Search.ScanOptions.Everything))
                {
                    if (outlookExpress.IsOutlookExpressInstalled)
                    {
                        outlookExpress.Scan();
                    }
                }
                // Dispose and the reset to null sit on the success path only. An exception from
                // Scan jumps to the catch and leaves the field set.
                outlookExpress.Dispose();
                outlookExpress = null;
                // DoEvents processes pending UI messages, such as grid updates queued by the
                // events, before returning.
                System.Windows.Forms.Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("SearchOutlookExpress", ex.Message);
            }
        }

        /// <summary>
        /// Gets the running count of found items and the values for one new row.
        /// </summary>
        private void coOutlookExpress_ItemFoundProgress(int count, object[] dataset)
        {
            // Off the UI thread, this method is re-invoked through ItemsFoundCallback with the
            // same arguments. Because Invoke waits, rows are added on the UI thread in the order
            // they are reported.
            if (this.InvokeRequired)
            {
                ItemsFoundCallback d = new ItemsFoundCallback(coOutlookExpress_ItemFoundProgress);
                this.Invoke(d, new object[] { count, dataset });
            }
            else
            {
                try
                {
                    // Index 2 is the third tab. It is assigned only when it is not already
                    // selected.
                    if (this.tabResults.SelectedIndex != 2)
                    {
                        this.tabResults.SelectedIndex = 2;
                    }

                    // dataGridView3.DataSource must be a DataTable. Rows.Add places the object[]
                    // values by position, so their order must match the table's columns. More
                    // values than columns throws, and the catch below logs it.
                    DataTable dt = (DataTable)this.dataGridView3.DataSource;
                    dt.Rows.Add(dataset);

                    // For example, a count of 5 is formatted into the localized subheading text.
                    btnOEWinMailResult.SubHeading = string.Format(lang.cResourceManager.LoadString(lang.ucScannersResource.lblOESubHeading), count);

                    ItemFoundProgressSub(count);

                    try
                    {
                        // The picture is hidden only when the subheading text itself converts to
                        // the integer 1. Text that does not convert throws, and the empty catch
                        // drops that exception, so the row already added stays and nothing is
                        // logged.
                        if (Convert.ToInt32(this.btnOEWinMailResult.SubHeading) == 1)
                        {
                            ShowHideImage(picGrabing, false);
                        }
                    }
                    catch { }
                }
                catch (Exception ex)
                {
                    logger.WriteLog("coOutlookExpress_ItemFoundProgress", ex.Message);
                }
            }
        }

        /// <summary>
        /// Copies each progress report into the current-file label and the progress bar.
        /// </summary>
        void OutlookExpress_ScanProgress(object sender, cProgressEventArg e)
        {
            try
            {
                // Properties are set by name through utility.SetControlPropertyValue rather than
                // directly on the controls.
                utility.SetControlPropertyValue(lblCurrentFile, "Text", e.Path);
                // Maximum is set before Value because a ProgressBar rejects a Value above its
                // Maximum. For example, with the old Maximum at 100, a report of progress 150 with
                // limit 200 would throw if Value were set first.
                utility.SetControlPropertyValue(pbScanProgress, "Maximum", (int)e.MaxLimit);
                utility.SetControlPropertyValue(pbScanProgress, "Value", (int)e.Progress);
                // DoEvents lets the label and bar repaint between reports.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                logger.WriteLog("OutlookExpress_ScanProgress", ex.Message);
            }
        }
        #endregion
    }
}
