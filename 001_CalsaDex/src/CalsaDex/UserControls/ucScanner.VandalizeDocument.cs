/*
 * Redacts identity matches in the files behind the checked rows of the scan grid, one file at a
 * time. For each checked local file that exists, is writable and is not locked, it gathers every
 * selected row that points at the same path. It counts their unredacted matches in a copy of the
 * grid's table and hands the lowercased identity list to a handler chosen by file extension. Files
 * that succeed are passed to RemoveMatchingRows with a log message, and the copy is bound back to
 * the grid after the loop. m_isCanceled, picked up between rows while Application.DoEvents runs,
 * ends the run early.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ElreTia;
using AdvancedIdentityProtector;
using CalsaDex.lang;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{
		/// <summary>
		/// A pTaskID of 21 skips the selection check, the elevation call, the confirmation prompt
		/// and the closing result messages; any other value runs the interactive path.
		/// </summary>
		private void VandalizeDocument(int pTaskID)
		{
			bool fVandalized = false;
			var affectedFileList = new List<string>();
			var affectedRowIndexList = new List<int>();
			var productDescription1 = $"{CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_REDACT_CONFIRM_1")}{Environment.NewLine}";
			var productDescription2 = CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_REDACT_CONFIRM_2");

			// The second confirmation sentence is included only while cbRedact is visible; parts 3
			// and 4 are appended in either case.
			var productDescription3 = !cbRedact.Visible ? productDescription1 : $@"{productDescription1}{productDescription2}";

			productDescription3 = $"{productDescription3}{CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_REDACT_CONFIRM_3")}";
			productDescription3 = $"{productDescription3}{CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_REDACT_CONFIRM_4")}";
			
			try
			{
				
				if (pTaskID != 21)
				{
					// With nothing selected the method leaves before it touches the progress
					// controls or any file.
					if (gridHeader1.GetSelectedCount() == 0)
					{
						cMessageBox.Show(
							CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_SELECT_ROW"),
							cGlobal.GetProductName(),
							cMessageBox.CMButtons.OK,
							cMessageBox.CMIcon.Information);

						return;
					}

					CheckElevation();

					// Answering No leaves every file and grid row untouched.
					if (cMessageBox.Show(productDescription3, cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question) == DialogResult.No)
					{
						return;
					}
				}

				bool bFileIsReadOnly = false;
				fVandalized = false;

				
				// A new updater is stored in the contentUpdater field on every call and serves
				// every file whose extension has no dedicated handler below.
				contentUpdater = new cContentUpdater();
				contentUpdater.UpdateProgress += OnRedactProgress;
				contentUpdater.RedactChar = cGlobal.RedactChar;

				affectedFileList = new List<string>();
				affectedRowIndexList = new List<int>();
				// Cleared before the loop so a cancel left over from an earlier run does not end
				// this one at once.
				m_isCanceled = false;

				progressBar1.Value = 0;
				progressBar1.Maximum = 100;
				panelProcessingInformation.Visible = false;
				lblProcessingInformation.Text = $@"{CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_PROCESSING_3")}";
				lblPath.Text = string.Empty;
				labelStatus.Text = CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_START");

				// Lets the reset labels and progress bar repaint before the loop starts.
				Application.DoEvents();

				// Stays an empty table when the grid is unbound; every Select below then finds
				// zero rows, and the grid is bound to this empty table at the end.
				var dtDataGridView = new DataTable();

				if (dataGridView1.DataSource != null)
				{
					// A copy of every row of the bound table, the ones the view's filter hides too,
					// is taken with the view's filter and sort; it is bound back to the grid after
					// the loop.
					dtDataGridView = CopyWithView((DataTable)dataGridView1.DataSource);
				}

				var lstErrorReadOnly = new List<string>();
				var lstErrorUnknown = new List<string>();
				var bErrorUnknownApply2All = false;
				var bErrorReadOnlyAppply2All = false;
				var bFileReadOnly = false;
				var lstError = new List<string>();
				var bErrorAlreadyOpenApply2All = false;
				var lstErrorAlreadyOpen = new List<string>();
				int i = 0;
				int fileCount = 0;

				while (i < dataGridView1.Rows.Count && !m_isCanceled)
				{
					Application.DoEvents();
					contentUpdater.Stop = m_isCanceled;

					// Only rows whose column 0 checkbox is true are processed, and a null cell
					// counts as unchecked. Column 5 holds the file path, column 2 the identity
					// text and column 1 the text paired with it in dicContent.
					if (dataGridView1.Rows[i].Cells[0].Value != null && Convert.ToBoolean(dataGridView1.Rows[i].Cells[0].Value))
					{
						// Set for any checked row, even one that fails below, so the closing
						// select-a-row message appears only when no row was checked.
						fVandalized = true;

						if (IsLocalFile(dataGridView1.Rows[i].Cells[5].Value.ToString()))
						{
							var strFilePathName = dataGridView1.Rows[i].Cells[5].Value.ToString();

							if (File.Exists(strFilePathName))
							{
								var info = new FileInfo(strFilePathName);

								if (!info.IsReadOnly)
								{
									if (!IsFileLocked(strFilePathName))
									{
										fileCount = fileCount + 1;
										labelStatus.Text = $@"{CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_PROCESSING_3")}, {CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_PROCESSING_4")} {fileCount}";
										lblPath.Text = $@"{dataGridView1.Rows[i].Cells[5].Value}...";

										// Rows already handled with an earlier row's file are
										// skipped here. This continue also bypasses the
										// selection-count decrement and grid refresh at the bottom
										// of the loop, and the file counter above has already been
										// raised for them.
										if (affectedRowIndexList.Contains(i))
										{
											++i;
											continue;
										}

										var strExt = Path.GetExtension(strFilePathName);
										string contentFound = string.Empty;
										int identitiesCount = 0;
										var dicContent = new Dictionary<string, string>();

										// A file without an extension gets no redaction, but the
										// lists are still cleared below.
										if (!string.IsNullOrEmpty(strExt))
										{
											strExt = strExt.ToLower();
											// affectedFileList holds lowercased identity strings,
											// not paths, and is what the handlers receive as
											// olstContentFound; lowercasing makes Contains treat
											// ABC and abc as one entry.
											var redactString = dataGridView1.Rows[i].Cells[2].Value.ToString();

											if (!string.IsNullOrEmpty(redactString))
											{
												redactString = redactString.ToLower();
											}

											affectedFileList.Add(redactString);
											dicContent.Add(
												Convert.ToString(dataGridView1.Rows[i].Cells[2].Value),
												Convert.ToString(dataGridView1.Rows[i].Cells[1].Value));

											// Counts rows in the copy for this path and identity
											// whose Status is not REDACTED. Single quotes are
											// doubled for the filter syntax, so a path such as
											// it's.txt becomes 'it''s.txt'.
											var foundItems = dtDataGridView.Select(
												$"{"FilePathName"} = '{strFilePathName.Replace("'", "''")}' AND {"Identity"} = '{Convert.ToString(dataGridView1.Rows[i].Cells[2].Value).Replace("'", "''")}' AND {"Status"} <> 'REDACTED'");

											if (foundItems != null)
											{
												identitiesCount = identitiesCount + foundItems.Length;
											}

											contentFound = $"{CalsaDex.lang.cResourceManager.LoadString("SC__IDENTITY_TYPE_REDACT")} {Convert.ToString(dataGridView1.Rows[i].Cells[2].Value)}: {System.Environment.NewLine}";

											// Selected rows are keyed by grid index. Each one with
											// this path is marked handled and, if its lowercased
											// identity is new, added to the list, the dialog text
											// and dicContent, so one handler call covers all
											// identities of the file. Example: selected rows 3 and
											// 7 point at a.docx with identities X and Y; row 3
											// sends [x, y] and row 7 is later skipped.
											foreach (DictionaryEntry foundItem in gridHeader1.GetSelectedRows())
											{
												int rowIndex2 = Convert.ToInt32(foundItem.Key);

												if (strFilePathName == Convert.ToString(dataGridView1.Rows[rowIndex2].Cells[5].Value))
												{
													if (!affectedRowIndexList.Contains(rowIndex2))
													{
														affectedRowIndexList.Add(rowIndex2);
													}

													var pdfBoxRedactString = Convert.ToString(dataGridView1.Rows[rowIndex2].Cells[2].Value);
													var pdfBoxRedactString2 = pdfBoxRedactString;

													if (!string.IsNullOrEmpty(pdfBoxRedactString2))
													{
														pdfBoxRedactString2 = pdfBoxRedactString2.ToLower();
													}

													// Because equal keys share a lowercase form, this
													// check also keeps dicContent keys unique, which Add
													// requires.
													if (!affectedFileList.Contains(pdfBoxRedactString2))
													{
														affectedFileList.Add(pdfBoxRedactString2);
														contentFound = $"{contentFound}- {pdfBoxRedactString}{System.Environment.NewLine}";
														dicContent.Add(
															pdfBoxRedactString,
															Convert.ToString(dataGridView1.Rows[rowIndex2].Cells[1].Value));

														var drArray3 = dtDataGridView.Select(
															$"{"FilePathName"} = '{strFilePathName.Replace("'", "''")}' AND {"Identity"} = '{pdfBoxRedactString.Replace("'", "''")}' AND {"Status"} <> 'REDACTED'");

														if (drArray3 != null)
														{
															identitiesCount = identitiesCount + drArray3.Length;
														}
													}
												}
											}

											bool redaction_succeeded = false;

											// strExt was lowercased, so .DOCX and .docx reach the
											// same case; each handler gets the identity list and
											// the expected match count.
											switch (strExt)
											{
												case ".docx":
													var word = new cWord();
													word.FilePathName = strFilePathName;
													word.olstContentFound = affectedFileList;
													word.MaxIdentitiesCount = identitiesCount;
													word.UpdateProgress += OnRedactProgress;
													redaction_succeeded = word.UpdateDOCXText();
													word.Dispose();
													break;
												case ".xls":
												case ".xlsx":
													var excel = new cExcel();
													excel.FilePathName = strFilePathName;
													excel.olstContentFound = affectedFileList;
													excel.MaxIdentitiesCount = identitiesCount;
													excel.UpdateProgress += OnRedactProgress;
													redaction_succeeded = excel.Update();
													excel.Dispose();
													break;
												case ".rtf":
													var rtf = new cRtf2Text();
													rtf.FilePathName = strFilePathName;
													rtf.olstContentFound = affectedFileList;
													rtf.MaxIdentitiesCount = identitiesCount;
													rtf.RedactProgress += OnOptionalProgress;
													redaction_succeeded = rtf.Redact();
													break;
												default:
													// Any other extension goes to the shared
													// contentUpdater, which keeps the progress handler
													// and redact character set before the loop.
													contentUpdater.FilePathName = strFilePathName;
													contentUpdater.MaxIdentitiesCount = identitiesCount;
													redaction_succeeded = contentUpdater.Update(affectedFileList);
													break;
											}

											// Only a true result changes state: the total drops by
											// one per file, not per identity; the copy is passed
											// on with the log text; and the identities go to the
											// custom vault.
											if (redaction_succeeded == true)
											{
												var log_message = $@"{CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_REDACTED_THE_FILE")} {strFilePathName.Replace("'", "''")} {CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_SUCCESSFULLY")} {CalsaDex.lang.cResourceManager.LoadString("SC__REDACTED_ITEMS_FOUND")} {contentFound}";
												m_TotalItemCount = m_TotalItemCount - 1;
												RemoveMatchingRows(dtDataGridView, log_message, ref m_RedactedItemCount);
												AddIdentitiesToCustomVault(dicContent);
											}
										}

										// Emptied per file so identities from this file never
										// carry into the next one.
										affectedFileList.Clear();
										dicContent.Clear();
										dicContent = null;
									}
									else
									{
										// bFileIsReadOnly is set by every failure kind (locked,
										// read-only, missing, not local) and only selects the
										// error variant of the closing message.
										bFileIsReadOnly = true;

										// Each error kind shows at most one dialog per path, and
										// none once the apply-to-all flag, read back from
										// cMessageBox after the dialog closes, is true.
										if (!bErrorAlreadyOpenApply2All)
										{
											if (!lstErrorAlreadyOpen.Contains(strFilePathName))
											{
												cMessageBox.Show(
													$"{CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_MESSAGE_1")} {strFilePathName} {CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_MESSAGE_2")}",
													cGlobal.GetProductName(),
													cMessageBox.CMButtons.OK,
													cMessageBox.CMIcon.Information,
													cGlobal.MainForm);

												bErrorAlreadyOpenApply2All = cMessageBox.bApplyToAll;
												lstErrorAlreadyOpen.Add(strFilePathName);
											}
										}
									}
								}
								else
								{
									bFileIsReadOnly = true;

									if (!bErrorReadOnlyAppply2All)
									{
										if (!lstErrorReadOnly.Contains(strFilePathName))
										{
											cMessageBox.Show(
												$"{CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_MESSAGE_1")} {strFilePathName} {CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_FILE_READONLY")}",
												cGlobal.GetProductName(),
												cMessageBox.CMButtons.OK,
												cMessageBox.CMIcon.Information,
												null,
												true,
												CalsaDex.lang.cResourceManager.LoadString("SC__APPLY_TO_ALL_MESSAGE"));

											bErrorReadOnlyAppply2All = cMessageBox.bApplyToAll;
											lstErrorReadOnly.Add(strFilePathName);
										}
									}
								}
							}
							else
							{
								bFileIsReadOnly = true;

								if (!bFileReadOnly)
								{
									if (!lstError.Contains(strFilePathName))
									{
										cMessageBox.Show(
											$"{CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_MESSAGE_1")} {strFilePathName} {CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_FILE_NO_AVAILABLE")}",
											cGlobal.GetProductName(),
											cMessageBox.CMButtons.OK,
											cMessageBox.CMIcon.Information,
											null,
											true,
											CalsaDex.lang.cResourceManager.LoadString("SC__APPLY_TO_ALL_MESSAGE"));

										bFileReadOnly = cMessageBox.bApplyToAll;
										lstError.Add(strFilePathName);
									}
								}
							}
						}
						else
						{
							bFileIsReadOnly = true;

							if (!bErrorUnknownApply2All)
							{
								if (!lstErrorUnknown.Contains(dataGridView1.Rows[i].Cells[5].Value.ToString()))
								{
									
									cMessageBox.Show(
										$"{CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_MESSAGE_1")} {dataGridView1.Rows[i].Cells[5].Value.ToString()} {Environment.NewLine}, {CalsaDex.lang.cResourceManager.LoadString("SC__ERROR_MESSAGE_2")}",
										cGlobal.GetProductName(),
										cMessageBox.CMButtons.OK,
										cMessageBox.CMIcon.Information,
										null,
										true,
										CalsaDex.lang.cResourceManager.LoadString("SC__APPLY_TO_ALL_MESSAGE"));

									bErrorUnknownApply2All = cMessageBox.bApplyToAll;
									lstErrorUnknown.Add(dataGridView1.Rows[i].Cells[5].Value.ToString());
								}
							}
						}

						// The selection count drops by one per checked row, never below zero, and
						// row i leaves the selection collection so later scans of selected rows no
						// longer see it.
						if (gridHeader1.GetSelectedCount() <= 0)
						{
							gridHeader1.SetSelectedCount(0);
						}
						else
						{
							var count = gridHeader1.GetSelectedCount();
							--count;
							gridHeader1.SetSelectedCount(count);
							gridHeader1.GetSelectedRows().Remove(i);
						}

						dataGridView1.Refresh();
					}

					Application.DoEvents();
					++i;
				}

				affectedRowIndexList.Clear();
				lstErrorReadOnly.Clear();
				lstErrorUnknown.Clear();
				lstError.Clear();
				lstErrorAlreadyOpen.Clear();
				// The copy, with whatever RemoveMatchingRows did to it, replaces the grid's data
				// source.
				dataGridView1.DataSource = dtDataGridView;
				RefreshGrid1();
				panelProcessingInformation.Visible = false;
				lblProcessingInformation.Text = string.Empty;
				lblPath.Text = string.Empty;
				labelStatus.Text = string.Empty;

				if (fVandalized)
				{
					if (pTaskID != 21)
					{
						if (!m_isCanceled)
						{
							if (bFileIsReadOnly)
							{
								cMessageBox.Show(
									CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_COMPLETE_ERORRS"),
									cGlobal.GetProductName(),
									cMessageBox.CMButtons.OK,
									cMessageBox.CMIcon.Information);
							}
							else
							{
								cMessageBox.Show(
									CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_COMPLETE"),
									cGlobal.GetProductName(),
									cMessageBox.CMButtons.OK,
									cMessageBox.CMIcon.Information);
							}
						}
						else
						{
							cMessageBox.Show(
								CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_STOP_REDACTION"),
								cGlobal.GetProductName(),
								cMessageBox.CMButtons.OK,
								cMessageBox.CMIcon.Information);
						}
					}

					// Runs for task 21 as well, reading the table just rebound to the grid.
					GetScanSummary(4, (DataTable)dataGridView1.DataSource);
				}
				else if (pTaskID != 21)
				{
					cMessageBox.Show(
						CalsaDex.lang.cResourceManager.LoadString("SC__SCAN_SELECT_ROW"),
						cGlobal.GetProductName(),
						cMessageBox.CMButtons.OK,
						cMessageBox.CMIcon.Information);
				}
				

				SetGridColumnFlags(gridHeader1);

				if (gridHeader1 != null)
				{
					// The selection is cleared whether or not anything was redacted.
					gridHeader1.SetAllSelected(false);
				}

				Application.DoEvents();
			}
			catch (Exception ex)
			{
				// An exception is only logged by its message under this code; the rebinding, label
				// reset and selection clearing after the loop are then skipped.
				logger.WriteLog("CM-GUI006", ex.Message);
			}
		}
	}
}
