/*
 * Builds the file-system results grid, runs a file-system scan while showing its progress, and
 * then binds every result table to its grid once a scan has finished. ScanFileSystem creates a
 * cFileSystem, subscribes OnFileSystemScanProgress and OnFileSystemItemFound, calls Scan, then
 * disposes the object. Those handlers move themselves onto the UI thread, add found rows to the
 * DataTable behind dataGridView5, and honour m_StopScan by setting Stop on the sender. LoadData
 * binds the stored tables, adds their row counts into m_TotalItemCount, and only after that calls
 * InitializeResultHandlers, which creates a handler object for each source whose grid has rows.
 * Finally it switches the view from the progress panel to the results panel.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElreTia;
using CalsaDex.lang;



namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
        // Modified To Use new DataGridView Table Header Check box
        #region "Table Modifications"

        private void AddTableHeaderCheckBox()
        {
            // Any exception is logged with its message only, so the grid is left with whatever
            // columns were added before the failure.
            try
            {
                // When called off the UI thread, Invoke runs this same method again on the grid's
                // thread and waits for it. Only the else branch touches the grid.
                if (this.dataGridView5.InvokeRequired)
                {
                    this.dataGridView5.Invoke(new MethodInvoker(AddTableHeaderCheckBox));
                }
                else
                {
                    // The header cell is created once and kept in gridHeader6, so later calls can
                    // find it by reference. It starts with nothing selected.
                    if ((gridHeader6 == null))
                    {
                        gridHeader6 = new cDataGridViewCheckBoxHeaderCell();
                        gridHeader6.SetAllSelected(false);
                    }

                    // Column 0 is compared to the stored header cell by reference, which makes the
                    // method repeatable. A second call skips the insertions instead of adding
                    // another nine columns.
                    bool foundHdrChecBox = false;
                    //Find out whether header check box is already present on datagrid or not
                    if (this.dataGridView5.ColumnCount > 0)
                    {
                        if (this.dataGridView5.Columns[0].HeaderCell == gridHeader6)
                        {
                            foundHdrChecBox = true;
                        }

                    }


                    if (!foundHdrChecBox)
                    {
                        // Column 0 is the row check box under the shared header cell, fixed at 25
                        // pixels and not resizable.
                        dataGridView5.Columns.Insert(0, new DataGridViewCheckBoxColumn());
                        dataGridView5.Columns[0].HeaderCell = gridHeader6;
                        dataGridView5.Columns[0].Width = 25;
                        dataGridView5.Columns[0].Resizable = DataGridViewTriState.False;

                        // Columns 1–6 and 8 are bound by DataPropertyName. A DataTable set as
                        // DataSource fills them from its columns of the same names, and this
                        // includes rows added later in OnFileSystemItemFound.
                        dataGridView5.Columns.Insert(1, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[1].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1916543070 ^ 1916566366);
                        dataGridView5.Columns[1].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213386109));
                        dataGridView5.Columns[1].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(735545536)) ^ -735564736);

                        dataGridView5.Columns.Insert(2, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[2].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1575030811 ^ -1575045911);
                        dataGridView5.Columns[2].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-827431190 ^ -827689538));
                        dataGridView5.Columns[2].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1521633968 ^ 1521619388);
                        // Column 2 is shown and column 3 is bound but hidden. Column 4 is hidden
                        // further down, on every call.
                        dataGridView5.Columns[2].Visible = true;

                        dataGridView5.Columns.Insert(3, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[3].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -828264659);
                        dataGridView5.Columns[3].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017616974));
                        dataGridView5.Columns[3].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236466323);
                        dataGridView5.Columns[3].Visible = false;

                        dataGridView5.Columns.Insert(4, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[4].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(522074585 ^ 522065505);
                        dataGridView5.Columns[4].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-977836672 + 456431644) ^ -521146796));
                        dataGridView5.Columns[4].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163673342);

                        dataGridView5.Columns.Insert(5, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[5].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1413506705 ^ 1413496203);
                        dataGridView5.Columns[5].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495170521));
                        dataGridView5.Columns[5].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24182337);

                        dataGridView5.Columns.Insert(6, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[6].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1149978462 ^ 1149967472);
                        dataGridView5.Columns[6].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1166794170 ^ -1167051138));
                        dataGridView5.Columns[6].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1434762828)) ^ -1434772838);
                        // Columns 5 and 6 are both bound, but only one of them is shown.
                        // Registered and not expired shows 5 and hides 6; any other case shows 6
                        // and hides 5.
                        if ((ElreTia.cGlobal.cRegDetails.IsRegistered & !ElreTia.cGlobal.cRegDetails.IsExpired))
                        {
                            dataGridView5.Columns[6].Visible = false;
                            dataGridView5.Columns[5].Visible = true;
                        }
                        else
                        {
                            dataGridView5.Columns[6].Visible = true;
                            dataGridView5.Columns[5].Visible = false;
                        }

                        // Column 7 gets a header, a fixed width of 80 and no resizing. It has no
                        // Name or DataPropertyName, so no table data flows into it.
                        dataGridView5.Columns.Insert(7, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[7].HeaderText = lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291775051));
                        dataGridView5.Columns[7].Width = 80;
                        dataGridView5.Columns[7].Resizable = DataGridViewTriState.False;

                        // Column 8 is bound to data but never shown.
                        dataGridView5.Columns.Insert(8, new DataGridViewTextBoxColumn());
                        dataGridView5.Columns[8].Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902781845);
                        dataGridView5.Columns[8].DataPropertyName = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549022854);
                        dataGridView5.Columns[8].Visible = false;
                    }
                    // This block runs on every call, even when the columns already existed, so the
                    // widths are reset each time. Both 5 and 6 get 372 pixels, so whichever of
                    // them is visible has the same width.
                    if (dataGridView5.Columns.Count > 0)
                    {
                        dataGridView5.Columns[1].Width = 40;
                        dataGridView5.Columns[5].Width = 372;
                        dataGridView5.Columns[4].Visible = false;
                        dataGridView5.Columns[6].Width = 372;
                    }

                    //Set Sort Mode To Not Sortable
                    foreach (DataGridViewColumn column in dataGridView5.Columns)
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }



            }
            catch (Exception ex)
            {
                // Failures are written to the log with the exception message, and the method
                // returns normally.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1498761216 >> 3 ^ 187612510), ex.Message);
            }
        }

        #endregion


        /// <summary>
        /// Start The New File System Scan
        /// </summary>
        public void ScanFileSystem()
        {
            // Any exception during setup or scanning is logged. After a failure, the object's
            // Dispose call and the clearing of the field are skipped.
            try
            {
                // Each call makes a new cFileSystem and stores it in the fileSystem field. Its
                // search settings come from the shared cGlobal.oWhat2Search.
                fileSystem = new cFileSystem();
                fileSystem.What2Search = cGlobal.oWhat2Search;


                //'Attached all Event with filesystem object

                fileSystem.ScanProgress += OnFileSystemScanProgress;
                // Both events are subscribed before Scan is called. Both handlers can be raised
                // off the UI thread because each one marshals or uses thread-aware setters.
                fileSystem.ItemFoundProgress += OnFileSystemItemFound;

                // The scan runs only when a forced full scan is set, or when the file-system or
                // "everything" option is on. Otherwise the object is created and disposed without
                // scanning.
                if (IsAllFroceScan || cGlobal.oWhat2Search.ScanOptions.FileSystem || cGlobal.oWhat2Search.ScanOptions.Everything)
                    fileSystem.Scan(ucHome.ExclusionListInRecentScan);


                // After disposal the field is cleared. InitializeResultHandlers later sees null
                // and builds a fresh cFileSystem if dataGridView5 has rows.
                fileSystem.Dispose();
                fileSystem = null;
                // Pumps pending window messages so UI updates queued during the scan are processed
                // before returning.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Logs scan failures with the exception message.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751992523), ex.Message);
            }
        }

        /// <summary>
        /// icnt is the running number of items found so far, and data holds one row's values in the
        /// column order of the bound DataTable.
        /// </summary>
        private void OnFileSystemItemFound(int icnt, object[] data)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the raising thread until the UI thread has re-run this method with
                // the same icnt and data.
                this.Invoke(new ItemsFoundCallback(OnFileSystemItemFound), icnt, data);
            }
            else
            {
                // Errors while adding the row or updating headings are logged rather than thrown
                // back to the scanner.
                try
                {
                    //'fill the tables
                    if (tabResults.SelectedIndex != 4)
                       tabResults.SelectedIndex = 4;
                    // The row is added only when dataGridView5 has a DataTable as its source. When
                    // it doesn't, the row is dropped, but the heading and progress are still
                    // updated.
                    DataTable table = (DataTable)dataGridView5.DataSource;
                    if ((table != null))
                        table.Rows.Add(data);
                    E2pGZkjr0B4();
                    // The results button heading is reformatted with the running count each time
                    // an item is found.
                    btnFileSystemResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(188250615 + -337073321) ^ -148699934)), icnt);
                    ItemFoundProgressSub(icnt);

                    try
                    {
                        // Convert.ToInt32 throws unless the heading is a plain integer, and the
                        // empty catch swallows that. The indicator is hidden only when the heading
                        // parses to exactly 1, that is, at the first item.
                        if (Convert.ToInt32(btnFileSystemResult.SubHeading) == 1)
                        {
                            ShowHideImage(fileSystemResultIndicator, false);
                        }
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    // Logs failures while handling a found item.
                    logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1219968201 - 531767198) ^ -1751992523), ex.Message);
                }
            }
        }

        /// <summary>
        /// Raised for scan progress. This handler counts events, throttles UI refreshes, updates
        /// the file label and progress bar, and passes on a stop request.
        /// </summary>
        private void OnFileSystemScanProgress(object sender, cProgressEventArg e)
        {
            try
            {
                // CustomStatus is lower-cased before the substring test. A null status would throw
                // here, and the catch would skip the rest of this event's updates.
                if (e.CustomStatus.ToLower().Contains(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1301399820 >> 3 ^ 162934223)))
                {
                    // Only matching events are counted. On every 100th, messages are pumped and
                    // the counter resets, so 250 matching events pump twice, at 100 and 200.
                    m_RefreshCounter = m_RefreshCounter + 1;
                    if ((m_RefreshCounter % 100) == 0)
                    {
                        // Refresh The UI
                        Application.DoEvents();
                        m_RefreshCounter = 0;
                    }
                }

                // m_FileCounter counts every event and is never reset here. With an interval of
                // 50, the label changes at events 50, 100 and 150. A zero interval would make %
                // throw.
                m_FileCounter = m_FileCounter + 1;
                if ((m_FileCounter % m_PathDisplayInterval) == 0)
                {
                    // The label is given the event's path combined with its file name, through the
                    // utility setter using the property name passed.
                    utility.SetControlPropertyValue(lblCurrentFile, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1118856450), Path.Combine(e.Path, Convert.ToString(e.FileName)));
                }

                // Each event writes both MaxLimit and Progress to the progress bar, cast to int.
                utility.SetControlPropertyValue(pbScanProgress, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1909992297 ^ -1910253943), (int)e.MaxLimit);
                utility.SetControlPropertyValue(pbScanProgress, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(654532069 >> 4 ^ 40922834), (int)e.Progress);

                // The stop flag is checked only when an event arrives, so the sending cFileSystem
                // stops after its next progress report, not at once.
                if (m_StopScan)
                {
                 cFileSystem xtra = (cFileSystem)sender;
                    xtra.Stop = true;
                }

            }
            catch (Exception ex)
            {
                // Logs progress-handling failures; the scan itself continues.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1191046042), ex.Message);
            }
        }


        /// <summary>
        /// Re-invokes itself on the UI thread when needed. The balloon tooltip appears after 100
        /// ms, stays for 5000 ms, reshows after 500 ms, and shows even when the form is inactive.
        /// </summary>
        public void setClearShredToolTip()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(setClearShredToolTip));
            }
            else
            {
                ttClearShred.AutoPopDelay = 5000;
                ttClearShred.InitialDelay = 100;
                ttClearShred.ReshowDelay = 500;
                ttClearShred.IsBalloon = true;
                ttClearShred.ShowAlways = true;

                string CSMode = Convert.ToString(rbClearShred.Text);
                string csrToolTipText = string.Empty;
                // rbClearShred's text is compared, ignoring case, with a localized resource
                // string. A match picks the first tooltip text; anything else picks the second.
                csrToolTipText = (CSMode.Equals(cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(210146271 + -1038393200) ^ -828133619)), StringComparison.OrdinalIgnoreCase) ? cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1942031073 ^ -1942180193)) : cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(917828700 ^ 917946930)));
                ttClearShred.SetToolTip(rbClearShred, csrToolTipText);
            }
        }


        /// <summary>
        /// This function will display all the data grid table
        /// </summary>
        public void LoadData()
        {
            try
            {
                // The total is rebuilt from zero by adding each grid's RowCount right after its
                // table is bound, so a repeat call does not double-count.
                m_TotalItemCount = 0;


                //IE
                utility.SetControlPropertyValue(dataGridView1, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1554577347 ^ -141230355 ^ 1422385984), oIETable);
                // RowCount is read straight after binding, so each heading and the total reflect
                // the freshly bound table.
                btnIEResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312774747)), dataGridView1.RowCount);
                m_TotalItemCount += dataGridView1.RowCount;

                //Firefox
                utility.SetControlPropertyValue(dataGridView2, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1838654964 ^ 1838395492), oFFTable);
                btnFirefoxResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1485880184 + 911366613) ^ -1897843487)), dataGridView2.RowCount);
                m_TotalItemCount += dataGridView2.RowCount;

                //Chrome
                utility.SetControlPropertyValue(dataGridView9, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(955206465 ^ 954949329), oChromeTable);
                btnChromeResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1337640119 - -1833067740) ^ 495288713)), dataGridView9.RowCount);
                // The Chrome label uses a format string directly instead of a localized resource.
                lblChromeCount.Text = string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1312652279 ^ 1312386655), dataGridView9.RowCount);
                m_TotalItemCount += dataGridView9.RowCount;

                utility.SetControlPropertyValue(dataGridView10, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546678566), oChromeCCTable);
                // The Chrome heading set just above is overwritten with both Chrome grids
                // combined. For example, 3 rows plus 2 rows formats it with 5.
                btnChromeResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813790643)), dataGridView9.RowCount + dataGridView10.RowCount);
                lblChromeCCCount.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163805558)), dataGridView10.RowCount);
                m_TotalItemCount += dataGridView10.RowCount;


                //Opera
                utility.SetControlPropertyValue(dataGridView7, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291778635), oOperaTable);
                btnOperaResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1301403935 - -1158032033) ^ -143232978)), dataGridView7.RowCount);
                lblOperaCount.Text = string.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060831446), dataGridView7.RowCount);

                m_TotalItemCount += dataGridView7.RowCount;


                //OperaCached

                utility.SetControlPropertyValue(dataGridView8, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1416824126), oOperaCCTable);
                // Same as Chrome: the Opera heading is replaced by the sum of dataGridView7 and
                // dataGridView8.
                btnOperaResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414138850)), dataGridView7.RowCount + dataGridView8.RowCount);
                lblOperaCCCount.Text = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830114938)), dataGridView8.RowCount);
                m_TotalItemCount += dataGridView8.RowCount;


                //Outlook
                utility.SetControlPropertyValue(dataGridView4, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-757797282 + 639079221) ^ -118975485), oMSTable);
                btnMSOutlookResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546542362)), dataGridView4.RowCount);
                m_TotalItemCount += dataGridView4.RowCount;


                //FileSystem
                utility.SetControlPropertyValue(dataGridView5, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-38344860 >> 6 ^ -864755), oFSTable);
                btnFileSystemResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75737397)), dataGridView5.RowCount);
                m_TotalItemCount += dataGridView5.RowCount;


                //Registry
                utility.SetControlPropertyValue(dataGridView6, cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-159559624 ^ 127583255 ^ -236748353), oRGTable);
                // dataGridView3 is neither bound nor counted here, but InitializeResultHandlers
                // still reads its row count.
                btnRegistryResult.SubHeading = string.Format(lang.cResourceManager.LoadString(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1987015611)), dataGridView6.RowCount);


                m_TotalItemCount += dataGridView6.RowCount;


                // This must follow the binding above, because the handlers are created based on
                // each grid's RowCount.
                InitializeResultHandlers();

                int dSelectedIndex = InitializeControl();

                // The scan log is saved before the progress panel is hidden and the results panel
                // is shown.
                SaveScanLog();
                pnlScanProgress.Visible = false;
                Scan_Result_btnGo.Visible = true;
                pnlScanResult.Visible = true;

                //This variable is used to see whether process is running or not
                YrEGMpYhS8j = false;
                // The local running flag and the global one are cleared together once results are
                // loaded.
                cGlobal.bScanRunning = false;

                // Clearing the report path and name both locally and globally means no earlier
                // report is attached to these results.
                m_ReportPath = String.Empty;
                cGlobal.ScanReportPath = m_ReportPath;
                cGlobal.ScanReportName = String.Empty;
                cpScanResItemCount.Visible = true;
                lblScanStatus.Visible = false;

                // Localized texts are reapplied after the panels switch; the information checkbox
                // is then unchecked and messages are pumped.
                SetLanguageText();

                chkShowInformation.Checked = false;
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                // Logs load failures, which leaves the panels in whatever state they had reached.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-616432229 ^ -616175533), ex.Message);
            }
        }



        /// <summary>
        /// For each source, an object is created only when its field is null and its grid has rows.
        /// Existing objects are kept, and every new one gets cGlobal.oWhat2Search.
        /// </summary>
        private void InitializeResultHandlers()
        {
            try
            {
                //'IE
                if ((internetExplorer == null) && dataGridView1.RowCount > 0)
                {
                    internetExplorer = new cInternetExplorer();
                    internetExplorer.What2Search = cGlobal.oWhat2Search;
                }

                //'Firefox
                if ((fireFox == null) && dataGridView2.RowCount > 0)
                {
                    fireFox = new cFireFox();

                    // The Firefox language code is the lower-cased abbreviation from the current
                    // language settings. It is left unset when no current settings exist.
                    if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        String LangCode = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        fireFox.strLanguageCode = LangCode;
                    }

                    fireFox.What2Search = cGlobal.oWhat2Search;
                }

                //'Chrome
                if ((googleChrome == null) && (dataGridView9.RowCount > 0 | dataGridView10.RowCount > 0))
                {
                    googleChrome = new cGoogleChrome();

                    googleChrome.What2Search = cGlobal.oWhat2Search;
                }

                //'Opera
                if ((m_Opera == null) && (dataGridView7.RowCount > 0 | dataGridView8.RowCount > 0))
                {
                    m_Opera = new ElreTia.cOpera();
                    m_Opera.What2Search = cGlobal.oWhat2Search;
                }

                // A major OS version below 6 (Windows XP and earlier) uses cOutlookExpress;
                // otherwise cWindowsMail. Both depend on dataGridView3.
                if (Environment.OSVersion.Version.Major < 6)
                {
                    //For XP SP3
                    if ((outlookExpress == null) && dataGridView3.RowCount > 0)
                    {
                        outlookExpress = new cOutlookExpress();
                        outlookExpress.What2Search = cGlobal.oWhat2Search;
                    }
                }
                else
                {
                    //windows mail
                    if ((windowsMail == null) && dataGridView3.RowCount > 0)
                    {
                        windowsMail = new cWindowsMail();
                        windowsMail.What2Search = cGlobal.oWhat2Search;
                    }
                }

                //'outlook 
                if ((outlook == null) && dataGridView4.RowCount > 0)
                {
                    outlook = new cOutlook();
                    outlook.What2Search = cGlobal.oWhat2Search;
                }

                //'file system
                if ((fileSystem == null) && dataGridView5.RowCount > 0)
                {
                    fileSystem = new cFileSystem();
                    fileSystem.What2Search = cGlobal.oWhat2Search;
                }

                //'registry
                if ((registry == null) && dataGridView6.RowCount > 0)
                {
                    registry = new cRegistry();
                    registry.What2Search = cGlobal.oWhat2Search;
                }

            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-854932576 << 6 ^ 1119157728), ex.Message);
            }
        }

        /// <summary>
        /// Ten rows or fewer show the no-items view; eleven or more show the results. Either way
        /// the call runs through UIThread.
        /// </summary>
        private void UpdateIEResultView()
        {
            try
            {
                if (dataGridView1.Rows.Count <= 10)
                {
                    this.UIThread(delegate
                    {
                        ShowIENoItems();
                    });
                }
                else
                {
                    this.UIThread(delegate
                    {
                        ShowIEResults();
                    });
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1712810542 ^ -1712553000), ex.Message);
            }
        }

        /// <summary>
        /// Applies the same ten-row threshold and the same two display calls, using dataGridView2's
        /// row count.
        /// </summary>
        private void UpdateFirefoxResultView()
        {
            try
            {
                if (dataGridView2.Rows.Count <= 10)
                {
                    this.UIThread(delegate
                    {
                        ShowIENoItems();
                    });
                }
                else
                {
                    this.UIThread(delegate
                    {
                        ShowIEResults();
                    });
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276485784), ex.Message);
            }
        }

        /// <summary>
        /// Applies the same ten-row threshold and display calls, using dataGridView9's row count
        /// only.
        /// </summary>
        private void UpdateChromeResultView()
        {
            try
            {
                if (dataGridView9.Rows.Count <= 10)
                {
                    this.UIThread(delegate
                    {
                        ShowIENoItems();
                    });
                }
                else
                {
                    this.UIThread(delegate
                    {
                        ShowIEResults();
                    });
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1986875927)) ^ -1986610249), ex.Message);
            }
        }

    }
}
