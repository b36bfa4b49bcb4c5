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
                if (Gr5GhhhvULQ.Rows.Count > 0)
                {
                    iEnableScanResult = Gr5GhhhvULQ.Rows.Count;
                    iTabSelect = 0;
                }

                if (W8ZGhsWwYbs.Rows.Count > 0)
                {
                    if (W8ZGhsWwYbs.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = W8ZGhsWwYbs.Rows.Count;
                        iTabSelect = 1;
                    }
                }

                // ------------------------------------------------ Chrome Result
 
                if (sYVGh1YX5k0.Rows.Count > 0 || hQ6GhSFjR18.RowCount > 0)
                {
                    if (sYVGh1YX5k0.Rows.Count > iEnableScanResult || hQ6GhSFjR18.RowCount > iEnableScanResult)
                     {
                        iEnableScanResult = sYVGh1YX5k0.Rows.Count + hQ6GhSFjR18.RowCount;
                        iTabSelect = 7;

                        if (sYVGh1YX5k0.RowCount == 0 && hQ6GhSFjR18.RowCount > 0)
                        {
                            hQ6GhSFjR18.Visible = true;
                            vSEGhL8nLL0.Checked = true;
                        }
                        else
                        {
                            hQ6GhSFjR18.Visible = false;
                            X66GhDgSnZh.Checked = true;
                        }
                     }
                }

                // ------------------------------------------------ Opera

                if (pDcG0VIijA9.Rows.Count > 0 || R0tG0DKjQIK.RowCount > 0)
                {
                    if (pDcG0VIijA9.Rows.Count > iEnableScanResult || R0tG0DKjQIK.RowCount > iEnableScanResult)
                    {
                        iEnableScanResult = pDcG0VIijA9.Rows.Count + R0tG0DKjQIK.RowCount;
                        iTabSelect = 6;

                        if (pDcG0VIijA9.RowCount == 0 && R0tG0DKjQIK.RowCount > 0)
                        {
                            R0tG0DKjQIK.Visible = true;
                            Ow1G0Fu3waH.Checked = true;
                        }
                        else
                        {
                            R0tG0DKjQIK.Visible = false;
                            PJGG05PQlV8.Checked = true;
                        }
                    }
                }

                if (RjPGhap8KUE.Rows.Count > 0)
                {
                    if (RjPGhap8KUE.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = RjPGhap8KUE.Rows.Count;
                        iTabSelect = 3;
                    }
                }

                if (ymnGhdO1DBL.Rows.Count > 0)
                {
                    if (ymnGhdO1DBL.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = ymnGhdO1DBL.Rows.Count;
                        iTabSelect = 4;
                    }
                }
              
                if (KfSGhFrAGE0.Rows.Count > 0)
                {
                    if (KfSGhFrAGE0.Rows.Count > iEnableScanResult)
                    {
                        iEnableScanResult = KfSGhFrAGE0.Rows.Count;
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
                A0KGMw837gq.WriteLog("InitializeControl", ex.Message);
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
                        if (!DataObj.IsTableExists(ElreTia.cGlobal.KH8GQ7t1PIm.ToString()))
                        {
                            string strCreateTable = "Create Table last_scan_summary (item_count INTEGER, del_item_count INTEGER, " +
                                "redact_item_count INTEGER, enc_item_count INTEGER, date_time TEXT, exc_item_count INTEGER)";
                            DataObj.oSQLitecommand.CommandText = strCreateTable; 
                            DataObj.oSQLitecommand.ExecuteNonQuery();
                        }

                        if (DataObj.IsTableExists(ElreTia.cGlobal.Mjf4d5u8nS6.ToString()))
                        {
                            string strCreateTable = "Create Table last_scan_summary_path (id INTEGER, path TEXT, icon_type INTEGER)";
                            DataObj.oSQLitecommand.CommandText = strCreateTable;
                            DataObj.oSQLitecommand.ExecuteNonQuery();

                            string strInsert = "Insert Into last_scan_summary (item_count,del_item_count,redact_item_count,enc_item_count,date_time,exc_item_count)" +
                                                " Values (@item_count, @del_item_count, @redact_item_count, @enc_item_count, @date_time, @exc_item_count)";
                            DataObj.oSQLitecommand.CommandText = strInsert;
                            DataObj.oSQLitecommand.Parameters.Clear();
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@item_count", m_TotalItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@del_item_count", m_DeletedItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@redact_item_count", m_RedactedItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@enc_item_count", m_EncryptedItemCount);
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@date_time", dtScanDateTime.ToString( ElreTia.cGlobal.KH8GQ7t1PIm));
                            DataObj.oSQLitecommand.Parameters.AddWithValue("@exc_item_count", m_ExclusionItemCount);
                            DataObj.oSQLitecommand.ExecuteNonQuery();
                            DataObj.oSQLitecommand.Parameters.Clear();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog("Save_LastScanSummary", ex.Message);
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
                        if (DataObj.IsTableExists(ElreTia.cGlobal.cRf4WUfaQBV.ToString()))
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
                A0KGMw837gq.WriteLog("Delete_LastScanSummary", ex.Message);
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
                        if (DataObj.IsTableExists(ElreTia.cGlobal.ZSxGQ3SCdZj.ToString()))
                        {
                            string strQuery = "Select del_item_count,item_count,redact_item_count,enc_item_count,date_time,exc_item_count From last_scan_summary";

                            DataObj.oSQLitecommand.CommandText = strQuery;
                            System.Data.SQLite.SQLiteDataReader DRObjScanResult = DataObj.oSQLitecommand.ExecuteReader();
                            {
                                while (DRObjScanResult.Read())
                                {
                                    RedactedCount = Convert.ToInt32(DRObjScanResult[6]);
                                    EncryptedCount = Convert.ToInt32( DRObjScanResult[2]) + 
                                        Convert.ToInt32(DRObjScanResult[3]) + Convert.ToInt32(DRObjScanResult[4]);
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
                btnChromeResult.SubHeading = ElreTia.cGlobal.KH8GQ7t1PIm;

                if (EwLG0SDHIcN != null)
                {
                    EwLG0SDHIcN.Q1RXTitkQZ(0);
                    EwLG0SDHIcN.sGkofT7mgO().Clear();
                }

                if (JUDG0JWpTtQ != null)
                {
                    JUDG0JWpTtQ.Q1RXTitkQZ(0);
                    JUDG0JWpTtQ.sGkofT7mgO().Clear();
                }

                if (DO7G0OR9D7S != null)
                {
                    DO7G0OR9D7S.Q1RXTitkQZ(0);
                    DO7G0OR9D7S.sGkofT7mgO().Clear();
                }

                if (O8HG0xtdShY != null)
                {
                    O8HG0xtdShY.Q1RXTitkQZ(0);
                    O8HG0xtdShY.sGkofT7mgO().Clear();
                }

                if (P7dG0CAGZkX != null)
                {
                    P7dG0CAGZkX.Q1RXTitkQZ(0);
                    P7dG0CAGZkX.sGkofT7mgO().Clear();
                }

                if (tihG0R55uNs != null)
                {
                    tihG0R55uNs.Q1RXTitkQZ(0);
                    tihG0R55uNs.sGkofT7mgO().Clear();
                }

                if (qltG0Nwkwev != null)
                {
                    qltG0Nwkwev.Q1RXTitkQZ(0);
                    qltG0Nwkwev.sGkofT7mgO().Clear();
                }

                if (bPTG0lj6vKb != null)
                {
                    bPTG0lj6vKb.Q1RXTitkQZ(0);
                    bPTG0lj6vKb.sGkofT7mgO().Clear();
                }

                if (mwXG0EcVFBm != null)
                {
                    mwXG0EcVFBm.Q1RXTitkQZ(0);
                }

                if (SOwG0IcAkcq != null)
                {
                    SOwG0IcAkcq.Q1RXTitkQZ(0);
                    SOwG0IcAkcq.sGkofT7mgO().Clear();
                }

                if (yByG01U51Fu != null)
                {
                    yByG01U51Fu.Q1RXTitkQZ(0);
                    yByG01U51Fu.sGkofT7mgO().Clear();
                }

                if (uPHG0Uj5iYR != null)
                {
                    uPHG0Uj5iYR.Q1RXTitkQZ(0);
                    uPHG0Uj5iYR.sGkofT7mgO().Clear();
                }

                if (cG6G0Wm2XLa != null)
                {
                    cG6G0Wm2XLa.Q1RXTitkQZ(0);
                    cG6G0Wm2XLa.sGkofT7mgO().Clear();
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
                        FSbGZM8Sgem();
                        btnIEResult.Checked = true;
                        break;
                    case 1:
                        bnEGZa7hPI0();
                        btnFirefoxResult.Checked = true;
                        break;
                    case 2:
                        break;
                    case 3:
                        yMFGZerk95d();
                        btnMSOutlookResult.Checked = true;
                        break;
                    case 4:
                        zZsGZ5rM8cb();
                        btnFileSystemResult.Checked = true;
                        break;
                    case 5:
                        XGUGZLqZ7AM();
                        btnRegistryResult.Checked = true;
                        break;
                    case 6:
                        if (Ow1G0Fu3waH.Checked == false)
                        {
                            NcBGpRxxHng();
                            PJGG05PQlV8.Checked = true;
                            pDcG0VIijA9.Visible = true;
                        }
                        else
                        {
                            SLqGpSEXrNt();
                            Ow1G0Fu3waH.Checked = true;
                            R0tG0DKjQIK.Visible = true;
                        }
                        btnOperaResult.Checked = true;
                        break;
                    case 7:
                        if (vSEGhL8nLL0.Checked == false)
                        {
                            T37GpDriXpe();
                            X66GhDgSnZh.Checked = true;
                            sYVGh1YX5k0.Visible = true;
                            
                        }
                        else
                        {
                            HaXGpVUYK2a();
                            vSEGhL8nLL0.Checked = true;
                            hQ6GhSFjR18.Visible = true;
                        }
                        btnChromeResult.Checked = true;
                        break;
                }

                ITDGZbYr7NH(SelectedTab);

                if (dDVGhmSOYyE != null)
                {
                    if (dDVGhmSOYyE.SelectedIndex != SelectedTab)
                    {
                        dDVGhmSOYyE.SelectedIndex = SelectedTab;
                    }
                }
            }
            catch (Exception ex)
            {
                A0KGMw837gq.WriteLog("SetScanResultBtnPos", ex.Message);
            }           
        }

        #endregion
    }
}
