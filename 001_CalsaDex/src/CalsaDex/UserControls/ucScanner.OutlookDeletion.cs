/*
 * Asks cOutlook.DeleteEmail to delete each Outlook message the user checked in the scan results
 * grid, then restores the control for another scan. StartDeletion confirms with the user unless
 * CallerID is 21, disables the delete, scan and toolbar controls, and opens a cOutlook session if
 * none is held. It then walks dataGridView4, passing each checked row's entry index, entry ID,
 * store ID, sender address and attachment name to DeleteEmail. Each success builds a text line
 * that goes to JU0GBsfLew6 and RemoveMatchingRows against a snapshot of the grid, and lowers
 * m_TotalItemCount. Afterwards it writes dtMaster to the log, closes the Outlook session and
 * reports the outcome, with m_StopScan and m_isCanceled shared with the rest of the class.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO.Compression;
using System.Web;
using System.Xml.Serialization;
using System.Security.Cryptography;

using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using cMGCcLTn6CnneXGbCHKn;
using Newtonsoft.Json;
using ElreTia;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Reflection.Emit;
using Xceed.Zip;
using Xceed.Compression;
using Xceed.FileSystem;

namespace CalsaDex.UserControls
{
    public partial class ucScanner : UserControl
    {
	/// <summary>
	/// CallerID 21 skips the selection check, the confirmation prompt and the final message boxes;
	/// every other value shows them. The outcome is left in m_isCanceled, m_TotalItemCount,
	/// m_DeletedItemCount and the grid.
	/// </summary>
	private void StartDeletion(int CallerID) 
        {
            bool bSelectedItems = false;  
            // Holds at most one lowercased sender address at a time: it is filled just before
            // DeleteEmail and cleared after every checked row, so each call sees only the current
            // row's address.
            List<string> lstEmailaddr = new List<string>();
            try 
            {
                string cst;
                cst = wyfGZSulPDs(3);

                ClearTaskLabels1();

                if (CallerID != 21)
                {
                    if (gridHeader5.GetSelectedCount() == 0)
                    {
                        cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1475153100)),
                            cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        return;
                    }
                    else if (cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1410014765)),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == DialogResult.Cancel)
                    {
                        // User has canceled. 
                        return;
                    }
                }

                this.UIThread(delegate { ResetTaskProgress1(); });
                // Reset before the loop because the loop condition reads it; a flag left set by an
                // earlier cancelled run would otherwise end this run before its first row.
                m_isCanceled = false;
                this.UIThread(delegate { cmdDelete.Enabled = false; });
                this.UIThread(delegate { cmdScan.Enabled = false; });
                this.UIThread(delegate { toolStrip1.Enabled = false; });
                // DoEvents pumps pending window messages so the disabled controls are redrawn
                // before the long loop starts.
                System.Windows.Forms.Application.DoEvents();

                //
                // Make a connection if we do not have one already
                //
                if (this.outlook == null) this.outlook = new cOutlook();
                //
                // Set the delete callback
                //
                outlook.DeleteProgress += new cOutlook.delDeleteProgress(objFileRedact_DeleteProgress);

                DataTable dtArchiveInfo = new DataTable();
                // ToTable copies the rows of the grid's default view, with its current filter and
                // sort, into a new table; with no data source the empty table is used.
                if ( dataGridView4.DataSource != null ) dtArchiveInfo = ((DataTable)dataGridView4.DataSource).DefaultView.ToTable();

                bSelectedItems = false;                    
                List<string> lstEmailaddrSuccess = new List<string>();

                string strPara1 = wyfGZSulPDs(3);

                #region Outlook

                for( int iRow=0; iRow < dataGridView4.Rows.Count && !m_isCanceled; iRow++) 
                {
                    //
                    // Make sure there is something checked
                    //
                    if (dataGridView4.Rows[iRow].Cells[0].Value == null) continue;
                    // Column 0 holds the row's check box, and a null cell counts as unchecked. A
                    // non-bool value makes the cast throw, which ends the whole run in the catch
                    // block.
                    if ( !((bool)dataGridView4.Rows[iRow].Cells[0].Value)) continue;
                    //
                    // Check if we have been asked to abort, breakout of the loop if we have to (user)
                    //
                    if (m_StopScan)
                    {
                        m_isCanceled = true;
                        break;
                    }
                    //
                    // Track that we have selected and will delete an item
                    //
                    bSelectedItems = true;

                    this.UIThread(delegate { ResetTaskProgress1();  });
                    this.UIThread(delegate { bwSorting.RunWorkerAsync(); });

                    // The progress panel advances by one for each checked row, whether or not its
                    // deletion later succeeds.
                    this.UIThread(delegate { pToolstrip.BeginInvoke(new Action(delegate { currProgresspanel.Value = (currProgresspanel.Value + 1); })); });

                    if (lang.cGlobalSettings.oScanSettings.CurrentLangSettings != null)
                    {
                        string strlangtemp = lang.cGlobalSettings.oScanSettings.CurrentLangSettings.NameAbbv.ToLower();
                        // Both formats quote the subject (cell 1) and follow it with the entry
                        // index (cell 5). For example, subject Invoice and index 12 give "Invoice"
                        // : 12, and the other branches prefix Zu löschen:.
                        if (strlangtemp == rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1592953410))
                        {
                            this.UIThread(delegate { lblStatProgress.Text = string.Format("\"{1}\" : {0}", dataGridView4.Rows[iRow].Cells[5].Value.ToString(), dataGridView4.Rows[iRow].Cells[1].Value.ToString(), dataGridView4.Rows[iRow].Cells[2].Value.ToString()); });
                        }
                        else
                        {
                            this.UIThread(delegate { lblStatProgress.Text = string.Format("Zu löschen:\"{1}\" : {0}", dataGridView4.Rows[iRow].Cells[5].Value.ToString(), dataGridView4.Rows[iRow].Cells[1].Value.ToString()); });
                        }
                    }
                    else
                    {
                        this.UIThread(delegate { lblStatProgress.Text = string.Format("Zu löschen:\"{1}\" : {0}", dataGridView4.Rows[iRow].Cells[5].Value.ToString(), dataGridView4.Rows[iRow].Cells[1].Value.ToString()); });
                    }

                    this.UIThread(delegate { seconderyProgress.BeginInvoke(new Action(delegate { seconderyProgress.Value = 0; })); });

                    // 
                    // Grab the entry from the grid row
                    string strEntryIndex = dataGridView4.Rows[iRow].Cells[5].Value.ToString();
                    string strEntryID = dataGridView4.Rows[iRow].Cells[6].Value.ToString();
                    string strEntryStoreID = dataGridView4.Rows[iRow].Cells[7].Value.ToString();
                    string[] strNewEmail = { dataGridView4.Rows[iRow].Cells[2].Value.ToString() };
                    string strEntryData = dataGridView4.Rows[iRow].Cells[1].Value.ToString(); // subject 
                    string strEntryData2 = dataGridView4.Rows[iRow].Cells[2].Value.ToString(); // email 

                    // Joins index, entry ID and store ID with the separator from
                    // seper5hQMOLtLf.nQkJ5cZtun8doyv2P5sV(), giving one key per message for the
                    // success list.
                    string strUniqueEntryID = strEntryIndex + seper5hQMOLtLf.nQkJ5cZtun8doyv2P5sV() + strEntryID + seper5hQMOLtLf.nQkJ5cZtun8doyv2P5sV() + strEntryStoreID;
                    string strAttachmentName = dataGridView4.Rows[iRow].Cells[15].Value.ToString();
                    string strCategory = dataGridView4.Rows[iRow].Cells[13].Value.ToString();
                    string strSourceroot = strEntryData2;
                    // An empty address skips lowercasing and is added to the list unchanged.
                    if (!String.IsNullOrEmpty(strSourceroot))
                    {
                        strSourceroot = strSourceroot.ToLower();
                    }
                    lstEmailaddr.Add(strSourceroot);
                    bool bResult = outlook.DeleteEmail(strEntryIndex, strEntryID, strEntryStoreID, lstEmailaddr, strAttachmentName, cShredExcludeBox.bDeletePdf);
                    //
                    // Only log the progress if it was a success
                    //
                    if (bResult == true)
                    {
                        string strlogger;

                        if (strAttachmentName == null || strAttachmentName == "" || strAttachmentName == string.Empty)
                        {
                            strlogger = "Outlook " + strEntryData2.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " : " + strEntryData.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " : " + strAttachmentName + lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-1997989822));
                        }
                        else
                        {
                            if (cShredExcludeBox.bDeletePdf)
                            {
                                // With bDeletePdf set and the separator from
                                // seperator6Eweo9R6K.zSmF6mGbVpALHuxw8Xv() in the attachment name,
                                // the name is left out and a different resource string ends the
                                // text.
                                if (strAttachmentName.Contains(seperator6Eweo9R6K.zSmF6mGbVpALHuxw8Xv()))
                                {
                                    strlogger = "Outlook " + strEntryData2.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " : " + strEntryData.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " " + lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-2137587351));
                                }
                                else
                                {
                                    strlogger = "Outlook " + strEntryData2.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " : " + strEntryData.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " : " + strAttachmentName + lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(-734156855));
                                }
                            }
                            else
                            {
                                strlogger = "Outlook " + strEntryData2.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " : " + strEntryData.Replace(System.Environment.NewLine, string.Empty).Replace(System.Environment.NewLine, string.Empty) + " : " + strAttachmentName + lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(52463882));
                            }
                        }

                        // The same strlogger goes to JU0GBsfLew6 and RemoveMatchingRows, so
                        // changing its wording changes what both receive for the snapshot. The
                        // category from cell 13 is appended to a fixed prefix.
                        bool isDeleted = JU0GBsfLew6(dtArchiveInfo, strlogger, rp2ypFTnXnVci03d146l.i1RTn12l1QK(1421693520) + strCategory, cShredExcludeBox.bDeletePdf);

                        // Runs only on success, so a failed row leaves m_TotalItemCount and
                        // m_DeletedItemCount, which is passed by reference, unchanged.
                        m_TotalItemCount = m_TotalItemCount - 1;
                        RemoveMatchingRows(dtArchiveInfo, strlogger, ref m_DeletedItemCount);
                        //
                        // Add to the Run log
                        //
                        lstEmailaddrSuccess.Add(strUniqueEntryID);
                    }
                    //
                    // Clear previous page's tracking object, free to use
                    //
                    lstEmailaddr.Clear();

                }
                #endregion

                strPara1 = null;
                cst = null;
                lstEmailaddrSuccess.Clear();
                //
                // Write to the log
                //
                this.UIThread(delegate { logWriter.logData(dtMaster); });
                HideSelfProtectPanel8();

                this.UIThread(delegate { HideStatusLabel(); });
                this.UIThread(delegate { cmdDelete.Enabled = true; });
                this.UIThread(delegate { cmdScan.Enabled = true; });
                this.UIThread(delegate { toolStrip1.Enabled = true; });
                //
                // Force clean-up of the Outlook connection
                //
                 outlook.Logoff();
                 outlook.Dispose();
                 outlook = null;
                 GC.Collect();
               

                // 
                // Display the results
                //
                if (bSelectedItems == true)
                {
                    if (CallerID != 21)
                    {
                        if (m_isCanceled)
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(150024)),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                        else
                        {
                            cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(150080)),
                                cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                    }
                    // GetScanSummary runs for every caller, CallerID 21 included, whenever at
                    // least one checked row was reached.
                    GetScanSummary(3, (DataTable)dataGridView4.DataSource);
                }
                else if (CallerID != 21)
                {
                    cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString(rp2ypFTnXnVci03d146l.i1RTn12l1QK(150646)),
                        cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                }
                EnableReScan();
                SetGridColumnFlags(gridHeader5);

                if (gridHeader5 != null)
                    this.UIThread(delegate { RefreshGrid3(); });
                System.Windows.Forms.Application.DoEvents();

            }
            catch (Exception ex)
            {
                // A failure is logged and counts as a stopped run for the caller's summary; the
                // buttons disabled above are enabled again. The Outlook connection is left open,
                // so the next run reuses it.
                logger.WriteLog(rp2ypFTnXnVci03d146l.i1RTn12l1QK(944177564), ex.Message);
                m_isCanceled = true;
                this.UIThread(delegate { cmdDelete.Enabled = true; });
                this.UIThread(delegate { cmdScan.Enabled = true; });
                this.UIThread(delegate { toolStrip1.Enabled = true; });
            }
        }
    }
}
