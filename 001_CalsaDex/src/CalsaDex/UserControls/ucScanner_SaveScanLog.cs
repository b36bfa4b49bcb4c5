/*
 * Saves the results of a scan from the control's result grids into the local SQLite database and
 * reads them back. SaveScanLog is the main path. When logging is off it hands off to
 * insertNewLogs, which only stores each grid's table. Otherwise it reads the summary table's last
 * IDs, prunes logs once a limit is reached, stores each grid under its own log name and type
 * number, and then inserts a summary row. StoreScanResultTable and the two Load methods are a
 * pair: tables are serialized with cGlobal.sVaultPassword, saved as bytes keyed by a grid type
 * number, and deserialized on the way back with the same password. Each method catches exceptions
 * around its work and writes the message to logger instead of rethrowing.
 */
namespace CalsaDex.UserControls
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Security;
    using System.Data;
    using ElreTia;
    using System.Data.SQLite;
    using Newtonsoft.Json;
    using System.Data.Common;
    using System.Runtime.Serialization.Json;

    public partial class ucScanner : UserControl
    {
        #region Log

        /// <summary>
        /// Writes one scan's worth of logs. The order of steps is: read the summary IDs, close the
        /// connection, prune if needed, store each grid, count the rows again, reopen the
        /// connection and insert the summary row. Everything from the database work onward runs
        /// inside one try block, so an exception at any step skips all steps after it.
        /// </summary>
        private void SaveScanLog()
        {
            // Runs before every check, so it runs even when the method returns without saving
            // anything.
            InitControl();

            // With log creation unchecked, only the serialized result tables are written.
            // StoreLog, the pruning step and the summary row are skipped, and the stopwatch is not
            // stopped.
            if (cGlobal.MainForm.m_IsLog_CreateLogChecked == false)
            {
                insertNewLogs();
                return;
            }

            if (cGlobal.MainForm.m_IsLog_CreateLogChecked == false)
            {
                insertNewLogs();
                return;
            }

            int nTotalItemCount;

            // Sums the rows in all ten grids. For example, 3 rows in dataGridView1, 2 in
            // dataGridView7 and none elsewhere give 5. A total of zero returns before the
            // stopwatch is stopped and before the database is touched.
            nTotalItemCount = this.dataGridView1.Rows.Count +
                this.dataGridView2.Rows.Count +
                this.dataGridView3.Rows.Count +
                this.dataGridView4.Rows.Count +
                this.dataGridView5.Rows.Count +
                this.dataGridView6.Rows.Count +
                this.dataGridView9.RowCount +
                this.dataGridView10.RowCount +
                this.dataGridView7.RowCount +
                this.dataGridView8.RowCount;

            if (nTotalItemCount <= 0)
                return;

            // Log names for each grid, fetched once and reused so that the DeleteLog pruning and
            // the StoreLog calls use the same names. The two _PATH names are passed to StoreLog
            // but do not appear in the DeleteLog list below.
            String sLastLOCAL_SUMMARY = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1569664117 >> 6 ^ 24511527);
            String sLastLOCAL_PERSONAL_INFORMATION = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~2060574589 ^ -2060554266);
            String sLastLOCAL_PERSONAL_EMAIL = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(399719476 >> 5 ^ 12506717);
            String sLastLOCAL_PERSONAL_CREDIT_CARD = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1993276312 ^ 1993255912);
            String sLastLOCAL_PERSONAL_ATTACHMENT = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414035254);
            String sLastLOCAL_PERSONAL_SCREENSHOT = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2121744118 ^ 2121756572);
            String sLastLOCAL_PERSONAL_EXCLUSIONS = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-701457607 ^ -701445587);
            String sLastLocalTable = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(957350187 ^ 957375275);
            String sLastLOCAL_PERSONAL_CLEANUP = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925529043);
            String sLastLOCAL_PERSONAL_EMAIL_PATH = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(2110721050 ^ -699931832 ^ -1417102602);
            String sLastLocalOther = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75862073);
            String sLastLOCAL_PERSONAL_ENCRYPTED = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(1612843881 - -396432345) ^ 2009286666);
            String sLastLOCAL_PERSONAL_INFORMATION_PATH = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1204823600);

            // Stopped only on this path. Hours, Minutes and Seconds are TimeSpan components, so 1h
            // 2m 3s passes 1, 2 and 3. A run of 25 hours passes Hours as 1, because the day
            // component is not given to the format.
            this.stopwatch.Stop();
            TimeSpan ts = stopwatch.Elapsed;

            // Format the TimeSpan value.
            String elapsedTime = String.Format(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1813913119 ^ -1813644973),
                ts.Hours, ts.Minutes, ts.Seconds);

            try
            {
                // This cData is opened here, closed at CloseDatabase before the pruning and
                // per-grid stores, and reopened for the final summary insert.
                ElreTia.cData oData = new ElreTia.cData();
                ElreTia.cTableFieldList ofTableFields;
                ElreTia.cTableField ofTableField;

                // Creates the database file on first use so the table checks and OpenDatabase that
                // follow have something to work on.
                if (!oData.IsDatabaseExists())
                    oData.CreateDatabase();

                oData.OpenDatabase();

                // On the first save the summary table does not exist yet, so it is created with
                // four named, typed fields before any read.
                if (!oData.IsTableExists(sLastLOCAL_SUMMARY))
                {
                    ofTableFields = new ElreTia.cTableFieldList();

                    ofTableField = new ElreTia.cTableField();
                    ofTableField.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(1204842984)) ^ -1204832544);
                    ofTableField.Type = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-2119952576 - 1272256115) ^ 902502419);
                    ofTableFields.FieldList.Add(ofTableField);

                    ofTableField = new ElreTia.cTableField();
                    ofTableField.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-1444905710 - -316521794) ^ -1128397998);
                    ofTableField.Type = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291777839);
                    ofTableFields.FieldList.Add(ofTableField);

                    ofTableField = new ElreTia.cTableField();
                    ofTableField.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1830253642 ^ -1830243692);
                    ofTableField.Type = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-1929702896 ^ 1929442609);
                    ofTableFields.FieldList.Add(ofTableField);

                    ofTableField = new ElreTia.cTableField();
                    ofTableField.Name = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-565063451 ^ -565057069);
                    ofTableField.Type = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(75597977 ^ 75862125);
                    ofTableFields.FieldList.Add(ofTableField);

                    oData.CreateTable(sLastLOCAL_SUMMARY, ofTableFields);
                }

                // Checked again so that a failed CreateTable skips the whole save instead of
                // querying a missing table.
                if (oData.IsTableExists(sLastLOCAL_SUMMARY))
                {
                    // Defaults for an empty or missing result: the first save uses insert ID 1,
                    // and maxID 0 stays below the limit, so nothing is pruned.
                    int nSummary_insertID, nSummary_Counter;
                    int nSummary_maxID;
                    nSummary_Counter = 1;
                    nSummary_insertID = 1;
                    nSummary_maxID = 0;

                    // Pruning limit compared against nSummary_maxID. It is fixed at 10 here.
                    int nSummary_max_save_counter = 10;

                    // Reads one row from the summary table. Column 0 plus one becomes the new
                    // insert ID, column 1 is the counter handed to every DeleteLog call, and
                    // column 2 is compared with the pruning limit.
                    oData.oSQLitecommand.CommandText =
                    cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276489640) + sLastLOCAL_SUMMARY;

                    System.Data.SQLite.SQLiteDataAdapter oResultAdpt =
                        new System.Data.SQLite.SQLiteDataAdapter(oData.oSQLitecommand);
                    DataTable oResultTable = new DataTable();
                    oResultAdpt.Fill(oResultTable);

                    if (oResultTable.Rows.Count > 0)
                    {
                        DataRow row = oResultTable.Rows[0];

                        // A column that comes back null or DBNull leaves its default in place, so
                        // a summary table with no usable values still yields insert ID 1.
                        if (row.ItemArray[0] != null && !(row.ItemArray[0] is DBNull))
                        {
                            // For example, a stored value of 41 gives this save the insert ID 42,
                            // which StoreLog uses for every grid and the summary insert uses for
                            // its row.
                            nSummary_insertID = Convert.ToInt32(row.ItemArray[0]) + 1;
                        }

                        if (row.ItemArray[1] != null && !(row.ItemArray[1] is DBNull))
                        {
                            nSummary_Counter = Convert.ToInt32(row.ItemArray[1]) + 0;
                        }

                        if (row.ItemArray[2] != null && !(row.ItemArray[2] is DBNull))
                        {
                            nSummary_maxID = Convert.ToInt32(row.ItemArray[2]) + 0;
                        }

                    }

                    // The adapter and table are released and the connection closed before the
                    // per-grid work. StoreScanResultTable opens its own cData for each call, and
                    // OpenDatabase near the end reopens this one for the summary row.
                    oResultAdpt.Dispose();
                    oResultAdpt = null;
                    oResultTable.Rows.Clear();
                    oResultTable.Dispose();
                    oResultTable = null;
                    oData.CloseDatabase();


                    // With maxID 10 and limit 10 the condition holds, so eleven DeleteLog calls
                    // run, one per log name, each with nSummary_Counter. With maxID 9 nothing is
                    // deleted.
                    if (nSummary_maxID >= nSummary_max_save_counter)
                    {
                        bool bDeletedResult;

                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_INFORMATION, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_EMAIL, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_CREDIT_CARD, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_ATTACHMENT, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_SCREENSHOT, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_EXCLUSIONS, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLocalTable, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_CLEANUP, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_SUMMARY, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLocalOther, nSummary_Counter);
                        bDeletedResult = ElreTia.cGlobal.DeleteLog(sLastLOCAL_PERSONAL_ENCRYPTED, nSummary_Counter);
                    }

                    // Each grid whose DataSource is set is written under the same insert ID. Grids
                    // 1 to 6 map to types 0 to 5, grid 9 to type 7, grid 10 to 8, grid 7 to 9 and
                    // grid 8 to 10. No grid maps to type 6 here. The cast requires a DataTable.
                    // Any other DataSource throws InvalidCastException, which lands in the catch
                    // below and skips the grids after it.
                    if (dataGridView1 != null)
                    {
                        if (this.dataGridView1.DataSource != null)
                        {
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_INFORMATION, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView1.DataSource);

                            // StoreScanCleanLog is called for only four grids: 1, 2, 9 and 7, with
                            // types 0, 1, 7 and 9. The other grids get StoreLog and
                            // StoreScanResultTable only.
                            StoreScanCleanLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1056174645 ^ -1056435099), 0, (System.Data.DataTable)dataGridView1.DataSource);
                            StoreScanResultTable(0, (System.Data.DataTable)dataGridView1.DataSource);
                        }
                    }//INFORMATION

                    if (dataGridView2 != null)
                    {
                        if (this.dataGridView2.DataSource != null)
                        {
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_EMAIL, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView2.DataSource);

                            StoreScanCleanLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-2126566356 ^ 2126826109), 1, (System.Data.DataTable)dataGridView2.DataSource);
                            StoreScanResultTable(1, (System.Data.DataTable)dataGridView2.DataSource);
                        }
                    }//EMAIL

                    if (dataGridView3 != null)
                    {
                        if (this.dataGridView3.DataSource != null)
                        {
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_CREDIT_CARD, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView3.DataSource);
                            // The credit card grid gets no StoreScanCleanLog call, only the log
                            // entry and the serialized result table for type 2.
                            StoreScanResultTable(2, (System.Data.DataTable)dataGridView3.DataSource);
                        }
                    }//CREDIT CARD

                    if (dataGridView4 != null)
                    {
                        if (this.dataGridView4.DataSource != null)
                        {
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_ATTACHMENT, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView4.DataSource);
                            StoreScanResultTable(3, (System.Data.DataTable)dataGridView4.DataSource);
                        }
                    }//Attachment

                    if (dataGridView5 != null)
                    {
                        if (this.dataGridView5.DataSource != null)
                        {
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_SCREENSHOT, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView5.DataSource);
                            StoreScanResultTable(4, (System.Data.DataTable)dataGridView5.DataSource);
                        }
                    }//ScreenShot

                    if (dataGridView6 != null)
                    {
                        if (this.dataGridView6.DataSource != null)
                        {
                            // dataGridView6 uses the exclusions log name and result type 5.
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_EXCLUSIONS, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView6.DataSource);
                            StoreScanResultTable(5, (System.Data.DataTable)dataGridView6.DataSource);
                        }
                    }

                    // Type 7 comes from the ninth grid, and the index jumps from 5 to 7, so
                    // results stored under type 6 are not overwritten by this method.
                    if (dataGridView9 != null)
                    {
                        if (this.dataGridView9.DataSource != null)
                        {
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_CLEANUP, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView9.DataSource);
                            StoreScanCleanLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163922668), 7, (System.Data.DataTable)dataGridView9.DataSource);
                            StoreScanResultTable(7, (System.Data.DataTable)dataGridView9.DataSource);
                        }
                    }

                    if (dataGridView10 != null)
                    {
                        if (this.dataGridView10.DataSource != null)
                        {
                            // Stored under the email path log name with type 8. That name is not
                            // among the names pruned above.
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_EMAIL_PATH, 
                                nSummary_insertID, (System.Data.DataTable)dataGridView10.DataSource);

                            StoreScanResultTable(8, (System.Data.DataTable)dataGridView10.DataSource);
                        }
                    }

                    if (dataGridView7 != null)
                    {
                        if (this.dataGridView7.DataSource != null)
                        {
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_ENCRYPTED, 
                                nSummary_insertID, (System.Data.DataTable)dataGridView7.DataSource);
                            StoreScanCleanLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017614442), 9, (System.Data.DataTable)dataGridView7.DataSource);
                            StoreScanResultTable(9, (System.Data.DataTable)dataGridView7.DataSource);
                        }
                    }


                    if (dataGridView8 != null)
                    {
                        if (this.dataGridView8.DataSource != null)
                        {
                            // The last grid stored, type 10, under the information path log name,
                            // which is also absent from the pruning list.
                            ElreTia.cGlobal.StoreLog(sLastLOCAL_PERSONAL_INFORMATION_PATH, nSummary_insertID, 
                                (System.Data.DataTable)dataGridView8.DataSource);

                            StoreScanResultTable(10, (System.Data.DataTable)dataGridView8.DataSource);
                        }
                    }


                    // Rows are counted again after every store has run. The summary row records
                    // the totals at this point rather than the earlier count used for the empty
                    // check.
                    nTotalItemCount = this.dataGridView1.Rows.Count +
                        this.dataGridView2.Rows.Count +
                        this.dataGridView3.Rows.Count +
                        this.dataGridView4.Rows.Count +
                        this.dataGridView5.Rows.Count +
                        this.dataGridView6.Rows.Count +
                        this.dataGridView9.RowCount +
                        this.dataGridView10.RowCount +
                        this.dataGridView7.RowCount +
                        this.dataGridView8.RowCount;

                    // Reopens the connection closed after the ID query, so that the summary insert
                    // can run on oSQLitecommand.
                    oData.OpenDatabase();

                    // The summary command is built by joining the summary table name, the new
                    // insert ID, dtScanDateTime, the total item count and the formatted elapsed
                    // time. Convert.ToString on the date uses the current culture's format.
                    oData.oSQLitecommand.CommandText = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(198953907 ^ 199217785) +
                        sLastLOCAL_SUMMARY
                        + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653504864) +
                        Convert.ToString(nSummary_insertID) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(294737121 ^ 294730721) +
                        Convert.ToString(dtScanDateTime) + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-220746479 ^ -220919651) +
                        nTotalItemCount +
                        cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~1539932433 ^ -1540200684) +
                        elapsedTime + cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1964317727 ^ 1964340061);
                    // The summary row is written last, so a failure in any grid store leaves no
                    // summary row for this insert ID.
                    oData.oSQLitecommand.ExecuteNonQuery();

                }
            }
            catch (Exception exc_NewAccount)
            {
                // Any failure from the ID query through the summary insert ends up here. Only the
                // message is logged, and the method returns normally.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-925508573 ^ -925776345), exc_NewAccount.Message);
            }
        }

        /// <summary>
        /// The path used when log creation is off. It applies the same grid-to-type mapping as
        /// SaveScanLog (grids 1 to 6 as types 0 to 5, then 9, 10, 7 and 8 as types 7 to 10) but
        /// only calls StoreScanResultTable. No StoreLog, pruning or summary row is involved. One
        /// try block covers all grids, so an exception from one grid skips the grids after it. A
        /// false result from StoreScanResultTable does not stop the others.
        /// </summary>
        public void insertNewLogs()
        {
            try
            {
                if (dataGridView1 != null)
                {
                    if (this.dataGridView1.DataSource != null)
                    {
                        this.StoreScanResultTable(0, (System.Data.DataTable)dataGridView1.DataSource);
                    }
                }

                if (dataGridView2 != null)
                {
                    if (this.dataGridView2.DataSource != null)
                    {
                        this.StoreScanResultTable(1, (System.Data.DataTable)dataGridView2.DataSource);
                    }
                }

                if (dataGridView3 != null)
                {
                    if (this.dataGridView3.DataSource != null)
                    {
                        this.StoreScanResultTable(2, (System.Data.DataTable)dataGridView3.DataSource);
                    }
                }

                if (dataGridView4 != null)
                {
                    if (this.dataGridView4.DataSource != null)
                    {
                        this.StoreScanResultTable(3, (System.Data.DataTable)dataGridView4.DataSource);
                    }
                }

                if (dataGridView5 != null)
                {
                    if (this.dataGridView5.DataSource != null)
                    {
                        this.StoreScanResultTable(4, (System.Data.DataTable)dataGridView5.DataSource);
                    }
                }

                if (dataGridView6 != null)
                {
                    if (this.dataGridView6.DataSource != null)
                    {
                        this.StoreScanResultTable(5, (System.Data.DataTable)dataGridView6.DataSource);
                    }
                }

                if (dataGridView9 != null)
                {
                    if (this.dataGridView9.DataSource != null)
                    {
                        this.StoreScanResultTable(7, (System.Data.DataTable)dataGridView9.DataSource);
                    }
                }

                if (dataGridView10 != null)
                {
                    if (this.dataGridView10.DataSource != null)
                    {
                        this.StoreScanResultTable(8, (System.Data.DataTable)dataGridView10.DataSource);
                    }
                }

                if (dataGridView7 != null)
                {
                    if (this.dataGridView7.DataSource != null)
                    {
                        this.StoreScanResultTable(9, (System.Data.DataTable)dataGridView7.DataSource);
                    }
                }

                if (dataGridView8 != null)
                {
                    if (this.dataGridView8.DataSource != null)
                    {
                        this.StoreScanResultTable(10, (System.Data.DataTable)dataGridView8.DataSource);
                    }
                }
            }
            catch (Exception exc_NewAccount)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-549009375 ^ 549268928), exc_NewAccount.Message);
            }

        }

        /// <summary>
        /// Reads back the table saved by StoreScanResultTable for type nType. It returns null when
        /// the database or table is missing, when OpenDatabase fails, when no row matches, or when
        /// an exception occurs. If the query returns several rows, each is deserialized in turn and
        /// the table from the last one is returned.
        /// </summary>
        public DataTable LoadScanResultTable(int nType)
        {
            DataTable oDataTable = null;
            ElreTia.cData oData = new ElreTia.cData();

            try
            {
                if (oData.IsDatabaseExists())
                {
                    if (!oData.OpenDatabase())
                        return null;

                    // A missing table is treated as nothing saved yet and gives null without
                    // running the query.
                    if (oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2002478019 ^ -2002399555)))
                    {
                        // The type number is appended to the query text, so nType selects which
                        // grid's stored table is read.
                        oData.oSQLitecommand.CommandText = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-554371741 - 1098864669) ^ -1653288992) + nType;
                        SQLiteDataReader oSQLReader = oData.oSQLitecommand.ExecuteReader();
                        while (oSQLReader.Read())
                        {
                            // Turns the current reader row into a MemoryStream through
                            // CompressToMemoryStream for the deserializer.
                            MemoryStream SerializationStream = this.CompressToMemoryStream(oSQLReader);

                            ElreTia.cDeserialize cDes = new ElreTia.cDeserialize();
                            // Uses the same password that StoreScanResultTable gives cSerialize.
                            // The table only comes back if the password matches the one used when
                            // it was saved.
                            cDes.Password = ElreTia.cGlobal.sVaultPassword;

                            oDataTable = cDes.DeserializeTable(SerializationStream);

                            cDes = null;
                        }
                    }
                }
            }
            catch (Exception exc_NewAccount)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-163666758 ^ -163580000), exc_NewAccount.Message);
            }
            finally
            {
                // The connection is closed and oData disposed only when it is still open. This
                // covers both the normal return and the caught-exception case.
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.Dispose();
                        oData = null;
                    }
                }
            }

            return oDataTable;
        }

        /// <summary>
        /// Same flow as LoadScanResultTable, but it checks its own table name and runs its own
        /// query with nType appended. It has the same null results, last-row-wins behavior and
        /// cleanup.
        /// </summary>
        public DataTable LoadScanResultTable_ScanAndClean(int nType)
        {
            DataTable oDataTable = null;
            ElreTia.cData oData = new ElreTia.cData();

            try
            {
                if (oData.IsDatabaseExists())
                {
                    if (!oData.OpenDatabase())
                        return null;

                    if (oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1190788766 ^ 1191044318)))
                    {
                        // nType is appended to this method's own query text. What it selects from
                        // is given by the string above, not by LoadScanResultTable's query.
                        oData.oSQLitecommand.CommandText = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(78445278)) ^ -78176432) + nType;
                        SQLiteDataReader oSQLReader = oData.oSQLitecommand.ExecuteReader();
                        while (oSQLReader.Read())
                        {
                            MemoryStream SerializationStream = this.CompressToMemoryStream(oSQLReader);

                            ElreTia.cDeserialize cDes = new ElreTia.cDeserialize();
                            cDes.Password = ElreTia.cGlobal.sVaultPassword;

                            // Each row read replaces oDataTable, so only the final row's table is
                            // returned.
                            oDataTable = cDes.DeserializeTable(SerializationStream);

                            cDes = null;
                        }
                    }
                }
            }
            catch (Exception exc_NewAccount)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~-213651550 ^ 213730119), exc_NewAccount.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.Dispose();
                        oData = null;
                    }
                }
            }

            return oDataTable;
        }

        /// <summary>
        /// Serializes dtData with the vault password and writes the bytes for nGridType. It creates
        /// the database and the result table if needed, then runs two commands: the first built
        /// from nGridType alone, the second from nGridType with the serialized bytes bound as a
        /// parameter. It returns true only after both commands run, and false if the database
        /// cannot be created or opened, the table is still missing, or an exception is caught.
        /// </summary>
        private bool StoreScanResultTable(int nGridType, DataTable dtData)
        {
            bool bResult = false;
            ElreTia.cData oData = new ElreTia.cData();

            try
            {
                ElreTia.cSerialize cSer = new ElreTia.cSerialize();
                cSer.Password = ElreTia.cGlobal.sVaultPassword;
                // Serialization happens before any database work, so a table that fails to
                // serialize throws before a connection is opened.
                MemoryStream SerializationStream = cSer.SerializeTable(dtData);
                cSer = null;

                // Creates the database on first use so OpenDatabase below has a file to open.
                if (!oData.IsDatabaseExists())
                    oData.CreateDatabase();

                // Checked again after CreateDatabase. If the file still does not exist, the method
                // returns false without touching a connection.
                if (oData.IsDatabaseExists())
                {
                    if (!oData.OpenDatabase())
                        return false;

                    // On first use the result table is created by a fixed command text before
                    // anything is written to it.
                    if (!oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1017350596 ^ 1017305924)))
                    {
                        oData.oSQLitecommand.CommandText = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-364872302 ^ -364615840);
                        oData.oSQLitecommand.ExecuteNonQuery();
                    }

                    // Rechecked after the create command so a failed creation returns false
                    // instead of running the writes.
                    if (oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1516982424 ^ 505195726 ^ -1148628698)))
                    {
                        // The first command uses only the grid type number appended to its text
                        // and runs before the write that carries the data.
                        oData.oSQLitecommand.CommandText = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1291513819 ^ 1291777141) + nGridType;
                        oData.oSQLitecommand.ExecuteNonQuery();

                        oData.oSQLitecommand.CommandText = cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(~710865720 ^ -710602557) + nGridType +
                            cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1546213016 >> 6 ^ -24426791);

                        // The serialized bytes are bound as a named parameter rather than joined
                        // into the command text, so binary content goes in as-is.
                        oData.oSQLitecommand.Parameters.AddWithValue(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(unchecked(-(546419382)) ^ -546680366), 
                            SerializationStream.ToArray());

                        oData.oSQLitecommand.ExecuteNonQuery();

                        // Reached only after both commands run without an exception.
                        bResult = true;
                    }
                }
            }
            catch (Exception exc_NewAccount)
            {
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977666638), exc_NewAccount.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.Dispose();
                        oData = null;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Clears the current scan state in memory and then runs a fixed command on the result
        /// table. The counters and the two cGlobal fields are reset, Delete_LastScanSummary is
        /// called and the grids are cleared. These steps happen even if the database is missing, so
        /// the on-screen state is reset either way. It returns true only when the database opens,
        /// the table exists and the command runs.
        /// </summary>
        public bool DeleteLastScanResults()
        {
            bool bResult = false;
            ElreTia.cData oData = new ElreTia.cData();

            try
            {
                // All item counters return to zero first, so any display read after this call
                // shows an empty scan.
                m_TotalItemCount = 0;
                m_DeletedItemCount = m_RedactedItemCount = m_EncryptedItemCount = m_ExclusionItemCount = 0;

                Delete_LastScanSummary();

                // These two cGlobal fields are set to zero along with the counters before the
                // grids are cleared.
                cGlobal.pLXGQSO9T7O = 0;
                cGlobal.emyGQ1NHONf = 0;
                this.clearAllDataGrids(false);

                // With no database file there is nothing to delete, and the method returns false
                // after the in-memory reset.
                if (oData.IsDatabaseExists())
                {
                    if (!oData.OpenDatabase())
                        return false;

                    // The command runs only when this table exists. A missing table leaves bResult
                    // false.
                    if (oData.IsTableExists(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1414015566 ^ -1414101198)))
                    {
                        oData.oSQLitecommand.CommandText =
                            cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1509369002 << 1 ^ 1276488306);
                        oData.oSQLitecommand.ExecuteNonQuery();
                        bResult = true;
                    }
                }
            }
            catch (Exception exc_NewAccount)
            {
                // Only the message is logged. Any reset that had already run before the exception
                // stays in effect.
                logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(1977929982 ^ 1977667042), exc_NewAccount.Message);
            }
            finally
            {
                if (oData.oSQLiteConnection != null)
                {
                    if (oData.oSQLiteConnection.State == ConnectionState.Open)
                    {
                        oData.oSQLiteConnection.Close();
                        oData.Dispose();
                        oData = null;
                    }
                }
            }

            return bResult;
        }
        #endregion Log

    }
}
