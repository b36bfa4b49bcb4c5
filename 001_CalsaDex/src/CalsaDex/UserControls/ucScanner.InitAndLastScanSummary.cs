using System;
using ElreTia;

namespace CalsaDex.UserControls
{
    /// <summary>
    /// This class contains the scan result handling methods.
    /// </summary>
    public partial class ucScanner : System.Windows.Forms.UserControl
    {
        #region Private methods

        /// <summary>
        /// This method initialize the control control
        /// </summary>
        private int InitializeControl()
        {
            //--------------------------------------------------------------
            // To detect control has result for any prog
            //--------------------------------------------------------------
            int iEnableScanResult = 0;                   
            int iTabSelect = -1;
            //--------------------------------------------------------------
            try
            {
                // To detect the values
                if (dataGridView1.Rows.Count > 0)
                {
                    iEnableScanResult = dataGridView1.Rows.Count;
                    iTabSelect = 0;
                }

                if (dataGridView2.Rows.Count > 0)
                {
                    if (dataGridView2.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = dataGridView2.Rows.Count;
                        iTabSelect = 1;
                    }
                }

                // ------------------------------------------------ Chrome Result
 
                if (dataGridView9.Rows.Count > 0 || dataGridView10.RowCount > 0)
                {
                    if (dataGridView9.Rows.Count > iEnableScanResult || dataGridView10.RowCount > iEnableScanResult)
                     {
                        iEnableScanResult = dataGridView9.Rows.Count + dataGridView10.RowCount;
                        iTabSelect = 7;

                        if (dataGridView9.RowCount == 0 && dataGridView10.RowCount > 0)
                        {
                            dataGridView10.Visible = true;
                            resultTabButton1.Checked = true;
                        }
                        else
                        {
                            dataGridView10.Visible = false;
                            resultTabButton3.Checked = true;
                        }
                     }
                }

                // ------------------------------------------------ Opera

                if (dataGridView7.Rows.Count > 0 || dataGridView8.RowCount > 0)
                {
                    if (dataGridView7.Rows.Count > iEnableScanResult || dataGridView8.RowCount > iEnableScanResult)
                    {
                        iEnableScanResult = dataGridView7.Rows.Count + dataGridView8.RowCount;
                        iTabSelect = 6;

                        if (dataGridView7.RowCount == 0 && dataGridView8.RowCount > 0)
                        {
                            dataGridView8.Visible = true;
                            resultTabButton2.Checked = true;
                        }
                        else
                        {
                            dataGridView8.Visible = false;
                            resultTabButton4.Checked = true;
                        }
                    }
                }

                if (dataGridView4.Rows.Count > 0)
                {
                    if (dataGridView4.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = dataGridView4.Rows.Count;
                        iTabSelect = 3;
                    }
                }

                if (dataGridView5.Rows.Count > 0)
                {
                    if (dataGridView5.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = dataGridView5.Rows.Count;
                        iTabSelect = 4;
                    }
                }
              
                if (dataGridView6.Rows.Count > 0)
                {
                    if (dataGridView6.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = dataGridView6.Rows.Count;
                        iTabSelect = 5;
                    }
                }

                // ------------------------------------------------ 
                if (iTabSelect == -1)
                {
                    System.Windows.Forms.Application.DoEvents();

                    Save_LastScanSummary();

                    YrEGMpYhS8j = false;
                    ElreTia.cGlobal.Ep4GQmw5jQL = string.Empty;

                    if (ElreTia.cGlobal.MainForm == null)
                    {
                        ElreTia.cGlobal.MainForm = new CalsaDex.frmMains();
                    }

                    if ((ElreTia.cGlobal.ag4GQKiTSFd == false) && (ElreTia.cGlobal.eVTGQo035M5 == false))
                    {
                        if (m_TotalItemCount <= 0)
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("str_BlankScanResult"), ElreTia.cGlobal.GetProductName(),
                                cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information,
                                (System.Windows.Forms.Form)ElreTia.cGlobal.MainForm);
                        }
                    }
                    
                    ElreTia.cGlobal.MainForm.ShowScreen(1, 1, 0);
                }
                else
                {
                    SetScanResultBtnPos(iTabSelect);
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("InitializeControl", ex.Message);
            }

            return iTabSelect;
        }

        #endregion

        #region Save Delete/Process Summary of Last Scan ---------------------------------

        /// <summary>
        /// this method is used to save the last scan summary
        /// </summary>
        public void Save_LastScanSummary()
        {
             ElreTia.cData DataObj = new ElreTia.cData();
            try
            {
                if (DataObj.IsDatabaseExists())
                {
                    if (DataObj.OpenDatabase())
                    {
                        if (!DataObj.IsTableExists(ElreTia.cGlobal.TABLE_LAST_SCAN_SUMMARY.ToString()))
                        {
                            string strCreateTable = "Create Table last_scan_summary (item_count INTEGER, del_item_count INTEGER, " +
                                "redact_item_count INTEGER, enc_item_count INTEGER, date_time TEXT, exc_item_count INTEGER)";
                            DataObj.oSQLitecommand.CommandText = strCreateTable; 
                            DataObj.oSQLitecommand.ExecuteNonQuery();
                        }

                        if (!DataObj.IsTableExists(ElreTia.cGlobal.Mjf4d5u8nS6.ToString()))
                        {
                            string strCreateTable = "Create Table last_scan_summary_path (id INTEGER, path TEXT, icon_type INTEGER)";
                            DataObj.oSQLitecommand.CommandText = strCreateTable;
                            DataObj.oSQLitecommand.ExecuteNonQuery();
                        }
                        {

                            string strInsert = "Insert Into last_scan_summary (item_count,del_item_count,redact_item_count,enc_item_count,date_time,exc_item_count)" +
                                                " Values (@item_count, @del_item_count, @redact_item_count, @enc_item_count, @date_time, @exc_item_count)";
                            DataObj.oSQLitecommand.CommandText = strInsert;
                            DataObj.oSQLitecommand.Parameters.Clear();
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@item_count", m_TotalItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@del_item_count", m_DeletedItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@redact_item_count", m_RedactedItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@enc_item_count", m_EncryptedItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@date_time", dtScanDateTime.ToString(ElreTia.cGlobal.dateDBFormat));
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@exc_item_count", m_ExclusionItemCount);
                            DataObj.oSQLitecommand.ExecuteNonQuery();
                            DataObj.oSQLitecommand.Parameters.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Save_LastScanSummary", ex.Message);
            }
            finally
            {
                if (DataObj != null)
                {
                    if (DataObj.oSQLiteConnection != null)
                    {
                        if (DataObj.oSQLiteConnection.State == System.Data.ConnectionState.Open)
                        {
                            DataObj.oSQLiteConnection.Close();
                        }
                    }
                    DataObj.Dispose();
                    DataObj = null;
                }
            }
        }

        /// <summary>
        /// this method is used to delete the last scan summary
        /// </summary>
        public void Delete_LastScanSummary()
        {
            ElreTia.cData DataObj = new ElreTia.cData();

            try
            {
                if (DataObj.IsDatabaseExists())
                {
                    if (DataObj.OpenDatabase())
                    {
                        if (DataObj.IsTableExists(ElreTia.cGlobal.TABLE_LAST_SCAN_SUMMARY.ToString()))
                        {
                            string strDelete = "Delete From last_scan_summary";
                            DataObj.oSQLitecommand.CommandText = strDelete;
                            DataObj.oSQLitecommand.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("Delete_LastScanSummary", ex.Message);
            }
            finally
            {
                if (DataObj != null)
                {
                    if (DataObj.oSQLiteConnection != null)
                    {
                        if (DataObj.oSQLiteConnection.State == System.Data.ConnectionState.Open)
                        {
                            DataObj.oSQLiteConnection.Close();
                        }
                    }
                    DataObj.Dispose();
                    DataObj = null;
                }
            }            
        }

        /// <summary>
        /// this method is used to get last scan summary
        /// </summary>
        /// <param name="RedactedCount"></param>
        /// <param name="EncryptedCount"></param>
        internal static void Get_LastScanSummary(out int RedactedCount, out int EncryptedCount)
        {
            RedactedCount = 0;
            EncryptedCount = 0;

            ElreTia.cData DataObj = new ElreTia.cData();

            try
            {
                if (DataObj.IsDatabaseExists())
                {
                    if (DataObj.OpenDatabase())
                    {
                        if (DataObj.IsTableExists(ElreTia.cGlobal.TABLE_LAST_SCAN_SUMMARY.ToString()))
                        {
                            string strQuery = "Select del_item_count,item_count,redact_item_count,enc_item_count,date_time,exc_item_count From last_scan_summary";

                            DataObj.oSQLitecommand.CommandText = strQuery;
                            System.Data.SQLite.SQLiteDataReader DRObjScanResult = DataObj.oSQLitecommand.ExecuteReader();
                            {
                                while (DRObjScanResult.Read())
                                {
                                    RedactedCount = Convert.ToInt32(DRObjScanResult[2]);
                                    EncryptedCount = Convert.ToInt32(DRObjScanResult[3]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (DataObj != null)
                {
                    if (DataObj.oSQLiteConnection != null)
                    {
                        if (DataObj.oSQLiteConnection.State == System.Data.ConnectionState.Open)
                        {
                            DataObj.oSQLiteConnection.Close();
                        }
                    }
                    DataObj.Dispose();
                    DataObj = null;
                }
            }
        }

        #endregion

        #region Public methods ------------------------------------------------------------

        /// <summary>
        /// this method is used to clear the grid hash value
        /// </summary>
        public void ClearGridHashValue()
        {
            try
            {
                btnIEResult.SubHeading =
                btnFirefoxResult.SubHeading =
                btnOEWinMailResult.SubHeading =
                btnMSOutlookResult.SubHeading =
                btnFileSystemResult.SubHeading =
                btnRegistryResult.SubHeading =
                btnThunderbirdResult.SubHeading =
                btnChromeResult.SubHeading = "0";

                if (gridHeader2 != null)
                {
                    gridHeader2.SetSelectedCount(0);
                    gridHeader2.GetSelectedRows().Clear();
                }

                if (gridHeader10 != null)
                {
                    gridHeader10.SetSelectedCount(0);
                    gridHeader10.GetSelectedRows().Clear();
                }

                if (gridHeader11 != null)
                {
                    gridHeader11.SetSelectedCount(0);
                    gridHeader11.GetSelectedRows().Clear();
                }

                if (gridHeader12 != null)
                {
                    gridHeader12.SetSelectedCount(0);
                    gridHeader12.GetSelectedRows().Clear();
                }

                if (gridHeader13 != null)
                {
                    gridHeader13.SetSelectedCount(0);
                    gridHeader13.GetSelectedRows().Clear();
                }

                if (gridHeader1 != null)
                {
                    gridHeader1.SetSelectedCount(0);
                    gridHeader1.GetSelectedRows().Clear();
                }

                if (gridHeader4 != null)
                {
                    gridHeader4.SetSelectedCount(0);
                    gridHeader4.GetSelectedRows().Clear();
                }

                if (gridHeader6 != null)
                {
                    gridHeader6.SetSelectedCount(0);
                    gridHeader6.GetSelectedRows().Clear();
                }

                if (gridHeader8 != null)
                {
                    gridHeader8.SetSelectedCount(0);
                }

                if (gridHeader5 != null)
                {
                    gridHeader5.SetSelectedCount(0);
                    gridHeader5.GetSelectedRows().Clear();
                }

                if (gridHeader3 != null)
                {
                    gridHeader3.SetSelectedCount(0);
                    gridHeader3.GetSelectedRows().Clear();
                }

                if (gridHeader7 != null)
                {
                    gridHeader7.SetSelectedCount(0);
                    gridHeader7.GetSelectedRows().Clear();
                }

                if (gridHeader9 != null)
                {
                    gridHeader9.SetSelectedCount(0);
                    gridHeader9.GetSelectedRows().Clear();
                }
            }
            catch (Exception ex)
            {
                ElreTia.cGlobal.Logger.WriteLog("ClearGridHashValue", ex.Message);
            }
        }

        /// <summary>
        /// this method is used to set the Result curser position
        /// </summary>
        /// <param name="SelectedTab"></param>
        public void SetScanResultBtnPos(int SelectedTab)
        {
            try
            {
                switch (SelectedTab)
                {
                    case 0:
                        UpdateGrid1Actions();
                        btnIEResult.Checked = true;
                        break;
                    case 1:
                        UpdateGrid2Actions();
                        btnFirefoxResult.Checked = true;
                        break;
                    case 2:
                        break;
                    case 3:
                        UpdateGrid3Actions();
                        btnMSOutlookResult.Checked = true;
                        break;
                    case 4:
                        UpdateGrid5Actions();
                        btnFileSystemResult.Checked = true;
                        break;
                    case 5:
                        UpdateGrid6Actions();
                        btnRegistryResult.Checked = true;
                        break;
                    case 6:
                        if (resultTabButton2.Checked == false)
                        {
                            UpdateGrid7Actions();
                            resultTabButton4.Checked = true;
                            dataGridView7.Visible = true;
                        }
                        else
                        {
                            SLqGpSEXrNt();
                            resultTabButton2.Checked = true;
                            dataGridView8.Visible = true;
                        }
                        btnOperaResult.Checked = true;
                        break;
                    case 7:
                        if (resultTabButton1.Checked == false)
                        {
                            T37GpDriXpe();
                            resultTabButton3.Checked = true;
                            dataGridView9.Visible = true;
                            
                        }
                        else
                        {
                            HaXGpVUYK2a();
                            resultTabButton1.Checked = true;
                            dataGridView10.Visible = true;
                        }
                        btnChromeResult.Checked = true;
                        break;
                }

                UpdateScanResultSections(SelectedTab);

                if (tabResults != null)
                {
                    if (tabResults.SelectedIndex != SelectedTab)
                    {
                        tabResults.SelectedIndex = SelectedTab;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.WriteLog("SetScanResultBtnPos", ex.Message);
            }           
        }

        #endregion
    }
}
