/*
 * Two passes over the scanner's result grids. EncryptOutlook walks the checked rows of
 * dataGridView4 and encrypts each mail or attachment through an ElreTia.cOutlook session.
 * DecryptOutlook walks the checked rows of dataGridView5, runs each listed file through
 * cEncryptionType.Encrypt into a target with the scan options' archive extension, and then shreds
 * the source file. Both work on a copy of the grid's table from CopyWithView, call JU0GBsfLew6 and
 * RemoveMatchingRows on that copy for each handled item, lower m_TotalItemCount, and bind the copy
 * back only after the loop. Both share m_PasswordApplyForAll and m_EncryptionPassword, so a
 * password given with apply-for-all in one pass is reused by later rows and by later calls of
 * either method without a prompt.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using ElreTia;
using Newtonsoft.Json;
using CalsaDex.lang;
namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{

		/// <summary>
		/// Rows are read by fixed column position: 0 is the check flag, 5 the folder path, 6 the
		/// store ID, 7 the entry ID, 11 the label text, 14 the attachment flag, 15 the attachment
		/// path and 16 the attachment index. Reordering the grid's columns changes which values
		/// reach the Outlook calls.
		/// </summary>
		private void EncryptOutlook(int callee)
		{
			// Picks between the result messages and the "none" message at the end.
			bool bEncrypted = false;
			// Set only when the password dialog returns Abort; that message takes priority over
			// the cancel, skip and success messages.
			bool bAbort = false;

			try
			{
				string strNewPassword;
				DataTable dTable;
				bool bFileExt;
				List<string> lstProcessedItems;
				int i;
				int nFoundCount;

				// Any callee other than 21 takes the interactive path. On that path an empty grid
				// shows a notice and returns before Outlook is touched, and Cancel at the
				// confirmation returns with no state changed; 21 skips both checks and the closing
				// message box.
				bool RtnbVal = callee == 21;
				if ((!(RtnbVal)))
				{
					RtnbVal = dataGridView4.RowCount == 0;
					if (RtnbVal)
					{
                        cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTVALID"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
						return;
					}

                    RtnbVal = cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTOUTLOOK"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == DialogResult.Cancel;
					if (RtnbVal)
					{
						return;
					}
				}

				// Stays empty and is only assigned to outlook.EncryptionPassword; the password
				// passed to each encrypt call is m_EncryptionPassword.
				strNewPassword = string.Empty;
				WrkGh7K3Rfd.Value = 0;
				// Reset before the loop so that a cancel left over from an earlier run does not
				// stop this one at its first row.
				m_isCanceled = false;
				bFileExt = false;

				q94GhltSqq7.Visible = false;
                RxwGhOvFHTr.Text = lang.cResourceManager.LoadString("sSTATUS") + @":";
				AmTGhIxnQ0t.Text = string.Empty;

				cEJGhNyKl6r.Text = (lang.cResourceManager.LoadString("sSEARCH"));
				Application.DoEvents();

				// An outlook instance left by an earlier call is reused; a run that reaches the
				// cleanup after the loop leaves the field null again.
				RtnbVal = outlook == null;
				if (RtnbVal)
				{
					outlook = new ElreTia.cOutlook();
				}

				outlook.EncryptProgress += ShowProgress;
                outlook.What2Search = cGlobal.oWhat2Search;


                // Stays an empty table when the grid has no DataSource, and that empty table is
                // what gets bound back after the loop.
                dTable = new DataTable();
				RtnbVal = dataGridView4.DataSource != null;
				if (RtnbVal)
				{
					// The copy takes every row of the grid's table, the ones the view's filter
					// hides too, and the view's filter and sort. Removals go to this copy, which is
					// bound back only after the loop, so the grid rows indexed by i do not shift
					// while the loop runs.
					dTable = CopyWithView((DataTable)dataGridView4.DataSource);
				}

				bEncrypted = false;

				lstProcessedItems = new List<string>();
				i = 0;
				nFoundCount = 0;

                // Cancel is tested only at the top of each row, so an item whose encrypt call has
                // started is finished before the loop stops.
                while (i < dataGridView4.Rows.Count)
				{
					RtnbVal = m_isCanceled;
					if (RtnbVal)
					{
						break;
					}

					// A null check cell counts as unchecked. A non-null value goes through
					// Conversions.ToBoolean, which throws for text it cannot read as a boolean and
					// ends the whole run in the catch block.
					RtnbVal = dataGridView4.Rows[i].Cells[0].Value != null;
					if (RtnbVal)
					{
						RtnbVal = Conversions.ToBoolean(dataGridView4.Rows[i].Cells[0].Value);
						if (RtnbVal)
						{
							// Set before cell 14 is tested, so a checked row whose cell 14 is null
							// is not processed yet still leads to a result message.
							bEncrypted = true;

                            RtnbVal = dataGridView4.Rows[i].Cells[14].Value != null;
							if (RtnbVal)
							{
								string strFolderPath;
								string strStoreID;
								string sEntryID;
                                // Cells 15 and 16 are read for mail rows as well. A null in
                                // either, or text in 16 that is not an integer, throws and ends
                                // the run in the catch block.
                                string strAttachmentFilePath = dataGridView4.Rows[i].Cells[15].Value.ToString();
                                int nAttachmentIndex = Convert.ToInt32(dataGridView4.Rows[i].Cells[16].Value.ToString());

                                string[] strItemPath = new string[] { dataGridView4.Rows[i].Cells[2].Value.ToString() };

								strFolderPath = dataGridView4.Rows[i].Cells[5].Value.ToString();
								strStoreID = dataGridView4.Rows[i].Cells[6].Value.ToString();
								sEntryID = dataGridView4.Rows[i].Cells[7].Value.ToString();

                                // Duplicate key for lstProcessedItems: folder, store and entry IDs
                                // joined by ChrW(5), plus "~" and the attachment index. For
                                // example, the same message listed for attachments 0 and 1 gives
                                // keys ending in ~0 and ~1, so both are handled, while a second
                                // row with index 0 is skipped.
                                string sDummy = strFolderPath + Microsoft.VisualBasic.Strings.ChrW(5) + strStoreID + Microsoft.VisualBasic.Strings.ChrW(5) + sEntryID + "~" + nAttachmentIndex;

								// A separate key with the same fields, character substitutions
								// applied as written and ChrW(5) at both ends. Only JU0GBsfLew6
								// and RemoveMatchingRows receive it; the duplicate check uses
								// sDummy.
								string sDummy1 = Microsoft.VisualBasic.Strings.ChrW(5) + strFolderPath.Replace(Path.DirectorySeparatorChar, '﫤') + Microsoft.VisualBasic.Strings.ChrW(5) + strStoreID.Replace('Ə', '﷩') + Microsoft.VisualBasic.Strings.ChrW(5) + sEntryID.Replace('叴', Microsoft.VisualBasic.Strings.ChrW(5)) + "~" + nAttachmentIndex + Microsoft.VisualBasic.Strings.ChrW(5);

								// An item enters the list only after it succeeds, so a failed item
								// listed again in a later row is tried again.
								RtnbVal = lstProcessedItems.Contains(sDummy);
                                if (!RtnbVal)
                                {
                                    nFoundCount += 1;

                                    cEJGhNyKl6r.Text = lang.cResourceManager.LoadString("sFOUND") + @":" + Microsoft.VisualBasic.Strings.ChrW(32) + lang.cResourceManager.LoadString("sITEMS") + @" - " + Conversions.ToString(nFoundCount);
                                    AmTGhIxnQ0t.Text = dataGridView4.Rows[i].Cells[11].Value.ToString() + ": ";

									// Without apply-for-all the dialog opens for every new item,
									// and each answer replaces m_EncryptionPassword.
									RtnbVal = !(m_PasswordApplyForAll);
									if (RtnbVal)
									{
										var fPassword = new frmPassword(Location, Size);
										fPassword.ShowApplyForAll = true;
										cGlobal.MainForm.ShowExternalForm(fPassword, true);

										// Abort leaves the loop at once. Items handled before it
										// stay encrypted and are still taken out of the copy that
										// is bound back.
										RtnbVal = fPassword.DialogResult == DialogResult.Abort;
										if (RtnbVal)
										{
											bAbort = true;
											break;
										}

										m_PasswordApplyForAll = fPassword.ApplyForAll;
										m_EncryptionPassword = fPassword.Password;

										fPassword.Dispose();
										fPassword = null;
									}

									outlook.UsePassword = true;
                                    outlook.EncryptionPassword = strNewPassword;

									string strItemID = dataGridView4.Rows[i].Cells[1].Value.ToString();
									string strItemPathOld = dataGridView4.Rows[i].Cells[2].Value.ToString();
									string strItemPathNew = dataGridView4.Rows[i].Cells[13].Value.ToString();

									bool bSuccess = false;

									// Cell 14 goes through ToBoolean: false encrypts the whole
									// message, true only the attachment at nAttachmentIndex.
									RtnbVal = !(Conversions.ToBoolean(dataGridView4.Rows[i].Cells[14].Value));
									if (RtnbVal)
									{
										bSuccess = outlook.EncryptEmail(strFolderPath, strStoreID, sEntryID, m_EncryptionPassword);
									}
									else
									{
										bSuccess = outlook.EncryptAttachment(strFolderPath, strStoreID, sEntryID, strAttachmentFilePath, nAttachmentIndex, m_EncryptionPassword);
									}

									RtnbVal = bSuccess;
									if (RtnbVal)
									{
                                        bool bDeleteSuccess = JU0GBsfLew6(dTable, sDummy1, "ItemName = '" + strItemPathNew, true);

                                        // Each successful item lowers m_TotalItemCount by one.
                                        // RemoveMatchingRows receives m_EncryptedItemCount by
                                        // reference, so that total changes inside the call.
                                        m_TotalItemCount -= 1;
										RemoveMatchingRows(dTable, sDummy1, ref m_EncryptedItemCount);

										lstProcessedItems.Add(sDummy);
									}
									else
									{
										// A failed encrypt does not stop the loop; it only
										// switches the closing message to the skipped-files
										// notice.
										bFileExt = true;
									}

                                }
							}
						}
					}

					i += 1;
				}

				// The grid now shows the copy with its removed rows gone, and GetScanSummary below
				// reads that same table.
				dataGridView4.DataSource = dTable;

				lstProcessedItems.Clear();
				lstProcessedItems = null;

				HideSelfProtectPanel6();

                // Logoff, dispose and clearing run after every loop that ends without an
                // exception, including abort and cancel, so the next call builds a new session.
                outlook.Logoff();
                outlook.Dispose();
                outlook = null;

				GC.Collect();

				q94GhltSqq7.Visible = false;
				RxwGhOvFHTr.Text = string.Empty;
				cEJGhNyKl6r.Text = string.Empty;
				AmTGhIxnQ0t.Text = string.Empty;
				WrkGh7K3Rfd.Value = 0;
				// Message order is password abort first, then the skipped or success message when
				// not cancelled, then cancel. For example, one item fails and the user then
				// cancels: m_isCanceled decides, and the cancel message is shown instead of the
				// skipped notice.
				RtnbVal = bEncrypted;
				if (RtnbVal)
				{
					RtnbVal = callee == 21;
					if ((!(RtnbVal)))
					{
						RtnbVal = bAbort;
						if (RtnbVal)
						{
                            cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTOPRABORT"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
						}
						else
						{
							RtnbVal = !m_isCanceled;
							if (RtnbVal)
							{
								RtnbVal = bFileExt;
								if (RtnbVal)
								{
                                    cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTFILESKIPPED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
								}
								else
								{
                                    cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTOPRSUCCESS"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
								}
							}
							else
							{
                                cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTOPRCANCELLED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
							}
						}
					}

					// Runs for any callee whenever a checked row was reached, with 3 as its first
					// argument here and 4 in DecryptOutlook.
					GetScanSummary(3, (DataTable)dataGridView4.DataSource);
				}
				else
				{
					RtnbVal = callee == 21;
					if ((!(RtnbVal)))
					{
                        cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTNONE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
					}
				}

                // SetGridColumnFlags runs on every path that gets here; the grid is disabled only
                // when gridHeader5 is not null.
                SetGridColumnFlags(gridHeader5);
				RtnbVal = gridHeader5 != null;
				if (RtnbVal)
				{
					dataGridView4.Enabled = false;
				}

				Application.DoEvents();
			}
			catch (Exception ex)
			{
                // Any exception ends the method here with only its message logged. The steps after
                // the throw point, including the rebind and the Outlook logoff, do not run.
                logger.WriteLog("EncryptOutlook", ex.Message);
			}
		}

		/// <summary>
		/// Handles the checked rows of dataGridView5, each naming a file in cell 5. A new file that
		/// exists and for which IsFileExtNotSupported returns false has eType's source, target,
		/// password and attributes set and goes through eType.Encrypt. On success the source is
		/// shredded with cShredder and its rows are taken out of the copied table.
		/// </summary>
		private void DecryptOutlook(int callee)
		{
			bool RtnbVal = false;
			// Set only by Abort in the password dialog; it takes priority in the closing message.
			bool bPasswordAbort = false;

            try
            {
                if (!(callee == 21))
                {
                    if (dataGridView5.RowCount == 0)
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTVALID"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
						return;
					}

					// CheckElevation runs only on the interactive path, between the empty-grid
					// check and the confirmation.
					CheckElevation();

                    if (cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTOUTLOOK"), cGlobal.GetProductName(), cMessageBox.CMButtons.OKCancel, cMessageBox.CMIcon.Question) == DialogResult.Cancel)
					{
						return;
					}
				}

				// One cEncryptionType serves all rows. Its EncryptionType is read from the scan
				// options once, while file names, password and attributes are overwritten per row.
				ElreTia.cEncryptionType eType = new ElreTia.cEncryptionType();
				eType.EncryptionType = cGlobal.oWhat2Search.ScanOptions.EncryptionType;
				m_isCanceled = false;
                RxwGhOvFHTr.Text = lang.cResourceManager.LoadString("sSTATUS") + ":";
				AmTGhIxnQ0t.Text = string.Empty;
                cEJGhNyKl6r.Text = lang.cResourceManager.LoadString("sFOUND");
                WrkGh7K3Rfd.Value = 0;
                Application.DoEvents();

                // Set by every checked row reached, including rows declined at the conflict
                // prompt; it decides between the result messages and the "none" message.
                bool bCancel = false;
                // Once the conflict box returns apply-to-all, dr keeps that box's last answer and
                // is reused for every later conflict without asking.
                bool bApplyToAllItems = false;
                DialogResult dr = DialogResult.Yes;

                DataTable dTable = new DataTable();
                RtnbVal = dataGridView5.DataSource != null;
                if (RtnbVal)
                {
                    dTable = CopyWithView((DataTable)dataGridView5.DataSource);
                }

                // Taken from the not-found box's apply-to-all. Once true, further missing files
                // are still flagged as skipped but get no message.
                bool bAbort = false;

                // Names already reported missing, so each missing name is reported once.
                List<string> lstAlreadyProcessedFiles = new List<string>();

                // Taken from the unsupported-extension box's apply-to-all; once true, later
                // unsupported files get no notice.
                bool bExtAbort = false;
                bool bFileExtSkipped = false;
                // Every name that got past the conflict prompt. A later row with the same cell 5
                // name is ignored whatever happened to the first, while a row declined at the
                // prompt is never added.
                List<string> extNotSupportedMessage = new List<string>();
                List<string> extNotSupportedList = new List<string>();

                q94GhltSqq7.Visible = false;

                int i = 0;
                // A local count of files sent to Encrypt, shown in the label; it starts at zero on
                // each call.
                int m_DecryptedCount = 0;
                while (i < dataGridView5.Rows.Count && !m_isCanceled)
                {
                    Application.DoEvents();

                    if (dataGridView5.Rows[i].Cells[0].Value != null)
                    {
                        if (Conversions.ToBoolean(dataGridView5.Rows[i].Cells[0].Value))
                        {
                            bool bSuccess = false;
                            bCancel = true;
                            eType.SourceFileName = dataGridView5.Rows[i].Cells[5].Value.ToString();

                            string sDecryptedFile = dataGridView5.Rows[i].Cells[5].Value.ToString();

                            bool bSkipped = false;
                            // GenerateFileNameWithIncrement gets the source's directory, its name
                            // without extension and the archive extension with a leading dot. For
                            // C:\Docs\plan.docx these are C:\Docs, plan and "." plus
                            // ArchiveExtension.
                            sDecryptedFile = GenerateFileNameWithIncrement(Path.GetDirectoryName(sDecryptedFile), Path.GetFileNameWithoutExtension(sDecryptedFile), @"." + cGlobal.oWhat2Search.ScanOptions.ArchiveExtension, bSkipped);
                            // The target was taken when a file of the plain name is already there.
                            bSkipped = File.Exists(Path.ChangeExtension(eType.SourceFileName, cGlobal.oWhat2Search.ScanOptions.ArchiveExtension));
                            // The test uses Path.ChangeExtension on the source, so for
                            // C:\Docs\plan.docx it checks C:\Docs\plan with the archive extension,
                            // not the name just generated.
                            if (bSkipped)
                            {
                                if (bApplyToAllItems == false)
                                {
                                    dr = cMessageBox.Show(eType.SourceFileName + Microsoft.VisualBasic.Constants.vbCrLf + Microsoft.VisualBasic.Constants.vbCrLf + @"Do you want to decrypt  """ + sDecryptedFile + @""" ?", cGlobal.GetProductName(), cMessageBox.CMButtons.YesNoCancel, cMessageBox.CMIcon.Question, null, true, "");
                                    bApplyToAllItems = cMessageBox.bApplyToAll;
                                }

                                // No skips only this row; i is advanced here because continue
                                // bypasses the increment and progress step at the bottom. Cancel,
                                // or any answer other than Yes, ends the loop without setting
                                // m_isCanceled, so the closing message does not report a cancel.
                                if (dr == DialogResult.No)
                                {
                                    i += 1;
                                    continue;
                                }
                                else if (dr != DialogResult.Yes)
                                {
                                    break;
                                }
                            }

                            eType.EncryptFileName = sDecryptedFile;

                            string sFileName = dataGridView5.Rows[i].Cells[5].Value.ToString();
                            // Row key for JU0GBsfLew6 and RemoveMatchingRows: a fixed leading
                            // character, the file name with each ChrW(92) replaced as written, and
                            // the suffix .itm.enc.
                            string sFileNameKey = 'ꓼ' + sFileName.Replace(Microsoft.VisualBasic.Strings.ChrW(92), '໊') + @".itm.enc";

                            if (extNotSupportedMessage.Contains(sFileName) == false)
                            {
                                extNotSupportedMessage.Add(sFileName);

                                // A file missing on disk is not sent to Encrypt. It only flags the
                                // run as having skips and is reported in the else branch.
                                if (System.IO.File.Exists(eType.SourceFileName))
                                {

                                    // An unsupported extension is flagged as skipped and never
                                    // encrypted, with one notice per name until that box's
                                    // apply-to-all is ticked.
                                    RtnbVal = IsFileExtNotSupported(sFileName);
                                    if (RtnbVal)
                                    {
                                        bFileExtSkipped = true;

                                        RtnbVal = !(bExtAbort);
                                        if ((RtnbVal))
                                        {
                                            RtnbVal = extNotSupportedList.Contains(sFileName);

                                            if ((!(RtnbVal)))
                                            {
                                                cMessageBox.Show(lang.cResourceManager.LoadString("sENCRYPTEDFILEEXTNOTFOUND1") + sFileName + lang.cResourceManager.LoadString("sENCRYPTEDFILEEXTNOTFOUND2"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, cGlobal.MainForm);
                                                bExtAbort = cMessageBox.bApplyToAll;
                                                extNotSupportedList.Add(sFileName);

                                            }
                                        }
                                    }
                                    else
                                    {
                                        m_DecryptedCount += 1;
                                        cEJGhNyKl6r.Text = lang.cResourceManager.LoadString("sFOUND") + Microsoft.VisualBasic.Constants.vbTab + lang.cResourceManager.LoadString("sITEMS") + @" - " + m_DecryptedCount;
                                        AmTGhIxnQ0t.Text = dataGridView5.Rows[i].Cells[5].Value.ToString() + ": ";

                                        // Same prompt and shared fields as in EncryptOutlook;
                                        // Abort ends the loop before this file is touched.
                                        RtnbVal = !(m_PasswordApplyForAll);
                                        if (RtnbVal)
                                        {
                                            var fPassword = new frmPassword(Location, Size);
                                            fPassword.ShowApplyForAll = true;
                                            cGlobal.MainForm.ShowExternalForm(fPassword, true);

                                            RtnbVal = fPassword.DialogResult == DialogResult.Abort;
                                            if (RtnbVal)
                                            {
                                                bPasswordAbort = true;
                                                break;
                                            }

                                            m_PasswordApplyForAll = fPassword.ApplyForAll;
                                            m_EncryptionPassword = fPassword.Password;
                                            fPassword.Dispose();
                                            fPassword = null;
                                        }

                                        eType.Password = m_EncryptionPassword;

                                        // The attributes are read before Encrypt and handed to
                                        // eType as ZippedFileAttributes.
                                        var fFileInfo = new FileInfo(sFileName);
                                        eType.ZippedFileAttributes = fFileInfo.Attributes;

                                        RtnbVal = eType.Encrypt();
                                        if (RtnbVal)
                                        {
                                            // Any cancel set before this point is dropped here.
                                            // The shredder and the loop test see only a cancel set
                                            // during the DoEvents calls that follow.
                                            m_isCanceled = false;
                                            Application.DoEvents();
                                            // A read-only source has its attributes replaced with
                                            // Archive alone, which drops ReadOnly together with
                                            // every other attribute it had.
                                            RtnbVal = fFileInfo.IsReadOnly;
                                            if (RtnbVal)
                                            {
                                                fFileInfo.Attributes = System.IO.FileAttributes.Archive;
                                            }

                                            // A new cShredder is made for each file and kept in
                                            // the shredder field. Its directory, folder and
                                            // subdirectory options are all off, and FilePath is
                                            // the row's cell 5 path.
                                            shredder = new cShredder();
                                            shredder.ShowShreddingProgress += OnShreddingProgress;
                                            shredder.DeleteDirectory = false;
                                            shredder.DeleteFolders = false;
                                            shredder.ProcessSubDirectories = false;
                                            shredder.CloseInstance = true;
                                            shredder.FilePath = dataGridView5.Rows[i].Cells[5].Value.ToString();

                                            Application.DoEvents();

                                            shredder.Stop = m_isCanceled;
                                            shredder.startShredder(cShredExcludeBox.bDeletePdf, null);

                                            // Rows are taken out of the copy only after the
                                            // shredder call returns, and only for files whose
                                            // Encrypt succeeded.
                                            bSuccess = JU0GBsfLew6(dTable, sFileNameKey, "ItemName = '" + sFileName, true);

                                            m_TotalItemCount -= 1;
                                            RemoveMatchingRows(dTable, sFileNameKey, ref m_EncryptedItemCount);
                                        }
                                        else
                                        {
                                            // When Encrypt fails the source stays in place and the
                                            // run is flagged as having skips.
                                            bFileExtSkipped = true;
                                        }

                                        fFileInfo = null;
                                    }
                                }
                                else
                                {
                                    // Missing files count as skipped even when no message is shown
                                    // for them.
                                    bFileExtSkipped = true;

                                    RtnbVal = bAbort;
                                    if ((!(RtnbVal)))
                                    {
                                        RtnbVal = lstAlreadyProcessedFiles.Contains(sFileName);
                                        if ((!(RtnbVal)))
                                        {
                                            cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTOUTLOOKFILENOTFOUND0") + sFileName + lang.cResourceManager.LoadString("sDECRYPTOUTLOOKFILENOTFOUND1"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, null, true, lang.cResourceManager.LoadString("sOK"));
                                            bAbort = cMessageBox.bApplyToAll;
                                            lstAlreadyProcessedFiles.Add(sFileName);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    Application.DoEvents();
                    // Set to its maximum after every row, processed or not, so the bar shows full
                    // rather than a share of the rows done.
                    WrkGh7K3Rfd.Value = WrkGh7K3Rfd.Maximum;
                    i += 1;
                }

                dataGridView5.DataSource = dTable;
                ClearTaskLabels5();

                extNotSupportedMessage.Clear();
                lstAlreadyProcessedFiles.Clear();
                extNotSupportedList.Clear();


                q94GhltSqq7.Visible = false;
                RxwGhOvFHTr.Text = string.Empty;
                cEJGhNyKl6r.Text = string.Empty;
                AmTGhIxnQ0t.Text = string.Empty;
                // Message order is password abort, then cancel, then skipped, then success. For
                // example, a row declined at the conflict prompt sets no skip flag, so a run with
                // only that row reports success.
                if (bCancel)
                {

                    RtnbVal = callee == 21;
                    if ((!(RtnbVal)))
                    {
                        RtnbVal = bPasswordAbort;
                        if ((RtnbVal))
                        {
                            cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTOPRABORT"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                        }
                        else
                        {
                            RtnbVal = m_isCanceled;
                            if (RtnbVal)
                            {
                                cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTOPRCANCELLED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                            }
                            else
                            {
                                RtnbVal = bFileExtSkipped;
                                if ((RtnbVal))
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTEDFILESSKIPPED"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                                else
                                {
                                    cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTOPRSUCCESS"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                                }
                            }
                        }
                    }

                    // Runs for any callee whenever a checked row was reached, with the rebound
                    // copy as its table.
                    GetScanSummary(4, (DataTable)dataGridView5.DataSource);
                }
                else
                {
                    RtnbVal = callee == 21;

                    if ((!(RtnbVal)))
                    {
                        cMessageBox.Show(lang.cResourceManager.LoadString("sDECRYPTNONE"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information);
                    }
                }

                // SetGridColumnFlags runs on every path that gets here; the grid is disabled only
                // when gridHeader6 is not null.
                SetGridColumnFlags(gridHeader6);
                RtnbVal = gridHeader6 != null;
                if ((RtnbVal))
                {
                    dataGridView5.Enabled = false;
                }

                Application.DoEvents();

            }
            catch (Exception ex)
            {
                // As in EncryptOutlook, an exception logs only its message and skips the rebind,
                // the list clearing and the closing messages.
                logger.WriteLog("DecryptOutlook", ex.Message);
            }
        }

    }
}
